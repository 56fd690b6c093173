namespace CmCaptureService.Enum
{
    /// <summary>
    /// 录制视频帧的媒体类型
    /// </summary>
    public enum VideoRecordFrameTypeEnum
    {
        /// <summary>
        /// 未知，默认
        /// </summary>
        UnKnown = 0,

        /// <summary>
        /// RGB24
        /// </summary>
        Rgb24 = 1,

        /// <summary>
        /// YUV2
        /// </summary>
        Yuv2 = 2,

        /// <summary>
        /// IYUV
        /// </summary>
        IYuv = 3,

        /// <summary>
        /// NV12
        /// </summary>
        Nv12 = 4,

        /// <summary>
        /// Mjpg
        /// </summary>
        Mjpg = 5,

        /// <summary>
        /// H264
        /// </summary>
        H264 = 6,

        /// <summary>
        /// H265
        /// </summary>
        H265 = 7
    }
}
