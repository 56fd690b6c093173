using System.Collections.Generic;
using CmConvertService.Enum;

namespace CmConvertService
{
    /// <summary>
    /// Conversions share native file lists, so run one at a time; each returns 0 on success or a
    /// native error code.
    /// </summary>
    public interface ICmConvertService
    {
        /// <summary>
        /// 转换成tif
        /// </summary>
        /// <param name="imageList">待转换的文档列表</param>
        /// <param name="dstPath">保存文档路径</param>
        /// <param name="processCallBack">进度回调</param>
        /// <returns>成功为0，失败返回错误码</returns>
        int ConvertToTif(List<string> imageList, string dstPath, ConvertProcessCallBack.ProgressCallBack processCallBack);

        /// <summary>
        /// 转换成pdf
        /// </summary>
        /// <param name="imageList">待转换的文档列表</param>
        /// <param name="dstPath">保存文档路径</param>
        /// <param name="compression">压缩率</param>
        /// <param name="processCallBack">进度回调</param>
        /// <returns>成功为0，失败返回错误码</returns>
        int ConvertToPdf(List<string> imageList, string dstPath, ImageCompressionEnum compression, ConvertProcessCallBack.ProgressCallBack processCallBack);

        /// <summary>
        /// 中断转换
        /// </summary>
        /// <returns>成功返回0，失败返回错误码</returns>
        int CancelConvert();
    }
}
