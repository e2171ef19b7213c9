using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Management;



namespace CyreRex
{
    public class CWCore
    {


        private static string CWD = "";

        [DllImport("winmm.dll")]
        private static extern bool PlaySound(string szSound, IntPtr hMod, uint flags);

        public CWCore()
        {
        }

        /// <summary>
        /// Process names are compared without case and without the ".exe" extension. Every match is
        /// killed. With TestOnly, it only reports whether one is running. An exception stops the
        /// loop, and the result reflects the matches found before it.
        /// </summary>
        public static bool KillProcess(string ProcessName, bool TestOnly)
        {
            bool actionResult = false;
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                for (int i = 0; i < processes.Length; i++)
                {
                    System.Diagnostics.Process process = processes[i];
                    if (process.ProcessName.ToUpper() == ProcessName.ToUpper())
                    {
                        if (!TestOnly)
                        {
                            process.Kill();
                        }
                        actionResult = true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to kill process '" + ProcessName + "'\n\n" + e.Message, "Unable to kill process");
            }
            return actionResult;
        }

        /// <summary>
        /// Determines whether the operating system has large fonts set on or off.
        /// </summary>
        /// <returns>True indicates that large fonts are being used, otherwise false</returns>
        public static bool UsingLargeFonts()
        {
            // 16 is the scaled height threshold for this reference font. Anything lower is treated
            // as normal-size fonts.
            using (Font font = new Font("Arial", 9.75F))
            {
                if (Form.GetAutoScaleSize(font).Height < 16)
                {
                    return false;
                }
            }
            return true;
        }

        public static void ResizeFormFonts(Form theForm)
        {
            // no need to resize the fonts if we aren't in large fonts
            // anyway
            if (!UsingLargeFonts())
            {
                return;
            }
            try
            {
                // Fonts shrink to 80% of their current size. Calling this twice on the same form
                // shrinks them again.
                theForm.Font = new Font(theForm.Font.Name, theForm.Font.Size * 0.8F, theForm.Font.Style, theForm.Font.Unit, theForm.Font.GdiCharSet);
            }
            catch (Exception)
            {
            }
            for (int i = 0; i < theForm.Controls.Count; i++)
            {
                try
                {
                    ResizeControlFonts(theForm.Controls[i]);
                }
                catch (Exception)
                {
                    // probably just a label that doesn't have a font property etc.
                }
            }
        }

        public static void ResizeControlFonts(Control ctrl)
        {
            // no need to continue if we arn't in large fonts
            if (!UsingLargeFonts())
            {
                return;
            }
            // resize the control itself, unless it only inherits its parent's font, which is
            // already resized
            try
            {
                // The control and all of its descendants are scaled recursively. Each failure is
                // ignored so that the rest still get resized.
                if (ctrl.Parent == null || !ctrl.Font.Equals(ctrl.Parent.Font))
                    ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * 0.8F, ctrl.Font.Style, ctrl.Font.Unit, ctrl.Font.GdiCharSet);
            }
            catch (Exception)
            {
            }
            // resize any children controls
            for (int i = 0; i < ctrl.Controls.Count; i++)
            {
                try
                {
                    ResizeControlFonts(ctrl.Controls[i]);
                }
                catch (Exception)
                {
                    // probably just a label that doesn't have a font property etc.
                }
            }
        }

        /// <summary>
        /// Saves the directory for the assembly
        /// </summary>
        public static void SaveCWD()
        {
            // The path is lower-cased, and each "\bin", "\debug" and "\release" folder is removed
            // wherever it occurs. Example: "C:\App\bin\Debug" becomes "c:\app\".
            CWD = Application.StartupPath + "\\";
            CWD = CWD.ToLower();
            CWD = CWD.Replace("\\bin\\", "\\");
            CWD = CWD.Replace("\\debug\\", "\\");
            CWD = CWD.Replace("\\release\\", "\\");
        }

        public static string GetCWD()
        {
            return CWD;
        }

        public bool IsProcessRunning(string ProcessName)
        {
            string sCompare = ProcessName.ToUpper();
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++)
            {
                System.Diagnostics.Process process = processes[i];
                if (process.ProcessName.ToUpper() == sCompare)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the volume serial number for the drive which
        /// windows lives on.
        /// In the worst case scenario, we find the product ID
        /// from the registry and strip off some of that.
        /// </summary>
        public string GetVolumeSerial()
        {
            string drvLetter;
            try
            {
                drvLetter = Environment.SystemDirectory;
                // The first character of the system directory is taken as the drive letter for the
                // WMI lookup.
                drvLetter = drvLetter.Substring(0, 1);
                ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drvLetter + @":""");
                disk.Get();
                return disk["VolumeSerialNumber"].ToString();
            }
            catch (Exception)
            {
                Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");
                string prodID = myKey.GetValue("ProductID", "").ToString();
                myKey.Close();
                // some OS's don't have drive letters in their path
                // all will have some sort of product ID, so we can
                // use convert that into a 8 char serial number.
                if (prodID.Length < 13)
                {
                    return "";
                }
                try {
                // The last 13 characters, with dashes removed, are read as a decimal number,
                // turned into hex and cut to 8 digits. Example: "12345-6789012" gives
                // 123456789012, which is 1CBE991A14 in hex, giving "BE991A14". Any non-digit gives
                // "".
                prodID = prodID.Substring(prodID.Length - 13,13).Replace("-","");
                Int64 val = Convert.ToInt64(prodID);
                prodID = "00000000"+String.Format("{0:X}",val);
                return prodID.Substring(prodID.Length - 8,8);
                }catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Works out whether this application is in the list of auto start 
        /// programs when the windows boots.
        /// </summary>
        public static bool GetStartUp(String ProgramName)
        {
            // Check the key of this program name exists
            using (Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
            {
                // A value that exists but is empty counts as not registered.
                if (myKey.GetValue(ProgramName, "").ToString() != "")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets whether this program is a windows auto startup program.
        /// </summary>
        public static void SetStartUp(String ProgramName, String ExePath, bool start)
        {
            Microsoft.Win32.RegistryKey myKey;
            if (start)
            {
                // we obviously dont have rights to access 
                // HKEY_LOCAL_MACHINE, but by using LocalMachine,
                // the system redirects us to a different area,
                // which is actually the same place.
                myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // The path is quoted so that a path containing spaces is read as a single command.
                myKey.SetValue(ProgramName, "\"" + ExePath + "\"");
                myKey.Close();
            }
            else
            {
                myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // Passing false means a missing entry does not throw.
                myKey.DeleteValue(ProgramName, false);
                myKey.Close();
            }
        }

        public static bool PlayMediaFile(string filename)
        {
            return PlaySound(filename,IntPtr.Zero,0);

        }
    }
    #region CWProgramVersion
    public class CWProgramVersion
    {
        private int fMajorVersion;
        private int fMinorVersion;
        public int MajorVersion
        {
            get { return fMajorVersion; }
        }
        public int MinorVersion
        {
            get { return fMinorVersion; }
        }
        public CWProgramVersion(int MajorVersion, int MinorVersion)
        {
            fMajorVersion = MajorVersion;
            fMinorVersion = MinorVersion;
        }
        public CWProgramVersion(string version)
        {
            // The major version is read as a whole number, so "2.10" is newer than "2.9". A
            // missing dot, or a dot in the first position, throws.
            int separator = version.IndexOf(".");
            if (separator < 1)
            {
                throw new ArgumentException("version must be in the format <major version>.<minor version>");
            }
            fMajorVersion = CWString.StrToInt(version.Substring(0, separator));
            fMinorVersion = CWString.StrToInt(version.Substring(separator+1));
        }
        /// <summary>
        /// Returns 1 when this version is newer than the argument, -1 when it is older, and 0 when
        /// the major and minor parts are equal.
        /// </summary>
        public int Compare(CWProgramVersion compare_version)
        {
            if (compare_version.MajorVersion < this.MajorVersion)
            {
                return 1;
            }
            if (compare_version.MajorVersion > this.MajorVersion)
            {
                return -1;
            }
            if (compare_version.MinorVersion < this.MinorVersion)
            {
                return 1;
            }
            if (compare_version.MinorVersion > this.MinorVersion)
            {
                return -1;
            }
            return 0;
        }

        public override string ToString()
        {
            return MajorVersion.ToString()+"."+MinorVersion.ToString();
        }

    }
    #endregion
}
