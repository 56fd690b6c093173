namespace CmCaptureService.Enum
{
    /// <summary>
    ///  发现设备类型
    /// </summary>
    public enum ConnectionTypeEnum
    {
        /// <summary>
        /// USB
        /// </summary>
        USB = 1,

        /// <summary>
        /// WIFI
        /// </summary>
        WIFI = 2,

        /// <summary>
        /// ALL
        /// </summary>
        ALL = 3
    }
}
