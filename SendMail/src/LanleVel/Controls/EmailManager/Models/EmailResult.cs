/*
 * Launch requested, or NoneArgument when no application path exists.
 */
namespace LanleVel.Controls.EmailManager.Models
{
    public enum EmailResult
    {
        Success,
        NoneArgument
    }
}
