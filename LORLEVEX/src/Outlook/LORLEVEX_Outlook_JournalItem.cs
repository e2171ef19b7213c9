/*
 * Reads a journal entry's properties back as text, with each property picked by a field name.
 * GetFields builds the list of names, either with spaces for display or compacted. GetJournalField
 * strips spaces from whatever name it gets, tests it against a chain of exact comparisons and
 * returns from the first branch that matches. Booleans go through a yes/no helper, and dates go
 * through the appointment class's ConvertOutlookDate with a fixed pattern. Counts and sizes also
 * have zero-padded Sortable variants. Every method is static, so no state is kept between calls,
 * and the BlankNULLs overload wraps the plain one and changes only a null result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Outlook = Microsoft.Office.Interop.Outlook;
using CyreRex;

namespace LORLEVEX.Outlook
{
    /// <summary>
    /// Reads journal entry fields as text by name, for listing or export.
    /// </summary>
    public class LORLEVEX_Outlook_JournalItem
    {
        /// <summary>
        /// With BlankNULLs set a null field value becomes an empty string, so callers can use the
        /// result without a null check.
        /// </summary>
        public static string GetJournalField(Microsoft.Office.Interop.Outlook.JournalItem journal, string Field, LORLEVEX.Outlook.LORLEVEX_Outlook_Application app, object obj, bool BlankNULLs)
        {
            // The plain overload never returns null for an unknown name or a failed read, because
            // those give a message or "". A null therefore comes only from a journal property that
            // is itself null, such as an unset Subject or Mileage.
            string s = GetJournalField(journal, Field, app, obj);
            // With BlankNULLs false a null passes through unchanged, so callers must then check
            // for it themselves.
            if (BlankNULLs && s == null)
            {
                return "";
            }
            return s;
        }
        
        /// <summary>
        /// Names are matched exactly and case-sensitively after spaces are stripped, so "Creation
        /// Time: Date" and "CreationTime:Date" both work. Any exception while reading gives an
        /// empty string, and a name that matches nothing gives "Unknown field: " plus the stripped
        /// name.
        /// </summary>
        public static string GetJournalField(Microsoft.Office.Interop.Outlook.JournalItem journal, string Field, LORLEVEX.Outlook.LORLEVEX_Outlook_Application app, object obj)
        {
            // Stripping spaces lets the friendly names from GetFields be passed straight back in.
            Field = Field.Replace(" ", "");

            // The space stripping above runs outside this try, so a null Field throws instead of
            // giving "". Inside the try, every branch returns straight away, so only one property
            // is read per call and later comparisons are skipped.
            try
            {
                // string.Compare without a comparison type is culture-aware but still
                // case-sensitive, so "subject" matches nothing and falls through to the
                // unknown-field text.
                if (string.Compare(Field, "FirstAttachmentFileName") == 0)
                {
                    // Both guards keep the 1-based indexer below from being reached when there is
                    // nothing to index, and each gives "" just as the catch would.
                    if (journal.Attachments == null)
                    {
                        return "";
                    }
                    if (journal.Attachments.Count == 0)
                    {
                        return "";
                    }
                    // Attachment collections are 1-based, so index 1 is the first attachment.
                    return journal.Attachments[1].FileName;
                }
                if (string.Compare(Field, "FirstAttachmentName") == 0)
                {
                    if (journal.Attachments == null)
                    {
                        return "";
                    }
                    if (journal.Attachments.Count == 0)
                    {
                        return "";
                    }
                    return journal.Attachments[1].DisplayName;
                }
                if (string.Compare(Field, "FirstAttachmentType") == 0)
                {
                    if (journal.Attachments == null)
                    {
                        return "";
                    }
                    if (journal.Attachments.Count == 0)
                    {
                        return "";
                    }
                    // The type text is derived only from the first attachment's file name, through
                    // the CWFileTypes3 helper, and not from the attachment object's own
                    // properties.
                    return CWFileTypes3.GetFileType(journal.Attachments[1].FileName);
                }
                // Names are joined with ", "; no attachments give an empty string.
                if (string.Compare(Field, "AttachmentNames") == 0)
                {
                    // Unlike the first-attachment branches, this one has no null check on
                    // Attachments. A null collection ends in the catch and gives "".
                    StringBuilder sb = new StringBuilder();
                    foreach (Microsoft.Office.Interop.Outlook.Attachment a in journal.Attachments)
                    {
                        // The separator depends on the builder already holding text, so an empty
                        // first display name suppresses the separator before the next one. For
                        // example, names "" and "b.pdf" give "b.pdf", while "a.doc" and "b.pdf"
                        // give "a.doc, b.pdf".
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(a.DisplayName);
                    }
                    return sb.ToString();
                }
                if (string.Compare(Field, "Attachments:Count") == 0)
                {
                    // The plain count sorts badly as text, for example "12" before "7", which is
                    // why the Sortable variant below exists.
                    return journal.Attachments.Count.ToString();
                }
                if (string.Compare(Field, "Attachments:Count:Sortable") == 0)
                {
                    // Zero-padding to six digits makes text order match number order, e.g. 7
                    // becomes "000007", up to 999999.
                    return string.Format("{0:000000}", journal.Attachments.Count);
                }
                if (string.Compare(Field, "AutoResolvedWinner") == 0)
                {
                    // Boolean properties go through BoolToYesNo rather than bool.ToString, so
                    // every flag field below reads in the same yes/no style.
                    return CyreRex.CWString2.BoolToYesNo(journal.AutoResolvedWinner);
                }
                if (string.Compare(Field, "BillingInformation") == 0)
                {
                    return journal.BillingInformation;
                }
                if (string.Compare(Field, "Body") == 0)
                {
                    return journal.Body;
                }
                if (string.Compare(Field, "Categories") == 0)
                {
                    return journal.Categories;
                }
                if (string.Compare(Field, "Companies") == 0)
                {
                    return journal.Companies;
                }
                if (string.Compare(Field, "ContactNames") == 0)
                {
                    return journal.ContactNames;
                }
                if (string.Compare(Field, "ConversationIndex") == 0)
                {
                    return journal.ConversationIndex;
                }
                if (string.Compare(Field, "ConversationTopic") == 0)
                {
                    return journal.ConversationTopic;
                }
                if (string.Compare(Field, "CreationTime") == 0)
                {
                    // The one-argument ConvertOutlookDate uses that helper's own default format.
                    // The other date branches pass an explicit pattern: "dd MMM yyyy" gives a day,
                    // a short month name and a four-digit year, and "HH:mm:ss" gives 24-hour time,
                    // so half past two in the afternoon gives "14:30:00".
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.CreationTime);
                }
                if (string.Compare(Field, "CreationTime:Date") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.CreationTime, "dd MMM yyyy");
                }
                if (string.Compare(Field, "CreationTime:Time") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.CreationTime, "HH:mm:ss");
                }
                if (string.Compare(Field, "CreationTime:Sortable") == 0)
                {
                    // The year-first, fixed-width pattern sorts as text in time order, e.g.
                    // "20240105093000".
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.CreationTime, "yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "DocPosted") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.DocPosted);
                }
                if (string.Compare(Field, "DocPrinted") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.DocPrinted);
                }
                if (string.Compare(Field, "DocRouted") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.DocRouted);
                }
                if (string.Compare(Field, "DocSaved") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.DocSaved);
                }
                if (string.Compare(Field, "DownloadState") == 0)
                {
                    // Enum properties use ToString, which gives the enum member name, such as
                    // "olImportanceNormal" for Importance, and not a friendly label.
                    return journal.DownloadState.ToString();
                }
                if (string.Compare(Field, "Duration") == 0)
                {
                    return journal.Duration.ToString();
                }
                if (string.Compare(Field, "Duration:Sortable") == 0)
                {
                    // As with the counts, a value beyond six digits is printed in full and loses
                    // the fixed width: 90 gives "000090", but 1234567 gives "1234567".
                    return string.Format("{0:000000}", journal.Duration);
                }
                if (string.Compare(Field, "End") == 0)
                {
                    // End, Start, CreationTime and LastModificationTime each come in four forms.
                    // The default, Date, Time and Sortable forms differ only in the pattern handed
                    // to ConvertOutlookDate.
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.End);
                }
                if (string.Compare(Field, "End:Date") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.End, "dd MMM yyyy");
                }
                if (string.Compare(Field, "End:Time") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.End, "HH:mm:ss");
                }
                if (string.Compare(Field, "End:Sortable") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.End, "yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "EntryID") == 0)
                {
                    return journal.EntryID;
                }
                if (string.Compare(Field, "Importance") == 0)
                {
                    return journal.Importance.ToString();
                }
                if (string.Compare(Field, "IsConflict") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.IsConflict);
                }
                if (string.Compare(Field, "LastModificationTime") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.LastModificationTime);
                }
                if (string.Compare(Field, "LastModificationTime:Date") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.LastModificationTime, "dd MMM yyyy");
                }
                if (string.Compare(Field, "LastModificationTime:Time") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.LastModificationTime, "HH:mm:ss");
                }
                if (string.Compare(Field, "LastModificationTime:Sortable") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.LastModificationTime, "yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "MarkForDownload") == 0)
                {
                    // MarkForDownload is an enum, not a bool, so it gives the member name rather
                    // than the yes/no text the boolean fields use.
                    return journal.MarkForDownload.ToString();
                }
                if (string.Compare(Field, "Mileage") == 0)
                {
                    // Mileage is a free-text string on the journal entry and is returned as
                    // stored, which may be null.
                    return journal.Mileage;
                }
                if (string.Compare(Field, "NoAging") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.NoAging);
                }
                if (string.Compare(Field, "OutlookInternalVersion") == 0)
                {
                    return journal.OutlookInternalVersion.ToString();
                }
                if (string.Compare(Field, "OutlookVersion") == 0)
                {
                    return journal.OutlookVersion;
                }
                if (string.Compare(Field, "Recipients") == 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // For example, two recipients give "Name1 <addr1>, Name2 <addr2>". If an error
                    // occurs partway through the loop, the partly built text is discarded and the
                    // catch returns "".
                    foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in journal.Recipients)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        // Each recipient is written as "Name <Address>" and the entries are joined
                        // with ", ".
                        sb.Append(string.Format("{0} <{1}>", recipient.Name, recipient.Address));
                    }
                    return sb.ToString();
                }
                if (string.Compare(Field, "Recipients:Count") == 0)
                {
                    return journal.Recipients.Count.ToString();
                }
                if (string.Compare(Field, "Recipients:Count:Sortable") == 0)
                {
                    // Six-digit padding, so 3 recipients give "000003".
                    return string.Format("{0:000000}", journal.Recipients.Count);
                }
                if (string.Compare(Field, "Saved") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.Saved);
                }
                if (string.Compare(Field, "Sensitivity") == 0)
                {
                    return journal.Sensitivity.ToString();
                }
                if (string.Compare(Field, "Size") == 0)
                {
                    // The plain size is unpadded, so 2048 gives "2048". The twelve-digit variant
                    // below gives "000000002048".
                    return journal.Size.ToString();
                }
                if (string.Compare(Field, "Size:Sortable") == 0)
                {
                    // Padded to twelve digits so that sizes sort as text.
                    return string.Format("{0:000000000000}", journal.Size);
                }
                if (string.Compare(Field, "Start") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.Start);
                }
                if (string.Compare(Field, "Start:Date") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.Start, "dd MMM yyyy");
                }
                if (string.Compare(Field, "Start:Time") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.Start, "HH:mm:ss");
                }
                if (string.Compare(Field, "Start:Sortable") == 0)
                {
                    return LORLEVEX.Outlook.LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(journal.Start, "yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "Subject") == 0)
                {
                    return journal.Subject;
                }
                if (string.Compare(Field, "Type") == 0)
                {
                    // The journal's Type is already a string and is returned unchanged, not mapped
                    // through any enum.
                    return journal.Type;
                }
                if (string.Compare(Field, "UnRead") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(journal.UnRead);
                }
                

            }
            catch (Exception)
            {
                // Any exception from any branch ends here, including failed COM reads and date
                // conversion. A read error and a genuinely empty value therefore both show as "".
                return "";
            }

            // This line is reached only when no branch matched. The message carries the
            // space-stripped name, so "Foo Bar" gives "Unknown field: FooBar".
            return "Unknown field: " + Field;
        }

        /// <summary>
        /// Skips null and empty items, and adds the ", " separator only between entries that were
        /// really added.
        /// </summary>
        private static void AddToSB(StringBuilder sb, string Prefix, string Item)
        {
            if (Item == null)
            {
                return;
            }
            if (Item == "")
            {
                return;
            }
            if (sb.Length > 0)
            {
                sb.Append(", ");
            }
            // The prefix is written only when the item itself is written. For example, Prefix "To:
            // " with Item "x" on an empty builder gives "To: x", and an empty Item adds nothing at
            // all, not even the prefix.
            sb.Append(Prefix);
            sb.Append(Item);
        }

        /// <summary>
        /// Friendly names keep their spaces; otherwise spaces are removed to give the form
        /// GetJournalField matches on.
        /// </summary>
        private static void AddToList(List<string> list, bool ShowFriendlyFieldName, string Entry)
        {
            if (ShowFriendlyFieldName)
            {
                list.Add(Entry);
            }
            else
            {
                // For example, "Attachments: Count: Sortable" becomes
                // "Attachments:Count:Sortable", which is exactly the branch name GetJournalField
                // tests.
                list.Add(Entry.Replace(" ", ""));
            }
        }

        /// <summary>
        /// The order here sets the display order. Every name listed must stay matched by a branch
        /// in GetJournalField once spaces are removed, or it reads back as "Unknown field".
        /// </summary>
        public static List<string> GetFields(bool ShowFriendlyFieldNames, bool IncludeReadOnly, bool IncludeMetaFields)
        {
            // With IncludeReadOnly false the list holds 33 names, and with it true it holds 55.
            // That matches the 55 branches in GetJournalField one for one.
            List<string> list = new List<string>();

            // The six attachment-derived names are added whatever the flags are, even though they
            // are computed from the attachments rather than stored as fields.
            AddToList(list, ShowFriendlyFieldNames, "First Attachment FileName");
            AddToList(list, ShowFriendlyFieldNames, "First Attachment Name");
            AddToList(list, ShowFriendlyFieldNames, "First Attachment Type");
            AddToList(list, ShowFriendlyFieldNames, "Attachment Names");
            AddToList(list, ShowFriendlyFieldNames, "Attachments: Count");
            AddToList(list, ShowFriendlyFieldNames, "Attachments: Count: Sortable");
            // Fields that cannot be set on a journal entry appear only when IncludeReadOnly is
            // true.
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Auto Resolved Winner");
            }
            // Fields outside an IncludeReadOnly check are listed in every case, whatever the flag
            // values.
            AddToList(list, ShowFriendlyFieldNames, "Billing Information");
            AddToList(list, ShowFriendlyFieldNames, "Body");
            AddToList(list, ShowFriendlyFieldNames, "Categories");
            AddToList(list, ShowFriendlyFieldNames, "Companies");
            AddToList(list, ShowFriendlyFieldNames, "Contact Names");
            if (IncludeReadOnly)
            {
                // Each read-only name has its own check, so moving or removing one entry does not
                // affect its neighbours.
                AddToList(list, ShowFriendlyFieldNames, "Conversation Index");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Conversation Topic");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Creation Time");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Creation Time: Date");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Creation Time: Time");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Creation Time: Sortable");
            }
            // The four Doc flags are listed unconditionally and read back as yes/no text.
            AddToList(list, ShowFriendlyFieldNames, "Doc Posted");
            AddToList(list, ShowFriendlyFieldNames, "Doc Printed");
            AddToList(list, ShowFriendlyFieldNames, "Doc Routed");
            AddToList(list, ShowFriendlyFieldNames, "Doc Saved");
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Download State");
            }
            // Duration and its Sortable form, and all four End forms, are always listed. Start's
            // four forms follow the same pattern further down.
            AddToList(list, ShowFriendlyFieldNames, "Duration");
            AddToList(list, ShowFriendlyFieldNames, "Duration: Sortable");
            AddToList(list, ShowFriendlyFieldNames, "End");
            AddToList(list, ShowFriendlyFieldNames, "End: Date");
            AddToList(list, ShowFriendlyFieldNames, "End: Time");
            AddToList(list, ShowFriendlyFieldNames, "End: Sortable");
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Entry ID");
            }
            AddToList(list, ShowFriendlyFieldNames, "Importance");
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Is Conflict");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Last Modification Time");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Last Modification Time: Date");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Last Modification Time: Time");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Last Modification Time: Sortable");
            }
            // Mark For Download reads back as an enum member name, Mileage as free text and No
            // Aging as yes/no.
            AddToList(list, ShowFriendlyFieldNames, "Mark For Download");
            AddToList(list, ShowFriendlyFieldNames, "Mileage");
            AddToList(list, ShowFriendlyFieldNames, "No Aging");
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Outlook Internal Version");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Outlook Version");
            }
            if (IncludeReadOnly)
            {
                // Recipients and both count forms are listed only when IncludeReadOnly is true.
                // This differs from Attachments, whose count forms are always listed.
                AddToList(list, ShowFriendlyFieldNames, "Recipients");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Recipients: Count");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Recipients: Count: Sortable");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Saved");
            }
            AddToList(list, ShowFriendlyFieldNames, "Sensitivity");
            if (IncludeReadOnly)
            {
                // Size and its twelve-digit Sortable form are both read-only and appear together
                // or not at all.
                AddToList(list, ShowFriendlyFieldNames, "Size");
            }
            if (IncludeReadOnly)
            {
                AddToList(list, ShowFriendlyFieldNames, "Size: Sortable");
            }
            AddToList(list, ShowFriendlyFieldNames, "Start");
            AddToList(list, ShowFriendlyFieldNames, "Start: Date");
            AddToList(list, ShowFriendlyFieldNames, "Start: Time");
            AddToList(list, ShowFriendlyFieldNames, "Start: Sortable");
            AddToList(list, ShowFriendlyFieldNames, "Subject");
            AddToList(list, ShowFriendlyFieldNames, "Type");
            // "UnRead" has no space, so its friendly and compact forms are identical and match the
            // "UnRead" branch, which keeps the capital R.
            AddToList(list, ShowFriendlyFieldNames, "UnRead");

            // The caller receives a new list on each call, so changing it does not affect later
            // calls.
            return list;
        }
    }
}
