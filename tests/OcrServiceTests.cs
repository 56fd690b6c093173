/*
 * Tests the OCR service using three-byte files named as images. Each test reads the first line of
 * the output file as the settings the service chose (language, PDF values and orientation) and the
 * following lines as the input paths in order. This pins down how the service maps its arguments.
 * The theory rows fix the pdf value for each combination of output type, compression and the last
 * flag.
 */
using System.Collections.Generic;
using System.IO;
using CmOcrService;
using CmOcrService.Enum;
using CmOcrService.Impl;
using Xunit;

namespace Tests
{
    public class OcrServiceTests
    {
        readonly IOcrService ocr = new IrisOcrService();
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        string Image(string name)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            return path;
        }

        [Fact]
        public void ListsTheEngineLanguagesByIndex()
        {
            Dictionary<int, string> languages = ocr.GetSupportLanguage();
            // The languages are keyed from 0, with English first and Chinese at 7.
            Assert.Equal(8, languages.Count);
            Assert.Equal("English", languages[0]);
            Assert.Equal("Chinese", languages[7]);
        }

        [Fact]
        public void RecognizesImagesInOrderToOneFile()
        {
            var pages = new List<int>();
            string dst = Path.Combine(folder, "out.txt");
            int ret = ocr.Recognize(new List<string> { Image("a.png"), Image("b.png") }, dst, CompressionEnum.Standard, "German",
                OutTypeEnum.Docx, true, false, (pos, page, state, thread) => { pages.Add(page); return true; });

            Assert.Equal(0, ret);
            // Page numbers reach the callback starting from 1, in input order.
            Assert.Equal(new[] { 1, 2 }, pages);
            string[] lines = File.ReadAllLines(dst);
            // Docx gets pdf=none, and the first flag set to true gives orientation=1; the theory
            // passes false and expects 0.
            Assert.Equal("language=German pdf=none orientation=1", lines[0]);
            Assert.Equal(new[] { Path.Combine(folder, "a.png"), Path.Combine(folder, "b.png") }, new[] { lines[1], lines[2] });
        }

        [Theory]
        [InlineData(OutTypeEnum.PdfSearchable, CompressionEnum.Low, true, "4,8")]
        [InlineData(OutTypeEnum.PdfSearchable, CompressionEnum.Standard, true, "4,5")]
        [InlineData(OutTypeEnum.PdfSearchable, CompressionEnum.High, true, "4,2")]
        [InlineData(OutTypeEnum.PdfSearchable, CompressionEnum.Disable_IHQC, true, "1,200")]
        [InlineData(OutTypeEnum.PdfSearchable, CompressionEnum.Low, false, "1,250")]
        [InlineData(OutTypeEnum.PdfSearchable, CompressionEnum.Disable_IHQC, false, "1,100")]
        [InlineData(OutTypeEnum.Txt, CompressionEnum.High, false, "2,200")]
        [InlineData(OutTypeEnum.Epub, CompressionEnum.High, true, "none")]
        public void PicksPdfParametersFromTypeCompressionAndIhqc(OutTypeEnum type, CompressionEnum compression, bool ihqc, string expected)
        {
            string dst = Path.Combine(folder, "out.txt");
            // A null callback is accepted.
            Assert.Equal(0, ocr.Recognize(new List<string> { Image("a.png") }, dst, compression, "English", type, false, ihqc, null));
            Assert.Equal("language=English pdf=" + expected + " orientation=0", File.ReadAllLines(dst)[0]);
        }

        [Fact]
        public void FailsOnCancelUnknownLanguageAndMissingImage()
        {
            string dst = Path.Combine(folder, "out.txt");
            var images = new List<string> { Image("a.png") };
            // A callback that returns false fails the run, as do an unknown language and a missing
            // image.
            Assert.NotEqual(0, ocr.Recognize(images, dst, CompressionEnum.Standard, "English", OutTypeEnum.Txt, false, false, (pos, page, state, thread) => false));
            Assert.NotEqual(0, ocr.Recognize(images, dst, CompressionEnum.Standard, "Klingon", OutTypeEnum.Txt, false, false, null));
            images.Add(Path.Combine(folder, "missing.png"));
            Assert.NotEqual(0, ocr.Recognize(images, dst, CompressionEnum.Standard, "English", OutTypeEnum.Txt, false, false, null));
            // None of the failed runs leaves an output file.
            Assert.False(File.Exists(dst));
        }

        [Fact]
        public void DetectOrientationNeedsAnExistingImage()
        {
            string dst = Path.Combine(folder, "turned.png");
            // For an existing image, detection writes the destination and returns true; for a
            // missing one it returns false.
            Assert.True(ocr.DetectOrientation(Image("a.png"), dst, "English"));
            Assert.True(File.Exists(dst));
            Assert.False(ocr.DetectOrientation(Path.Combine(folder, "missing.png"), dst, "English"));
        }
    }
}
