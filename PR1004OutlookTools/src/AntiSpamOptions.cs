using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// XmlSerializer persists the public fields, creating the object through the implicit
    /// parameterless constructor, so the initializers below act as defaults for any element absent
    /// from the saved file.
    /// </summary>
    [Serializable]
    public class AntiSpamOptions
    {
        public bool UseAntiSpam = false;
        public bool UseValidRecipientsList = false;

        public List<string> ValidRecipients = new List<string>();

        public bool JunkSenderSameAsRecipient = true;
        public bool JunkSenderDomainSameAsRecipient = true;
        public bool JunkSenderInValidRecipients = true;

        public bool UseValidIPAddress = true;
        public List<string> ValidIPAddresses = new List<string>();

        public bool JunkIfAddressesInList = true;
        public List<string> JunkAddresses = new List<string>();

        public bool JunkIfSubjectInList = true;
        public List<string> JunkSubjects = new List<string>();

        public bool JunkLinkInFirstLine = false;

        public bool JunkIfRelayAddressesInList = true;

        /// <summary>
        /// Returns null rather than throwing when anything fails, including the first run where no
        /// file exists yet, since FileMode.Open throws if the file is missing; a message box is
        /// shown in every failure case, so callers must check for null.
        /// </summary>
        public static AntiSpamOptions Load()
        {
            AntiSpamOptions antiSpam = null;

            try
            {
                // This path must stay identical to the one built in Save, or saved options will
                // never be read back.
                string optionsFile = string.Format("{0}\\Brightfield Software\\EvviNix\\antispam.dat",
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

                using (FileStream strmFile = new FileStream(optionsFile, FileMode.Open))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(AntiSpamOptions));
                    antiSpam = (AntiSpamOptions)xmlSerializer.Deserialize(strmFile);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The anti-spam options could not be loaded. The error was:\n\n" + ex.Message,
                    "Failed to load options", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return antiSpam;
        }

        /// <summary>
        /// Failures are reported only through a message box and are not rethrown, so the caller
        /// cannot tell whether the write succeeded.
        /// </summary>
        public static void Save(AntiSpamOptions antiSpam)
        {
            try
            {
                // The folder part is everything before the last backslash; it is created first
                // because FileMode.Create does not create missing folders, and CreateDirectory
                // does nothing when the folder already exists.
                string optionsFile = string.Format("{0}\\Brightfield Software\\EvviNix\\antispam.dat",
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

                // Create truncates an existing file.
                Directory.CreateDirectory(optionsFile.Substring(0, optionsFile.LastIndexOf("\\")));
                using (FileStream strmFile = new FileStream(optionsFile, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(AntiSpamOptions));
                    xmlSerializer.Serialize(strmFile, antiSpam);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The anti-spam options could not be saved. The error was:\n\n" + ex.Message,
                    "Failed to save options", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
