namespace CmCaptureService.Enum.DeviceUVCEnum
{
    /// <summary>
    /// The property a UVC parameter call selects inside its UVCParameterTypeEnum group, numbered as
    /// UVC and DirectShow number them: each group counts from 0.
    /// </summary>
    public enum UVCParameterEnum
    {
        /// <summary>
        /// ProcAmp: 亮度、对比度、色调、饱和度、清晰度、伽马、彩色、白平衡、逆光补偿、增益
        /// </summary>
        Brightness = 0,
        Contrast = 1,
        Hue = 2,
        Saturation = 3,
        Sharpness = 4,
        Gamma = 5,
        ColorEnable = 6,
        WhiteBalance = 7,
        BacklightCompensation = 8,
        Gain = 9,

        /// <summary>
        /// CameraControl: 全景、倾斜、滚动、缩放、曝光、光圈、焦点
        /// </summary>
        Pan = 0,
        Tilt = 1,
        Roll = 2,
        Zoom = 3,
        Exposure = 4,
        Iris = 5,
        Focus = 6
    }
}
