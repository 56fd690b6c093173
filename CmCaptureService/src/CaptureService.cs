/*
 * Wraps the native capture library behind ICaptureService, turning its integer return codes into
 * bools and its out-parameters into model objects. Init comes first: it registers the discovery
 * and device-change callbacks and then starts the library. GetDeviceList queries every device by
 * index and caches the models. OpenCamera and AutoCapture need the callbacks held on a cached
 * model, and CheckNetDevAuthentication stores credentials there, so these members depend on a list
 * having been read. The other members pass the index straight to the library.
 */
using CmCaptureService.Enum;
using CmCaptureService.Enum.DeviceUVCEnum;
using CmCaptureService.Model;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;

namespace CmCaptureService
{
    /// <summary>
    /// ICaptureService over the native capture library: every member is one or a few
    /// CmCaptureSDKHelper calls. The library reports success with 0 unless noted.
    /// </summary>
    public class CaptureService : ICaptureService
    {
        /// <summary>
        /// 设备发现回调：设备Index和设备名称
        /// </summary>
        public delegate void DeviceDiscoveredHandle(int deviceIndex, string deviceName);

        /// <summary>
        /// Raised from the native device-change callback with EventArgs.Empty; the change type the
        /// library passes is dropped.
        /// </summary>
        public event EventHandler OnDeviceChanged;

        /// <summary>
        /// Raised once for each device the library reports during discovery, with the name
        /// converted from an ANSI pointer.
        /// </summary>
        public event DeviceDiscoveredHandle OnDeviceDiscovered;

        /// <summary>
        /// The native side holds these delegates while they are registered, so they live as long
        /// as the service.
        /// </summary>
        private readonly CmCaptureSDKHelper.BackDeviceDiscovered deviceDiscovered;
        private readonly CmCaptureSDKHelper.DeviceChangedHandle deviceChanged;

        /// <summary>
        /// The devices from the last GetDeviceList; each holds the frame and auto-capture delegates
        /// registered for it.
        /// </summary>
        private List<CameraDeviceModel> devices = new List<CameraDeviceModel>();

        /// <summary>
        /// Both native callbacks are built once and kept in fields, so the same delegate objects
        /// are handed to the library in Init and stay reachable as long as the service does.
        /// </summary>
        public CaptureService()
        {
            deviceDiscovered = (index, name) => OnDeviceDiscovered?.Invoke(index, Marshal.PtrToStringAnsi(name));
            // The callback always returns true to the library after raising OnDeviceChanged.
            deviceChanged = type =>
            {
                OnDeviceChanged?.Invoke(this, EventArgs.Empty);
                return true;
            };
        }

        public void SetDiscoverType(ConnectionTypeEnum connectionType)
        {
            // The enum is cast to its integer value and passed through; the library's result is
            // not returned.
            CmCaptureSDKHelper.camSetDiscoverType((int)connectionType);
        }

        public void SetLicenseType(LicenseTypeEnum licenseType)
        {
            // Same pass-through as SetDiscoverType, with no result returned.
            CmCaptureSDKHelper.camSetLicenseType((int)licenseType);
        }

        public bool Init()
        {
            // Both callbacks are registered before the library starts, so notifications raised
            // during startup already have a handler; the method returns true only when the start
            // call returns 0.
            CmCaptureSDKHelper.camRegCallBackDiscoverDevice(deviceDiscovered);
            CmCaptureSDKHelper.camRegOutCallBackDeviceChange(deviceChanged);
            return CmCaptureSDKHelper.camInitCameraLib() == 0;
        }

        public bool UnInit()
        {
            return CmCaptureSDKHelper.camUnInitCameraLib() == 0;
        }

        /// <summary>
        /// Builds a new model for each index from 0 up to the reported count. Each call assigns
        /// fresh Guid ids, so ids do not stay the same across calls. The per-field query results
        /// are ignored, so a failed query leaves that field at its zero default.
        /// </summary>
        public List<CameraDeviceModel> GetDeviceList()
        {
            var list = new List<CameraDeviceModel>();
            // If the count query fails, count stays 0; the result is then an empty list, and that
            // empty list also replaces the cache.
            int count = 0;
            CmCaptureSDKHelper.camGetDevCount(ref count);
            for (int i = 0; i < count; i++)
            {
                int type = 0, mode = 0, wlanMode = 0, subtype = 0, width = 0, height = 0, ptz = 0;
                bool lamp = false;
                CmCaptureSDKHelper.camGetDevType(i, ref type);
                CmCaptureSDKHelper.camGetCamMode(i, ref mode);
                CmCaptureSDKHelper.camGetWlanMode(i, ref wlanMode);
                // Width and height become CurrentResolution below; for example, 1920 and 1080 give
                // "1920x1080".
                CmCaptureSDKHelper.camGetCurResolution(i, ref subtype, ref width, ref height);
                CmCaptureSDKHelper.camIsSupportLamp(i, ref lamp);
                CmCaptureSDKHelper.camIsSupportPZT(i, ref ptz);
                // The support flags treat any positive return as supported, so zero and negative
                // codes both read as unsupported.
                list.Add(new CameraDeviceModel
                {
                    Id = Guid.NewGuid(),
                    DeviceIndex = i,
                    DeviceName = Marshal.PtrToStringAnsi(CmCaptureSDKHelper.camGetDevName(i)),
                    DeviceVID = Read(i, CmCaptureSDKHelper.camGetDevVid),
                    DevicePID = Read(i, CmCaptureSDKHelper.camGetDevPid),
                    DeviceType = (DeviceTypeEnum)type,
                    DeviceMode = (DeviceModeEnum)mode,
                    NetDeviceMode = (NetDeviceModeEnum)wlanMode,
                    DeviceDimension = Read(i, CmCaptureSDKHelper.camGetDevDimension),
                    DeviceSN = Marshal.PtrToStringAnsi(CmCaptureSDKHelper.camGetDevSN(i)),
                    DeviceSNEX = Read(i, CmCaptureSDKHelper.camGetDevSNEx),
                    DeviceFW = Read(i, CmCaptureSDKHelper.camGetFwVersion),
                    CurrentResolution = width + "x" + height,
                    IsSupportLamp = lamp,
                    IsSupportBrightness = CmCaptureSDKHelper.camIsDeviceBrightness(i) > 0,
                    IsSupportBackLightCompensation = CmCaptureSDKHelper.camIsDeviceBacklightcomp(i) > 0,
                    IsSupportDeviceScale = CmCaptureSDKHelper.camIsDeviceScale(i) > 0,
                    IsSupportDeviceRotate = CmCaptureSDKHelper.camIsDeviceRotate(i) > 0,
                    IsSupportPtzControl = ptz > 0,
                    IsSupportAutoFocus = CmCaptureSDKHelper.camIsAutoFocus(i) > 0,
                    Foramts = GetFormats(i)
                });
            }
            // The cache is replaced only after the whole list is built, so a lookup sees either
            // the old list or the complete new one.
            devices = list;
            return list;
        }

        /// <summary>
        /// 读取设备的字符串属性
        /// </summary>
        private static string Read(int deviceIndex, Func<int, StringBuilder, int> call)
        {
            // One helper serves every string getter that takes an index and a buffer. The buffer
            // holds 256 characters, and the call's return code is ignored, so a caller cannot tell
            // a failed read from a short value.
            var text = new StringBuilder(256);
            call(deviceIndex, text);
            return text.ToString();
        }

        /// <summary>
        /// 设备支持的视频格式及其分辨率
        /// </summary>
        private static List<CameraForamtModel> GetFormats(int deviceIndex)
        {
            var formats = new List<CameraForamtModel>();
            int count = 0;
            CmCaptureSDKHelper.camGetMediaTypeCount(deviceIndex, ref count);
            for (int i = 0; i < count; i++)
            {
                var name = new StringBuilder(256);
                CmCaptureSDKHelper.camGetMediaTypeNameEx(deviceIndex, i, name);
                // Parsing ignores case. A name that does not parse leaves format at the enum's
                // default, and that format is still added.
                System.Enum.TryParse(name.ToString(), true, out CameraFormatEnum format);
                var resolutions = new List<string>();
                int resolutionCount = 0;
                CmCaptureSDKHelper.camGetResolutionCount(deviceIndex, i, ref resolutionCount);
                // Resolutions are stored as "WIDTHxHEIGHT" in the library's order, so list
                // position j matches the resolution index used here.
                for (int j = 0; j < resolutionCount; j++)
                {
                    int width = 0, height = 0;
                    CmCaptureSDKHelper.camGetResolution(deviceIndex, i, j, ref width, ref height);
                    resolutions.Add(width + "x" + height);
                }
                // Index is the position i used for this format in the queries above.
                formats.Add(new CameraForamtModel { Index = i, Format = format, Resolutions = resolutions });
            }
            return formats;
        }

        /// <summary>
        /// Returns null when the last GetDeviceList did not list this index.
        /// </summary>
        private CameraDeviceModel Device(int deviceIndex)
        {
            return devices.Find(device => device.DeviceIndex == deviceIndex);
        }

        public bool CheckNetDevAuthentication(int deviceIndex, string deviceAccount, string devicePassword)
        {
            // Credentials are stored on the cached model only after the library accepts them; a
            // device that was never listed still authenticates, but nothing is stored.
            if (CmCaptureSDKHelper.camSetAuthentication(deviceIndex, deviceAccount, devicePassword) != 0)
                return false;
            var device = Device(deviceIndex);
            if (device != null)
            {
                device.Account = deviceAccount;
                device.Password = devicePassword;
            }
            return true;
        }

        /// <summary>
        /// Fails without calling the library when the device is not cached, because the frame
        /// callback it registers lives on the model. camOpenDev takes width before height, the
        /// reverse of this method's parameter order.
        /// </summary>
        public bool OpenCamera(int deviceIndex, int formatIndex, int height, int width)
        {
            var device = Device(deviceIndex);
            if (device == null)
                return false;
            // The frame callback is registered before the device opens, so the first preview
            // frames already have a receiver.
            CmCaptureSDKHelper.camRegOutCallBackGetPreviewImage(deviceIndex, device.frameRecvHandle);
            // camOpenDev returns a process id on success and a negative code on failure.
            return CmCaptureSDKHelper.camOpenDev(deviceIndex, formatIndex, width, height) >= 0;
        }

        public bool CloseCamera(int deviceIndex)
        {
            return CmCaptureSDKHelper.camCloseDev(deviceIndex) == 0;
        }

        public bool SwitchCrop(int deviceIndex, CropFormatEnum cropType)
        {
            return CmCaptureSDKHelper.camSetImageAutoCrop(deviceIndex, (int)cropType) == 0;
        }

        public bool Shoot(int deviceIndex, string path)
        {
            // The path is wrapped in a StringBuilder because the native signature takes one.
            return CmCaptureSDKHelper.camCaptureImageFile(deviceIndex, new StringBuilder(path)) == 0;
        }

        /// <summary>
        /// Uses the model's auto-capture delegate, so the device must be in the cached list; type
        /// and seconds are passed through unchanged.
        /// </summary>
        public bool AutoCapture(int deviceIndex, int type, int seconds)
        {
            var device = Device(deviceIndex);
            if (device == null)
                return false;
            return CmCaptureSDKHelper.camStartAutoCapture(deviceIndex, type, seconds, device.autoCaptureHandler, false) == 0;
        }

        public bool StopAutoCapture(int deviceIndex)
        {
            return CmCaptureSDKHelper.camStopAutoCapture(deviceIndex) == 0;
        }

        public bool SetResolution(int deviceIndex, int width, int height)
        {
            return CmCaptureSDKHelper.camSetResolution(deviceIndex, width, height) == 0;
        }

        public bool PauseCapture(int deviceIndex, PauseVideoEnum pauseVideoEnum)
        {
            return CmCaptureSDKHelper.camPause(deviceIndex, (int)pauseVideoEnum) == 0;
        }

        public UVCParameterModel GetVideoParameter(int deviceIndex, UVCParameterTypeEnum para1, UVCParameterEnum para2)
        {
            int min = 0, max = 0, value = 0, defaultValue = 0, flag = 0;
            // Any nonzero result gives null instead of a model, so callers must check for null
            // before reading the range.
            if (CmCaptureSDKHelper.camGetVideoParameter(deviceIndex, (int)para1, (int)para2, ref min, ref max, ref value, ref defaultValue, ref flag) != 0)
                return null;
            // The model carries the device index and both parameter keys, so it can be changed and
            // passed straight to SetVideoParameter.
            return new UVCParameterModel
            {
                DeviceIndex = deviceIndex,
                ParameterType = para1,
                Parameter = para2,
                Min = min,
                Max = max,
                Value = value,
                Default = defaultValue,
                Flag = (UVCFlagTypeEnum)flag
            };
        }

        public bool SetVideoParameter(UVCParameterModel model)
        {
            // Only Value and Flag are sent with the keys; Min, Max and Default are not.
            return CmCaptureSDKHelper.camSetVideoParameter(model.DeviceIndex, (int)model.ParameterType, (int)model.Parameter, model.Value, (int)model.Flag) == 0;
        }

        public bool IsCanAutoFocus(int deviceIndex)
        {
            // Any positive result counts as supported, the same rule as IsSupportAutoFocus in
            // GetDeviceList.
            return CmCaptureSDKHelper.camIsAutoFocus(deviceIndex) > 0;
        }

        public bool AutoFocus(int deviceIndex)
        {
            // Passes focus type 0 explicitly to the two-parameter overload.
            return AutoFocus(deviceIndex, 0);
        }

        public int GetLampLevel(int deviceIndex)
        {
            // Returns the library's value as it is, with no success check.
            return CmCaptureSDKHelper.camGetLamp(deviceIndex);
        }

        public bool SetLampLevel(int deviceIndex, int lampLevel)
        {
            // Here the library's result is already a bool, unlike the members that test for 0.
            return CmCaptureSDKHelper.camSetLamp(deviceIndex, lampLevel);
        }

        public bool SetMediaType(int deviceIndex, int formatIndex)
        {
            return CmCaptureSDKHelper.camSetMediaType(deviceIndex, formatIndex) == 0;
        }

        public bool StartVideoRecordWithUVC(int deviceIndex, int audioIndex, bool isRecordSubDev, string path, int crf = 23)
        {
            // The flag is sent as 1 or 0, and crf is 23 when the caller omits it.
            return CmCaptureSDKHelper.camStartUVCRecord(deviceIndex, audioIndex, isRecordSubDev ? 1 : 0, path, crf) == 0;
        }

        public bool StopVideoRecordWithUVC(int deviceIndex)
        {
            return CmCaptureSDKHelper.camStopUVCRecord(deviceIndex) == 0;
        }

        public bool PushVideoFrame(int devIndex, IntPtr data, int width, int height, int size, VideoRecordFrameTypeEnum dataType)
        {
            return CmCaptureSDKHelper.camPushRecordFrame(devIndex, data, width, height, size, (int)dataType) == 0;
        }

        public void SetFFmpegDecode(int devIndex, int isFFmpeg)
        {
            CmCaptureSDKHelper.camSetDecodeByFFMPEG(devIndex, isFFmpeg);
        }

        /// <summary>
        /// A call with one argument binds to the one-parameter overload above rather than using
        /// this default; that overload then forwards 0 here.
        /// </summary>
        public bool AutoFocus(int devIndex, int focusType = 0)
        {
            return CmCaptureSDKHelper.camAutoFocus(devIndex, focusType) == 0;
        }

        /// <summary>
        /// The rectangles are copied into the native record structure, and each coordinate is
        /// truncated toward zero by the int cast, so X 10.7 becomes 10. Only X, Y and Width are
        /// taken from subRect.
        /// </summary>
        public bool StartRecordScreen(int devIndex, Rect devRect, int subIndex, Rect subRect, int micIndex, bool switchMainVideoCb, int fps, int rotate, int width, int height, string output, string audioPath)
        {
            var param = new CmCaptureSDKHelper.RecordParam
            {
                MainCamIndex = devIndex,
                DeskX = (int)devRect.X,
                DeskY = (int)devRect.Y,
                DeskWidth = (int)devRect.Width,
                DeskHeight = (int)devRect.Height,
                ViceCamIndex = subIndex,
                VicePosX = (int)subRect.X,
                VicePosY = (int)subRect.Y,
                ViceWidth = (int)subRect.Width,
                FrameSkipOrFPS = fps,
                MainCamRotate = rotate,
                MainWidth = width,
                MainHeight = height,
                AudioDevIndex = micIndex,
                AudioFilePath = audioPath,
                OutVideoFilePath = output,
                SwitchMainVideoCB = switchMainVideoCb
            };
            // True only when the native start call returns 0.
            return CmCaptureSDKHelper.camStartRecord(param) == 0;
        }
    }
}
