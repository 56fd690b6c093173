namespace CmCaptureService.Enum
{
    /// <summary>
    /// 视频格式
    /// </summary>
    public enum CameraFormatEnum
    {
        /// <summary>
        /// MJPG
        /// </summary>
        MJPG = 0,

        /// <summary>
        /// YUY2
        /// </summary>
        YUY2 = 1,

        /// <summary>
        /// H264
        /// </summary>
        H264 = 2,
    }
}
