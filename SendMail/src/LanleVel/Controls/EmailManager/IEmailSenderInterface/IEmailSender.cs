/*
 * Contract for client senders: turn a registry value into an executable path, then launch.
 */
using LanleVel.Controls.EmailManager.Models;

namespace LanleVel.Controls.EmailManager.IEmailSenderInterface
{
    public interface IEmailSender
    {
        EmailResult SendEmail(string application, string files);

        string ExtractApplicationPath(string input);
    }
}
