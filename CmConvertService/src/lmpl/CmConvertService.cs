/*
 * Converts a list of image files into a TIF or PDF through CmConvertHelper calls. Each conversion
 * registers the optional progress callback and passes every source path as a null-terminated UTF-8
 * buffer to be queued. It then passes the destination path to start the conversion and finally
 * clears the queue with a code specific to the format. Each unmanaged buffer is allocated and
 * freed around a single call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using CmConvertService.Enum;

namespace CmConvertService.lmpl
{
    public class CmConvertService : ICmConvertService
    {
        /// <summary>
        /// 转换成tif
        /// </summary>
        /// <param name="imageList">待转换的文档列表</param>
        /// <param name="dstPath">保存文档路径</param>
        /// <param name="processCallBack">进度回调</param>
        /// <returns>成功为0，失败返回错误码</returns>
        int ICmConvertService.ConvertToTif(List<string> imageList, string dstPath, ConvertProcessCallBack.ProgressCallBack processCallBack)
        {
            // A null callback skips registration, and the conversion still proceeds.
            if (processCallBack != null)
            {
                CmConvertHelper.RegConvertProgressCB(processCallBack);
            }

            foreach (var item in imageList)
            {
                // Each path buffer is freed right after being queued, so it exists only for the
                // duration of that call.
                IntPtr filePtr = StringToHGlobalUtf8(item);
                CmConvertHelper.AddFileToTIFList(filePtr);
                Marshal.FreeHGlobal(filePtr);
            }

            IntPtr buffer = StringToHGlobalUtf8(dstPath);
            int ret = CmConvertHelper.ConvertToTif(buffer);
            Marshal.FreeHGlobal(buffer);
            // The queue is cleared with code 2 after a TIF conversion, while the PDF path uses 1;
            // clearing happens after the result is captured, whatever that result is.
            CmConvertHelper.ClearConvert(2);
            return ret;
        }

        /// <summary>
        /// 转换成pdf
        /// </summary>
        /// <param name="imageList">待转换的文档列表</param>
        /// <param name="dstPath">保存文档路径</param>
        /// <param name="compression">压缩率</param>
        /// <param name="processCallBack">进度回调</param>
        /// <returns>成功为0，失败返回错误码</returns>
        int ICmConvertService.ConvertToPdf(List<string> imageList, string dstPath, ImageCompressionEnum compression, ConvertProcessCallBack.ProgressCallBack processCallBack)
        {
            if (processCallBack != null)
            {
                CmConvertHelper.RegConvertProgressCB(processCallBack);
            }

            foreach (var item in imageList)
            {
                IntPtr filePtr = StringToHGlobalUtf8(item);
                CmConvertHelper.AddFileToPDFList(filePtr);
                Marshal.FreeHGlobal(filePtr);
            }

            int jpegQuality;
            // Higher compression means lower JPEG quality: High gives 50, Standard 70 and Low 90.
            switch (compression)
            {
                case ImageCompressionEnum.Standard:
                    jpegQuality = 70;
                    break;
                case ImageCompressionEnum.Low:
                    jpegQuality = 90;
                    break;
                case ImageCompressionEnum.High:
                    jpegQuality = 50;
                    break;
                // An undefined enum value such as (ImageCompressionEnum)5 throws here, before the
                // conversion call.
                default:
                    throw new ArgumentOutOfRangeException(nameof(compression), compression, null);
            }

            IntPtr buffer = StringToHGlobalUtf8(dstPath);
            int ret = CmConvertHelper.ConvertToPDF(buffer, jpegQuality);
            Marshal.FreeHGlobal(buffer);
            CmConvertHelper.ClearConvert(1);
            return ret;
        }

        /// <summary>
        /// 中断转换
        /// </summary>
        /// <returns>成功返回0，失败返回错误码</returns>
        int ICmConvertService.CancelConvert()
        {
            // Returns CmConvertHelper's result code unchanged.
            return CmConvertHelper.CancelConvert();
        }

        /// <summary>
        /// 字符串转以0结尾的utf8编码
        /// </summary>
        /// <param name="path">字符串</param>
        private IntPtr StringToHGlobalUtf8(string path)
        {
            // Allocates one byte more than the UTF-8 length for the terminating zero; for "a.pdf"
            // that is 5 bytes plus 1, or 6 in all. The caller owns the returned buffer and must
            // release it with Marshal.FreeHGlobal.
            byte[] stringByte = Encoding.UTF8.GetBytes(path);
            IntPtr buffer = Marshal.AllocHGlobal(stringByte.Length + 1);
            Marshal.Copy(stringByte, 0, buffer, stringByte.Length);
            Marshal.WriteByte(buffer, stringByte.Length, 0);
            return buffer;
        }
    }
}
