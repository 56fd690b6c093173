namespace CmCaptureService.Enum
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceTypeEnum
    {
        /// <summary>
        ///  未知
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// USB接入
        /// </summary>
        USB = 1,

        /// <summary>
        /// RTSP接入
        /// </summary>
        RTSP = 2,

        /// <summary>
        /// RTMP接入 
        /// </summary>
        RTMP = 3,

        /// <summary>
        /// HTTP接入
        /// </summary>
        HTTP = 4,
    }
}
