using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CyreRex
{
    /// <summary>
    /// The program's own values live under the current user's key for the application's company
    /// and product. A missing key or value reads as "".
    /// </summary>
    public class CWRegistry
    {
        public static string GetRegValue(string Name)
        {
            return Application.UserAppDataRegistry.GetValue(Name, "").ToString();
        }

        public static void SetRegValue(string Name, string Value)
        {
            Application.UserAppDataRegistry.SetValue(Name, Value);
        }

        public static string GetRegValueEx(RegistryKey Root, string SubKey, string Name)
        {
            using (RegistryKey key = Root.OpenSubKey(SubKey))
            {
                if (key == null) return "";
                return (key.GetValue(Name, "") ?? "").ToString();
            }
        }
    }
}
