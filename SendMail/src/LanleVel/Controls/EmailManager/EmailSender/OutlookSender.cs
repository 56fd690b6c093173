/*
 * Starts the application path it receives via ShellExecute, passing /a and the quoted attachment
 * path, with the program's base directory as working folder. The registry value is taken as the
 * path unchanged; an empty path yields NoneArgument.
 */
using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.Models;
using System;
using WinShell;

namespace LanleVel.Controls.EmailManager.EmailSender
{
    public class OutlookSender : IEmailSender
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
