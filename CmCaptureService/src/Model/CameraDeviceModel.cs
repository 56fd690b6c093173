/*
 * Describes one capture device and turns its frame and auto-capture callbacks into WPF-facing
 * events. The constructor wraps the private OnRecvFrame and OnAutoCapture methods in the
 * FrameReceivedHandle and AutoCaptureHandler delegate types and keeps them in internal properties
 * for other code in the assembly to register. Each received frame is copied on the UI dispatcher
 * into one reusable Bgr24 WriteableBitmap, which is then raised through OnRenderEvent and stored
 * in Frame. Auto-capture state is passed straight through to OnAutoCaptureEvent. The remaining
 * classes are the format description and the two event argument types.
 */
using static CmCaptureService.CmCaptureSDKHelper;
using CmCaptureService.Enum;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;


namespace CmCaptureService.Model
{
    /// <summary>
    /// 视频设备实体
    /// </summary>
    public class CameraDeviceModel
    {
        #region 属性

        /// <summary>
        ///  视频设备序列
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public String DeviceName { get; set; }

        /// <summary>
        /// 设备PID，对于NIDS-1设备为所在USB index
        /// </summary>
        public string DevicePID { get; set; }

        /// <summary>
        /// 设备VID，对于NIDS-2设备为所在USB index
        /// </summary>
        public string DeviceVID { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceTypeEnum DeviceType { get; set; }

        /// <summary>
        /// 设备模式
        /// </summary>
        public DeviceModeEnum DeviceMode { get; set; }

        /// <summary>
        /// 网络设备模式
        /// </summary>
        public NetDeviceModeEnum NetDeviceMode { get; set; }

        /// <summary>
        /// Dimension
        /// </summary>
        public string DeviceDimension { get; set; }

        /// <summary>
        ///  当前分辨率
        /// </summary>
        public string CurrentResolution { get; set; }

        /// <summary>
        ///  支持分辨率
        /// </summary>
        public List<String> DeviceResolution { get; set; }

        /// <summary>
        /// 设备SN
        /// </summary>
        public string DeviceSN { get; set; }

        /// <summary>
        ///  设备扩展SN
        /// </summary>
        public string DeviceSNEX { get; set; }

        /// <summary>
        /// 设备固件版本
        /// </summary>
        public string DeviceFW { get; set; }

        /// <summary>
        /// 设备序列号
        /// </summary>
        public int DeviceIndex { get; set; }

        /// <summary>
        ///  是否支持环形灯操作
        /// </summary>
        public bool IsSupportLamp { get; set; }

        /// <summary>
        ///  亮度操作
        /// </summary>
        public bool IsSupportBrightness { get; set; }

        /// <summary>
        /// 是否支持逆光补偿
        /// </summary>
        public bool IsSupportBackLightCompensation { get; set; }

        /// <summary>
        /// 是否支持缩放
        /// </summary>
        public bool IsSupportDeviceScale { get; set; }

        /// <summary>
        /// 是否支持旋转
        /// </summary>
        public bool IsSupportDeviceRotate { get; set; }

        /// <summary>
        /// 是否支持PTZ操作
        /// </summary>
        public bool IsSupportPtzControl { get; set; }

        /// <summary>
        /// 是否支持AF操作
        /// </summary>
        public bool IsSupportAutoFocus { get; set; }

        /// <summary>
        /// 摄像头数据帧
        /// </summary>
        public BitmapSource Frame { set; get; }

        /// <summary>
        /// 视频格式相关信息
        /// </summary>
        public CameraForamtModel CurrentFormat { get; set; }

        /// <summary>
        /// Every format the device offers, each with its own index and resolution list.
        /// </summary>
        public List<CameraForamtModel> Foramts { get; set; }

        /// <summary>
        /// Shared render target, recreated only when the frame size changes, so Frame and every
        /// OnRenderEvent subscriber hold the same object, which later frames overwrite.
        /// </summary>
        internal WriteableBitmap writeable = null;

        /// <summary>
        /// 接收帧回调
        /// </summary>
        internal FrameReceivedHandle frameRecvHandle
        {
            set; get;
        }

        /// <summary>
        /// Wraps OnAutoCapture; it is assigned in the constructor and bound to this model.
        /// </summary>
        internal AutoCaptureHandler autoCaptureHandler
        {
            set; get;
        }

        /// <summary>
        /// IP 地址
        /// </summary>
        public string IP
        {
            get
            {
                string ip = string.Empty;
                //如果当前设备是网络设备，会对IP地址进行解析
                Regex r = new Regex(@"([0-9]{1,3}\.){3}[0-9]{1,3}");
                Match m = r.Match(DeviceName);
                if (m.Success)
                {
                    ip = m.Value;
                }

                return ip;
            }
        }

        /// <summary>
        /// 设备鉴权账号
        /// </summary>
        public string Account { get; set; }

        /// <summary>
        /// 设备鉴权密码
        /// </summary>
        public string Password { get; set; }

        #endregion

        #region 构造函数

        public CameraDeviceModel()
        {
            // Both properties are still null at this point, so both delegates are always created,
            // each bound to this instance.
            if (frameRecvHandle == null)
            {
                frameRecvHandle = new FrameReceivedHandle(OnRecvFrame);
            }

            if (autoCaptureHandler == null)
            {
                autoCaptureHandler = new AutoCaptureHandler(OnAutoCapture);
            }
        }

        #endregion

        #region 暴露方法

        /// <summary>
        /// 帧渲染事件
        /// </summary>
        public event EventHandler OnRenderEvent;

        /// <summary>
        /// 状态回调
        /// </summary>
        public event EventHandler OnAutoCaptureEvent;

        /// <summary>
        /// Checked at the start of every frame callback; while true, frames are dropped before any
        /// UI work.
        /// </summary>
        public bool stopRender = false;

        /// <summary>
        /// Size of the current bitmap. Both start at 0, so the first non-empty frame always
        /// triggers an allocation.
        /// </summary>
        internal int tempWidth = 0;
        internal int temHeight = 0;
        /// <summary>
        /// The buffer is read as Bgr24 rows of width*3 bytes, with size giving its total length in
        /// bytes.
        /// </summary>
        private void OnRecvFrame(IntPtr src, int width, int height, int size)
        {
            if (stopRender)
                return;
            // Without a WPF Application there is no dispatcher to render on, so the frame is
            // ignored.
            if (Application.Current == null)
                return;
            int i = 0;
            // Invoke is synchronous: the calling thread waits until the pixel copy and the event
            // handlers finish, so src is read before this method returns.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // For example, switching from 1280x720 to 1920x1080 allocates a new bitmap, while
                // frames of the same size reuse the old one.
                if (temHeight != height || tempWidth != width)
                {
                    writeable = new WriteableBitmap(width, height, 96, 96, System.Windows.Media.PixelFormats.Bgr24, null);
                    tempWidth = width;
                    temHeight = height;
                }

                // Reached only when a 0x0 frame arrives before any other, because it matches the
                // initial size and no bitmap has been made.
                if (writeable == null)
                    return;
                // The stride is width*3 bytes per row. A width of 1920 gives 5760, and size must
                // then cover 1080 rows, or 6,220,800 bytes.
                writeable.WritePixels(new System.Windows.Int32Rect(0, 0, width, height), src, size, width * 3);

                OnRenderEvent?.Invoke(this, new OnRenderEventArgs { Image = writeable });

                Frame = writeable;
                Console.WriteLine(i++);
            }));
        }

        /// <summary>
        /// Relays the state and out-of-bounds flag to OnAutoCaptureEvent and always returns true,
        /// whether or not anyone is subscribed.
        /// </summary>
        private bool OnAutoCapture(int state, bool outBounds)
        {
            OnAutoCaptureEvent?.Invoke(this, new OnAutoCaptureEventArgs { State = state, OutOfBounds = outBounds });
            return true;
        }

        #endregion
    }

    /// <summary>
    /// A format entry with its Index, its encoding and the resolution strings listed for it;
    /// CurrentFormat and each Foramts item have this shape.
    /// </summary>
    public class CameraForamtModel
    {
        public int Index { get; set; }

        public CameraFormatEnum Format { get; set; }

        public List<string> Resolutions { get; set; }
    }

    public class OnAutoCaptureEventArgs : EventArgs
    {
        public int State { get; set; }

        public bool OutOfBounds { get; set; }
    }

    public class OnRenderEventArgs : EventArgs
    {
        public BitmapSource Image { get; set; }
    }
}
