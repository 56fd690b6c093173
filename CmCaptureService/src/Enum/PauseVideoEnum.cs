namespace CmCaptureService.Enum
{
    /// <summary>
    /// 暂停相机采集
    /// </summary>
    public enum PauseVideoEnum
    {
        /// <summary>
        /// 恢复采集
        /// </summary>
        Restore = 0,

        /// <summary>
        /// 暂停采集
        /// </summary>
        Pause = 1
    }
}
