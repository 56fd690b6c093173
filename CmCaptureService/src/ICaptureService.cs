using CmCaptureService.Enum;
using CmCaptureService.Model;
using System;
using System.Collections.Generic;
using System.Windows;

namespace CmCaptureService
{
    /// <summary>
    /// Capture service contract. Most calls take the deviceIndex of a device from GetDeviceList and
    /// return false on failure.
    /// </summary>
    public interface ICaptureService
    {
        /// <summary>
        /// 设备发现类型
        /// </summary>
        /// <param name="connectionType">连接类型</param>
        void SetDiscoverType(ConnectionTypeEnum connectionType);

        /// <summary>
        /// license类型
        /// </summary>
        /// <param name="licenseType">授权类型</param>
        void SetLicenseType(LicenseTypeEnum licenseType);

        /// <summary>
        /// Raised when the set of connected devices changes.
        /// </summary>
        event EventHandler OnDeviceChanged;

        /// <summary>
        /// Raised for each device found during discovery.
        /// </summary>
        event CaptureService.DeviceDiscoveredHandle OnDeviceDiscovered;

        /// <summary>
        /// 初始化
        /// </summary>
        bool Init();

        /// <summary>
        /// 卸载
        /// </summary>
        bool UnInit();

        /// <summary>
        /// 获取设备列表
        /// </summary>
        List<CameraDeviceModel> GetDeviceList();

        /// <summary>
        /// 设备鉴权
        /// </summary>
        /// <param name="deviceIndex">设备Index</param>
        /// <param name="deviceAccount">账号</param>
        /// <param name="devicePassword">密码</param>
        bool CheckNetDevAuthentication(int deviceIndex, string deviceAccount, string devicePassword);

        /// <summary>
        /// 打开相机
        /// </summary>
        /// <param name="deviceIndex">设备Index</param>
        /// <param name="formatIndex">格式Index</param>
        /// <param name="height">预览高</param>
        /// <param name="width">预览宽</param>
        bool OpenCamera(int deviceIndex, int formatIndex, int height, int width);

        /// <summary>
        /// 关闭相机
        /// </summary>
        /// <param name="deviceIndex">设备Index</param>
        bool CloseCamera(int deviceIndex);

        /// <summary>
        ///  切换数字裁切
        /// </summary>
        bool SwitchCrop(int deviceIndex, CropFormatEnum cropType);

        /// <summary>
        /// 拍照
        /// </summary>
        bool Shoot(int deviceIndex, string path);

        /// <summary>
        /// 设置连续拍照
        /// </summary>
        /// <param name="type">设置模式 1：个数，2：次数，3：延时</param>
        /// <param name="seconds">模式1：延时时长，模式2：拍照次数，模式3：延时时长</param>
        bool AutoCapture(int deviceIndex, int type, int seconds);

        /// <summary>
        /// 停止连续拍照
        /// </summary>
        bool StopAutoCapture(int deviceIndex);

        /// <summary>
        /// 设置数字放大分辨率
        /// </summary>
        bool SetResolution(int deviceIndex, int width, int height);

        /// <summary>
        /// 设置intput 冻结场景
        /// </summary>
        bool PauseCapture(int deviceIndex, PauseVideoEnum pauseVideoEnum);

        /// <summary>
        /// 获取摄像头参数（亮度、对比度、曝光等）
        /// </summary>
        UVCParameterModel GetVideoParameter(int deviceIndex, Enum.DeviceUVCEnum.UVCParameterTypeEnum para1, Enum.DeviceUVCEnum.UVCParameterEnum para2);

        /// <summary>
        /// 设置摄像头参数（亮度、对比度、曝光等）
        /// </summary>
        bool SetVideoParameter(UVCParameterModel model);

        /// <summary>
        /// 是否支持自动对焦
        /// </summary>
        /// <param name="deviceIndex">设备默认为0即可</param>
        /// <returns>返回结果true：支持自动对焦，false：不支持</returns>
        bool IsCanAutoFocus(int deviceIndex);

        /// <summary>
        /// 单次自动对焦（只有支持自动对焦的摄像头才可以调用）
        /// </summary>
        /// <param name="deviceIndex">摄像头设备，默认为0即可</param>
        bool AutoFocus(int deviceIndex);

        /// <summary>
        /// 获取环形灯亮度
        /// </summary>
        int GetLampLevel(int deviceIndex);

        /// <summary>
        /// 设置环形灯亮度
        /// </summary>
        bool SetLampLevel(int deviceIndex, int lampLevel);

        /// <summary>
        /// 设置格式
        /// </summary>
        bool SetMediaType(int deviceIndex, int formatIndex);

        /// <summary>
        /// 通过UVC接口录制视频-开始录制
        /// </summary>
        /// <param name="deviceIndex">设备</param>
        /// <param name="audioIndex">音频设备，为-1时表示不推送</param>
        /// <param name="isRecordSubDev">是否需要录制副屏数据</param>
        /// <param name="path">视频保存地址</param>
        /// <param name="crf">压缩系数(0-51)，数值越小视频质量越好</param>
        bool StartVideoRecordWithUVC(int deviceIndex, int audioIndex, bool isRecordSubDev, string path, int crf = 23);

        /// <summary>
        /// 通过UVC接口录制视频-停止录制
        /// </summary>
        /// <param name="deviceIndex">设备Index</param>
        bool StopVideoRecordWithUVC(int deviceIndex);

        /// <summary>
        /// 只录制屏幕时推送音视频给相机
        /// </summary>
        bool PushVideoFrame(int devIndex, IntPtr data, int width, int height, int size, VideoRecordFrameTypeEnum dataType);

        /// <summary>
        /// 是否使用ffmpeg编码，视频录制中无法操作
        /// </summary>
        void SetFFmpegDecode(int devIndex, int isFFmpeg);

        /// <summary>
        /// 开启、关闭连续自动聚焦
        /// </summary>
        bool AutoFocus(int devIndex, int focusType = 0);

        /// <summary>
        /// Records a screen region together with the main and sub video regions and a microphone.
        /// The rotate, width and height values apply to the output file.
        /// </summary>
        bool StartRecordScreen(int devIndex, Rect devRect, int subIndex, Rect subRect, int micIndex, bool switchMainVideoCb, int fps, int rotate, int width, int height, string output, string audioPath);
    }
}
