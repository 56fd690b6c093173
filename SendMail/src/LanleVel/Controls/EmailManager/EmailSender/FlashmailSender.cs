/*
 * Launches the given mail program through ShellExecute's open verb with /a followed by the quoted
 * attachment path, using the application's base directory as working folder.
 * ExtractApplicationPath returns its input unchanged, and an empty application returns
 * NoneArgument without launching.
 */
using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.Models;
using System;
using WinShell;

namespace LanleVel.Controls.EmailManager.EmailSender
{
    public class FlashmailSender : IEmailSender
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
            return input;
        }
    }
}
