/*
 * Reads a single named property from an Outlook appointment and returns it as a string, and lists
 * the field names that the reader understands. Callers can show GetFields names in a list and pass
 * the chosen one back to GetAppointmentField. With friendly names on, GetFields keeps the spaces;
 * GetAppointmentField strips spaces before matching, so both forms lead to the same branch. Each
 * branch reads the live interop object on every call, and nothing is cached or kept between calls.
 * Dates are formatted in fixed patterns, and Sortable variants are zero-padded or
 * most-significant-first so that plain text sorting follows numeric or chronological order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LORLEVEX.Outlook
{
    /// <summary>
    /// All members are static and share no fields, so calls can come in any order. The caller owns
    /// the interop appointment and its lifetime.
    /// </summary>
    public class LORLEVEX_Outlook_AppointmentItem
    {

        /// <summary>
        /// Wraps the four-argument reader for callers that want an empty string instead of null. A
        /// null can only come from branches that pass an Outlook string property straight through,
        /// such as Body or Location.
        /// </summary>
        public static string GetAppointmentField(Microsoft.Office.Interop.Outlook.AppointmentItem appointment, string Field, LORLEVEX_Outlook_Application app, object obj, bool BlankNULLs)
        {
            string Value = GetAppointmentField(appointment, Field, app, obj);
            // Only null is replaced. An unknown name still returns its "Unknown field:" text, and
            // a failed read is already an empty string from the inner catch.
            if (BlankNULLs && Value == null) { return ""; }
            return Value;
        }

        /// <summary>
        /// Finds the branch whose key equals the space-stripped Field and returns that property as
        /// text. The first match returns, so any later branch is never reached. string.Compare with
        /// two arguments is case-sensitive, so "subject" does not match "Subject" and falls through
        /// to the unknown-field text.
        /// </summary>
        public static string GetAppointmentField(Microsoft.Office.Interop.Outlook.AppointmentItem appointment, string Field, LORLEVEX_Outlook_Application app, object obj)

        {
            // Removing spaces turns a friendly name such as "Creation Time: Date" into the key
            // "CreationTime:Date", so both forms from GetFields match. This runs before the try,
            // so a null Field throws to the caller and is not turned into an empty string.
            Field = Field.Replace(" ", "");

            // Any exception thrown while reading the appointment inside this block makes the
            // method return an empty string, for example a failing COM property read or a null
            // collection being enumerated.
            try
            {
                //meta
                if (string.Compare(Field, "AttachmentNames") == 0)
                {
                    // Joins every attachment's DisplayName with ", ". No attachments gives an
                    // empty string, and three attachments give "A, B, C".
                    StringBuilder sb = new StringBuilder();
                    // There is no null check on Attachments here, unlike the First* branches. A
                    // null collection throws while it is enumerated, and the catch below turns
                    // that into an empty string.
                    foreach (Microsoft.Office.Interop.Outlook.Attachment att in appointment.Attachments)
                    {
                        if (sb.Length > 0) { sb.Append(", "); }
                        sb.Append(att.DisplayName);
                    }
                    return sb.ToString();
                }
                if (string.Compare(Field, "FirstAttachmentName") == 0)
                {
                    // A null collection and an empty collection both give an empty string before
                    // indexing is tried, so the [1] access below only runs when at least one
                    // attachment exists.
                    if (appointment.Attachments == null) { return ""; }
                    if (appointment.Attachments.Count == 0) { return ""; }
                    // Outlook interop collections are 1-based, so index 1 is the first attachment;
                    // index 0 would fail.
                    return appointment.Attachments[1].DisplayName;
                }
                if (string.Compare(Field, "FirstAttachmentFileName") == 0)
                {
                    if (appointment.Attachments == null) { return ""; }
                    if (appointment.Attachments.Count == 0) { return ""; }
                    return appointment.Attachments[1].FileName;
                }
                if (string.Compare(Field, "FirstAttachmentType") == 0)
                {
                    if (appointment.Attachments == null) { return ""; }
                    if (appointment.Attachments.Count == 0) { return ""; }
                    // Passes the first attachment's FileName to CWFileTypes3.GetFileType and
                    // returns whatever string that call gives.
                    return CWFileTypes3.GetFileType(appointment.Attachments[1].FileName);
                }
                if (string.Compare(Field, "Attachments:Count") == 0)
                {
                    // With no null check, a null Attachments collection throws here and ends up as
                    // an empty string through the catch.
                    return appointment.Attachments.Count.ToString();
                }
                if (string.Compare(Field, "Attachments:Count:Sortable") == 0)
                {
                    // The format pads to at least six digits, so 7 attachments give "000007" and
                    // sort before 12, which gives "000012". Counts above six digits are written in
                    // full, not cut off.
                    return String.Format("{0:000000}", appointment.Attachments.Count);
                }
                if (string.Compare(Field, "Attachments:TotalSize") == 0)
                {
                    return "NOT YET IMPLEMENTED";
                }
                if (string.Compare(Field, "Attachments:TotalSize:Sortable") == 0)
                {
                    return "NOT YET IMPLEMENTED";
                }

                //raw
                if (string.Compare(Field, "AllDayEvent") == 0)
                {
                    // Each boolean field goes through CyreRex.CWString2.BoolToYesNo, so every flag
                    // uses the same text form that helper produces.
                    return CyreRex.CWString2.BoolToYesNo(appointment.AllDayEvent);
                }
                if (string.Compare(Field, "AutoResolvedWinner") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.AutoResolvedWinner);
                }
                if (string.Compare(Field, "BillingInformation") == 0)
                {
                    return appointment.BillingInformation;
                }
                if (string.Compare(Field, "Body") == 0)
                {
                    return appointment.Body;
                }
                if (string.Compare(Field, "BusyStatus") == 0)
                {
                    // ToString on an interop enum gives the member name rather than the number,
                    // and a value with no named member gives its number.
                    return appointment.BusyStatus.ToString();
                }
                if (string.Compare(Field, "Categories") == 0)
                {
                    return appointment.Categories;
                }
                if (string.Compare(Field, "Companies") == 0)
                {
                    return appointment.Companies;
                }
                if (string.Compare(Field, "ConferenceServerAllowExternal") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.ConferenceServerAllowExternal);
                }
                if (string.Compare(Field, "ConferenceServerPassword") == 0)
                {
                    return appointment.ConferenceServerPassword;
                }
                if (string.Compare(Field, "ConversationIndex") == 0)
                {
                    return appointment.ConversationIndex;
                }
                if (string.Compare(Field, "ConversationTopic") == 0)
                {
                    return appointment.ConversationTopic;
                }
                if (string.Compare(Field, "CreationTime") == 0)
                {
                    // Uses the same pattern as ConvertOutlookDate's default but calls ToString
                    // directly, so the year check in ConvertOutlookDate does not apply to
                    // CreationTime, End or LastModificationTime. MMM gives the current culture's
                    // month abbreviation.
                    return appointment.CreationTime.ToString("dd MMM yyyy HH:mm:ss");
                }
                if (string.Compare(Field, "CreationTime:Date") == 0)
                {
                    return appointment.CreationTime.ToString("dd MMM yyyy");
                }
                if (string.Compare(Field, "CreationTime:Time") == 0)
                {
                    return appointment.CreationTime.ToString("HH:mm:ss");
                }
                if (string.Compare(Field, "CreationTime:Sortable") == 0)
                {
                    // yyyyMMddHHmmss puts the year first and pads every part, so comparing the
                    // strings character by character orders them the same way as the times.
                    return appointment.CreationTime.ToString("yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "DownloadState") == 0)
                {
                    return appointment.DownloadState.ToString();
                }
                if (string.Compare(Field, "Duration") == 0)
                {
                    return appointment.Duration.ToString();
                }
                if (string.Compare(Field, "End") == 0)
                {
                    return appointment.End.ToString("dd MMM yyyy HH:mm:ss");
                }
                if (string.Compare(Field, "End:Date") == 0)
                {
                    return appointment.End.ToString("dd MMM yyyy");
                }
                if (string.Compare(Field, "End:Time") == 0)
                {
                    return appointment.End.ToString("HH:mm:ss");
                }
                if (string.Compare(Field, "End:Sortable") == 0)
                {
                    return appointment.End.ToString("yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "EntryID") == 0)
                {
                    return appointment.EntryID;
                }
                if (string.Compare(Field, "Importance") == 0)
                {
                    return appointment.Importance.ToString();
                }
                if (string.Compare(Field, "InternetCodepage") == 0)
                {
                    return appointment.InternetCodepage.ToString();
                }
                if (string.Compare(Field, "IsConflict") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.IsConflict);
                }
                if (string.Compare(Field, "IsOnlineMeeting") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.IsOnlineMeeting);
                }
                if (string.Compare(Field, "IsRecurring") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.IsRecurring);
                }
                if (string.Compare(Field, "LastModificationTime") == 0)
                {
                    return appointment.LastModificationTime.ToString("dd MMM yyyy HH:mm:ss");
                }
                if (string.Compare(Field, "LastModificationTime:Date") == 0)
                {
                    return appointment.LastModificationTime.ToString("dd MMM yyyy");
                }
                if (string.Compare(Field, "LastModificationTime:Time") == 0)
                {
                    return appointment.LastModificationTime.ToString("HH:mm:ss");
                }
                if (string.Compare(Field, "LastModificationTime:Sortable") == 0)
                {
                    return appointment.LastModificationTime.ToString("yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "Location") == 0)
                {
                    return appointment.Location;
                }
                if (string.Compare(Field, "MarkForDownload") == 0)
                {
                    return appointment.MarkForDownload.ToString();
                }
                if (string.Compare(Field, "MeetingStatus") == 0)
                {
                    return appointment.MeetingStatus.ToString();
                }
                if (string.Compare(Field, "MeetingWorkspaceURL") == 0)
                {
                    return appointment.MeetingWorkspaceURL;
                }
                if (string.Compare(Field, "Mileage") == 0)
                {
                    return appointment.Mileage;
                }
                if (string.Compare(Field, "NetMeetingAutoStart") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.NetMeetingAutoStart);
                }
                if (string.Compare(Field, "NetMeetingDocPathName") == 0)
                {
                    return appointment.NetMeetingDocPathName;
                }
                if (string.Compare(Field, "NetMeetingOrganizerAlias") == 0)
                {
                    return appointment.NetMeetingOrganizerAlias;
                }
                if (string.Compare(Field, "NetMeetingServer") == 0)
                {
                    return appointment.NetMeetingServer;
                }
                if (string.Compare(Field, "NetMeetingType") == 0)
                {
                    return appointment.NetMeetingType.ToString();
                }
                if (string.Compare(Field, "NetShowURL") == 0)
                {
                    return appointment.NetShowURL;
                }
                if (string.Compare(Field, "NoAging") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.NoAging);
                }
                if (string.Compare(Field, "OptionalAttendees") == 0)
                {
                    return appointment.OptionalAttendees;
                }
                if (string.Compare(Field, "Organizer") == 0)
                {
                    return appointment.Organizer;
                }
                if (string.Compare(Field, "OutlookInternalVersion") == 0)
                {
                    return appointment.OutlookInternalVersion.ToString();
                }
                if (string.Compare(Field, "OutlookVersion") == 0)
                {
                    return appointment.OutlookVersion;
                }
                if (string.Compare(Field, "Parent") == 0)
                {
                    // Parent is an untyped object. The as-cast yields null when the parent is not
                    // a MAPIFolder, and that gives the literal text "(null)" instead of an empty
                    // string.
                    Microsoft.Office.Interop.Outlook.MAPIFolder tmpParent = appointment.Parent as Microsoft.Office.Interop.Outlook.MAPIFolder;
                    if (tmpParent == null) { return "(null)"; }
                    return tmpParent.FullFolderPath;
                }
                if (string.Compare(Field, "Recipients") == 0)
                {
                    // Builds one entry per recipient in the form "Name <Address>", joined by ", ".
                    // For two recipients that gives "N1 <A1>, N2 <A2>", and with none it gives an
                    // empty string.
                    StringBuilder sb = new StringBuilder();
                    foreach (Microsoft.Office.Interop.Outlook.Recipient recip in appointment.Recipients)
                    {
                        if (sb.Length > 0) { sb.Append(", "); }
                        sb.Append(string.Format("{0} <{1}>", recip.Name, recip.Address));
                    }
                    return sb.ToString();
                }
                if (string.Compare(Field, "Recipients:Count") == 0)
                {
                    return appointment.Recipients.Count.ToString();
                }
                if (string.Compare(Field, "Recipients:Count:Sortable") == 0)
                {
                    // Same six-digit zero padding as the attachment count, so 3 recipients give
                    // "000003".
                    return String.Format("{0:000000}", appointment.Recipients.Count);
                }
                if (string.Compare(Field, "RecurrenceState") == 0)
                {
                    return appointment.RecurrenceState.ToString();
                }
                if (string.Compare(Field, "ReminderMinutesBeforeStart") == 0)
                {
                    return appointment.ReminderMinutesBeforeStart.ToString();
                }
                if (string.Compare(Field, "ReminderOverrideDefault") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.ReminderOverrideDefault);
                }
                if (string.Compare(Field, "ReminderPlaySound") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.ReminderPlaySound);
                }
                if (string.Compare(Field, "ReminderSet") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.ReminderSet);
                }
                if (string.Compare(Field, "ReminderSoundFile") == 0)
                {
                    return appointment.ReminderSoundFile;
                }
                if (string.Compare(Field, "ReplyTime") == 0)
                {
                    // ReplyTime and Start go through ConvertOutlookDate, so a year after 2100
                    // gives an empty string instead of formatted text. The other date fields do
                    // not get this check.
                    return ConvertOutlookDate(appointment.ReplyTime);
                }
                if (string.Compare(Field, "ReplyTime:Date") == 0)
                {
                    return ConvertOutlookDate(appointment.ReplyTime, "dd MMM yyyy");
                }
                if (string.Compare(Field, "ReplyTime:Time") == 0)
                {
                    return ConvertOutlookDate(appointment.ReplyTime, "HH:mm:ss");
                }
                if (string.Compare(Field, "ReplyTime:Sortable") == 0)
                {
                    return ConvertOutlookDate(appointment.ReplyTime, "yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "RequiredAttendees") == 0)
                {
                    return appointment.RequiredAttendees;
                }
                if (string.Compare(Field, "Resources") == 0)
                {
                    return appointment.Resources;
                }
                if (string.Compare(Field, "ResponseRequested") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.ResponseRequested);
                }
                if (string.Compare(Field, "ResponseStatus") == 0)
                {
                    return appointment.ResponseStatus.ToString();
                }
                if (string.Compare(Field, "Saved") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.Saved);
                }
                if (string.Compare(Field, "Sensitivity") == 0)
                {
                    return appointment.Sensitivity.ToString();
                }
                if (string.Compare(Field, "Size") == 0)
                {
                    return appointment.Size.ToString();
                }
                if (string.Compare(Field, "Size:Sortable") == 0)
                {
                    // Size is padded to twelve digits, so 2048 gives "000000002048" and sorts
                    // before 10000, which gives "000000010000".
                    return String.Format("{0:000000000000}", appointment.Size);
                }
                if (string.Compare(Field, "Start") == 0)
                {
                    // Each Start variant passes the same pattern as the matching End variant, but
                    // through ConvertOutlookDate, so an out-of-range year gives an empty string.
                    return ConvertOutlookDate(appointment.Start);
                }
                if (string.Compare(Field, "Start:Date") == 0)
                {
                    return ConvertOutlookDate(appointment.Start, "dd MMM yyyy");
                }
                if (string.Compare(Field, "Start:Time") == 0)
                {
                    return ConvertOutlookDate(appointment.Start, "HH:mm:ss");
                }
                if (string.Compare(Field, "Start:Sortable") == 0)
                {
                    return ConvertOutlookDate(appointment.Start, "yyyyMMddHHmmss");
                }
                if (string.Compare(Field, "Subject") == 0)
                {
                    return appointment.Subject;
                }
                if (string.Compare(Field, "UnRead") == 0)
                {
                    return CyreRex.CWString2.BoolToYesNo(appointment.UnRead);
                }
                
            }
            catch (Exception)
            {//problem retrieving data
                // Every failure gives the same empty string, so callers cannot tell a failed read
                // from a property that really is empty.
                return "";
            }

            // Only reached when no branch matched. The text holds the space-stripped name, so "Foo
            // Bar" gives "Unknown field: FooBar". Callers that check for errors must look for this
            // prefix, because it is not null or empty.
            return "Unknown field: " + Field;
        }



        private static void AddToSB(StringBuilder sb, string Prefix, string Item)
        {
            if (Item == null) { return; }
            if (Item == "") { return; }
            if (sb.Length > 0) { sb.Append(", "); }
            sb.Append(Prefix);
            sb.Append(Item);
        }

        /// <summary>
        /// Either keeps the display name as given or strips every space, so it makes the exact key
        /// form that GetAppointmentField matches after its own space removal.
        /// </summary>
        private static void AddToList(List<string> list, bool ShowFriendlyFieldName, string Entry)
        {
            //add raw name / key or human friendly name
            if (ShowFriendlyFieldName)
            {//add human friendly name
                list.Add(Entry);
            }
            else
            {//add non friendly
                // For example, "Last Modification Time: Sortable" becomes
                // "LastModificationTime:Sortable", and "Attachments: Count" becomes
                // "Attachments:Count".
                list.Add(Entry.Replace(" ", ""));
            }
        }

        /// <summary>
        /// Returns the names in a fixed order that is mostly alphabetical, in friendly or key form.
        /// After removing spaces, each name listed here matches a branch in GetAppointmentField, so
        /// any entry can be passed straight back. Unconditional entries always appear; the rest
        /// depend on the two flags.
        /// </summary>
        public static List<string> GetFields(bool ShowFriendlyFieldNames, bool IncludeReadOnly, bool IncludeMetaFields)
        {
            List<string> output = new List<string>();
            //get raw data fields
            AddToList(output, ShowFriendlyFieldNames, "All Day Event");
            // Entries built from the attachments collection are gated by IncludeMetaFields alone;
            // IncludeReadOnly has no effect on them.
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "Attachment Names"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "First Attachment File Name"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "First Attachment Name"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "First Attachment Type"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "Attachments: Count"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "Attachments: Count: Sortable"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "Attachments: Total Size"); }
            if (IncludeMetaFields) { AddToList(output, ShowFriendlyFieldNames, "Attachments: Total Size: Sortable"); }
            // Entries in this gated group only appear when IncludeReadOnly is true. With both
            // flags false, the list keeps only the unconditional entries, in the same relative
            // order.
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Auto Resolved Winner"); }
            AddToList(output, ShowFriendlyFieldNames, "Billing Information");
            AddToList(output, ShowFriendlyFieldNames, "Body");
            AddToList(output, ShowFriendlyFieldNames, "Busy Status");
            AddToList(output, ShowFriendlyFieldNames, "Categories");
            AddToList(output, ShowFriendlyFieldNames, "Companies");
            AddToList(output, ShowFriendlyFieldNames, "Conference Server Allow External");
            AddToList(output, ShowFriendlyFieldNames, "Conference Server Password");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Conversation Index"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Conversation Topic"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Creation Time"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Creation Time: Date"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Creation Time: Time"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Creation Time: Sortable"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Download State"); }
            AddToList(output, ShowFriendlyFieldNames, "Duration");
            AddToList(output, ShowFriendlyFieldNames, "End");
            AddToList(output, ShowFriendlyFieldNames, "End: Date");
            AddToList(output, ShowFriendlyFieldNames, "End: Time");
            AddToList(output, ShowFriendlyFieldNames, "End: Sortable");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Entry ID"); }
            AddToList(output, ShowFriendlyFieldNames, "Importance");
            AddToList(output, ShowFriendlyFieldNames, "Internet Codepage");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Is Conflict"); }
            AddToList(output, ShowFriendlyFieldNames, "Is Online Meeting");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Is Recurring"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Last Modification Time"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Last Modification Time: Date"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Last Modification Time: Time"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Last Modification Time: Sortable"); }
            AddToList(output, ShowFriendlyFieldNames, "Location");
            AddToList(output, ShowFriendlyFieldNames, "Mark For Download");
            AddToList(output, ShowFriendlyFieldNames, "Meeting Status");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Meeting Workspace URL"); }
            AddToList(output, ShowFriendlyFieldNames, "Mileage");
            AddToList(output, ShowFriendlyFieldNames, "Net Meeting Auto Start");
            AddToList(output, ShowFriendlyFieldNames, "Net Meeting Doc Path Name");
            AddToList(output, ShowFriendlyFieldNames, "Net Meeting Organizer Alias");
            AddToList(output, ShowFriendlyFieldNames, "Net Meeting Server");
            AddToList(output, ShowFriendlyFieldNames, "Net Meeting Type");
            AddToList(output, ShowFriendlyFieldNames, "Net Show URL");
            AddToList(output, ShowFriendlyFieldNames, "No Aging");
            AddToList(output, ShowFriendlyFieldNames, "Optional Attendees");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Organizer"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Outlook Internal Version"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Outlook Version"); }
            // Parent is added whatever IncludeReadOnly is set to, so it shows up even when the
            // read-only group is left out.
            AddToList(output, ShowFriendlyFieldNames, "Parent");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Recipients"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Recipients: Count"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Recipients: Count: Sortable"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Recurrence State"); }
            AddToList(output, ShowFriendlyFieldNames, "Reminder Minutes Before Start");
            AddToList(output, ShowFriendlyFieldNames, "Reminder Override Default");
            AddToList(output, ShowFriendlyFieldNames, "Reminder Play Sound");
            AddToList(output, ShowFriendlyFieldNames, "Reminder Set");
            AddToList(output, ShowFriendlyFieldNames, "Reminder Sound File");
            // The four Reply Time entries are always listed. Their values come through
            // ConvertOutlookDate, so they can be empty for out-of-range dates even though the name
            // is offered.
            AddToList(output, ShowFriendlyFieldNames, "Reply Time");
            AddToList(output, ShowFriendlyFieldNames, "Reply Time: Date");
            AddToList(output, ShowFriendlyFieldNames, "Reply Time: Time");
            AddToList(output, ShowFriendlyFieldNames, "Reply Time: Sortable");
            AddToList(output, ShowFriendlyFieldNames, "Required Attendees");
            AddToList(output, ShowFriendlyFieldNames, "Resources");
            AddToList(output, ShowFriendlyFieldNames, "Response Requested");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Response Status"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Saved"); }
            AddToList(output, ShowFriendlyFieldNames, "Sensitivity");
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Size"); }
            if (IncludeReadOnly) { AddToList(output, ShowFriendlyFieldNames, "Size: Sortable"); }
            AddToList(output, ShowFriendlyFieldNames, "Start");
            AddToList(output, ShowFriendlyFieldNames, "Start: Date");
            AddToList(output, ShowFriendlyFieldNames, "Start: Time");
            AddToList(output, ShowFriendlyFieldNames, "Start: Sortable");
            AddToList(output, ShowFriendlyFieldNames, "Subject");
            // "UnRead" keeps its capital R, and the matching branch in GetAppointmentField uses
            // the same spelling. Since matching is case-sensitive, changing the case in only one
            // of the two places would break the lookup.
            AddToList(output, ShowFriendlyFieldNames, "UnRead");
            // A new list is built on each call, so callers may change it freely without affecting
            // later calls.
            return output;
        }

        /// <summary>
        /// Applies the same day, month-abbreviation, year and 24-hour time pattern that the plain
        /// date fields use, so Start and ReplyTime read the same as CreationTime and End.
        /// </summary>
        public static string ConvertOutlookDate(DateTime rawDateTime)
        {
            return ConvertOutlookDate(rawDateTime, "dd MMM yyyy HH:mm:ss");
        }

        /// <summary>
        /// Formats a date with the given pattern unless its year is after 2100, in which case it
        /// returns an empty string. The caller supplies Format, which goes straight to
        /// DateTime.ToString, so an invalid pattern throws; inside GetAppointmentField that ends up
        /// as an empty string through the catch.
        /// </summary>
        public static string ConvertOutlookDate(DateTime rawDateTime, string Format)
        {
            // Year 2100 itself still formats; only 2101 and later give the empty string. The check
            // looks only at the year, so the month, day and time play no part in it.
            if (rawDateTime.Year > 2100) { return ""; }
            return rawDateTime.ToString(Format);
        }
    }
}
