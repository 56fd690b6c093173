/*
 * Tests client listing and sending by registering a shell script under the registry keys that
 * EmailSenderFactory.Email maps client names to. The script writes its arguments to a .part file
 * and then renames it, so ArgumentsReceived, which polls for about five seconds, never reads a
 * half-written file. Dispose deletes every key a test registered. The accepted registry values are
 * a quoted command with %1, a bare path, and a path followed by ",0".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using LanleVel.Controls.EmailManager;
using LanleVel.Controls.EmailManager.Factory;
using LanleVel.Controls.EmailManager.Models;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Registers a script as a mail client, as its installer would in the registry. The script
    /// writes the arguments it was started with to a file, a line each.
    /// </summary>
    public class EmailHelperTests : IDisposable
    {
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly List<string> registered = new List<string>();
        string Client => Path.Combine(folder, "client.sh");
        string Arguments => Path.Combine(folder, "arguments.txt");

        public EmailHelperTests()
        {
            File.WriteAllText(Client, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"" + Arguments + ".part\" && mv \"" + Arguments + ".part\" \"" + Arguments + "\"\n");
            // The script must be executable before it can be started as a client.
            Process.Start("chmod", "+x " + Client).WaitForExit();
        }

        void Register(string client, string value)
        {
            // The key is recorded before it is created, so Dispose removes it even if the later
            // steps fail.
            registered.Add(EmailSenderFactory.Email[client]);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EmailSenderFactory.Email[client]))
                key.SetValue("", value);
        }

        public void Dispose()
        {
            foreach (string key in registered)
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
        }

        string[] ArgumentsReceived()
        {
            // 100 polls of 50 ms each give about five seconds.
            for (int i = 0; i < 100 && !File.Exists(Arguments); i++)
                Thread.Sleep(50);
            // If the file never appears, ReadAllLines throws and the test fails.
            return File.ReadAllLines(Arguments);
        }

        string Attachment(string name)
        {
            string path = Path.Combine(folder, name);
            // Each attachment contains its own name, so the files differ from one another.
            File.WriteAllText(path, name);
            return path;
        }

        [Fact]
        public void ListsRegisteredClientsWhoseProgramExists()
        {
            Register("Foxmail", "\"" + Client + "\" \"%1\"");
            Register("YoMail", Path.Combine(folder, "missing.exe"));
            Register("Thunderbird", Client);
            ICollection<string> names = EmailHelper.GetEmailNameCollection();
            Assert.Contains("Foxmail", names);
            Assert.Contains("Thunderbird", names);
            // A client whose registered program does not exist is left out of the list.
            Assert.DoesNotContain("YoMail", names);
        }

        [Fact]
        public void SendsOnePdfAsItIs()
        {
            Register("Foxmail", "\"" + Client + "\" \"%1\"");
            string pdf = Attachment("scan one.PDF");
            Assert.Equal(EmailResult.Success, EmailHelper.Send("Foxmail", new[] { pdf }));
            // A single PDF is passed as it is after /a. An upper-case extension is accepted, and a
            // path with a space stays one argument.
            Assert.Equal(new[] { "/a", pdf }, ArgumentsReceived());
        }

        [Fact]
        public void SendsSeveralFilesAsOneZip()
        {
            Register("Thunderbird", Client + ",0");
            Assert.Equal(EmailResult.Success, EmailHelper.Send("Thunderbird", new[] { Attachment("a.pdf"), Attachment("b.jpg") }));
            string[] arguments = ArgumentsReceived();
            // Several files arrive as one zip in the temp folder, holding the files by name in the
            // given order.
            Assert.Single(arguments);
            Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(arguments[0]) + Path.DirectorySeparatorChar);
            using (var zip = new ZipFile(arguments[0]))
                Assert.Equal(new[] { "a.pdf", "b.jpg" }, zip.Cast<ZipEntry>().Select(entry => entry.Name));
        }

        [Fact]
        public void AttachmentThatCannotBeReadFailsTheSend()
        {
            Register("Thunderbird", Client + ",0");
            // A missing attachment makes Send throw FileNotFoundException instead of returning a
            // result.
            Assert.Throws<FileNotFoundException>(() => EmailHelper.Send("Thunderbird", new[] { Attachment("a.pdf"), Path.Combine(folder, "gone.jpg") }));
        }

        [Fact]
        public void UnregisteredClientGetsNoneArgumentAndUnknownNameThrows()
        {
            // A known name with no registry key returns NoneArgument, while a name that
            // EmailSenderFactory.Email does not know throws ArgumentException.
            Assert.Equal(EmailResult.NoneArgument, EmailHelper.Send("Microsoft Outlook", new[] { Attachment("a.pdf") }));
            Assert.Equal(EmailResult.NoneArgument, EmailHelper.Send("Foxmail", new[] { Attachment("a.pdf") }));
            Assert.Equal(EmailResult.NoneArgument, EmailHelper.Send("Thunderbird", new[] { Attachment("a.pdf") }));
            Assert.Throws<ArgumentException>(() => EmailHelper.Send("Pigeon", new[] { Attachment("a.pdf") }));
        }
    }
}
