/*
 * Tests the converter on images the test draws into a new temp folder. It checks output page
 * sizes, the progress calls, how compression changes PDF size, cancellation and missing input.
 * xUnit creates a new instance for each test, so folder and progress start empty every time.
 * TifPages reads page sizes by selecting each TIF frame, and PdfPages finds each page's MediaBox
 * in the raw file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CmConvertService;
using CmConvertService.Enum;
using Xunit;

namespace Tests
{
    public class ConvertServiceTests
    {
        readonly ICmConvertService service = new CmConvertService.lmpl.CmConvertService();
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly List<string> progress = new List<string>();

        /// <summary>
        /// Each progress call is recorded as "page/count"; the second of two pages gives "2/2".
        /// </summary>
        void Progress(int page, int pageCount) => progress.Add(page + "/" + pageCount);

        /// <summary>A PNG with a noisy, photo-like pattern, so JPEG quality shows in the size.</summary>
        string Image(string name, int width, int height)
        {
            string path = Path.Combine(folder, name);
            using (var bitmap = new Bitmap(width, height))
            {
                // Seeding with the width makes each image's noise repeat identically between runs.
                var random = new System.Random(width);
                for (int x = 0; x < width; x++)
                    for (int y = 0; y < height; y++)
                        bitmap.SetPixel(x, y, Color.FromArgb((x * 255 / width + random.Next(60)) % 256, (y * 255 / height) % 256, random.Next(256)));
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        static string[] TifPages(string path)
        {
            using (var tif = new Bitmap(path))
            {
                // Frames are selected in file order and the size is read after each selection, so
                // the array follows page order.
                return Enumerable.Range(0, tif.GetFrameCount(FrameDimension.Page)).Select(i =>
                {
                    tif.SelectActiveFrame(FrameDimension.Page, i);
                    return tif.Width + "x" + tif.Height;
                }).ToArray();
            }
        }

        static string[] PdfPages(string path)
        {
            // ISO-8859-1 maps every byte to one char, so the regex can scan a binary file without
            // decoding errors.
            string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(path));
            // Finds only MediaBox entries that have integer sizes and exactly this spacing.
            return Regex.Matches(pdf, @"/MediaBox \[0 0 (\d+) (\d+)\]").Cast<Match>().Select(m => m.Groups[1].Value + "x" + m.Groups[2].Value).ToArray();
        }

        [Fact]
        public void ConvertsImagesToOneTifInOrder()
        {
            string tif = Path.Combine(folder, "out.tif");
            Assert.Equal(0, service.ConvertToTif(new List<string> { Image("a.png", 40, 30), Image("b.png", 20, 50) }, tif, Progress));
            Assert.Equal(new[] { "40x30", "20x50" }, TifPages(tif));
            // One progress call per image, numbered from 1.
            Assert.Equal(new[] { "1/2", "2/2" }, progress);
        }

        [Fact]
        public void ConvertsImagesToOnePdfPageEach()
        {
            string pdf = Path.Combine(folder, "out.pdf");
            Assert.Equal(0, service.ConvertToPdf(new List<string> { Image("a.png", 40, 30), Image("b.png", 20, 50) }, pdf, ImageCompressionEnum.Standard, Progress));
            // Each page's MediaBox must match its image's pixel size, in input order.
            Assert.Equal(new[] { "40x30", "20x50" }, PdfPages(pdf));
            Assert.Equal(new[] { "1/2", "2/2" }, progress);
        }

        [Fact]
        public void HigherCompressionGivesSmallerPdf()
        {
            var image = new List<string> { Image("photo.png", 200, 150) };
            long Size(ImageCompressionEnum compression)
            {
                string pdf = Path.Combine(folder, compression + ".pdf");
                Assert.Equal(0, service.ConvertToPdf(image, pdf, compression, Progress));
                return new FileInfo(pdf).Length;
            }
            // High is expected to give the smallest file and Low the largest.
            long high = Size(ImageCompressionEnum.High), standard = Size(ImageCompressionEnum.Standard), low = Size(ImageCompressionEnum.Low);
            Assert.True(high < standard && standard < low, high + " " + standard + " " + low);
        }

        [Fact]
        public void CancelFromTheCallbackStopsTheRun()
        {
            string pdf = Path.Combine(folder, "out.pdf");
            var images = new List<string> { Image("a.png", 40, 30), Image("b.png", 20, 50) };
            // Cancelling inside the first page's callback must stop the run before page 2 and
            // leave no output file.
            int ret = service.ConvertToPdf(images, pdf, ImageCompressionEnum.Standard, (page, count) => { progress.Add(page + "/" + count); service.CancelConvert(); });
            Assert.NotEqual(0, ret);
            Assert.Equal(new[] { "1/2" }, progress);
            Assert.False(File.Exists(pdf));
            // A later conversion still succeeds, so cancellation does not stay set on the service.
            Assert.Equal(0, service.ConvertToTif(images, Path.Combine(folder, "out.tif"), Progress));
        }

        [Fact]
        public void MissingImageFailsAndEachRunConvertsOnlyItsOwnImages()
        {
            string tif = Path.Combine(folder, "out.tif");
            string image = Image("a.png", 40, 30);
            // A single missing image fails the whole run.
            Assert.NotEqual(0, service.ConvertToTif(new List<string> { image, Path.Combine(folder, "missing.png") }, tif, Progress));
            Assert.Equal(0, service.ConvertToTif(new List<string> { image }, tif, Progress));
            // The next run's TIF holds only its own image, so nothing carries over from the failed
            // run.
            Assert.Equal(new[] { "40x30" }, TifPages(tif));
            // The PDF is written to the .tif path; PdfPages reads whatever file it is given.
            Assert.NotEqual(0, service.ConvertToPdf(new List<string> { Path.Combine(folder, "missing.png") }, tif, ImageCompressionEnum.Low, Progress));
            Assert.Equal(0, service.ConvertToPdf(new List<string> { image }, tif, ImageCompressionEnum.Low, Progress));
            Assert.Equal(new[] { "40x30" }, PdfPages(tif));
        }
    }
}
