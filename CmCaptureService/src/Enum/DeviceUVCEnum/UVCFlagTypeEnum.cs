namespace CmCaptureService.Enum.DeviceUVCEnum
{
    /// <summary>
    /// Automatic or manual control for a UVC parameter.
    /// </summary>
    public enum UVCFlagTypeEnum
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 手动
        /// </summary>
        Manual = 1
    }
}
