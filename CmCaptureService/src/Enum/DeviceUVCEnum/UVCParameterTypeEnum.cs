namespace CmCaptureService.Enum.DeviceUVCEnum
{
    /// <summary>
    /// 视频参数类型
    /// </summary>
    public enum UVCParameterTypeEnum
    {
        /// <summary>
        /// 视频规格参数
        /// </summary>
        ProcAmp = 0,

        /// <summary>
        /// 摄像头参数
        /// </summary>
        CameraControl = 1
    }
}
