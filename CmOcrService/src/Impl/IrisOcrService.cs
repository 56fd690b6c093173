/*
 * Runs OCR through the native SDK behind IOcrService. Recognize and DetectOrientation each call
 * Init first and UnInit last. Between those calls, Recognize registers the progress callback,
 * sends PDF compression parameters, sets preprocessing, queues every source file and converts them
 * to the destination. Each path goes to the SDK as a zero-terminated UTF-8 buffer from
 * StringToHGlobalUtf8, freed right after the native call that uses it. CancelRecognize and
 * GetSupportLanguage call the SDK directly, with no Init or UnInit of their own.
 */
using CmOcrService.Enum;
using System;
using System.Collections.Generic;

namespace CmOcrService.Impl
{
    public class IrisOcrService : IOcrService
    {
        Dictionary<int, string> IOcrService.GetSupportLanguage()
        {
            Dictionary<int, string> languageDic = new Dictionary<int, string>();
            //获取支持的语言种类数
            long lCount = 0;
            // If lCount stays 0, the loop does not run and an empty dictionary is returned.
            IrisOcrHelper.CmOCRSDK_GetLanguageCount(ref lCount);
            //枚举支持的语言
            for (int i = 0; i < lCount; i++)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                IrisOcrHelper.CmOCRSDK_GetLanguageName(i, sb);
                // Keys are the loop index, so they run from 0 to lCount-1 with no duplicates.
                languageDic.Add(i, sb.ToString());
            }
            return languageDic;
        }

        /// <summary>
        /// Returns the code from CmOCRSDK_ConvertToFile unchanged; a null callBack just skips
        /// registration.
        /// </summary>
        int IOcrService.Recognize(List<string> srcImage, string dstPath, CompressionEnum compression, string language, OutTypeEnum outPutType, bool detectTextOrientation, bool IsIHQC, OcrProcessCallBack.ProgressCallBack callBack)
        {
            IrisOcrHelper.CmOCRSDK_Init();
            if (callBack != null)
            {
                IrisOcrHelper.CmOCRSDK_RegProgressBarCallBack(callBack);
            }
            // Compression is set before any file is queued, so it is in place when the conversion
            // starts.
            SetPdfCompression(outPutType, compression,IsIHQC);
            int nRet = OutputPdfSearchOrText(srcImage, dstPath, language, detectTextOrientation);
            IrisOcrHelper.CmOCRSDK_UnInit();
            return nRet;
        }

        int IOcrService.CancelRecognize()
        {
            return IrisOcrHelper.CmOCRSDK_CancelProcess();
        }

        /// <summary>
        /// 文档方向判断
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="languageName"></param>
        /// <returns></returns>
        bool IOcrService.DetectOrientation(string src, string dst, string languageName)
        {
            // Success means the SDK returned 0; any other code gives false. Both path buffers are
            // freed after the native call and before UnInit.
            IrisOcrHelper.CmOCRSDK_Init();
            var iUrl = StringToHGlobalUtf8(src);
            var oUrl = StringToHGlobalUtf8(dst);
            int nRet = IrisOcrHelper.CmOCRSDK_DetectOrientation(iUrl, oUrl, languageName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(iUrl);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(oUrl);
            IrisOcrHelper.CmOCRSDK_UnInit();
            return nRet == 0;
        }


        /// <summary>
        /// SDK设置pdf相关参数（压缩参数）
        /// </summary>
        /// <param name="outPutType"></param>
        /// <param name="compressionType"></param>
        private void SetPdfCompression(OutTypeEnum outPutType, CompressionEnum compressionType, bool IsIHQC)
        {
            // Only PdfSearchable and Txt send a parameter. Txt always sends (2, 200), whatever the
            // compression and IHQC values. Every other format sends nothing.
            if (outPutType == OutTypeEnum.PdfSearchable)
            {
                // Default count of 100, kept when no case in the switch matches.
                int count = 100;
                if (IsIHQC)
                {
                    // The IHQC branch uses type 4 with small counts: Low 8, Standard 5, High 2.
                    // Disable_IHQC switches to type 1 with count 200. For example, IsIHQC with
                    // High sends (4, 2).
                    int type = 4;
                    //jbig 一般扫描用默认参数A扫描300dpi及以上的文档黑白或者灰度图像 
                    //jbig 扫描图像带有多种灰度背景（如产品广告印刷品） 只能jpeq模式存储"
                    //使用jbig2 转换的图像不可能为新的位图，减小位图的分辨率,
                    switch (compressionType)
                    {
                        case CompressionEnum.Low:
                            count = 8;
                            break;
                        case CompressionEnum.Standard:
                            count = 5;
                            break;
                        case CompressionEnum.High:
                            count = 2;
                            break;
                        case CompressionEnum.Disable_IHQC:
                            type = 1; //dpi
                            count = 200;
                            break;
                    }
                    IrisOcrHelper.CmOCRSDK_SetPdfParameter(type, count);
                    // The return stops the non-IHQC parameters below from also being sent.
                    return;
                }
                //参数B影响jpeg压 为非负整数 影响JPEG压缩部分dpi阈值默认100， 压缩比越高阈值越大，但是如果压缩的太厉害 反而图像存在噪点更大 
                //置为250时，IHQC开关没有效果 强制为JPEG压缩，置为非JPEG传图像时，设置无效
                //推荐使用jpeg压缩的方式还是不要用黑白压缩 如果要用就要调整参数 且参数要高 默认的参数100效果非常差
                switch (compressionType)
                {
                    // Without IHQC the type is always 1: Low 250, Standard 180, High 100.
                    // Disable_IHQC matches no case and keeps the default 100. For example,
                    // Standard sends (1, 180).
                    case CompressionEnum.Low:
                        count = 250;
                        break;
                    case CompressionEnum.Standard:
                        count = 180;
                        break;
                    case CompressionEnum.High:
                        count = 100;
                        break;
                }
                IrisOcrHelper.CmOCRSDK_SetPdfParameter(1, count);
                return;
            }
            else if (outPutType == OutTypeEnum.Txt)
            {
                //设置压缩为原来图像的大小
                IrisOcrHelper.CmOCRSDK_SetPdfParameter(2, 200);
            }
        }


        /// <summary>
        /// 支持批量识别 多文件识别率更高文件
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="dstPath"></param>
        /// <param name="language"></param>
        /// <returns></returns>
        private int OutputPdfSearchOrText(List<string> srcPath, string dstPath, string language, bool detectTextOrientation)
        {
            //图像预处理参数
            //是否进行纠偏, 自动判断图像方向
            //是否对彩色图像和灰度图像进行平滑处理
            //是否使用固定的图像二值化阈值
            //图像二值化阈值 0~255
            //是否对透视图像进行激进的纠正处理
            IrisOcrHelper.CmOCRSDK_SetPreprocessingParameters(false, detectTextOrientation, false, false, 0, false);
            // Preprocessing is set just before this loop, with only text orientation following the
            // caller. Each path is queued separately and its buffer is freed right after the add
            // call. All queued files are then converted in one ConvertToFile call. An empty list
            // queues nothing, but the conversion is still called.
            foreach (var item in srcPath)
            {
                var srcUrl = StringToHGlobalUtf8(item);
                IrisOcrHelper.CmOCRSDK_AddFileToRecognizeList(srcUrl);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(srcUrl);
            }

            var dstUrl = StringToHGlobalUtf8(dstPath);
            int nRet = IrisOcrHelper.CmOCRSDK_ConvertToFile(dstUrl, language);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(dstUrl);
            return nRet;
        }

        /// <summary>
        /// Encodes the full string as UTF-8 and adds a terminating zero byte. For example, "a.png"
        /// becomes 5 bytes plus 1. The caller owns the buffer and must free it with FreeHGlobal.
        /// </summary>
        private IntPtr StringToHGlobalUtf8(string path)
        {
            // A null path makes GetBytes throw before anything is allocated. The buffer is one
            // byte longer than the encoded text, and WriteByte puts the terminator at offset
            // b.Length.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(path);
            IntPtr pt = System.Runtime.InteropServices.Marshal.AllocHGlobal(b.Length + 1);
            System.Runtime.InteropServices.Marshal.Copy(b, 0, pt, b.Length);
            System.Runtime.InteropServices.Marshal.WriteByte(pt, b.Length, 0);
            return pt;
        }


    }
}
