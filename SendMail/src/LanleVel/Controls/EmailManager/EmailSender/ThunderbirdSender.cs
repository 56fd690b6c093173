using System;
using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.Models;
using WinShell;

namespace LanleVel.Controls.EmailManager.EmailSender
{
    /// <summary>
    /// Unlike the other senders, it passes the quoted attachment alone, with no switch.
    /// </summary>
    public class ThunderbirdSender : IEmailSender
    {
        public EmailResult SendEmail(string application, string files)
        {
            if (string.IsNullOrEmpty(application))
                return EmailResult.NoneArgument;
            string path = AppDomain.CurrentDomain.BaseDirectory;
            string strArguments = "";
            strArguments += "\"" + files + "\" ";

            API.ShellExecute(IntPtr.Zero, "open", application, strArguments, path, ShowCommands.SW_NORMAL);
            return EmailResult.Success;
        }
        public string ExtractApplicationPath(string input)
        {
            // DefaultIcon values have the form path,index, so C:\T\t.exe,0 becomes C:\T\t.exe; a
            // value with no index, or none at all, is kept whole.
            input = input.LastIndexOf(",") < 0 ? input : input.Substring(0, input.LastIndexOf(","));
            return input;
        }
    }
}
