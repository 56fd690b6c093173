/*
 * Appends one timestamped line to a text file in a Log folder under the user's Personal folder,
 * creating the folder if needed, and returns false instead of throwing on any error.
 */
using System;
using System.IO;

namespace LanleVel.Controls.Transforms
{
    public class LogService
    {
        public static bool WriteLog(string msg)
        {
            try
            {
                string folder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Log";
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                // The true argument opens the file for appending, so each call adds a line instead
                // of overwriting.
                StreamWriter sw = new StreamWriter(folder + "\\Bravevio_log.txt", true);
                sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss fff") + ":" + msg);
                sw.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
