/*
 * Compression levels that choose the PDF image parameters sent to the SDK.
 */
using System;

namespace CmOcrService.Enum
{
    public enum CompressionEnum
    {
        Standard=0,
        Low=1,
        High=2,
        Disable_IHQC=3
    }
}
