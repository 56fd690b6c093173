/*
 * Compression levels that PDF conversion turns into JPEG quality values.
 */
namespace CmConvertService.Enum
{
    public enum ImageCompressionEnum
    {
        //标准
        Standard,
        //低
        Low,
        //高
        High
    };
}
