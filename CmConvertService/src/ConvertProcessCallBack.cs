namespace CmConvertService
{
    /// <summary>
    /// Delegate for page progress reported by the native conversion while it runs.
    /// </summary>
    public class ConvertProcessCallBack
    {
        /// <summary>
        /// 转换进度回调委托
        /// </summary>
        /// <param name="page">当前页</param>
        /// <param name="pageCount">总页数</param>
        public delegate void ProgressCallBack(int page, int pageCount);
    }
}
