using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// Initial values below apply only to a new instance. A loaded file keeps its stored values,
    /// and fields missing from an older file come back as 0, false or null.
    /// </summary>
    [Serializable]
    public class SendWarningOptions
    {
        public SendWarningOptions()
        {
        }

        /// <summary>
        /// A missing file, as on first run, or any read failure shows a message and returns null,
        /// so callers must handle null.
        /// </summary>
        public static SendWarningOptions Load()
        {
            SendWarningOptions returnObject = null;

            try
            {
                // Save builds the same path; change both together.
                string FileName = string.Format("{0}\\Company Works\\CWOutlookTools\\sendwarnings.dat", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

                using (FileStream objectFile = new FileStream(FileName, FileMode.Open))
                {
                    BinaryFormatter deserializer = new BinaryFormatter();

                    returnObject = (SendWarningOptions)deserializer.Deserialize(objectFile);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("The send warning options could not be loaded. The error was:\n\n" + exc.Message, "Failed to load options", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return returnObject;
        }

        public static void Save(SendWarningOptions options)
        {
            try
            {
                string FileName = string.Format("{0}\\Company Works\\CWOutlookTools\\sendwarnings.dat", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

                // FileStream does not create folders, so the folder is created before writing.
                // FileMode.Create then overwrites any earlier file.
                Directory.CreateDirectory(FileName.Substring(0, FileName.LastIndexOf("\\")));
                using (FileStream objectFile = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                {
                    BinaryFormatter serializer = new BinaryFormatter();

                    serializer.Serialize(objectFile, options);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("The send warning options could not be saved. The error was:\n\n" + exc.Message, "Failed to save options", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool EnableSendWarningOptions = true;

        public bool WarnIfMaxRecipientExceeded;

        // maximum number of allowed recipients
        public int MaxRecipients = 10;

        public bool WarnIfAttachmentMissing = true;

        /// <summary>
        /// Attachment limits are in kilobytes. The single-file default is 1024 KB and the total
        /// default is 1024 * 3 = 3072 KB.
        /// </summary>
        public bool WarnIfMaxSingleAttachmentSizeExceeded;

        // maximum allowed size of a single (existing) attachment
        public int MaxSingleAttachmentSizeKB = 1024;

        public bool WarnIfTotalAttachmentSizeExceeded = true;

        // maximum allowed size of a  (existing) attachments  that will be sent with the email
        public long MaxTotalAttachmentSizeKB = 1024 * 3;

        public bool WarnIfAttachmentTypeInList;

        // types of (attached) files that will cause warning to be shown
        public List<string> AttachmentTypes = new List<string>();

        public bool WarnIfTextInList;
 
        // lines of text to be scanned for (if a line matches a warning will be shown
        public List<string> IncludedText = new List<string>();

        public bool WarnIfRecipientInList;

        // email addresses that will cause a warning to be shown
        public List<string> Recipients = new List<string>();       
    }
}
