/*
 * Signature of the progress callback handed to the native SDK.
 */
namespace CmOcrService
{
    public class OcrProcessCallBack
    {
        public delegate bool ProgressCallBack(int pos, int page, int state, int nThreadIndex);
    }
}
