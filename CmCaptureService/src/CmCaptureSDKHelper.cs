using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Windows;

namespace CmCaptureService
{
    /// <summary>
    /// Static wrapper over the native capture library. Every method binds one exported function
    /// through Platform Invoke. Nothing here keeps state except IsUnit, which is static and so
    /// shared by every caller in the process.
    /// </summary>
    public class CmCaptureSDKHelper
    {
        #region 属性
        //用于标示是否是IPU500类型的设备
        public static bool IsUnit { get; set; }
        #endregion
        /// <summary>
        /// The leading backslash with no drive letter makes Windows resolve this path from the root
        /// of the current drive. The library is therefore found only when the CamSDK folder sits at
        /// that root.
        /// </summary>
        private const string SDK_DLL_PATH = @"\CamSDK\CmCapture.dll";
        /// <summary>
        /// Only GetDetectRectMulti(String) binds this library. It sits in the same CamSDK folder, but
        /// is loaded separately from the one at SDK_DLL_PATH and does not share its state.
        /// </summary>
        private const string SDK_DLL_PATH4 =@"\CamSDK\CmCapture4.dll";
        


        #region "///基本"
        /// <summary>
        /// Call this before any other cam function. Every device index used below is only
        /// meaningful after the library has been initialised.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camInitCameraLib();

        /// <summary>
        /// Lets the library rescan devices without a full uninit and init cycle. Device indexes
        /// read earlier may no longer point to the same device afterwards.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camUpdateCameraLib();

        /// <summary>
        /// Stops the library's activity. camUnInitCameraLib is the separate call that releases it.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopCameraLib();
        /// <summary>
        /// A C# long is 64 bits, so this passes an 8-byte argument to the native side.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetPreviewImageFormat(long nType);
        /// <summary>
        /// Pairs with camInitCameraLib. Devices and callbacks registered before this call should
        /// not be used after it.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camUnInitCameraLib();

        /// <summary>
        /// 授权码
        /// </summary>
        /// <param name="hasLicense"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetLicenseType(Int32 hasLicense);

        /// <summary>
        /// 列举设备
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetDevCount(ref Int32 count);

        /// <summary>
        /// 获取设备类型
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetCamMode(Int32 index, ref Int32 type);
        
        /// <summary>
        /// 获取cnnected的设备类型
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetDevType(Int32 index, ref Int32 type);
        
        /// <summary>
        /// 获取版本类型
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="wlanMode"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetWlanMode(Int32 devIndex, ref Int32 wlanMode);

        /// <summary>
        /// 获取设备名称
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr camGetDevName(Int32 index);

        /// <summary>
        /// 获取设备厂商
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camGetDevVid(Int32 devIndex, StringBuilder strVid);

        /// <summary>
        /// 获取设备产品ID
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camGetDevPid(Int32 devIndex, StringBuilder strPid);

        /// <summary>
        /// 获取设备显示区域
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camGetDevDimension(Int32 devIndex, StringBuilder strType);

        /// <summary>
        /// 最大激光形状数
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="nMaxLaserShape"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camMaxLaserShape(Int32 devIndex, ref Int32 nMaxLaserShape);

        /// <summary>
        /// 测光表等级
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camMaxLampLevel(Int32 devIndex, ref Int32 level);

        /// <summary>
        /// 获取测光等级
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetLamp(Int32 devIndex);

        /// <summary>
        /// 设置测光等级
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool camSetLamp(Int32 devIndex, Int32 level);

        /// <summary>
        /// 是否可以设置旋转属性。
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsDeviceRotate(Int32 devIndex);

        /// <summary>
        /// 是否可以设置缩放属性
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsDeviceScale(Int32 devIndex);

        /// <summary>
        /// 是否可以设置亮度属性
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsDeviceBrightness(Int32 devIndex);

        /// <summary>
        /// 是否支持灯光
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="isSupport"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsSupportLamp(Int32 devIndex, ref bool isSupport);

        /// <summary>
        /// 是否可以设置背光补偿属性
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsDeviceBacklightcomp(Int32 devIndex);


        /// <summary>
        /// 获取连接设备分辨率数量
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetResolutionCount(Int32 index, Int32 formatIndex, ref Int32 count);


        /// <summary>
        /// 获取连接的设备ID 支持的分辨率
        /// </summary>
        /// <param name="index"></param>
        /// <param name="formatIndex"></param>
        /// <param name="resolutionIndex"></param>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetResolution(Int32 index, Int32 formatIndex, Int32 resolutionIndex,
                                                    ref Int32 width, ref Int32 height);

        /// <summary>
        /// 设置连接设备分辨率
        /// </summary>
        /// <param name="index"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetResolution(Int32 index, Int32 width, Int32 height);

        /// <summary>
        /// 获取连接设备当前分辨率
        /// </summary>
        /// <param name="index"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetCurResolution(Int32 index, ref Int32 subtype,ref Int32 width, ref Int32 height);

        /// <summary>
        /// 获取连接设备支持的视频输出格式化类型数量
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetMediaTypeCount(Int32 index, ref Int32 count);

        /// <summary>
        /// 获取连接的设备ID 支持的格式化类型名称
        /// </summary>
        /// <param name="index"></param>
        /// <param name="formatIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr camGetMediaTypeName(Int32 index, Int32 formatIndex);

        /// <summary>
        /// 获取连接的设备ID 支持的格式化类型名称
        /// </summary>
        /// <param name="index"></param>
        /// <param name="formatIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camGetMediaTypeNameEx(Int32 devIndex, Int32 index, StringBuilder subMediaType);

        /// <summary>
        /// 设置连接的设备ID 支持的格式化类型
        /// </summary>
        /// <param name="index"></param>
        /// <param name="formatIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetMediaType(Int32 index, Int32 formatIndex);

        ///<summary>
        /// 是否是高清摄像头
        ///</summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool camIsStillPin(Int32 devIndex);

        ///<summary>
        /// 获取固件版本号
        ///</summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetFwVersion(Int32 devIndex, StringBuilder cVersion);

        ///<summary>
        /// 获取设备的SN
        ///</summary>
        ///<param name ="devIndex"></param>
        ///<returns> 设备SN</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr camGetDevSN(Int64 devIndex);

        ///<summary>
        /// 获取设备的SN
        ///</summary>
        ///<param name ="devIndex"></param>
        ///<returns> -1 获取失败 0 硬件不支持获取SN</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetDevSNEx(Int32 devIndex, StringBuilder cSn);

        /// <summary>
        /// 获取设备镜头型号
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="cLensModel"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetLensModel(Int32 devIndex, StringBuilder cLensModel);
        /// <summary>
        /// 设备摄像头型号
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="cCameraModel"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetCameraModel(Int32 devIndex, StringBuilder cCameraModel);

        ///<summary>
        /// 设置设备类型  
        ///</summary>
        ///<param name ="discoverType"> 0 网口类型，1USB口支持切割 2 USB口不支持切割</param>
        ///<returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void camSetDiscoverType(Int32 discoverType);

        ///<summary>
        /// 注册设备发现时的回调函数  
        ///</summary>
        ///<param name ="discovered"> 回调函数返回设备ID号和设备名称</param>
        ///<returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void camRegCallBackDiscoverDevice(BackDeviceDiscovered discovered);
        /// <summary>
        /// The native side calls back through this delegate, so the caller must keep a reference to
        /// the delegate instance for as long as it stays registered. Otherwise the garbage
        /// collector can collect it while native code still holds the pointer. The name arrives as
        /// a raw pointer, so read it with Marshal.PtrToStringAnsi inside the callback.
        /// </summary>
        public delegate void BackDeviceDiscovered(Int32 nCamID, IntPtr pszDeviceName);


        ///<summary>
        ///打开视频输入设备 
        /// </summary>
        ///<param name ="devIndex">设备索引ID; </param>
        ///<param name ="subtype">打开类型</param>
        ///<param name ="width">打开设备宽度</param>
        ///<param name ="height"> 打开设备高度</param>
        ///<returns> 小于为打开成功，成功为进程Id</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camOpenDev(Int32 devIndex, Int32 subtype, Int32 width, Int32 height);


        ///<summary>
        ///关闭视频输入设备 
        /// </summary>
        ///<param name ="devIndex">设备索引ID; </param>
        ///<returns> camErrorNot 关闭成功 </returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camCloseDev(Int32 devIndex);


        ///<summary>
        ///预览暂停
        /// </summary>
        ///<param name ="devIndex">设备索引ID; </param>
        ///<param name ="lstyle"> 软/硬    </param>
        ///<returns> camErrorNot 暂停 消除波纹成功；camNot 消除波纹不成功</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camPause(Int32 devIndex, Int32 lstyle);


        ///<summary>
        ///注册输出结果回调函数
        /// </summary>
        ///<param name ="deviceChanged">结果回调函数;  </param>
        ///<returns> 错误类型</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camRegOutCallBackDeviceChange(DeviceChangedHandle deviceChanged);
        /// <summary>
        /// The delegate passed to camRegOutCallBackDeviceChange must stay referenced for as long as
        /// it is registered, or the callback may run on collected memory. A bool return marshals as
        /// a 4-byte Win32 BOOL by default.
        /// </summary>
        public delegate bool DeviceChangedHandle(Int32 type);

        #endregion

        #region "/设置SN码密码"
        ///<summary>
        ///设置认证消息
        /// </summary>
        ///<param name ="devIndex">设备索引号 </param>
        ///<param name ="userName"> 设置SN码  </param>
        ///<param name ="password">认证密码</param>
        ///<returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetAuthentication(Int32 devIndex, string userName, string password);
        #endregion

        #region "///采集图像"

        ///<summary>
        ///注册视频捕获设备的图像数据对象
        /// </summary>
        ///<param name ="index">设备ID号; </param>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camRegOutCallBackGetPreviewImage(Int32 index, FrameReceivedHandle frameReceived);
        /// <summary>
        /// src points to native frame memory of size bytes, with dimensions width by height. Copy
        /// the data out before returning, because nothing here gives the buffer any lifetime beyond
        /// the call. Keep the delegate instance referenced while it is registered.
        /// </summary>
        public delegate void FrameReceivedHandle(IntPtr src, Int32 width, Int32 height, Int32 size);

        /// <summary>
        /// 是否支持自动对焦
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsAutoFocus(Int32 devIndex);
        /// <summary>
        /// 自动对焦 lo参数暂时无效。
        /// </summary>
        /// <param name="index"></param>
        /// <param name="focusType"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camAutoFocus(Int32 index, Int32 focusType);

        /// <summary>
        /// 设置是否开启蜂鸣器
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <param name="duration"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camEnableBuzzer", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 Buzzer(Int32 index, Int32 count, Int32 duration, Int32 interval);

        /// <summary>
        /// 获取camGetSnapState
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camGetSnapState(Int32 devIndex);


        /// <summary>
        /// 设置视频特效 亮度对比度 饱和度
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="para1"></param>
        /// <param name="para2"></param>
        /// <param name="lvalue"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetVideoParameter(Int32 devIndex, Int32 para1, Int32 para2, Int32 lvalue, Int32 flag);



        /// <summary>
        /// 获取视频特效 亮度对比度 饱和度
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="para1"></param>
        /// <param name="para2"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="lvalue"></param>
        /// <param name="ldefault"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetVideoParameter(Int32 devIndex, Int32 para1, Int32 para2, ref Int32 min, ref Int32 max, ref Int32 lvalue, ref Int32 ldefault, ref Int32 flag);

        /// <summary>
        /// The EntryPoint string must match the exported name exactly, spelling included. Renaming
        /// the managed method is fine, but changing this string breaks the binding.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageJPGQuanlity", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetImageJPGQuanlity(Int32 devIndex, Int32 quanlity);

        /// <summary>
        /// 保存图像文件
        /// </summary>
        /// <param name="index"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camCaptureImageFile(Int32 index, StringBuilder path);


        /// <summary>
        /// 保存图像数据到指定buffer
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="bpp"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr camCaptureImageBuff(Int32 devIndex, ref Int32 width, ref Int32 height, ref Int32 bpp);
      /// <summary>
	  /// 捕获拍照图像通过内存空间
	  /// </summary>
	  /// <param name="nCurID">设备当前ID</param>
      /// <param name="width">采集的宽度</param>
      /// <param name="height">采集的高度</param>
      /// <param name="bpp">采集的格式</param>
      /// <param name="size">采集的大小</param>
      /// <param name="src">图像存储指针</param>
	  /// <returns>0 表示成功</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camCaptureImageBuffEx(Int32 nCurID, ref Int32 width, ref Int32 height, ref Int32 bpp, ref Int32 size,IntPtr src);

        /// <summary>
        /// 获取原始的输出的MJPG图像数据
        /// </summary>
        /// <param name="nCurID"></param>
        /// <param name="size"></param>
        /// <param name="src"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camCaptureMJPGBuf(Int32 nCurID, ref Int32 size, ref IntPtr src);

        #endregion

        #region "///设置校正"
 

        /// <summary>
        /// 自动校正
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cropType"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetImageAutoCrop(Int32 index, Int32 cropType);


        /// <summary>
        /// 旋转
        /// </summary>
        /// <param name="index"></param>
        /// <param name="rotateMode"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageRotateMode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 RotateCapture(Int32 index, Int32 rotateMode);


        /// <summary>
        /// 自定义  裁剪 矩形
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageCusCropRect", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCropRectangle(Int32 devIndex, Int32 left, Int32 top, Int32 right, Int32 bottom);

        /// <summary>
        /// 获取校正后的列表
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="ptMRectRArray"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetRectPos(Int32 devIndex, IntPtr ptMRectRArray);

        /// <summary>
        /// 亮度对比度 
        /// </summary>
        /// <param name="devIndex"></param>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageAdjust", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetAdjust(Int32 devIndex,Int32 type = 1); 

        /// <summary>
        /// 去除噪声
        /// </summary>
        /// <param name="index"></param>
        /// <param name="enabled"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageDenoise", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 RemoveNoise(Int32 index, Boolean enabled);

        /// <summary>
        /// 彩色，灰度，黑白
        /// </summary>
        /// <param name="index"></param>
        /// <param name="colorType"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageColorStyle", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetImageColorStyle(Int32 index,Int32 colorType);


        /// <summary>
        /// 获取分辨率
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="xDPI"></param>
        /// <param name="yDPI"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetImageDPI(Int32 devIndex, ref Int32 xDPI, ref Int32 yDPI);

        /// <summary>
        /// 图像水印
        /// </summary>
        /// <param name="index"></param>
        /// <param name="content"></param>
        /// <param name="position"></param>
        /// <param name="fontSize"></param>
        /// <param name="angle"></param>
        /// <param name="opacity"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <param name="isAvailabel"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetImageWaterMark", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 SetImageWatermark(Int32 index, String content, Int32 position, Int32 fontSize, String font,bool fItalic,bool fUnderline,bool fWeight, float angle, float opacity,
            int r, int g, int b,bool isAvailabel);

        #endregion

        #region "///图像自动采集"
        /// <summary>
        /// 注册自动拍照回调函数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="type"></param>
        /// <param name="param"></param>
        /// <param name="captureHandle"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStartAutoCapture(Int32 index, Int32 type, Int32 param, AutoCaptureHandler captureHandle, bool detection);
        /// <summary>
        /// The delegate passed to camStartAutoCapture must outlive the auto-capture session, up to
        /// camStopAutoCapture, so hold a reference to it for that long.
        /// </summary>
        public delegate bool AutoCaptureHandler(Int32 state, bool outOfBounds);

        /// <summary>
        /// 停止自动拍照
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopAutoCapture(Int32 index);

        /// <summary>
        /// width and height default to 0 when the caller omits them. The three paths are marshalled
        /// as ANSI strings, so characters outside the system code page do not survive.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camCombineImage", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 CombineImage(string image1,string image2,string output, Int32 type,Int32 offsetX,Int32 offsetY,Int32 width = 0, Int32 height = 0);

        	/// <summary>
	/// 暂停自动拍照
	/// </summary>
	/// <param name="devIndex">设备ID</param>
	/// <param name="lstyle">暂停类型</param>
	/// <returns>0表示成功，小： 0表示失败</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camPauseAutoCapture(Int32 devIndex, Int32 lstyle);



        #endregion

        #region "/图片处理增强接口"

        /// <summary>
        /// The file at path is handed to the native side by name and is read there. The path is
        /// ANSI-marshalled, like the other file paths in this class.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camRotateImage", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 RotateImage(String path,Int32 rotateMode);
        #endregion



        #region "/录制视频"
        /// <summary>
        /// filePathPtr is a managed string marshalled as ANSI. Despite the name, it is not a
        /// pointer.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camCaptureMJPGFile(Int32 devIndex, String filePathPtr);
        /// <summary>
		/// 弹出系统的视频编码设置窗口
		/// </summary>
		/// <param name="devIndex">设备索引号</param>
		/// <returns>0 操作成功 非0 操作失败</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camShowImageSettingWindow(Int32 devIndex);
        /// <summary>
		/// 获取音频设备的总个数
		/// </summary>
		/// <param name="count">统计结果</param>
		/// <returns>0 操作成功 非0 操作失败</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camGetAudioDevCount(ref Int32 count);
        /// <summary>
		/// 获取音频设备的名称
		/// </summary>
		/// <param name="index">索引值</param>
		/// <returns>设备名称</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr camGetAudioDevName(Int32 index);
        /// <summary>
		/// 获取视频编码格式的数量
		/// </summary>
		/// <param name="count">统计结果</param>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camGetVideoEncodeCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetVideoFormatCount(ref Int32 count);
        /// <summary>
		/// 获取视频编码格式的名称
		/// </summary>
		/// <param name="index">索引值</param>
		/// <param name="name">保存结果</param>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camGetVideoEncodeName", CallingConvention = CallingConvention.Cdecl)]
        public static extern void GetVideoEncodeName(Int32 index, StringBuilder name);

            ///<summary>
	/// 开始录制视频
	///</summary>
	///<param name="index">视频输入设备索引ID，值0的ID一般为系统USB摄像头设备 </param>
	///<param name="path">视频存储的绝对路径文件名（如"c:\\My\\test.mp4" ) </param>
	///<param name="microphone">录像时，音频设备的类型，-1表示不录制音频，0录制默认音频设备，大于0时，需要camGetAudioDevName() 获取设备名称参数，再录制</param>
	///<param name="quanlity">视频压缩质量 0 ,1,2 3</param>
	///<returns>0 表示成功 </returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camStartRecord(Int32 index, String path, Int32 microphone = 0, Int32 quanlity = 1);

        /// <summary>
	    /// 上传视频帧率，码率
        /// </summary>
        /// <param name="lFPS"></param>
        /// <param name="lVideoBitrate"></param>
        /// <param name="lAudioBitrate"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camSetRecordRate(Int32 lFPS, Int32 lVideoBitrate, Int32 lAudioBitrate);

        /// <summary>
        /// 视频合成的参数值
        /// </summary>
        /// <param name="lLayoutMode"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <param name="ImageWidth"></param>
        /// <param name="ImageHeight"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetMultiRecordParam(Int32 lLayoutMode, Int32[] offsetX, Int32[] offsetY, Int32[] ImageWidth, Int32[] ImageHeight);
        /// <summary>
		/// 停止录制视频
		/// </summary>
		/// <param name="index">视频输入设备索引ID，值0的ID一般为系统USB摄像头设备 </param>
		/// <returns>0 表示成功 </returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopRecord(Int32 index);

        /// <summary>
        /// 获取麦克风采集声音通道音量
        /// </summary>
        /// <param name="microphoneIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camGetMicrophoneVolumeLevel", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetMicrophoneVolume(Int32 microphoneIndex);

        /// <summary>
        /// 进入组合录制模式
        /// </summary>
        /// <param name="array"></param>
        /// <param name="CamIDCount"></param>
        /// <param name="filePath"></param>
        /// <param name="micphone"></param>
        /// <param name="videoFormat"></param>
        /// <param name="CompressionRadio"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camStartMultiRecord(Int32[] array, Int32 CamIDCount, String filePath, Int32 micphone, Int32 videoFormat,Int32 CompressionRadio = 25);

        /// <summary>
        /// 停止组合录制视频
        /// </summary>
        /// <returns>0 表示成功 </returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopMultiRecord();
        #endregion

        #region "/PDF"

        ///<summary>
        /// 添加图片到PDF缓存
        ///</summary>
        ///<param name="inputPath">文件存储的路径</param>
         ///<returns>返回0表示添加成功</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camAddFileToPDFList(String inputPath);

        ///<summary>
        /// 合成PDF
        ///</summary>
        ///<param name="outputPath">PDF存储路径</param>
        ///<param name="quality">图片压缩的程度  0到100之间</param>
         ///<returns>图片添加到的序号，0及之后有效</returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camCombinePDF(String outputPath, Int32 quality);
        #endregion

        #region "/TIF"
        /// <summary>
        /// 添加图片到TIF缓存中
        /// </summary>
        /// <param name="inputPath"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camAddFileToTIFList(String inputPath);


        /// <summary>
        /// 压缩TIF文件
        /// </summary>
        /// <param name="outputPath"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 camCombineTIF(String outputPath);
        #endregion

        #region "///条码识别"

        /// <summary>
        /// 初始化条码识别
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "coderInitBarcoder", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 InitBarcoder();

        /// <summary>
        /// 释放条码识别
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "coderUnInitBarcoder", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 UnInitBarcoder();


        /// <summary>
        /// 指定设备识别条码
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="bIsAvailabel"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "coderNameByBarcode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr NameByBarcode(Int32 devIndex, bool bIsAvailabel, Int32 left, Int32 top,
                                                      Int32 right, Int32 bottom);

        /// <summary>
        /// 指定图片识别条码
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "coderRecognizeBarcode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr RecognizeBarcode( string imagePath, Int32 left, Int32 top,
                                                      Int32 right, Int32 bottom);
        /// <summary>
        /// src must point to at least size bytes laid out as width by height. The native side reads
        /// that memory during the call, so it must stay valid and unmoved until the call returns.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "coderRecognizeBarcodeByBuffer", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr RecognizeBarcodeByBuffer(IntPtr src, Int32 width,Int32 height,Int32 size,Int32 left, Int32 top,
                                                      Int32 right, Int32 bottom);
      #endregion

        #region"///身份证识别"
        /// <summary>
        /// 初始化身份证光学文字识别库
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "cardOCRInitIDCardOCR", CallingConvention = CallingConvention.Cdecl )]
        public static extern Int32 InitIDCardOCR();
        
        /// <summary>
        /// 释放身份证光学文字识别库资源
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "cardOCRUnInitIDCardOCR", CallingConvention = CallingConvention.Cdecl )]
        public static extern Int32 UnInitIDCardOCR();

        /// <summary>
        /// 图片识别身份证
        /// </summary>
        /// <param name="imagePath"></param>
        /// <param name="headerFilePath"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "cardOCRRecognizeIDCard_OCR", CallingConvention = CallingConvention.Cdecl , CharSet = CharSet.Ansi)]
        public static extern IntPtr RecognizeIDCard_OCR( string imagePath, string headerFilePath);

        /// <summary>
        /// 摄像头识别身份证
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="n_NameType"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "cardOCRNameByIDCard", CallingConvention = CallingConvention.Cdecl )]
        public static extern Int32 NameByIDCard(Int32 devIndex, Int32 n_NameType);
        #endregion 

        #region "//OCR识别"
        /// <summary>
        /// Call this first and use count as the exclusive upper bound for the index passed to
        /// GetLanguageName.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "ocrGetLanguageCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetLanguageCount(ref Int32 count);

        /// <summary>
        /// name must already have enough capacity for the native side to write into, because a
        /// StringBuilder is passed as a writable buffer of its current capacity.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "ocrGetLanguageName", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetLanguageName(Int32 index, StringBuilder name);

        /// <summary>
        /// This queues a file for the next CombineOCR call. Files are added one at a time, and the
        /// list itself is kept on the native side.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "ocrAddImageFileToOCRList", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 InsertImageFileToOCR(String fileName);

        /// <summary>
        /// 合成OCR
        /// </summary>
        /// <param name="output"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "ocrCombineToFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 CombineOCR(String output, Int32 type);


        #endregion

        #region "///物理按键类"

        /// <summary>
        /// 打开设备
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 KeyOpenDevice();
        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 KeyCloseDevice();
        /// <summary>
        /// 设置自动灯光
        /// </summary>
        /// <param name="enabled"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 KeySetAutoLights(Boolean enabled);
        /// <summary>
        /// 设置灯光
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 KeySetLedState(Int32 state);
        /// <summary>
        /// 注册按键消息回调函数
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void KeyRegCallBackKeyRecept(KeyReceptHandler handler);
        /// <summary>
        /// Hold the delegate passed to KeyRegCallBackKeyRecept for as long as it stays registered.
        /// A bool return marshals as a 4-byte BOOL.
        /// </summary>
        public delegate bool KeyReceptHandler(Int32 state);
        #endregion

        #region "///OTR"
        /// <summary>
        /// Export otrInit. The managed name Init is generic, so callers must write the class name
        /// to tell it apart from the camera init calls.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrInit", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Init();

        /// <summary>
        /// Pairs with Init, above.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrUnInit", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 UnInit();

        /// <summary>
        /// Use nTCount as the exclusive bound for the first argument of GetTemplateInfo.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrGetTemplateCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetTemplateCount(ref Int32 nTCount);

        /// <summary>
        /// chMsg receives the text, and nMsgSize is passed by reference. Give chMsg enough capacity
        /// before the call.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrGetTemplateInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetTemplateInfo(Int32 count, StringBuilder chMsg, ref Int32 nMsgSize);

        /// <summary>
        /// chPath is marshalled with the default CharSet, which is ANSI here.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrRecog", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 Recog(Int32 nIndex, String chPath);


        /// <summary>
        /// Call this after Recog. nCount bounds the index passed to GetResultInfo.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrGetResultCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetResultCount(ref Int32 nCount);


        /// <summary>
        /// chName and chResult are both written by native code. Each needs capacity set beforehand.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "otrGetResultInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 GetResultInfo(Int32 nIndex, StringBuilder chName, StringBuilder chResult);
        #endregion

        #region "//补光灯"
        /// <summary>
        /// 是否支持补光灯或者激光
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camLightSupport(Int32 devIndex);



        /// <summary>
        /// 控制补光灯或者激光
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="bIsLight"></param>
        /// <param name="bIsLaser"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetLightCtrl(Int32 devIndex, Int32 bIsLight, Int32 bIsLaser);
        #endregion

        #region "/辊筒支持情况"
        /// <summary>
        /// The support flag comes back through isSupport162. The return value is a separate status.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsSupport162(Int32 devIndex, ref Int32 isSupport162);

        /// <summary>
        /// The result is written to IsBook. The return value is a separate status.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camCaptureIsBook(Int32 devIndex, ref Int32 IsBook);
        #endregion

        #region "/获取图片大小"
        /// <summary>
        /// Binds the export by its own name with an integer width and height.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camSetCallBackImageSize(Int32 devIndex, Int32 width,Int32 height);

        /// <summary>
        /// Binds the same export as camSetCallBackImageSize but passes one float. The two overloads
        /// put different arguments on the stack, so use the one whose shape the library expects.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camSetCallBackImageSize", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 SetCallBackImageSize(Int32 devIndex, float fscale);


        #endregion

        #region "//Ptz PZT设备"
        /// <summary>
        /// The result comes back through bIsPZT, not through the return value.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsSupportPZT(Int32 devIndex, ref Int32 bIsPZT);
        #endregion

        #region "//授权码"
        /// <summary>
        /// license is a writable buffer, so set its capacity before the call.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camDevGetDevLicense(Int32 devIndex,StringBuilder license);
        #endregion

        #region "//"
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsAutoAiCaptrue(Int32 devIndex);

        /// <summary>
        /// fun is called from native code until camStopFingleTranslate, so keep the delegate
        /// referenced at least that long.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStartFingleTranslate(int devIndex, callbackFingleTranslate fun);
        /// <summary>
        /// mPoints is native memory passed in for the duration of the callback. Copy anything
        /// needed before returning.
        /// </summary>
        public delegate bool callbackFingleTranslate(int state, IntPtr mPoints);

        /// <summary>
        /// Ends the callbacks started by camStartFingleTranslate for the same devIndex.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopFingleTranslate(int devIndex);

        /// <summary>
        /// The managed name differs from the exported one. The EntryPoint string is what binds.
        /// </summary>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camIsFingleTrans", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camIsCanFingleTrans(int devIndex);

        /// <summary>
        /// A bool return is read as a 4-byte Win32 BOOL. status is written separately through the
        /// ref argument.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool camIsExposureStable(int devIndex, ref int status);
        #endregion

        #region "使用读取图片文件直接返回长方形坐标"
        /// <summary>
        /// Same managed name as the overload below, but this one binds a different library and
        /// takes a file path. Overload resolution by argument type decides which library is called.
        /// </summary>
        [DllImport(SDK_DLL_PATH4, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetDetectRectMulti(String filePath);

        /// <summary>
        /// Takes a raw pointer instead of a path and binds the main library.
        /// </summary>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr GetDetectRectMulti(IntPtr s);
        #endregion

        #region "使用ffmpeg录制视频"
        /// <summary>
        /// 开始录制RTSP视频
        /// </summary>
        /// <param name="url"></param>
        /// <param name="outPath"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Ansi)]
        public static extern Int32 camStartRTSPRecord(string url, string outPath);
        /// <summary>
        /// 停止RTSP视频录制
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopRTSPRecord();
        /// <summary>
        /// 开始USB会议设备收录视频
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="audioIndex"></param>
        /// <param name="isRecordSubDev"></param>
        /// <param name="path"></param>
        /// <param name="crf"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStartUVCRecord(Int32 devIndex, Int32 audioIndex, Int32 isRecordSubDev, string path, Int32 crf);

        /// <summary>
        ///  录制 UVC視頻推帧
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="data"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="size"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camPushRecordFrame(Int32 devIndex, IntPtr data, Int32 width, Int32 height, Int32 size, Int32 dataType);

        /// <summary>
        /// 停止采集
        /// </summary>
        /// <param name="devIndex"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopUVCRecord(Int32 devIndex);

        /// <summary>
        /// 开始桌面录制视频
        /// </summary>
        /// <param name="audioIndex"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="path"></param>
        /// <param name="fps"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStartDesktopRecord(Int32 audioIndex, Int32 left, Int32 top, Int32 width, Int32 height, String path, Int32 fps);

        /// <summary>
        /// 停止桌面的录制
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStopDesktopRecord();

        /// <summary>
        /// 组合视频的录制 属性结构体
        /// </summary>
        public struct RecordParam
        {
            /// <summary>
            /// Field order and types must match the native struct exactly, because structs use
            /// sequential layout by default. Reordering or inserting fields shifts every later
            /// field.
            /// </summary>
            public Int32 MainCamIndex;//主VideoID
            public Int32 ViceCamIndex;//辅VideoID
            public Int32 VicePosX;//辅视频x坐标
            public Int32 VicePosY;//辅视频y坐标
            public Int32 ViceWidth;//辅视频宽度
            public Int32 DeskX;//back
            public Int32 DeskY;//back
            public Int32 DeskWidth;//back
            public Int32 DeskHeight;//back
            /// <summary>
            /// Each field in this group is a 4-byte Int32 in the native layout.
            /// </summary>
            public Int32 FrameSkipOrFPS;//转码级别
            public Int32 MainCamRotate;//旋转属性
            public Int32 MainWidth;//采集的宽度
            public Int32 MainHeight;//采集的高度
            public Int32 AudioDevIndex;//音频采集ID
            /// <summary>
            /// A string field in a struct marshals as an ANSI char pointer by default. Its memory
            /// is valid only for the duration of the call.
            /// </summary>
            public string AudioFilePath;//音频存储文件路径
            /// <summary>
            /// Same ANSI pointer marshalling as AudioFilePath, above.
            /// </summary>
            public string OutVideoFilePath;//视频存储文件路径
            /// <summary>
            /// A Boolean field marshals as a 4-byte BOOL by default, not as a single byte.
            /// </summary>
            public Boolean SwitchMainVideoCB;//back
        }

        /// <summary>
        /// 开始组合录制
        /// </summary>
        /// <param name="pRP"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camStartRecord(RecordParam pRP);

        /// <summary>
        /// 取得音频设备总个数
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetAudioDevsCount();

        /// <summary>
        /// 根据id取得音频设备名称
        /// </summary>
        /// <param name="index"></param>
        /// <param name="audioName"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 camGetAudioName(Int32 index, StringBuilder audioName);
        /// <summary>
        /// 设置是否采用ffmpeg技术解码视频
        /// </summary>
        /// <param name="devIndex"></param>
        /// <param name="isDffmpeg"></param>
        [DllImport(SDK_DLL_PATH, CallingConvention = CallingConvention.Cdecl)]
        public static extern void camSetDecodeByFFMPEG(Int32 devIndex,Int32 isDffmpeg);
        /// <summary>
        /// 开始录制桌面
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="audioindex"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camStartRecordScreen", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 StartRecordScreen(String filePath, Int32 audioindex, Int32 left, Int32 top, Int32 right, Int32 bottom);

        /// <summary>
        /// 停止录制桌面
        /// </summary>
        /// <returns></returns>
        [DllImport(SDK_DLL_PATH, EntryPoint = "camStopRecordScreen", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern Int32 StopRecordScreen();
        #endregion
    }
}
