using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.Models;
using System;
using WinShell;

namespace LanleVel.Controls.EmailManager.EmailSender
{
    /// <summary>
    /// Passes the quoted attachment after a leading space, with no switch.
    /// </summary>
    public class WPSmailSender : IEmailSender
    {
        public EmailResult SendEmail(string application, string files)
        {
            if (string.IsNullOrEmpty(application))
                return EmailResult.NoneArgument;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string strArguments = " ";
            strArguments += "\"" + files + "\" ";

            API.ShellExecute(IntPtr.Zero, "open", application, strArguments, path, ShowCommands.SW_NORMAL);
            return EmailResult.Success;
        }

        public string ExtractApplicationPath(string input)
        {
            // Cuts at the last comma of the DefaultIcon value, so C:\W\w.exe,0 becomes C:\W\w.exe; a
            // value with no comma, or none at all, is kept whole.
            input = input.LastIndexOf(",") < 0 ? input : input.Substring(0, input.LastIndexOf(","));
            return input;
        }
    }
}
