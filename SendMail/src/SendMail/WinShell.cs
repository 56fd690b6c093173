using System;
using System.Runtime.InteropServices;

namespace WinShell
{
    /// <summary>
    /// The Win32 shell's functions that the mail senders use.
    /// </summary>
    public static class API
    {
        /// <summary>
        /// Opens lpFile with lpParameters in lpDirectory and does not wait for it. A result above 32
        /// means it was started; 32 or below is the shell's error code (2: file not found).
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);
    }

    /// <summary>
    /// How the started program's window is shown, with the Win32 values.
    /// </summary>
    public enum ShowCommands
    {
        SW_NORMAL = 1
    }
}
