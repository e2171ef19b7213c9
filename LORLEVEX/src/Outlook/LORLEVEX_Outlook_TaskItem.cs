/*
 * Reads one named property of an Outlook TaskItem and returns it as display text, and builds the
 * list of names that this reader accepts. GetTaskField removes spaces from the requested name,
 * then tests it against a chain of case-sensitive comparisons and returns from the first match.
 * Boolean properties go through CyreRex.CWString2.BoolToYesNo and date properties go through
 * LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate, where a ":Date", ":Time" or ":Sortable"
 * suffix picks the format string. GetFields lists the names in the same order as that chain. Every
 * name it produces matches a branch in GetTaskField once its spaces are removed, so either form of
 * the list can be passed back.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace LORLEVEX.Outlook
{
	public class LORLEVEX_Outlook_TaskItem
	{
		/// <summary>
		/// Same lookup as the four-argument overload, but with BlankNULLs set a null property value
		/// comes back as "". Only null is replaced. A failed read already yields "", and an
		/// unrecognised name still yields its "Unknown field: " message.
		/// </summary>
		public static string GetTaskField(TaskItem task, string Field, LORLEVEX_Outlook_Application app, object obj, bool BlankNULLs)
		{
			string s = GetTaskField(task, Field, app, obj);
			if (BlankNULLs && s == null) return "";
			return s;
		}

		/// <summary>
		/// Returns one of three kinds of result: the formatted value, "" when reading the property
		/// throws, or "Unknown field: " followed by the space-stripped name when nothing matches.
		/// Text properties can also return null. The app and obj arguments take no part in the
		/// lookup.
		/// </summary>
		public static string GetTaskField(TaskItem task, string Field, LORLEVEX_Outlook_Application app, object obj)
		{
			// Removing spaces lets friendly names such as "Due Date: Sortable" match the key
			// "DueDate:Sortable". Field must not be null, because this line runs before the try
			// block and nothing would catch the failure.
			Field = Field.Replace(" ", ""); // Strip spaces

			// Any exception from the COM property reads inside this block becomes "". Callers
			// therefore can't tell a failed read from a property that is really empty.
			try
			{
				// string.Compare with two arguments is case-sensitive, so "actualwork" matches no
				// branch and ends in the unknown-field message.
				if (string.Compare(Field, "ActualWork") == 0)
				{
					return task.ActualWork.ToString();
				}

				if (string.Compare(Field, "AutoResolvedWinner") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.AutoResolvedWinner);
				}

				if (string.Compare(Field, "BillingInformation") == 0)
				{
					return task.BillingInformation;
				}

				if (string.Compare(Field, "Body") == 0)
				{
					return task.Body;
				}

				if (string.Compare(Field, "CardData") == 0)
				{
					return task.CardData;
				}

				if (string.Compare(Field, "Categories") == 0)
				{
					return task.Categories;
				}

				if (string.Compare(Field, "Companies") == 0)
				{
					return task.Companies;
				}

				if (string.Compare(Field, "Complete") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.Complete);
				}

				if (string.Compare(Field, "ContactNames") == 0)
				{
					return task.ContactNames;
				}

				if (string.Compare(Field, "Contacts") == 0)
				{
					return task.Contacts;
				}

				if (string.Compare(Field, "ConversationIndex") == 0)
				{
					return task.ConversationIndex;
				}

				if (string.Compare(Field, "ConversationTopic") == 0)
				{
					return task.ConversationTopic;
				}

				// The plain date key passes no format, so ConvertOutlookDate uses its own default.
				// The suffixed keys that follow pass "dd MMM yyyy", "HH:mm:ss" (24-hour clock) or
				// "yyyyMMddHHmmss". The last one puts the larger units first, so its digit strings
				// sort in time order. The same four-way pattern repeats for every date property
				// below.
				if (string.Compare(Field, "CreationTime") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.CreationTime);
				}
				if (string.Compare(Field, "CreationTime:Date") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.CreationTime, "dd MMM yyyy");
				}
				if (string.Compare(Field, "CreationTime:Time") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.CreationTime, "HH:mm:ss");
				}
				if (string.Compare(Field, "CreationTime:Sortable") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.CreationTime, "yyyyMMddHHmmss");
				}

				if (string.Compare(Field, "DateCompleted") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DateCompleted);
				}
				if (string.Compare(Field, "DateCompleted:Date") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DateCompleted, "dd MMM yyyy");
				}
				if (string.Compare(Field, "DateCompleted:Time") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DateCompleted, "HH:mm:ss");
				}
				if (string.Compare(Field, "DateCompleted:Sortable") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DateCompleted, "yyyyMMddHHmmss");
				}

				// Enum-typed properties such as DelegationState are returned through ToString,
				// which gives the enum member name rather than a number.
				if (string.Compare(Field, "DelegationState") == 0)
				{
					return task.DelegationState.ToString();
				}

				if (string.Compare(Field, "Delegator") == 0)
				{
					return task.Delegator;
				}

				if (string.Compare(Field, "DownloadState") == 0)
				{
					return task.DownloadState.ToString();
				}

				if (string.Compare(Field, "DueDate") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DueDate);
				}
				if (string.Compare(Field, "DueDate:Date") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DueDate, "dd MMM yyyy");
				}
				if (string.Compare(Field, "DueDate:Time") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DueDate, "HH:mm:ss");
				}
				if (string.Compare(Field, "DueDate:Sortable") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.DueDate, "yyyyMMddHHmmss");
				}

				if (string.Compare(Field, "EntryID") == 0)
				{
					return task.EntryID;
				}

				if (string.Compare(Field, "Importance") == 0)
				{
					return task.Importance.ToString();
				}

				if (string.Compare(Field, "InternetCodepage") == 0)
				{
					return task.InternetCodepage.ToString();
				}

				if (string.Compare(Field, "IsConflict") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.IsConflict);
				}

				if (string.Compare(Field, "IsRecurring") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.IsRecurring);
				}

				if (string.Compare(Field, "LastModificationTime") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.LastModificationTime);
				}
				if (string.Compare(Field, "LastModificationTime:Date") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.LastModificationTime, "dd MMM yyyy");
				}
				if (string.Compare(Field, "LastModificationTime:Time") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.LastModificationTime, "HH:mm:ss");
				}
				if (string.Compare(Field, "LastModificationTime:Sortable") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.LastModificationTime, "yyyyMMddHHmmss");
				}

				if (string.Compare(Field, "MarkForDownload") == 0)
				{
					return task.MarkForDownload.ToString();
				}

				if (string.Compare(Field, "Mileage") == 0)
				{
					return task.Mileage;
				}

				if (string.Compare(Field, "NoAging") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.NoAging);
				}

				if (string.Compare(Field, "Ordinal") == 0)
				{
					return task.Ordinal.ToString();
				}

				if (string.Compare(Field, "OutlookInternalVersion") == 0)
				{
					return task.OutlookInternalVersion.ToString();
				}

				if (string.Compare(Field, "OutlookVersion") == 0)
				{
					return task.OutlookVersion;
				}

				if (string.Compare(Field, "Owner") == 0)
				{
					return task.Owner;
				}

				if (string.Compare(Field, "Ownership") == 0)
				{
					return task.Ownership.ToString();
				}

				if (string.Compare(Field, "PercentComplete") == 0)
				{
					return task.PercentComplete.ToString();
				}
				// The "000" custom format pads to at least three digits, so 7 becomes "007" and
				// 100 stays "100". This makes text order match numeric order for values up to 999.
				if (string.Compare(Field, "PercentComplete:Sortable") == 0)
				{
					return string.Format("{0:000}", task.PercentComplete);
				}

				// Builds "Name <Address>" for each recipient, separated by ", ". An empty
				// Recipients collection gives "".
				if (string.Compare(Field, "Recipients") == 0)
				{
					StringBuilder sb = new StringBuilder();

					foreach (Recipient r in task.Recipients)
					{
						// The separator depends on whether anything has been written yet, not on
						// the loop position. In the names and addresses loops below, an empty
						// first value therefore leaves no leading comma before the next entry.
						if (sb.Length > 0) sb.Append(", ");
						sb.Append(string.Format("{0} <{1}>", r.Name, r.Address));
					}

					return sb.ToString();
				}

				if (string.Compare(Field, "RecipientNames") == 0)
				{
					StringBuilder sb = new StringBuilder();

					foreach (Recipient r in task.Recipients)
					{
						if (sb.Length > 0) sb.Append(", ");
						sb.Append(r.Name);
					}

					return sb.ToString();
				}

				if (string.Compare(Field, "RecipientAddresses") == 0)
				{
					StringBuilder sb = new StringBuilder();

					foreach (Recipient r in task.Recipients)
					{
						if (sb.Length > 0) sb.Append(", ");
						sb.Append(r.Address);
					}

					return sb.ToString();
				}

				// This count comes from the same collection the three loops above walk. The
				// ":Sortable" form pads it to six digits, so 3 becomes "000003".
				if (string.Compare(Field, "Recipients:Count") == 0)
				{
					return task.Recipients.Count.ToString();
				}
				if (string.Compare(Field, "Recipients:Count:Sortable") == 0)
				{
					return string.Format("{0:000000}", task.Recipients.Count);
				}

				if (string.Compare(Field, "ReminderOverrideDefault") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.ReminderOverrideDefault);
				}

				if (string.Compare(Field, "ReminderPlaySound") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.ReminderPlaySound);
				}

				if (string.Compare(Field, "ReminderSet") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.ReminderSet);
				}

				if (string.Compare(Field, "ReminderSoundFile") == 0)
				{
					return task.ReminderSoundFile;
				}

				if (string.Compare(Field, "ReminderTime") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.ReminderTime);
				}
				if (string.Compare(Field, "ReminderTime:Date") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.ReminderTime, "dd MMM yyyy");
				}
				if (string.Compare(Field, "ReminderTime:Time") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.ReminderTime, "HH:mm:ss");
				}
				if (string.Compare(Field, "ReminderTime:Sortable") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.ReminderTime, "yyyyMMddHHmmss");
				}

				if (string.Compare(Field, "ResponseState") == 0)
				{
					return task.ResponseState.ToString();
				}

				if (string.Compare(Field, "Role") == 0)
				{
					return task.Role;
				}

				if (string.Compare(Field, "Saved") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.Saved);
				}

				if (string.Compare(Field, "SchedulePlusPriority") == 0)
				{
					return task.SchedulePlusPriority;
				}

				if (string.Compare(Field, "Sensitivity") == 0)
				{
					return task.Sensitivity.ToString();
				}

				if (string.Compare(Field, "Size") == 0)
				{
					return task.Size.ToString();
				}

				if (string.Compare(Field, "StartDate") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.StartDate);
				}
				if (string.Compare(Field, "StartDate:Date") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.StartDate, "dd MMM yyyy");
				}
				if (string.Compare(Field, "StartDate:Time") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.StartDate, "HH:mm:ss");
				}
				if (string.Compare(Field, "StartDate:Sortable") == 0)
				{
					return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(task.StartDate, "yyyyMMddHHmmss");
				}

				if (string.Compare(Field, "Status") == 0)
				{
					return task.Status.ToString();
				}

				if (string.Compare(Field, "StatusOnCompletionRecipients") == 0)
				{
					return task.StatusOnCompletionRecipients;
				}

				if (string.Compare(Field, "StatusUpdateRecipients") == 0)
				{
					return task.StatusUpdateRecipients;
				}

				if (string.Compare(Field, "Subject") == 0)
				{
					return task.Subject;
				}

				if (string.Compare(Field, "TeamTask") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.TeamTask);
				}

				if (string.Compare(Field, "TotalWork") == 0)
				{
					return task.TotalWork.ToString();
				}
				if (string.Compare(Field, "TotalWork:Sortable") == 0)
				{
					// Same zero-padding idea as PercentComplete, but six digits wide: 90 becomes
					// "000090". Larger values are not cut off; they just come out longer.
					return string.Format("{0:000000}", task.TotalWork);
				}

				if (string.Compare(Field, "UnRead") == 0)
				{
					return CyreRex.CWString2.BoolToYesNo(task.UnRead);
				}
			}
			catch (System.Exception)
			{
				return "";
			}

			// Reached only when no branch matched. The name shown is the one with its spaces
			// already removed.
			return ("Unknown field: " + Field);
		}

		/// <summary>
		/// Appends Item with Prefix in front, putting ", " before it unless the builder is still
		/// empty. Null or empty items are skipped completely, prefix included. Example: starting
		/// empty, adding ("Tel: ", "123") and then ("Fax: ", "456") gives "Tel: 123, Fax: 456".
		/// </summary>
		private static void AddToSB(StringBuilder sb, string Prefix, string Item)
		{
			if (Item == null) return;
			if (Item == "") return;

			if (sb.Length > 0) sb.Append(", ");
			sb.Append(Prefix);
			sb.Append(Item);
		}

		/// <summary>
		/// Keeps the spaced label when friendly names are requested. Otherwise it removes spaces
		/// the same way GetTaskField does, so "Entry ID" becomes "EntryID".
		/// </summary>
		private static void AddToList(List<string> list, bool ShowFriendlyFieldName, string Entry)
		{
			if (ShowFriendlyFieldName)
			{
				list.Add(Entry);
				return;
			}

			list.Add(Entry.Replace(" ", ""));
		}

		/// <summary>
		/// Returns the field names in the same order as GetTaskField's chain.
		/// ShowFriendlyFieldNames chooses between spaced labels and space-free keys.
		/// IncludeReadOnly adds the entries marked with it, including all Creation Time and Last
		/// Modification Time variants and all five recipient entries. IncludeMetaFields gates only
		/// the three Date Completed suffix variants. The suffix variants of Due Date, Reminder
		/// Time, Start Date, Percent Complete and Total Work are always listed.
		/// </summary>
		public static List<string> GetFields(
			bool ShowFriendlyFieldNames,
			bool IncludeReadOnly,
			bool IncludeMetaFields
			)
		{
			List<string> Fields = new List<string>();

			// The list starts fresh on every call, so callers can change the returned list without
			// affecting later calls.
			AddToList(Fields, ShowFriendlyFieldNames, "Actual Work");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Auto Resolved Winner");
			AddToList(Fields, ShowFriendlyFieldNames, "Billing Information");
			AddToList(Fields, ShowFriendlyFieldNames, "Body");
			AddToList(Fields, ShowFriendlyFieldNames, "Card Data");
			AddToList(Fields, ShowFriendlyFieldNames, "Categories");
			AddToList(Fields, ShowFriendlyFieldNames, "Companies");
			AddToList(Fields, ShowFriendlyFieldNames, "Complete");
			AddToList(Fields, ShowFriendlyFieldNames, "ContactNames");
			AddToList(Fields, ShowFriendlyFieldNames, "Contacts");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Conversation Index");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Conversation Topic");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Creation Time");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Creation Time: Date");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Creation Time: Time");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Creation Time: Sortable");
			AddToList(Fields, ShowFriendlyFieldNames, "Date Completed");
			// These names have no space after the colon, unlike "Due Date: Date". Both spellings
			// give the same key once spaces are removed.
			if (IncludeMetaFields) AddToList(Fields, ShowFriendlyFieldNames, "Date Completed:Date");
			if (IncludeMetaFields) AddToList(Fields, ShowFriendlyFieldNames, "Date Completed:Time");
			if (IncludeMetaFields) AddToList(Fields, ShowFriendlyFieldNames, "Date Completed:Sortable");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Delegation State");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Delegator");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Download State");
			AddToList(Fields, ShowFriendlyFieldNames, "Due Date");
			AddToList(Fields, ShowFriendlyFieldNames, "Due Date: Date");
			AddToList(Fields, ShowFriendlyFieldNames, "Due Date: Time");
			AddToList(Fields, ShowFriendlyFieldNames, "Due Date: Sortable");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Entry ID");
			AddToList(Fields, ShowFriendlyFieldNames, "Importance");
			AddToList(Fields, ShowFriendlyFieldNames, "Internet Codepage");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Is Conflict");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Is Recurring");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Last Modification Time");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Last Modification Time: Date");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Last Modification Time: Time");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Last Modification Time: Sortable");
			AddToList(Fields, ShowFriendlyFieldNames, "Mark For Download");
			AddToList(Fields, ShowFriendlyFieldNames, "Mileage");
			AddToList(Fields, ShowFriendlyFieldNames, "No Aging");
			AddToList(Fields, ShowFriendlyFieldNames, "Ordinal");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Outlook Internal Version");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Outlook Version");
			AddToList(Fields, ShowFriendlyFieldNames, "Owner");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Ownership");
			AddToList(Fields, ShowFriendlyFieldNames, "Percent Complete");
			AddToList(Fields, ShowFriendlyFieldNames, "Percent Complete: Sortable");
			// The recipient entries already have no spaces, so they look the same whichever naming
			// mode is chosen.
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Recipients");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "RecipientNames");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "RecipientAddresses");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Recipients:Count");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Recipients:Count:Sortable");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Override Default");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Play Sound");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Set");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Sound File");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Time");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Time: Date");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Time: Time");
			AddToList(Fields, ShowFriendlyFieldNames, "Reminder Time: Sortable");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Response State");
			AddToList(Fields, ShowFriendlyFieldNames, "Role");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Saved");
			AddToList(Fields, ShowFriendlyFieldNames, "Schedule Plus Priority");
			AddToList(Fields, ShowFriendlyFieldNames, "Sensitivity");
			if (IncludeReadOnly) AddToList(Fields, ShowFriendlyFieldNames, "Size");
			AddToList(Fields, ShowFriendlyFieldNames, "Start Date");
			AddToList(Fields, ShowFriendlyFieldNames, "Start Date: Date");
			AddToList(Fields, ShowFriendlyFieldNames, "Start Date: Time");
			AddToList(Fields, ShowFriendlyFieldNames, "Start Date: Sortable");
			AddToList(Fields, ShowFriendlyFieldNames, "Status");
			AddToList(Fields, ShowFriendlyFieldNames, "Status On Completion Recipients");
			AddToList(Fields, ShowFriendlyFieldNames, "Status Update Recipients");
			AddToList(Fields, ShowFriendlyFieldNames, "Subject");
			AddToList(Fields, ShowFriendlyFieldNames, "Team Task");
			AddToList(Fields, ShowFriendlyFieldNames, "Total Work");
			AddToList(Fields, ShowFriendlyFieldNames, "Total Work: Sortable");
			AddToList(Fields, ShowFriendlyFieldNames, "UnRead");

			// The caller owns the returned list. Its length depends on the flags: with neither
			// flag set, only the entries without a condition are included.
			return Fields;
		}
	}
}
