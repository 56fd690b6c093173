namespace CmCaptureService.Enum
{
    /// <summary>
    /// Digital crop mode passed to SwitchCrop.
    /// </summary>
    public enum CropFormatEnum
    {
        /// <summary>
        /// 不切图像
        /// </summary>
        None = 0,

        /// <summary>
        /// 单区域
        /// </summary>
        Single = 1,

        /// <summary>
        /// 多区域
        /// </summary>
        Multiple = 2
    }
}
