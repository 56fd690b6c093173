using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CmOcrService
{
    /// <summary>
    /// Static P/Invoke bindings to the native OCR library. Every call uses the Cdecl convention,
    /// and most return an int status code that callers may ignore.
    /// </summary>
    class IrisOcrHelper
    {
        /// <summary>
        /// The path is relative, so the library is looked up in an OCR subfolder of the directory
        /// the process searches. This is usually the application folder.
        /// </summary>
        const string OCRSDK_DLL_PATH = @"OCR\CmOCRSDK_IRIS.dll";
        /// <summary>
        /// 初始化SDK
        /// </summary>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_Init", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_Init();

        /// <summary>
        /// 销毁SDK
        /// </summary>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_UnInit", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_UnInit();
        /// <summary>
        /// 获取可识别的语言种类数
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetLanguageCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetLanguageCount(ref long count);

        /// <summary>
        /// 根据索引号获取语言种类名称
        /// </summary>
        /// <param name="index"></param>
        /// <param name="clanguage"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetLanguageName", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetLanguageName(int index, StringBuilder clanguage);

        /// <summary>
        /// 获取可输出的所有文件类型
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetFileTypeCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetFileTypeCount(ref int count);

        /// <summary>
        /// 获取可输出的所有文件类型名称
        /// </summary>
        /// <param name="index"></param>
        /// <param name="cfileType"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetFileTypeName", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetFileTypeName(int index, StringBuilder cfileType);

        /// <summary>
        /// 设置文件检索规则（非必要接口）
        /// </summary>
        /// <param name="navigationPath"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_SetCurDirectory", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_SetCurDirectory(string navigationPath);

        /// <summary>
        /// 添加要识别的文件路径， 这条语句可以一直写多次 让SDK调用每次识别多个文件 能提高效率
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_AddFileToRecognizeList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_AddFileToRecognizeList(IntPtr filePath);

        /// <summary>
        /// 进行文件源文件预处理， 用户可以接口输出的源文件进行检查 是否需要修正， 此行代码非必须行 可以直接调用 CmOCRSDK_ConvertToFile接口进行识别
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_ConvertToPreTxt", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_ConvertToPreTxt(string language);

        /// <summary>
        /// 此接口是真正开始进行文件识别接口， 会输出指定目录路径
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_ConvertToFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_ConvertToFile(IntPtr filePath, string language);

        /// <summary>
        /// 图像方向矫正接口 条件是要矫正的图像只能是1张 图像支持（jpg、png、bmp、 gif、tif等主流图像格式）
        /// </summary>
        /// <param name="srcfilePath"></param>
        /// <param name="desfilePath"></param>
        /// <param name="language"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_DetectOrientation", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_DetectOrientation(IntPtr srcfilePath, IntPtr desfilePath, string language, long angle = 0);

        /// <summary>
        /// 进度条是否有效
        /// </summary>
        /// <param name="availabel"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_IsProgressBarAvailabel", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_IsProgressBarAvailabel(ref bool availabel);

        /// <summary>
        /// 注册进度回掉函数
        /// </summary>
        /// <param name="callbackFun"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_RegProgressBarCallBack", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_RegProgressBarCallBack(OcrProcessCallBack.ProgressCallBack callbackFun);

        /// <summary>
        /// 进度进度回掉函数中返回false ， 则会调用本函数取消后在进行的动作
        /// </summary>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_CancelProcess", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_CancelProcess();


        /// <summary>
        /// 对图片进行条形码识别
        /// </summary>
        /// <param name="srcfilePath">要识别的图片</param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_RecBarcode", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_RecBarcode(int index, string srcfilePath, StringBuilder strText, int strTextLen);

        /// <summary>
        /// 获取公共一维码个数
        /// </summary>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetBarcodeInfoCount", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetBarcodeInfoCount();

        /// <summary>
        /// 获取一维码码文本信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="strText"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetBarcodeInfo", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetBarcodeInfo(int index, StringBuilder strText, int strTextLen);
        /// <summary>
        /// 对图片进行二维码识别
        /// </summary>
        /// <param name="index"></param>
        /// <param name="srcfilePath"></param>
        /// <param name="strText"></param>
        /// <param name="strTextLen"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_RecQuickMark", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_RecQuickMark(int index, string srcfilePath, StringBuilder strText, int strTextLen);

        /// <summary>
        /// 获取图像预处理参数
        /// </summary>
        /// <param name="bDeskew"></param>
        /// <param name="bDetectTextOrientation"></param>
        /// <param name="bSmoothColorImage"></param>
        /// <param name="bUseFixedThreshold"></param>
        /// <param name="ucThreshold"></param>
        /// <param name="bPerspectiveCorrection"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_GetPreprocessingParameters", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_GetPreprocessingParameters(ref bool bDeskew, ref bool bDetectTextOrientation, ref bool bSmoothColorImage,
                                                                ref bool bUseFixedThreshold, ref int  ucThreshold, ref bool bPerspectiveCorrection);

        /// <summary>
        /// 设置图像预处理参数
        /// </summary>
        /// <param name="bDeskew"></param>
        /// <param name="bDetectTextOrientation"></param>
        /// <param name="bSmoothColorImage"></param>
        /// <param name="bUseFixedThreshold"></param>
        /// <param name="ucThreshold"></param>
        /// <param name="bPerspectiveCorrection"></param>
        /// <returns></returns>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_SetPreprocessingParameters", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_SetPreprocessingParameters(bool bDeskew, bool bDetectTextOrientation, bool bSmoothColorImage,
                                                                bool bUseFixedThreshold,int ucThreshold, bool bPerspectiveCorrection);

        /// <summary>
        /// Takes a mode code and a value. IrisOcrService passes type 4 with a small count, or type
        /// 1 or 2 with a count of 100 to 250. The meaning of the codes belongs to the native side.
        /// </summary>
        [DllImport(OCRSDK_DLL_PATH, EntryPoint = "CmOCRSDK_SetPdfParameter", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CmOCRSDK_SetPdfParameter(int type, int count);
    }
}
