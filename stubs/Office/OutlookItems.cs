// Stands in for the Outlook item types (Microsoft.Office.Interop.Outlook): mail, contact, appointment,
// task, journal and note items, each an interface with an in-memory class behind it that holds the
// properties the code reads and writes. Dates the client treats as "none" start at 1 January 4501.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>What every item kind holds. Save keeps a new item in the folder it was added to.</summary>
    public abstract class ItemBase
    {
        protected static readonly DateTime NoDate = new DateTime(4501, 1, 1);
        public Attachments Attachments { get; private set; } = new Attachments();
        public Recipients Recipients { get; private set; } = new Recipients();
        /// <summary>
        /// Outlook leaves EntryID empty until an item is first saved, but this stub assigns one
        /// when the object is built, so an unsaved item already has an ID.
        /// </summary>
        public string EntryID { get; private set; } = Guid.NewGuid().ToString("N").ToUpper();
        public DateTime CreationTime { get; private set; } = DateTime.Now;
        public DateTime LastModificationTime { get; private set; } = DateTime.Now;
        public object Parent { get; internal set; }
        public bool AutoResolvedWinner { get; set; } public string BillingInformation { get; set; } public string Body { get; set; }
        public string Categories { get; set; } public string Companies { get; set; } public string ConversationIndex { get; set; }
        public string ConversationTopic { get; set; } public OlDownloadState DownloadState { get; set; } public OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
        public bool IsConflict { get; set; } public OlRemoteStatus MarkForDownload { get; set; } public string MessageClass { get; set; }
        public string Mileage { get; set; } public bool NoAging { get; set; } public int OutlookInternalVersion { get; set; }
        public string OutlookVersion { get; set; } public bool Saved { get; set; } public OlSensitivity Sensitivity { get; set; }
        /// <summary>
        /// Size keeps whatever is set and stays 0 otherwise, whereas Outlook computes it from the
        /// item's content and does not let it be set.
        /// </summary>
        public int Size { get; set; } public string Subject { get; set; } public bool UnRead { get; set; }

        public void Save()
        {
            LastModificationTime = DateTime.Now;
            // Saved is a plain flag here, so changing a property after Save does not turn it back
            // to false as Outlook does.
            Saved = true;
            MAPIFolder folder = Parent as MAPIFolder;
            if (folder != null) folder.Items.Keep(this);
        }
    }

    /// <summary>What the contact, appointment, task and journal items have in common.</summary>
    public interface OutlookItem
    {
        bool AutoResolvedWinner { get; } string BillingInformation { get; set; } string Body { get; set; }
        string Categories { get; set; } string Companies { get; set; } string ConversationIndex { get; }
        string ConversationTopic { get; } DateTime CreationTime { get; } OlDownloadState DownloadState { get; }
        OlImportance Importance { get; set; } bool IsConflict { get; } DateTime LastModificationTime { get; }
        OlRemoteStatus MarkForDownload { get; set; } string Mileage { get; set; } bool NoAging { get; set; }
        int OutlookInternalVersion { get; } string OutlookVersion { get; } OlSensitivity Sensitivity { get; set; }
        int Size { get; } string Subject { get; set; } bool UnRead { get; set; }
        void Save();
    }

    public interface MailItem
    {
        Attachments Attachments { get; } string Body { get; set; } string EntryID { get; }
        string Subject { get; set; } string SenderName { get; } string SenderEmailAddress { get; }
        void Save();
    }

    public class MailItemClass : ItemBase, MailItem
    {
        /// <summary>
        /// Outlook fills these from the sender and exposes them read-only. Here they can be set and
        /// stay null until they are.
        /// </summary>
        public string SenderName { get; set; } public string SenderEmailAddress { get; set; }
    }

    public interface ContactItem : OutlookItem
    {
        Attachments Attachments { get; } string MessageClass { get; set; } string Account { get; set; }
        string AssistantName { get; set; } string AssistantTelephoneNumber { get; set; } string Business2TelephoneNumber { get; set; }
        string BusinessAddress { get; set; } string BusinessAddressCity { get; set; } string BusinessAddressCountry { get; set; }
        string BusinessAddressPostalCode { get; set; } string BusinessAddressState { get; set; } string BusinessFaxNumber { get; set; }
        string BusinessHomePage { get; set; } string BusinessTelephoneNumber { get; set; } string CallbackTelephoneNumber { get; set; }
        string Children { get; set; } string CompanyAndFullName { get; } string CompanyLastFirstNoSpace { get; }
        string CompanyLastFirstSpaceOnly { get; } string CompanyMainTelephoneNumber { get; set; } string CompanyName { get; set; }
        string ComputerNetworkName { get; set; } string CustomerID { get; set; } string Department { get; set; }
        string Email1Address { get; set; } string Email1AddressType { get; set; } string Email1DisplayName { get; set; }
        string Email1EntryID { get; } string Email2Address { get; set; } string Email2AddressType { get; set; }
        string Email2DisplayName { get; set; } string Email2EntryID { get; } string Email3Address { get; set; }
        string Email3AddressType { get; set; } string Email3DisplayName { get; set; } string Email3EntryID { get; }
        string FileAs { get; set; } string FirstName { get; set; } string FTPSite { get; set; }
        string FullName { get; set; } string FullNameAndCompany { get; } string GovernmentIDNumber { get; set; }
        string Hobby { get; set; } string Home2TelephoneNumber { get; set; } string HomeAddress { get; set; }
        string HomeAddressCity { get; set; } string HomeAddressCountry { get; set; } string HomeAddressPostalCode { get; set; }
        string HomeAddressPostOfficeBox { get; set; } string HomeAddressState { get; set; } string HomeAddressStreet { get; set; }
        string HomeFaxNumber { get; set; } string HomeTelephoneNumber { get; set; } string IMAddress { get; set; }
        string Initials { get; set; } string InternetFreeBusyAddress { get; set; } string ISDNNumber { get; set; }
        string JobTitle { get; set; } string Language { get; set; } string LastFirstAndSuffix { get; }
        string LastFirstNoSpace { get; } string LastFirstNoSpaceAndSuffix { get; } string LastFirstNoSpaceCompany { get; }
        string LastFirstSpaceOnly { get; } string LastFirstSpaceOnlyCompany { get; } string LastName { get; set; }
        string LastNameAndFirstName { get; } string MailingAddress { get; set; } string MailingAddressCity { get; set; }
        string MailingAddressCountry { get; set; } string MailingAddressPostalCode { get; set; } string MailingAddressPostOfficeBox { get; set; }
        string MailingAddressState { get; set; } string MailingAddressStreet { get; set; } string ManagerName { get; set; }
        string MiddleName { get; set; } string MobileTelephoneNumber { get; set; } string NetMeetingAlias { get; set; }
        string NetMeetingServer { get; set; } string NickName { get; set; } string OfficeLocation { get; set; }
        string OrganizationalIDNumber { get; set; } string OtherAddress { get; set; } string OtherAddressCity { get; set; }
        string OtherAddressCountry { get; set; } string OtherAddressPostalCode { get; set; } string OtherAddressPostOfficeBox { get; set; }
        string OtherAddressState { get; set; } string OtherAddressStreet { get; set; } string OtherFaxNumber { get; set; }
        string OtherTelephoneNumber { get; set; } string PagerNumber { get; set; } string PersonalHomePage { get; set; }
        string PrimaryTelephoneNumber { get; set; } string Profession { get; set; } string RadioTelephoneNumber { get; set; }
        string ReferredBy { get; set; } string Spouse { get; set; } string Suffix { get; set; }
        string TelexNumber { get; set; } string TTYTDDTelephoneNumber { get; set; } string User1 { get; set; }
        string User2 { get; set; } string User3 { get; set; } string User4 { get; set; }
        string UserCertificate { get; set; } string WebPage { get; set; } string YomiCompanyName { get; set; }
        string YomiFirstName { get; set; } string YomiLastName { get; set; } DateTime Anniversary { get; set; }
        DateTime Birthday { get; set; } OlGender Gender { get; set; } bool HasPicture { get; }
        bool Journal { get; set; } OlMailingAddress SelectedMailingAddress { get; set; }
    }

    public class ContactItemClass : ItemBase, ContactItem
    {
        public string Account { get; set; } public string AssistantName { get; set; } public string AssistantTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; } public string BusinessAddress { get; set; } public string BusinessAddressCity { get; set; }
        public string BusinessAddressCountry { get; set; } public string BusinessAddressPostalCode { get; set; } public string BusinessAddressState { get; set; }
        public string BusinessFaxNumber { get; set; } public string BusinessHomePage { get; set; } public string BusinessTelephoneNumber { get; set; }
        /// <summary>
        /// The combined names here and below, such as CompanyAndFullName, FullNameAndCompany and
        /// the LastFirst forms, are stored strings that stay null until set, whereas Outlook
        /// derives them read-only from FirstName, LastName, Suffix and CompanyName. Setting
        /// FullName here does not split it into its parts either.
        /// </summary>
        public string CallbackTelephoneNumber { get; set; } public string Children { get; set; } public string CompanyAndFullName { get; set; }
        public string CompanyLastFirstNoSpace { get; set; } public string CompanyLastFirstSpaceOnly { get; set; } public string CompanyMainTelephoneNumber { get; set; }
        public string CompanyName { get; set; } public string ComputerNetworkName { get; set; } public string CustomerID { get; set; }
        public string Department { get; set; } public string Email1Address { get; set; } public string Email1AddressType { get; set; }
        public string Email1DisplayName { get; set; } public string Email1EntryID { get; set; } public string Email2Address { get; set; }
        public string Email2AddressType { get; set; } public string Email2DisplayName { get; set; } public string Email2EntryID { get; set; }
        public string Email3Address { get; set; } public string Email3AddressType { get; set; } public string Email3DisplayName { get; set; }
        public string Email3EntryID { get; set; } public string FileAs { get; set; } public string FirstName { get; set; }
        public string FTPSite { get; set; } public string FullName { get; set; } public string FullNameAndCompany { get; set; }
        public string GovernmentIDNumber { get; set; } public string Hobby { get; set; } public string Home2TelephoneNumber { get; set; }
        public string HomeAddress { get; set; } public string HomeAddressCity { get; set; } public string HomeAddressCountry { get; set; }
        public string HomeAddressPostalCode { get; set; } public string HomeAddressPostOfficeBox { get; set; } public string HomeAddressState { get; set; }
        public string HomeAddressStreet { get; set; } public string HomeFaxNumber { get; set; } public string HomeTelephoneNumber { get; set; }
        public string IMAddress { get; set; } public string Initials { get; set; } public string InternetFreeBusyAddress { get; set; }
        public string ISDNNumber { get; set; } public string JobTitle { get; set; } public string Language { get; set; }
        public string LastFirstAndSuffix { get; set; } public string LastFirstNoSpace { get; set; } public string LastFirstNoSpaceAndSuffix { get; set; }
        public string LastFirstNoSpaceCompany { get; set; } public string LastFirstSpaceOnly { get; set; } public string LastFirstSpaceOnlyCompany { get; set; }
        public string LastName { get; set; } public string LastNameAndFirstName { get; set; } public string MailingAddress { get; set; }
        public string MailingAddressCity { get; set; } public string MailingAddressCountry { get; set; } public string MailingAddressPostalCode { get; set; }
        public string MailingAddressPostOfficeBox { get; set; } public string MailingAddressState { get; set; } public string MailingAddressStreet { get; set; }
        public string ManagerName { get; set; } public string MiddleName { get; set; } public string MobileTelephoneNumber { get; set; }
        public string NetMeetingAlias { get; set; } public string NetMeetingServer { get; set; } public string NickName { get; set; }
        public string OfficeLocation { get; set; } public string OrganizationalIDNumber { get; set; } public string OtherAddress { get; set; }
        public string OtherAddressCity { get; set; } public string OtherAddressCountry { get; set; } public string OtherAddressPostalCode { get; set; }
        public string OtherAddressPostOfficeBox { get; set; } public string OtherAddressState { get; set; } public string OtherAddressStreet { get; set; }
        public string OtherFaxNumber { get; set; } public string OtherTelephoneNumber { get; set; } public string PagerNumber { get; set; }
        public string PersonalHomePage { get; set; } public string PrimaryTelephoneNumber { get; set; } public string Profession { get; set; }
        public string RadioTelephoneNumber { get; set; } public string ReferredBy { get; set; } public string Spouse { get; set; }
        public string Suffix { get; set; } public string TelexNumber { get; set; } public string TTYTDDTelephoneNumber { get; set; }
        public string User1 { get; set; } public string User2 { get; set; } public string User3 { get; set; }
        public string User4 { get; set; } public string UserCertificate { get; set; } public string WebPage { get; set; }
        public string YomiCompanyName { get; set; } public string YomiFirstName { get; set; } public string YomiLastName { get; set; }
        public DateTime Anniversary { get; set; } = NoDate; public DateTime Birthday { get; set; } = NoDate; public OlGender Gender { get; set; }
        /// <summary>
        /// HasPicture is a settable flag here. In Outlook it is read-only and follows AddPicture
        /// and RemovePicture.
        /// </summary>
        public bool HasPicture { get; set; } public bool Journal { get; set; } public OlMailingAddress SelectedMailingAddress { get; set; }
    }

    public interface AppointmentItem : OutlookItem
    {
        Attachments Attachments { get; } string EntryID { get; } object Parent { get; }
        Recipients Recipients { get; } bool Saved { get; } bool AllDayEvent { get; set; }
        OlBusyStatus BusyStatus { get; set; } bool ConferenceServerAllowExternal { get; set; } string ConferenceServerPassword { get; set; }
        int Duration { get; set; } DateTime End { get; set; } int InternetCodepage { get; set; }
        bool IsOnlineMeeting { get; } bool IsRecurring { get; } string Location { get; set; }
        OlMeetingStatus MeetingStatus { get; set; } string MeetingWorkspaceURL { get; } bool NetMeetingAutoStart { get; set; }
        string NetMeetingDocPathName { get; set; } string NetMeetingOrganizerAlias { get; set; } string NetMeetingServer { get; set; }
        OlNetMeetingType NetMeetingType { get; set; } string NetShowURL { get; set; } string OptionalAttendees { get; set; }
        string Organizer { get; } OlRecurrenceState RecurrenceState { get; } int ReminderMinutesBeforeStart { get; set; }
        bool ReminderOverrideDefault { get; set; } bool ReminderPlaySound { get; set; } bool ReminderSet { get; set; }
        string ReminderSoundFile { get; set; } DateTime ReplyTime { get; set; } string RequiredAttendees { get; set; }
        string Resources { get; set; } bool ResponseRequested { get; set; } OlResponseStatus ResponseStatus { get; }
        DateTime Start { get; set; }
    }

    public class AppointmentItemClass : ItemBase, AppointmentItem
    {
        public bool AllDayEvent { get; set; } public OlBusyStatus BusyStatus { get; set; } public bool ConferenceServerAllowExternal { get; set; }
        /// <summary>
        /// Start, End and Duration are independent here, so changing one leaves the others as they
        /// were, whereas Outlook keeps End equal to Start plus Duration minutes.
        /// </summary>
        public string ConferenceServerPassword { get; set; } public int Duration { get; set; } public DateTime End { get; set; }
        /// <summary>
        /// IsRecurring and RecurrenceState are stored values here, whereas Outlook derives them
        /// read-only from the item's recurrence pattern.
        /// </summary>
        public int InternetCodepage { get; set; } public bool IsOnlineMeeting { get; set; } public bool IsRecurring { get; set; }
        public string Location { get; set; } public OlMeetingStatus MeetingStatus { get; set; } public string MeetingWorkspaceURL { get; set; }
        public bool NetMeetingAutoStart { get; set; } public string NetMeetingDocPathName { get; set; } public string NetMeetingOrganizerAlias { get; set; }
        public string NetMeetingServer { get; set; } public OlNetMeetingType NetMeetingType { get; set; } public string NetShowURL { get; set; }
        public string OptionalAttendees { get; set; } public string Organizer { get; set; } public OlRecurrenceState RecurrenceState { get; set; }
        public int ReminderMinutesBeforeStart { get; set; } public bool ReminderOverrideDefault { get; set; } public bool ReminderPlaySound { get; set; }
        public bool ReminderSet { get; set; } public string ReminderSoundFile { get; set; } public DateTime ReplyTime { get; set; } = NoDate;
        public string RequiredAttendees { get; set; } public string Resources { get; set; } public bool ResponseRequested { get; set; }
        public OlResponseStatus ResponseStatus { get; set; } public DateTime Start { get; set; }
    }

    public interface TaskItem : OutlookItem
    {
        string EntryID { get; } Recipients Recipients { get; } bool Saved { get; }
        int ActualWork { get; set; } string CardData { get; set; } bool Complete { get; set; }
        string ContactNames { get; set; } string Contacts { get; set; } DateTime DateCompleted { get; }
        OlTaskDelegationState DelegationState { get; } string Delegator { get; } DateTime DueDate { get; set; }
        int InternetCodepage { get; set; } bool IsRecurring { get; } int Ordinal { get; set; }
        string Owner { get; set; } OlTaskOwnership Ownership { get; } int PercentComplete { get; set; }
        bool ReminderOverrideDefault { get; set; } bool ReminderPlaySound { get; set; } bool ReminderSet { get; set; }
        string ReminderSoundFile { get; set; } DateTime ReminderTime { get; set; } OlTaskResponse ResponseState { get; }
        string Role { get; set; } string SchedulePlusPriority { get; set; } DateTime StartDate { get; set; }
        OlTaskStatus Status { get; set; } string StatusOnCompletionRecipients { get; set; } string StatusUpdateRecipients { get; set; }
        bool TeamTask { get; set; } int TotalWork { get; set; }
    }

    public class TaskItemClass : ItemBase, TaskItem
    {
        /// <summary>
        /// Complete, PercentComplete, Status and DateCompleted do not affect one another here. In
        /// Outlook, marking a task complete also sets PercentComplete to 100, Status to complete
        /// and DateCompleted.
        /// </summary>
        public int ActualWork { get; set; } public string CardData { get; set; } public bool Complete { get; set; }
        public string ContactNames { get; set; } public string Contacts { get; set; } public DateTime DateCompleted { get; set; } = NoDate;
        public OlTaskDelegationState DelegationState { get; set; } public string Delegator { get; set; } public DateTime DueDate { get; set; } = NoDate;
        public int InternetCodepage { get; set; } public bool IsRecurring { get; set; } public int Ordinal { get; set; }
        public string Owner { get; set; } public OlTaskOwnership Ownership { get; set; } public int PercentComplete { get; set; }
        public bool ReminderOverrideDefault { get; set; } public bool ReminderPlaySound { get; set; } public bool ReminderSet { get; set; }
        public string ReminderSoundFile { get; set; } public DateTime ReminderTime { get; set; } = NoDate; public OlTaskResponse ResponseState { get; set; }
        public string Role { get; set; } public string SchedulePlusPriority { get; set; } public DateTime StartDate { get; set; } = NoDate;
        public OlTaskStatus Status { get; set; } public string StatusOnCompletionRecipients { get; set; } public string StatusUpdateRecipients { get; set; }
        public bool TeamTask { get; set; } public int TotalWork { get; set; }
    }

    public interface JournalItem : OutlookItem
    {
        Attachments Attachments { get; } string EntryID { get; } Recipients Recipients { get; }
        bool Saved { get; } string ContactNames { get; set; } bool DocPosted { get; set; }
        bool DocPrinted { get; set; } bool DocRouted { get; set; } bool DocSaved { get; set; }
        int Duration { get; set; } DateTime End { get; set; } DateTime Start { get; set; }
        string Type { get; set; }
    }

    public class JournalItemClass : ItemBase, JournalItem
    {
        public string ContactNames { get; set; } public bool DocPosted { get; set; } public bool DocPrinted { get; set; }
        public bool DocRouted { get; set; } public bool DocSaved { get; set; } public int Duration { get; set; }
        public DateTime End { get; set; } public DateTime Start { get; set; } public string Type { get; set; }
    }

    public interface NoteItem
    {
        string Body { get; set; } string Subject { get; set; } void Save();
    }

    /// <summary>
    /// Outlook's NoteItem derives a read-only Subject from the first line of Body. Here Subject is
    /// a separate stored string that Body does not change.
    /// </summary>
    public class NoteItemClass : ItemBase, NoteItem { }
}
