/*
 * Static helpers that return the folder holding the running executable and find a process by part
 * of its main window title; GetIEAddress uses that title search to look for a running process.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.Text.RegularExpressions;

namespace PR1004___Outlook_Tools
{
    public class CWCore3
    {
        /// <summary>
        /// Returns the folder of the executable, without the file name, so that we can add other files to the mix.
        /// </summary>
        public static string GetExecutablePath()
        {
            string path = Application.ExecutablePath;
            // Strips everything from the last backslash onward, so "C:\App\tool.exe" gives
            // "C:\App"; a path without a backslash comes back unchanged.
            int lastIndex = path.LastIndexOf("\\");
            if (lastIndex > -1)
            {
                path = path.Substring(0, lastIndex);
            }
            return path;
        }

        public static bool GetIEAddress(ref string Address)
        {
            Process p = CWCore3.GetProcessByPartTitle("Windows Internet Explorer");
            if (p == null)
                return false;
            Form f = (Form) Control.FromHandle(p.MainWindowHandle);

            return false;
        }

        public static Process GetProcessByPartTitle(string WindowTitle)
        {
            // The title is inserted as a regex pattern, so any regex characters in it act as
            // pattern syntax rather than literal text.
            string search = string.Format(@"(.*){0}(.*)", WindowTitle);

            Process[] pArr = Process.GetProcesses();
            foreach(Process p in pArr)
            {
                // Returns the first matching process in GetProcesses order.
                if (Regex.IsMatch(p.MainWindowTitle, search))
                    return p;
                    
            }
            return null;
        }
    }

}
