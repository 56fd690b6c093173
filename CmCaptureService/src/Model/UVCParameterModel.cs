/*
 * Carries one camera setting: its group and property, range, current and default values, and auto
 * or manual flag. The Parameter value alone is ambiguous, since Brightness and Pan both equal 0,
 * so ParameterType must be read with it.
 */
using CmCaptureService.Enum.DeviceUVCEnum;

namespace CmCaptureService.Model
{
    /// <summary>
    /// 摄像头参数（亮度、对比度、曝光等）：GetVideoParameter 读出，SetVideoParameter 写入
    /// </summary>
    public class UVCParameterModel
    {
        public int DeviceIndex { get; set; }

        /// <summary>
        /// 参数组
        /// </summary>
        public UVCParameterTypeEnum ParameterType { get; set; }

        /// <summary>
        /// 组内参数
        /// </summary>
        public UVCParameterEnum Parameter { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }

        public int Value { get; set; }

        public int Default { get; set; }

        /// <summary>
        /// 自动或手动
        /// </summary>
        public UVCFlagTypeEnum Flag { get; set; }
    }
}
