using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.Models;
using System;
using WinShell;

namespace LanleVel.Controls.EmailManager.EmailSender
{
    /// <summary>
    /// Starts the client with "/a" followed by the quoted attachment, from the application's base
    /// directory.
    /// </summary>
    public class FoxmailSender : IEmailSender
    {
        public EmailResult SendEmail(string application, string files)
        {
            if (string.IsNullOrEmpty(application))
                return EmailResult.NoneArgument;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string strArguments = "/a ";
            strArguments += "\"" + files + "\" ";

            API.ShellExecute(IntPtr.Zero, "open", application, strArguments, path, ShowCommands.SW_NORMAL);
            return EmailResult.Success;
        }

        public string ExtractApplicationPath(string input)
        {
            // Keeps everything before the last space, so "C:\F\F.exe" %1 becomes "C:\F\F.exe" (the
            // caller strips quotes); a value with no space, or none at all, is kept whole.
            input = input.LastIndexOf(" ") < 0 ? input : input.Substring(0, input.LastIndexOf(" "));
            return input;

        }
    }

}
