using CmOcrService.Enum;
using System.Collections.Generic;

namespace CmOcrService
{
    /// <summary>
    /// OCR operations that sit on top of a native engine.
    /// </summary>
    public interface IOcrService
    {
        /// <summary>
        /// 获取支持的语言类型
        /// </summary>
        /// <returns></returns>
        Dictionary<int, string> GetSupportLanguage();
        /// <summary>
        /// Returns the engine's status code, where 0 means success. The callback, if given, reports
        /// progress while the job runs.
        /// </summary>
        int Recognize(List<string> srcImage, string dstPath, CompressionEnum compression, string language, OutTypeEnum outPutType,bool detectTextOrientation, bool IsIHQC, OcrProcessCallBack.ProgressCallBack callBack);

        /// <summary>
        /// 进度进度回掉函数中返回false ， 则会调用本函数取消后在进行的动作
        /// </summary>
        /// <returns></returns>
        int CancelRecognize();

        /// <summary>
        /// 图像方向矫正接口 条件是要矫正的图像只能是1张 图像支持（jpg、png、bmp、 gif、tif等主流图像格式）
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="languageName"></param>
        /// <returns></returns>
        bool DetectOrientation(string src, string dst, string languageName);

    }
}
