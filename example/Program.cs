/*
 * Runs the conversion, OCR and mail services once each, in order, and Step prints every result and
 * writes it to the log. Arguments are split first: --mail and the word after it are removed, the
 * first remaining argument is the output folder, and the rest are images. Both conversions and the
 * recognition read the same list of absolute image paths, and the mail step sends the PDF that the
 * conversion wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CmConvertService;
using CmConvertService.Enum;
using CmOcrService;
using CmOcrService.Enum;
using CmOcrService.Impl;
using LanleVel.Controls.EmailManager;
using LanleVel.Controls.Transforms;

namespace Example
{
    /// <summary>
    /// Converts the images named on the command line to a TIF and a PDF, recognizes them to a text
    /// file, and lists the mail clients, sending the PDF through the one named after --mail.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            int mail = Array.IndexOf(args, "--mail");
            // With nothing after --mail, client stays null and nothing is sent; for example, "out
            // a.png --mail" gives mail 2, and index 3 is past the end.
            string client = mail >= 0 && mail + 1 < args.Length ? args[mail + 1] : null;
            // The positions mail and mail+1 are dropped, so "out a.png --mail" leaves out and
            // a.png. IndexOf finds only the first --mail, so any later --mail is kept as an image.
            List<string> rest = args.Where((arg, i) => mail < 0 || (i != mail && i != mail + 1)).ToList();
            if (rest.Count < 2)
            {
                Console.WriteLine("usage: Example.exe OUTPUT_FOLDER IMAGE... [--mail CLIENT]");
                return 1;
            }
            // CreateDirectory also accepts an existing folder, and its FullName gives the absolute
            // output path.
            string output = Directory.CreateDirectory(rest[0]).FullName;
            // Images are made absolute against the current directory before any service sees them.
            List<string> images = rest.Skip(1).Select(Path.GetFullPath).ToList();
            string tif = Path.Combine(output, "images.tif"), pdf = Path.Combine(output, "images.pdf"), text = Path.Combine(output, "images.txt");

            ICmConvertService convert = new CmConvertService.lmpl.CmConvertService();
            // The progress delegate is kept in a local so that GC.KeepAlive at the end holds it
            // until the program finishes.
            ConvertProcessCallBack.ProgressCallBack progress = (page, pageCount) => Console.WriteLine("  page " + page + " of " + pageCount);
            Step("ConvertToTif " + tif, convert.ConvertToTif(images, tif, progress));
            Step("ConvertToPdf " + pdf, convert.ConvertToPdf(images, pdf, ImageCompressionEnum.Standard, progress));

            IOcrService ocr = new IrisOcrService();
            Dictionary<int, string> languages = ocr.GetSupportLanguage();
            Step("GetSupportLanguage", string.Join(", ", languages.Values));
            // Recognition runs only when the engine lists a language, and it uses the entry keyed
            // 0.
            if (languages.Count > 0)
            {
                // The callback returns true for every page; a false return fails the run, as
                // OcrServiceTests shows.
                Step("Recognize in " + languages[0] + " to " + text, ocr.Recognize(images, text, CompressionEnum.Standard, languages[0], OutTypeEnum.Txt, true, false,
                    (pos, page, state, thread) => { Console.WriteLine("  page " + page + ", " + pos + "%"); return true; }));
            }

            ICollection<string> clients = EmailHelper.GetEmailNameCollection();
            Step("GetEmailNameCollection", string.Join(", ", clients));
            // An unlisted client name is reported and skipped; the PDF is sent only through a
            // listed client.
            if (client != null && !clients.Contains(client))
            {
                Console.WriteLine("No mail client " + client + " was found.");
            }
            else if (client != null)
            {
                Step("Send " + pdf + " through " + client, EmailHelper.Send(client, new[] { pdf }));
            }
            // Keeps the progress delegate reachable up to this point.
            GC.KeepAlive(progress);
            return 0;
        }

        /// <summary>
        /// Prints a step's result and writes it to the log.
        /// </summary>
        static void Step(string step, object result)
        {
            Console.WriteLine(step + ": " + result);
            // WriteLog's bool result is printed on a line of its own.
            Console.WriteLine("  WriteLog: " + LogService.WriteLog(step + ": " + result));
        }
    }
}
