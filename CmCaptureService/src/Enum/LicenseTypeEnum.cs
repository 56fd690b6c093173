namespace CmCaptureService.Enum
{
    /// <summary>
    /// 授权类型
    /// </summary>
    public enum LicenseTypeEnum
    {
        /// <summary>
        /// 按设备Sn授权
        /// </summary>
        DeviceLicense = 0,

        /// <summary>
        /// 按软件授权
        /// </summary>
        SoftwareLicense = 1,
    }
}
