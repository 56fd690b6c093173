using System;
using System.Runtime.InteropServices;

namespace CmConvertService
{
    /// <summary>
    /// Static P/Invoke bindings to the native conversion library. Every call uses the Cdecl
    /// convention and returns 0 on success, else an error code.
    /// </summary>
    class CmConvertHelper
    {
        /// <summary>
        /// The path is relative, so the library is looked up in a Convert subfolder of the
        /// directory the process searches.
        /// </summary>
        const string CONVERT_DLL_PATH = @"Convert\CmConvert.dll";

        /// <summary>
        /// 注册转换进度回调，每转换一页回调一次
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "RegConvertProgressCB", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegConvertProgressCB(ConvertProcessCallBack.ProgressCallBack callBack);

        /// <summary>
        /// 添加要转换成tif的文件，路径为以0结尾的UTF-8
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "AddFileToTIFList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AddFileToTIFList(IntPtr filePath);

        /// <summary>
        /// 添加要转换成pdf的文件，路径为以0结尾的UTF-8
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "AddFileToPDFList", CallingConvention = CallingConvention.Cdecl)]
        public static extern int AddFileToPDFList(IntPtr filePath);

        /// <summary>
        /// 将tif列表转换成一个多页tif
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "ConvertToTif", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertToTif(IntPtr dstPath);

        /// <summary>
        /// 将pdf列表转换成pdf，每张图像以给定质量的jpeg存为一页
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "ConvertToPDF", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ConvertToPDF(IntPtr dstPath, int jpegQuality);

        /// <summary>
        /// 清空列表：1为pdf列表，2为tif列表
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "ClearConvert", CallingConvention = CallingConvention.Cdecl)]
        public static extern int ClearConvert(int type);

        /// <summary>
        /// 中断正在进行的转换
        /// </summary>
        [DllImport(CONVERT_DLL_PATH, EntryPoint = "CancelConvert", CallingConvention = CallingConvention.Cdecl)]
        public static extern int CancelConvert();
    }
}
