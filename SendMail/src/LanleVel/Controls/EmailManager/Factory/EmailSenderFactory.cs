/*
 * Maps each supported client name to the HKLM registry subkey holding its program path and creates
 * the matching sender. The static constructor fills Email once before first use. EmailHelper walks
 * its keys and reads the stored subkeys, then calls BuildSender with the same names.
 */
using LanleVel.Controls.EmailManager.IEmailSenderInterface;
using LanleVel.Controls.EmailManager.EmailSender;
using System;
using System.Collections.Generic;

namespace LanleVel.Controls.EmailManager.Factory
{
    public static class EmailSenderFactory
    {
        private const string FOXMAIL = "Foxmail";
        private const string OUTLOOK = "Microsoft Outlook";
        private const string QQMAIL = "QQmail";
        private const string WPSMAIL = "WPSmail";
        private const string YOMAIL = "YoMail";
        private const string THUNDERBIRD = "Thunderbird";
        private const string FLASHMAIL = "Flashmail";
        /// <summary>
        /// Client name to subkey under HKLM. The public setter allows replacement, and every key
        /// needs a case in BuildSender or lookups there throw.
        /// </summary>
        public static IDictionary<string, string> Email { get; set; }
        static EmailSenderFactory()
        {
            Email = new Dictionary<string, string>();
            Email.Add(FOXMAIL, @"SOFTWARE\Classes\Foxmail\shell\open\command\");
            Email.Add(OUTLOOK, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.exe\");
            Email.Add(WPSMAIL, @"SOFTWARE\Classes\WPSMail.Url.mailto\DefaultIcon\");
            Email.Add(YOMAIL, @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\YoMail.exe\");
            Email.Add(THUNDERBIRD, @"SOFTWARE\Classes\Thunderbird.Url.mailto\DefaultIcon\");
            Email.Add(FLASHMAIL, @"SOFTWARE\Classes\mailto\DefaultIcon\");
        }

        /// <summary>
        /// Exact, case-sensitive match on the name; each call returns a new sender, and an
        /// unmatched name throws ArgumentException.
        /// </summary>
        public static IEmailSender BuildSender(string emailKey)
        {
            switch (emailKey)
            {
                case FOXMAIL:
                    return new FoxmailSender();
                case OUTLOOK:
                    return new OutlookSender();
                case WPSMAIL:
                    return new WPSmailSender();
                case YOMAIL:
                    return new YoMailSender();
                case THUNDERBIRD:
                    return new ThunderbirdSender();
                case FLASHMAIL:
                    return new FlashmailSender();
                default:
                    throw new ArgumentException("参数不正确:" + emailKey);
            }
        }
    }
}
