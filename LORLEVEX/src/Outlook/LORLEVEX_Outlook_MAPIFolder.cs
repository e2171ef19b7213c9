/*
 * Wraps an Outlook folder and supplies static helpers for finding folders and classifying them. A
 * folder can be found by a combined entry-and-store ID string, which GetFolderID builds and
 * GetMAPIFolderFromID parses back. It can also be found by a backslash-separated name path, walked
 * one level at a time from the namespace's top-level folders. The special-folder tests compare a
 * folder's EntryID with the default folders of its own application, and the image-index lookup
 * runs them before falling back to the folder's default item type. Item counting and mail listing
 * work on the wrapped instance.
 */
using System;
using System.Collections.Generic;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace LORLEVEX.Outlook
{
    public class LORLEVEX_Outlook_MAPIFolder
    {
        private Microsoft.Office.Interop.Outlook.MAPIFolder foutlook_MAPIFolder;

        public Microsoft.Office.Interop.Outlook.MAPIFolder outlook_MAPIFolder
        {
            get { return foutlook_MAPIFolder; }
        }

        public LORLEVEX_Outlook_MAPIFolder(Microsoft.Office.Interop.Outlook.MAPIFolder outlook_MAPIFolder)
        {
            this.foutlook_MAPIFolder = outlook_MAPIFolder;
        }

        /// <summary>
        /// Walks every entry of the folder's Items collection and keeps only those that cast to
        /// MailItem. Meeting requests, reports and other non-mail entries are skipped without
        /// error, so the list can be shorter than Items.Count or empty. Subfolders are not
        /// searched.
        /// </summary>
        public List<Microsoft.Office.Interop.Outlook.MailItem> GetMailItems()
        {
            List<Microsoft.Office.Interop.Outlook.MailItem> list = new List<Microsoft.Office.Interop.Outlook.MailItem>();

            foreach (object o in outlook_MAPIFolder.Items)
            {
                Microsoft.Office.Interop.Outlook.MailItem mailItem = o as Microsoft.Office.Interop.Outlook.MailItem;
                if (mailItem != null)
                {
                    list.Add(mailItem);
                }
            }

            return list;
        }

        /// <summary>
        /// Fetches the Deleted Items default folder from the MAPI namespace of the folder's own
        /// Application and compares EntryIDs. Only that default folder matches, so a folder with
        /// the same name in another store or elsewhere in the tree gives false. Each call repeats
        /// the namespace and default-folder lookups, and the tests that follow use the same pattern
        /// with a different default folder.
        /// </summary>
        public static bool IsDeleteItemsFolder(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            Microsoft.Office.Interop.Outlook.Application app = folder.Application;
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder deleteItemsFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDeletedItems);
            return deleteItemsFolder.EntryID == folder.EntryID;
        }

        public static bool IsDraftsFolder(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            Microsoft.Office.Interop.Outlook.Application app = folder.Application;
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder draftsFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderDrafts);
            return draftsFolder.EntryID == folder.EntryID;
        }

        public static bool IsJunkEmailFolder(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            Microsoft.Office.Interop.Outlook.Application app = folder.Application;
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder junkEmailFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderJunk);
            return junkEmailFolder.EntryID == folder.EntryID;
        }

        public static bool IsOutboxFolder(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            Microsoft.Office.Interop.Outlook.Application app = folder.Application;
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder outboxItemsFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderOutbox);
            return outboxItemsFolder.EntryID == folder.EntryID;
        }
        public static bool IsInboxFolder(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            Microsoft.Office.Interop.Outlook.Application app = folder.Application;
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder inboxFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderInbox);
            return inboxFolder.EntryID == folder.EntryID;
        }

        public static bool IsSentItemsFolder(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            Microsoft.Office.Interop.Outlook.Application app = folder.Application;
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder sentItemsFolder = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderSentMail);
            return sentItemsFolder.EntryID == folder.EntryID;
        }

        /// <summary>
        /// Convenience overload that resolves the ID through the namespace held by the application
        /// wrapper.
        /// </summary>
        public static Microsoft.Office.Interop.Outlook.MAPIFolder GetMAPIFolderFromID(LORLEVEX.Outlook.LORLEVEX_Outlook_Application app, string ID)
        {
            return GetMAPIFolderFromID(app.outlook_namespace, ID);
        }

        /// <summary>
        /// Splits the ID at its first colon into entry ID and store ID, the reverse of GetFolderID.
        /// For example, "AB12:CD34" gives p = 4, entry ID "AB12" and store ID "CD34", which are
        /// then passed to GetFolderFromID.
        /// </summary>
        public static Microsoft.Office.Interop.Outlook.MAPIFolder GetMAPIFolderFromID(Microsoft.Office.Interop.Outlook.NameSpace ns, string ID)
        {
            int p = ID.IndexOf(":");
            // p is -1 when there is no colon and 0 when the entry ID part would be empty; both
            // cases return null without calling Outlook.
            if (p < 1)
            {
                return null;
            }

            string entryid = ID.Substring(0, p);
            string storeid = ID.Substring(p + 1);

            return ns.GetFolderFromID(entryid, storeid);
        }

        /// <summary>
        /// Joins EntryID and StoreID with a colon so that one string identifies the folder together
        /// with its store; GetMAPIFolderFromID splits it back apart.
        /// </summary>
        public static string GetFolderID(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            return string.Format("{0}:{1}", folder.EntryID, folder.StoreID);
        }

        public static Microsoft.Office.Interop.Outlook.MAPIFolder GetMAPIFolderFromPath(LORLEVEX.Outlook.LORLEVEX_Outlook_Application app, string Path)
        {
            return GetMAPIFolderFromPath(app.outlook_namespace, Path);
        }

        /// <summary>
        /// Resolves a backslash-separated path whose first segment is looked up among the
        /// namespace's top-level folders. For "Mailbox\Inbox\Projects", part is "Mailbox" and rest
        /// is "Inbox\Projects", which the recursive helper then resolves one segment at a time. A
        /// path with no backslash is a single top-level lookup, and any segment that is not found
        /// makes the whole call return null.
        /// </summary>
        public static Microsoft.Office.Interop.Outlook.MAPIFolder GetMAPIFolderFromPath(Microsoft.Office.Interop.Outlook.NameSpace ns, string Path)
        {
            int p = Path.IndexOf("\\");
            if (p == -1)
            {
                // cannot go on any further
                return GetSubFolder(ns.Folders, Path);
            }

            // Get the next part of the path
            string part = Path.Substring(0, p);

            // and the rest of the path

            string rest = Path.Substring(p + 1);

            // Try to get the folder
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = GetSubFolder(ns.Folders, part);

            // return null if we can't find the first folder
            if (folder == null)
            {
                return null;
            }

            return GetMAPIFolderFromPathRecurse(folder, rest);
        }

        /// <summary>
        /// Splits the path the same way as the public overload but searches the given parent's
        /// Folders, so each call descends one level. Recursion ends at the last segment, whose
        /// lookup result, possibly null, is returned.
        /// </summary>
        private static Microsoft.Office.Interop.Outlook.MAPIFolder GetMAPIFolderFromPathRecurse(Microsoft.Office.Interop.Outlook.MAPIFolder parent, string Path)
        {
            int p = Path.IndexOf("\\");
            if (p == -1)
            {
                // cannot go on any further
                return GetSubFolder(parent.Folders, Path);
            }

            // Get the next part of the path
            string part = Path.Substring(0, p);

            // and the rest of the path

            string rest = Path.Substring(p + 1);

            // Try to get the folder
            Microsoft.Office.Interop.Outlook.MAPIFolder folder = GetSubFolder(parent.Folders, part);

            // return null if we can't find the first folder
            if (folder == null)
            {
                return null;
            }

            return GetMAPIFolderFromPathRecurse(folder, rest);       
        }

        /// <summary>
        /// Outlook's Folders indexer throws when no folder has the name; this gives null instead.
        /// </summary>
        private static Microsoft.Office.Interop.Outlook.MAPIFolder GetSubFolder(Microsoft.Office.Interop.Outlook.Folders folders, string Name)
        {
            try
            {
                return folders[Name];
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }
        }

        public int GetItemTypeImageIndex()
        {
            return GetItemTypeImageIndex(foutlook_MAPIFolder);
        }

        /// <summary>
        /// The six special-folder tests run in order before the item type is checked, so the Inbox
        /// returns 6 rather than the mail-folder value 2. A folder that matches none of them costs
        /// six default-folder lookups before the switch is reached.
        /// </summary>
        public static int GetItemTypeImageIndex(Microsoft.Office.Interop.Outlook.MAPIFolder folder)
        {
            // Known Folders
            if (LORLEVEX_Outlook_MAPIFolder.IsDeleteItemsFolder(folder))
            {
                return 24;
            }
            if (LORLEVEX_Outlook_MAPIFolder.IsDraftsFolder(folder))
            {
                return 26;
            }
            if (LORLEVEX_Outlook_MAPIFolder.IsJunkEmailFolder(folder))
            {
                return 12;
            }
            if (LORLEVEX_Outlook_MAPIFolder.IsInboxFolder(folder))
            {
                return 6;
            }
            if (LORLEVEX_Outlook_MAPIFolder.IsSentItemsFolder(folder))
            {
                return 10;
            }
            if (LORLEVEX_Outlook_MAPIFolder.IsOutboxFolder(folder))
            {
                return 8;
            }

            // Check Item Types
            
            switch (folder.DefaultItemType)
            {
                case Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem:
                    return 14;
                case Microsoft.Office.Interop.Outlook.OlItemType.olContactItem:
                    return 16;
                case Microsoft.Office.Interop.Outlook.OlItemType.olDistributionListItem:
                    return (0);
                case Microsoft.Office.Interop.Outlook.OlItemType.olJournalItem:
                    return 18;
                case Microsoft.Office.Interop.Outlook.OlItemType.olMailItem:
                    return 2;
                case Microsoft.Office.Interop.Outlook.OlItemType.olNoteItem:
                    return 20;
                case Microsoft.Office.Interop.Outlook.OlItemType.olPostItem:
                    return 0;
                case Microsoft.Office.Interop.Outlook.OlItemType.olTaskItem:
                    return 22;
                default:
                    return 0;
            }
        }
        

        /// <summary>
        /// Adds the folder's Items.Count to, when asked, the recursive totals of every subfolder at
        /// every depth. For example, 5 items here plus subfolders holding 3 and 0 gives 8. Items of
        /// all kinds are counted, not only mail.
        /// </summary>
        public int CountItems(bool IncludeSubfolders)
        {
            int cnt = outlook_MAPIFolder.Items.Count;

            if (IncludeSubfolders)
            {
                foreach (Microsoft.Office.Interop.Outlook.MAPIFolder subfolder in outlook_MAPIFolder.Folders)
                {
                    LORLEVEX_Outlook_MAPIFolder folder = new LORLEVEX_Outlook_MAPIFolder(subfolder);
                    // Wraps each subfolder so the instance method can recurse with
                    // IncludeSubfolders still true.
                    cnt += folder.CountItems(true);
                }
            }

            return cnt;
        }
    }
}
