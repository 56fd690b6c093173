/*
 * Finds which supported mail clients are installed and opens one with files attached. Each client
 * name in EmailSenderFactory.Email maps to a subkey under HKLM. TryGetSoftwarePath reads that
 * subkey's default string value, and the sender built for the name turns it into an executable
 * path. GetEmailNameCollection keeps the names whose path exists on disk. Send hands the client
 * either a lone PDF or a zip of all the files, which CreateZipFile builds in the temp folder.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using WinShell;
using LanleVel.Controls.EmailManager.Models;
using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.Factory;
namespace LanleVel.Controls.EmailManager
{
    public static class EmailHelper
    {
        /// <summary>
        /// 获取邮件名称集合
        /// </summary>
        public static ICollection<string> GetEmailNameCollection()
        {
            var results = new HashSet<string>();
            foreach (var item in EmailSenderFactory.Email)
            {
                var sender = EmailSenderFactory.BuildSender(item.Key);
                var registryValue = TryGetSoftwarePath(item.Key);
                if (string.IsNullOrEmpty(registryValue) == false)
                {
                    // A name is kept only if its registry value is non-empty and the extracted
                    // path, with double quotes removed, names an existing file; registry read
                    // errors are thrown out of this loop.
                    if (File.Exists(sender.ExtractApplicationPath(registryValue).Replace("\"", "")))
                    {
                        results.Add(item.Key);
                    }
                }
            }
            return results;

        }

        /// <summary>
        /// 通过邮件客户端名称发送邮件
        /// </summary>
        /// <param name="emailKey">邮件客户端名称</param>
        /// <param name="filePath">邮件附件</param>
        public static EmailResult Send(string emailKey, ICollection<string> filePath)
        {
            var sender = EmailSenderFactory.BuildSender(emailKey);
            string registryValue = TryGetSoftwarePath(emailKey);
            // Unlike the check in GetEmailNameCollection, quotes are not stripped here. An empty
            // registry value gives an empty path, and the sender then returns NoneArgument only
            // after any archive below has been written.
            string application = sender.ExtractApplicationPath(registryValue);
            string mailPath = string.Empty;
            // The extension test ignores case, so one report.pdf or REPORT.PDF is sent as is; two
            // PDFs, or one file of another type, go into a zip. With no files, no archive is
            // written, yet the temp path is still passed on.
            if (filePath.Count == 1 && System.IO.Path.GetExtension(filePath.FirstOrDefault()).ToUpper() == ".PDF")
                mailPath = filePath.FirstOrDefault();
            else
            {
                var dateTime = DateTime.Now;
                // Date parts are joined without zero padding, so month 3 and day 5 add "35" rather
                // than "0305". Calls within the same second reuse one name, and File.Create
                // overwrites the earlier archive.
                var dateStr = dateTime.Year.ToString() + dateTime.Month.ToString() + dateTime.Day.ToString() + dateTime.Hour.ToString() + dateTime.Minute.ToString() + dateTime.Second.ToString();

                mailPath = Path.GetTempPath() + dateStr + ".zip";
                CreateZipFile(filePath, mailPath);
            }
            return sender.SendEmail(application, mailPath);
        }



        /// <summary>
        /// 获取邮件客户端应用程序
        /// </summary>
        private static string TryGetSoftwarePath(string softName)
        {
            var mailerPath = string.Empty;
            // The indexer sits outside the try, so a name missing from the dictionary throws
            // KeyNotFoundException unwrapped.
            string softWareRegistry = EmailSenderFactory.Email[softName];
            object objSoftWarePath = null;
            RegistryKey registryKey = null;
            RegistryKey subKey = null;
            try
            {
                registryKey = Registry.LocalMachine;
                subKey = registryKey.OpenSubKey(softWareRegistry, false);
                if (subKey == null)
                    return string.Empty;
                objSoftWarePath = subKey.GetValue("");
                // Only a REG_SZ default value counts; an unset default or another kind, such as
                // REG_EXPAND_SZ, leaves the result empty.
                if (objSoftWarePath != null && subKey.GetValueKind("") == RegistryValueKind.String)
                    mailerPath = objSoftWarePath.ToString();
                return mailerPath;
            }
            catch (System.Security.SecurityException ex)
            {
                // Permission failures keep their exception type so callers can tell them apart;
                // any other failure is wrapped in a plain Exception.
                throw new System.Security.SecurityException("You have no right to read the registry!", ex);
            }
            catch (Exception ex)
            {
                throw new Exception("Reading registry error!", ex);
            }
            finally
            {
                if (registryKey != null)
                {
                    registryKey.Close();
                    registryKey = null;
                }
                if (subKey != null)
                {
                    subKey.Close();
                    subKey = null;
                }
            }
        }

        /// <summary>
        /// 压缩文件
        /// </summary>
        private static void CreateZipFile(ICollection<string> filePath, string zipFilePath)
        {
            // An empty collection returns before File.Create, so no archive file appears.
            if (filePath.Count <= 0)
                return;
            try
            {
                var fileStreams = File.Create(zipFilePath);
                using (var zipStream = new ZipOutputStream(fileStreams))
                {

                    zipStream.SetLevel(9);
                    byte[] writerDatas = new byte[4096];
                    foreach (var item in filePath)
                    {

                        // Entries take only the file name, so the archive is flat and folder
                        // structure is dropped.
                        var entry = new ZipEntry(Path.GetFileName(item));
                        entry.DateTime = DateTime.Now;
                        zipStream.PutNextEntry(entry);

                        using (var stream = File.OpenRead(item))
                        {
                            int count;
                            // Copies in 4096-byte chunks until Read returns 0; that last pass
                            // writes zero bytes.
                            do
                            {
                                count = stream.Read(writerDatas, 0, writerDatas.Length);
                                zipStream.Write(writerDatas, 0, count);
                            } while (count > 0);
                        }
                    }
                    zipStream.Finish();
                    zipStream.Close();
                }
            }
            catch (Exception exception)
            {
                // Errors are printed and thrown on, so Send passes no missing or partial archive on.
                Console.WriteLine("Exception during processing {0}", exception);
                throw;
            }
        }


    }
}
