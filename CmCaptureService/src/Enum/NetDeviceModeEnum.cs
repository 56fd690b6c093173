namespace CmCaptureService.Enum
{
    /// <summary>
    /// 网络设备模式情况
    /// </summary>
    public enum NetDeviceModeEnum
    {
        /// <summary>
        /// 未知模式
        /// </summary>
        Unknow = 0,

        /// <summary>
        /// AP模式
        /// </summary>
        AP = 1,

        /// <summary>
        /// STA模式
        /// </summary>
        STA = 2
    }
}
