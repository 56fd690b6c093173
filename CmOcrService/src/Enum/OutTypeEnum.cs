/*
 * Output formats; only PdfSearchable and Txt change the PDF parameters sent.
 */
using System;

namespace CmOcrService.Enum
{
    public enum OutTypeEnum
    {
        PdfSearchable =0,
        PdfText,
        Docx,
        Xlsx,
        Txt,
        Epub
    }
}
