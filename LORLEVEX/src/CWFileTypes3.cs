/*
 * Reads the Windows registry class root to describe file extensions and find their icons, and
 * compares two files by content. An extension key's default value names a class key. That class
 * key's default value is the description, and its DefaultIcon value gives an icon file and index.
 * GetFileIconFromExtractString loads that icon through shell32 and keeps a copy. GetFileTypes
 * walks every extension key and fills a CWFileTypesInformation3, whose FindImageIndex keeps one
 * ImageList entry per distinct icon string, so extensions that share an icon share an index.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using CyreRex;

using Microsoft.Win32;

namespace LORLEVEX
{
    public class CWFileTypes3
    {
        /// <summary>
        /// Returns an icon handle that must be freed with DestroyIcon, or zero when the file has no
        /// icon at that index.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ExtractIconA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Uses two registry lookups: the extension key's default value names a class, and that
        /// class key's default value is the description. If either value is empty, the result is
        /// the extension followed by " File".
        /// </summary>
        public static String GetFileType(String Filename)
        {
            try
            {
                String ext = CWFile.GetExtender(Filename);

                String extClassRoot = CWRegistry.GetRegValueEx(Registry.ClassesRoot, String.Format(".{0}", ext), null);

                if (extClassRoot == "")
                {
                    return String.Format("{0} File", ext);
                }

                String result = CWRegistry.GetRegValueEx(Registry.ClassesRoot, extClassRoot, null);

                if (result == "")
                {
                    return String.Format("{0} File", ext);
                }

                return result;
            }
            catch (Exception ex)
            {
                // The message is returned where a description would be, so this method never
                // passes an exception to its caller.
                return "Error reading file type - " + ex.Message;
            }
        }

        /// <summary>
        /// Returns null when the extension has no DefaultIcon entry or when the icon cannot be
        /// loaded.
        /// </summary>
        public static Icon GetFileIcon(string Filename)
        {
            return GetFileIconFromExtractString(GetFileIconExtractString(Filename));
        }

        /// <summary>
        /// Returns the class's DefaultIcon value with quotes removed, so "C:\App\app.exe",2 becomes
        /// C:\App\app.exe,2. Any missing key or any error gives an empty string.
        /// </summary>
        public static string GetFileIconExtractString(String Filename)
        {
            String result = "";

            try
            {
                String ext = "." + CWFile.GetExtender(Filename);
                if (ext == "")
                {
                    return "";
                }

                String key = CWRegistry.GetRegValueEx(Registry.ClassesRoot, ext, null);

                if (key == "")
                {
                    return "";
                }

                result = CWRegistry.GetRegValueEx(Registry.ClassesRoot, key + @"\DefaultIcon", null);

                if (result == "")
                {
                    return "";
                }

                // Quotes are stripped so the part before the comma can go straight to ExtractIcon
                // as a file name.
                result = result.Replace("\"", "");
            }
            catch (Exception)
            {
                return "";
            }

            return result;
        }

        public static System.Drawing.Icon GetFileIconFromExtractString(String IconExtractString)
        {
            if (IconExtractString == null)
                return null;

            if (IconExtractString == "")
                return null;

            try
            {
                int commaPos = IconExtractString.IndexOf(",");
                String iconFile = "";
                int iconIndex = 0;

                // For C:\App\app.exe,2 the file is C:\App\app.exe and the index is 2. A comma at
                // position 0 fails this test, so such a string is passed whole as the file name
                // with index 0.
                if (commaPos > 0)
                {
                    iconFile = IconExtractString.Substring(0, commaPos);
                    iconIndex = CWString.StrToInt(IconExtractString.Substring(commaPos + 1));
                }
                else
                {
                    // no comma found. Use all of the string and icon index of 0.
                    iconFile = IconExtractString;
                }

                // Zero means no icon exists at that index or the file could not be read.
                IntPtr hicon = ExtractIcon(0, iconFile, iconIndex);
                if (hicon == IntPtr.Zero)
                    return null;

                // The clone gives the caller an Icon object separate from the one wrapping the raw
                // handle, so the handle can be destroyed.
                System.Drawing.Icon ic = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(hicon).Clone();
                DestroyIcon(hicon);

                return ic;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists every extension key under the class root in the order the registry returns them.
        /// Each entry gets its description from GetFileType using the dotted name, and its image
        /// index from the shared cache.
        /// </summary>
        public static CWFileTypesInformation3 GetFileTypes(Boolean LoadIcons)
        {
            CWFileTypesInformation3 FileTypeInformation = new CWFileTypesInformation3();
            String[] SubKeyNames = Registry.ClassesRoot.GetSubKeyNames();

            foreach (String SubKeyName in SubKeyNames)
            {
                // Only subkey names that start with a dot are extension keys; class keys are
                // skipped.
                if (SubKeyName.Substring(0, 1) == ".")
                {
                    String ext = SubKeyName.Substring(1);
                    // An extension whose DefaultIcon string was seen before reuses that index. A
                    // value of -1 means there is no icon.
                    int ImageIndex = FileTypeInformation.FindImageIndex(SubKeyName);
                    CWFileTypeInformation3 fi = new CWFileTypeInformation3(ext, GetFileType(SubKeyName), ImageIndex);
                    FileTypeInformation.FileTypes.Add(fi);
                }
            }

            return FileTypeInformation;
        }

        /// <summary>
        /// Returns false at once if the byte lengths differ. Otherwise it reads both files as text
        /// in blocks of 256 characters and compares them block by block, returning false at the
        /// first difference.
        /// </summary>
        public static Boolean FileMatch(String FileName0, String FileName1)
        {
            FileInfo fi0 = new FileInfo(FileName0);
            FileInfo fi1 = new FileInfo(FileName1);

            if (fi0.Length != fi1.Length)
                return false;

            using (StreamReader sr0 = new StreamReader(FileName0))
            using (StreamReader sr1 = new StreamReader(FileName1))
            {
                char[] data0 = new char[256];
                char[] data1 = new char[256];

                int bufferOffset = 0;
            
                while (!sr0.EndOfStream)
                {
                    sr0.Read(data0, bufferOffset, 256);
                    sr1.Read(data1, bufferOffset, 256);

                    for (int i = 0; i < data0.Length; i++)
                        if (data0[i] != data1[i])
                        {
                            return false;
                        }
                }
            }

            return true;
        }
    }

    public class CWFileTypesInformation3
    {
        public List<CWFileTypeInformation3> FileTypes = new List<CWFileTypeInformation3>();
        public ImageList images = new ImageList();

        /// <summary>
        /// These strings and the ImageList grow together, and only when an icon loads, so position
        /// i in this list is image i in images.
        /// </summary>
        private List<String> IconExtractStrings = new List<String>();
        private List<Icon> Icons = new List<Icon>();

        /// <summary>
        /// Finds or adds the ImageList index for a file name's icon. Matching on the DefaultIcon
        /// string ignores case, so app.exe,2 and APP.EXE,2 share one image. Example: the first new
        /// string gets index 0, a second new string gets 1, and the first string again returns 0.
        /// Empty strings, load failures and errors give -1.
        /// </summary>
        public int FindImageIndex(string FileTypeString)
        {
            try
            {
                String IconExtractString = CWFileTypes3.GetFileIconExtractString(FileTypeString);

                if (IconExtractString == "")
                {
                    return -1;
                }

                for (int i = 0; i < IconExtractStrings.Count; i++)
                {
                    if (String.Compare(IconExtractString, IconExtractStrings[i], true) == 0)
                    {
                        return i;
                    }
                }

                Icon ic = CWFileTypes3.GetFileIconFromExtractString(IconExtractString);

                if (ic == null)
                {
                    return -1;
                }

                Icons.Add(ic);
                images.Images.Add(ic);
                IconExtractStrings.Add(IconExtractString);

                return images.Images.Count - 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

    }
    /// <summary>
    /// One row of the file-type list: the extension in lower case, its description, and the image
    /// index as FindImageIndex returned it.
    /// </summary>
    public class CWFileTypeInformation3
    {
        public string Extender = "";
        public string Description = "";
        public int ImageIndex;

        public CWFileTypeInformation3()
        { }

        public CWFileTypeInformation3(string Extender, string Description, int ImageIndex)
        {
            this.Extender = Extender.ToLower();
            this.Description = Description;
            this.ImageIndex = ImageIndex;
        }
    }
}
