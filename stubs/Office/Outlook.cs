// Stands in for the Outlook object model (Microsoft.Office.Interop.Outlook): the application, its
// MAPI namespace with one store holding the default folders of a new profile, folders and their
// items, the explorer with its selection and command bars, attachments, recipients and the enums.
// Plain in-memory objects; only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1, olContactItem = 2, olTaskItem = 3, olJournalItem = 4, olNoteItem = 5, olPostItem = 6, olDistributionListItem = 7 }
    public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderCalendar = 9, olFolderContacts = 10, olFolderJournal = 11, olFolderNotes = 12, olFolderTasks = 13, olFolderDrafts = 16, olFolderJunk = 23 }
    public enum OlGender { olUnspecified = 0, olFemale = 1, olMale = 2 }
    public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }
    public enum OlRemoteStatus { olRemoteStatusNone = 0, olUnMarked = 1, olMarkedForDownload = 2, olMarkedForCopy = 3, olMarkedForDelete = 4 }
    public enum OlMailingAddress { olNone = 0, olHome = 1, olBusiness = 2, olOther = 3 }
    public enum OlSensitivity { olNormal = 0, olPersonal = 1, olPrivate = 2, olConfidential = 3 }
    public enum OlDownloadState { olHeaderOnly = 0 }
    public enum OlBusyStatus { olFree = 0 }
    public enum OlMeetingStatus { olNonMeeting = 0 }
    public enum OlNetMeetingType { olNetMeeting = 0 }
    public enum OlRecurrenceState { olApptNotRecurring = 0 }
    public enum OlResponseStatus { olResponseNone = 0 }
    public enum OlTaskDelegationState { olTaskNotDelegated = 0 }
    public enum OlTaskOwnership { olNewTask = 0 }
    public enum OlTaskResponse { olTaskSimple = 0 }
    public enum OlTaskStatus { olTaskNotStarted = 0 }

    public interface _Application
    {
        NameSpace GetNamespace(string Type);
        Explorer ActiveExplorer();
    }

    /// <summary>A new client with an empty profile: one store with the default folders, and one explorer on the Inbox.</summary>
    public class Application : _Application
    {
        private NameSpace mapi;
        private Explorer explorer;

        public Application()
        {
            mapi = new NameSpace(this);
            explorer = new Explorer { CurrentFolder = mapi.GetDefaultFolder(OlDefaultFolders.olFolderInbox) };
        }

        /// <summary>"MAPI" is the only namespace there is.</summary>
        public NameSpace GetNamespace(string Type)
        {
            if (Type != "MAPI") throw new ArgumentException("Unknown namespace type: " + Type);
            return mapi;
        }

        /// <summary>
        /// Outlook returns null here when no explorer window is open; this stub always returns the
        /// one explorer built in the constructor, which starts on the Inbox.
        /// </summary>
        public Explorer ActiveExplorer() { return explorer; }
    }

    public class NameSpace
    {
        private Dictionary<OlDefaultFolders, MAPIFolder> defaults = new Dictionary<OlDefaultFolders, MAPIFolder>();
        public Folders Folders { get; private set; }

        internal NameSpace(Application app)
        {
            Folders = new Folders(null, app, Guid.NewGuid().ToString("N").ToUpper());
            Folders store = Folders.Add("Personal Folders", OlDefaultFolders.olFolderInbox).Folders;
            defaults[OlDefaultFolders.olFolderDeletedItems] = store.Add("Deleted Items", OlDefaultFolders.olFolderDeletedItems);
            defaults[OlDefaultFolders.olFolderInbox] = store.Add("Inbox", OlDefaultFolders.olFolderInbox);
            defaults[OlDefaultFolders.olFolderOutbox] = store.Add("Outbox", OlDefaultFolders.olFolderOutbox);
            defaults[OlDefaultFolders.olFolderSentMail] = store.Add("Sent Items", OlDefaultFolders.olFolderSentMail);
            defaults[OlDefaultFolders.olFolderDrafts] = store.Add("Drafts", OlDefaultFolders.olFolderDrafts);
            defaults[OlDefaultFolders.olFolderCalendar] = store.Add("Calendar", OlDefaultFolders.olFolderCalendar);
            defaults[OlDefaultFolders.olFolderContacts] = store.Add("Contacts", OlDefaultFolders.olFolderContacts);
            defaults[OlDefaultFolders.olFolderJournal] = store.Add("Journal", OlDefaultFolders.olFolderJournal);
            defaults[OlDefaultFolders.olFolderNotes] = store.Add("Notes", OlDefaultFolders.olFolderNotes);
            defaults[OlDefaultFolders.olFolderTasks] = store.Add("Tasks", OlDefaultFolders.olFolderTasks);
            defaults[OlDefaultFolders.olFolderJunk] = store.Add("Junk E-mail", OlDefaultFolders.olFolderJunk);
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) { return defaults[FolderType]; }

        /// <summary>Null when no folder of the store has that EntryID.</summary>
        public MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null)
        {
            // Outlook raises a COMException when no folder has that EntryID, but this stub
            // searches the folder tree depth first and returns null. A store ID that is not a
            // string is ignored, so the whole tree is searched.
            return Find(Folders, EntryIDFolder, EntryIDStore as string);
        }

        private static MAPIFolder Find(Folders folders, string entryID, string storeID)
        {
            foreach (MAPIFolder folder in folders)
            {
                if (folder.EntryID == entryID && (storeID == null || folder.StoreID == storeID)) return folder;
                MAPIFolder found = Find(folder.Folders, entryID, storeID);
                if (found != null) return found;
            }
            return null;
        }
    }

    public interface MAPIFolder
    {
        string Name { get; set; }
        string EntryID { get; }
        string StoreID { get; }
        string FullFolderPath { get; }
        OlItemType DefaultItemType { get; }
        Items Items { get; }
        Folders Folders { get; }
        Application Application { get; }
    }

    public class Folder : MAPIFolder
    {
        private MAPIFolder parent;
        public string Name { get; set; }
        public string EntryID { get; private set; }
        public string StoreID { get; private set; }
        public OlItemType DefaultItemType { get; private set; }
        public Items Items { get; private set; }
        public Folders Folders { get; private set; }
        public Application Application { get; private set; }

        internal Folder(MAPIFolder parent, Application app, string storeID, string name, OlItemType type)
        {
            this.parent = parent;
            Application = app;
            StoreID = storeID;
            Name = name;
            DefaultItemType = type;
            EntryID = Guid.NewGuid().ToString("N").ToUpper();
            Items = new Items(this);
            Folders = new Folders(this, app, storeID);
        }

        /// <summary>Like "\\Personal Folders\Inbox".</summary>
        public string FullFolderPath { get { return (parent == null ? "\\" : parent.FullFolderPath) + "\\" + Name; } }
    }

    /// <summary>Subfolders, indexed from 1 or by name (ignoring case); an unknown name gives null.</summary>
    public class Folders : IEnumerable
    {
        private List<MAPIFolder> folders = new List<MAPIFolder>();
        private MAPIFolder owner;
        private Application app;
        private string storeID;

        internal Folders(MAPIFolder owner, Application app, string storeID)
        {
            this.owner = owner;
            this.app = app;
            this.storeID = storeID;
        }

        /// <summary>Type is the default folder kind whose items the new folder holds; missing takes the parent's.</summary>
        public MAPIFolder Add(string Name, object Type = null)
        {
            OlItemType type = owner == null ? OlItemType.olMailItem : owner.DefaultItemType;
            if (Type is OlDefaultFolders)
            {
                switch ((OlDefaultFolders)Type)
                {
                    case OlDefaultFolders.olFolderCalendar: type = OlItemType.olAppointmentItem; break;
                    case OlDefaultFolders.olFolderContacts: type = OlItemType.olContactItem; break;
                    case OlDefaultFolders.olFolderJournal: type = OlItemType.olJournalItem; break;
                    case OlDefaultFolders.olFolderNotes: type = OlItemType.olNoteItem; break;
                    case OlDefaultFolders.olFolderTasks: type = OlItemType.olTaskItem; break;
                    default: type = OlItemType.olMailItem; break;
                }
            }
            Folder folder = new Folder(owner, app, storeID, Name, type);
            folders.Add(folder);
            return folder;
        }

        public int Count { get { return folders.Count; } }

        public MAPIFolder this[object Index]
        {
            get
            {
                if (Index is int) return folders[(int)Index - 1];
                MAPIFolder folder = folders.Find(f => string.Compare(f.Name, (string)Index, true) == 0);
                // As Outlook does, a name no folder has is an error, not null.
                if (folder == null) throw new System.Runtime.InteropServices.COMException("The attempted operation failed. An object could not be found.");
                return folder;
            }
        }

        public IEnumerator GetEnumerator() { return folders.GetEnumerator(); }
    }

    /// <summary>A folder's items. Add makes an item of the given type; it is kept in the folder once saved.</summary>
    public class Items : IEnumerable
    {
        private List<object> items = new List<object>();
        private MAPIFolder folder;

        internal Items(MAPIFolder folder) { this.folder = folder; }

        public object Add(object Type = null)
        {
            OlItemType type = Type is OlItemType ? (OlItemType)Type : folder.DefaultItemType;
            ItemBase item;
            switch (type)
            {
                case OlItemType.olContactItem: item = new ContactItemClass(); break;
                case OlItemType.olAppointmentItem: item = new AppointmentItemClass(); break;
                case OlItemType.olTaskItem: item = new TaskItemClass(); break;
                case OlItemType.olJournalItem: item = new JournalItemClass(); break;
                case OlItemType.olNoteItem: item = new NoteItemClass(); break;
                default: item = new MailItemClass(); break;
            }
            item.Parent = folder;
            return item;
        }

        internal void Keep(object item)
        {
            if (!items.Contains(item)) items.Add(item);
        }

        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>The main window: its current folder, the selected items and the command bars.</summary>
    public class Explorer
    {
        public MAPIFolder CurrentFolder { get; set; }
        public Selection Selection { get; private set; }
        public CommandBars CommandBars { get; private set; }

        public Explorer()
        {
            Selection = new Selection();
            CommandBars = new CommandBars();
            CommandBars.Add("Menu Bar", true);
            CommandBars.Add("Context Menu", false);
            CommandBars.Add("Folder Context Menu", false);
        }

        /// <summary>
        /// Outlook raises an error when the item is not in the explorer's current folder. This stub
        /// adds any object without checking, duplicates included.
        /// </summary>
        public void AddToSelection(object Item) { Selection.items.Add(Item); }
        public void ClearSelection() { Selection.items.Clear(); }
    }

    /// <summary>Selected items, indexed from 1.</summary>
    public class Selection : IEnumerable
    {
        internal List<object> items = new List<object>();
        public int Count { get { return items.Count; } }
        public object this[object Index] { get { return items[(int)Index - 1]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Attachment
    {
        public string DisplayName { get; set; }
        public string FileName { get; internal set; }
        public int Index { get; internal set; }
    }

    /// <summary>Attachments of an item, indexed from 1.</summary>
    public class Attachments : IEnumerable
    {
        private List<Attachment> attachments = new List<Attachment>();

        /// <summary>Source is the file's path; the display name defaults to its file name.</summary>
        public Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null)
        {
            // Source is taken only as a path string, and only its file name is kept; the file is
            // never read. So a missing file is not an error here as it is in Outlook, and an
            // Outlook item passed as Source, which Outlook accepts, throws InvalidCastException.
            // Type and Position are ignored.
            string fileName = System.IO.Path.GetFileName((string)Source);
            Attachment attachment = new Attachment { FileName = fileName, DisplayName = (DisplayName as string) ?? fileName, Index = attachments.Count + 1 };
            attachments.Add(attachment);
            return attachment;
        }

        public int Count { get { return attachments.Count; } }
        public Attachment this[object Index] { get { return attachments[(int)Index - 1]; } }
        public IEnumerator GetEnumerator() { return attachments.GetEnumerator(); }
    }

    public class Recipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public class Recipients : IEnumerable
    {
        private List<Recipient> recipients = new List<Recipient>();

        public Recipient Add(string Name)
        {
            // Nothing is resolved against an address book. Where Outlook fills Address by
            // resolving the recipient, this stub copies the given name into Address.
            Recipient recipient = new Recipient { Name = Name, Address = Name };
            recipients.Add(recipient);
            return recipient;
        }

        public int Count { get { return recipients.Count; } }
        public IEnumerator GetEnumerator() { return recipients.GetEnumerator(); }
    }
}
