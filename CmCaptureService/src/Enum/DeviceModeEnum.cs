namespace CmCaptureService.Enum
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceModeEnum
    {
        /// <summary>
        /// 主设备
        /// </summary>
        Main = 0,

        /// <summary>
        /// 附属设备
        /// </summary>
        Lesser = 1,

        /// <summary>
        /// 鉴权类型设备
        /// </summary>
        Authorize = 2,
        /// <summary>
        /// 其他设备
        /// </summary>
        Other = 3
    }
}
