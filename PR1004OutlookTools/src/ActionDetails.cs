/*
 * Holds the settings of one saved Outlook action and writes or reads them as a binary-serialized
 * file. The first time Save runs, it picks a numbered file name under the local application data
 * folder. It then hands off to SaveAs, which stamps CreatedOn and serializes the whole object, and
 * later saves reuse CurrentFileName. Load reads a file back through a binder that limits which
 * types may appear, and records the path so that a following Save overwrites that same file.
 * GetColumnIndex maps a field name to its position in IncludeFields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Office.Interop.Outlook;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// SaveAs writes every field of this object with BinaryFormatter, so any value held in a field
    /// must itself be serializable when the action is saved.
    /// </summary>
    [Serializable]
    public class ActionDetails
    {
        public string ActionTitle = "";
        public string Name = "";
        public OlItemType ItemType;
        public int ImageIndex;
        public ActionCommand Command;

        public int CLASS_VERSION_NUMBER = 1;
        public bool Saved;
        public string CurrentFileName = "";
        public DateTime CreatedOn = DateTime.Now;

        public ScheduleType Scheduled;
        public DayType ScheduleDay;
        /// <summary>
        /// Defaults to one hour, zero minutes and zero seconds.
        /// </summary>
        public TimeSpan ScheduleTime = new TimeSpan(1, 0, 0);

        public List<string> folders = new List<string>();

        public OutputType outputType;
        public bool OpenFile;
        public bool Append;

        public bool AddWorksheet;
        public bool AddAsTable;
        public bool AddColumnHeaders;
        public bool LimitTo32767CharsPerField;

        // for exporting selected fields
        public List<string> IncludeFields = new List<string>();

        public bool AllowPlainText = true;
        public bool AllowCSV = true;
        public bool AllowTabDelimited = true;
        public bool AllowMSWord = true;
        public bool AllowExcel = true;
        public bool AllowOutlookContacts = true;
        public bool AllowMSAccessDatabase = true;
        public bool AllowSQLFile = true;
        public bool AllowHTML = true;

        public string OutputFile = "";

        public bool StripCRLF = true;
        public bool StripTAB = true;

        // for import from file
        public List<string> MappedFields = new List<string>();

        public MAPIFolder OutputFolder;

        // used when exporting calendar appts
        public string AttachmentFolder = "";

        // calendar and journal
        public bool IncludeSent = true;  // when exporting calendar appts/journal entries

        public bool IncludeReceived = true;  // when exporting calendar appts/journal entries

        /// <summary>
        /// Both ends of the range start as CWDateTime.UnassignedDate rather than DateTime's default
        /// value.
        /// </summary>
        public DateTime DateRangeStart = CyreRex.CWDateTime.UnassignedDate;
        public DateTime DateRangeEnd = CyreRex.CWDateTime.UnassignedDate;

        // for task exports
        public int completionPercent = 50;

        public JournalSortType journalSortType = JournalSortType.start_time;
        public string journalEntryType = "";
        public string journalFileName = "";

        // when importing to journal
        public string Category = "";

        // email attachment extraction
        public bool MergeWithExisting;
        public ExtractAttachmentType ExtractType;
        public bool CreateSenderSubFolders;
        public bool DoNotReplaceOriginalWithLinks;
        public bool IncludeThirdPartyRecipients;
        public List<SubFolderInfo> SubFolders = new List<SubFolderInfo>();

        // email move/copy deduplicate
        public EmailDeduplicateType EmailDeduplicateType;

        public bool IgnoreNoFriendlyName;

        // email flagging
        public EmailFlagStatus EmailFlagStatus;

        // email read flagging
        public EmailReadStatus EmailReadStatus;

        public EmailImportanceStatus ImportanceStatus;

        public EmailSortType emailSortType;
        public EmailGroupByType emailGroupType;

        public EmailShowInfoType emailShowInfoType;

        public bool StoreObjectlInDataItem;

        public bool IgnoreNoAddress;
        public bool IgnoreNoPhone;
        public bool IgnoreNoEmail;

        public ContactFlagStatus ContactFlagStatus;

        public ContactSortType contactSortType;

        public TaskSortType taskSortType;

        public bool IgnoreIfNoDueDate;

        public TaskCompletionType completionType;

        public AppointmentSortType appointmentSortType;

        // when importing

        public bool SelectItems = true;

        public string SortField = "";

        public bool ReverseSort;

        public string GroupField = "";

        public string DeduplicateField = "";

        public bool DelayedDeduplication;

        public string ShowInfo = "";

        public TabulateType Tabulation;

        /// <summary>
        /// Only the title and command are set here, and every other field keeps its initializer
        /// above. For example, all the Allow output flags start true and ScheduleTime starts at one
        /// hour.
        /// </summary>
        public ActionDetails(string ActionTitle, ActionCommand Command)
        {
            this.ActionTitle = ActionTitle;
            this.Command = Command;
        }

        /// <summary>
        /// Does a case-insensitive linear search of IncludeFields and returns the position of the
        /// first match, or -1 when there is none. For example, with IncludeFields ["Subject",
        /// "To"], "subject" gives 0 and "Cc" gives -1.
        /// </summary>
        public int GetColumnIndex(string FieldName)
        {
            for (int i = 0; i < IncludeFields.Count; i++)
            {
                if (string.Compare(IncludeFields[i], FieldName, true) == 0)
                {
                    return i;
                }
            }

            return -1;
        }

        public void Save()
        {
            // check if this is a new action or not
            if (CurrentFileName == "")
            {
                // find an unused filename

                bool found = false;
                // Tries action0001.sad, action0002.sad and so on until a name is free. The
                // {1:0000} format pads i to four digits, so i = 12 yields action0012.sad, and past
                // 9999 the name simply grows to five digits.
                int i = 1;
                while (!found)
                {
                    CurrentFileName = string.Format("{0}\\Company Works\\CWOutlookTools\\SavedActions\\action{1:0000}.sad",
                       System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), i);

                    if (File.Exists(CurrentFileName))
                    {
                        i++;
                        continue;
                    }
                    else
                    {
                        found = true;
                    }

                }
                // Creates the folder, with any missing parents, from everything before the last
                // backslash. This runs only when a new name was just chosen, so an existing
                // CurrentFileName depends on its folder already being present.
                Directory.CreateDirectory(CurrentFileName.Substring(0, CurrentFileName.LastIndexOf("\\")));
            }

            // SaveAs reports its own failures, so Save does not throw for a failed write, and
            // CurrentFileName stays set even when the write fails.
            SaveAs(CurrentFileName);
        }

        public void SaveAs(string FileName)
        {
            try
            {
                // remember when the action was last saved to disk
                CreatedOn = DateTime.Now;

                // FileMode.Create truncates an existing file, so the previous contents are
                // replaced rather than appended to.
                using (FileStream objectFile = new FileStream(FileName, FileMode.Create, FileAccess.Write))
                {
                    BinaryFormatter serializer = new BinaryFormatter();

                    serializer.Serialize(objectFile, this);
                }
            }
            catch (System.Exception exc)
            {
                // The error is shown to the user instead of being rethrown, so a caller has no
                // return value or exception telling it that saving failed.
                System.Windows.Forms.MessageBox.Show("The action could not be saved. The error was:\n\n" + exc.Message, "Failed to save action",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Every exception is swallowed, so this returns null when the file is missing or
        /// unreadable, names a type the binder rejects, or does not hold an ActionDetails. Callers
        /// must check for null.
        /// </summary>
        public static ActionDetails Load(string FileName)
        {
            ActionDetails returnObject = null;

            try
            {
                using (FileStream objectFile = new FileStream(FileName, FileMode.Open))
                {
                    BinaryFormatter deserializer = new BinaryFormatter();
                    // The binder is asked to resolve each type named in the stream, and its
                    // exception aborts the whole read.
                    deserializer.Binder = new ActionBinder();

                    returnObject = (ActionDetails)deserializer.Deserialize(objectFile);
                }
            }
            catch (System.Exception)
            {
            }

            // remember the filename for when we need to save 
            if (returnObject != null)
            {
                // Replaces whatever path was stored inside the file, so a later Save writes back
                // to the file actually loaded even if it was copied or renamed.
                returnObject.CurrentFileName = FileName;
            }

            return returnObject;

        }

        /// <summary>
        /// A saved action may hold only this add-in's own types, enums and strings, and lists and
        /// arrays of them; a file naming any other type is not read.
        /// </summary>
        private sealed class ActionBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to true, a name that cannot be resolved throws here, and
                // Load then returns null.
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                // Arrays and List<T> are unwrapped to check their element type. For example,
                // List<SubFolderInfo> is checked as SubFolderInfo and string[] as string, while an
                // array of lists is unwrapped both ways before the test.
                Type item = type.IsArray ? type.GetElementType() : type;
                if (item.IsGenericType && item.GetGenericTypeDefinition() == typeof(List<>))
                    item = item.GetGenericArguments()[0];
                if (item == typeof(string) || item.IsEnum || item.Assembly == typeof(ActionDetails).Assembly)
                    return type;
                throw new System.Runtime.Serialization.SerializationException("A saved action cannot hold " + typeName);
            }
        }
    }
}
