/*
 * Reads, writes and merges the fields of an Outlook ContactItem by text name. The setter and
 * getter both strip spaces from the name and then test it against a fixed set of names, so "Job
 * Title" and "JobTitle" reach the same property. Dates, yes/no values and enums pass through
 * conversion helpers on the way in and on the way out. GetFields builds the list of names in
 * friendly or compact form, with optional read-only and derived entries. MergeContacts uses all of
 * these: for each writable friendly name it reads both contacts, fills empty target fields,
 * collects differing values, can append them to the target's Body, and saves once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Office.Interop.Outlook;

namespace LORLEVEX.Outlook
{
	
	/// <summary>
	/// A Contact Item object
	/// </summary>
	public class LORLEVEX_Outlook_ContactItem
	{
		/// <summary>
		/// The wrapped Outlook contact that the instance methods act on.
		/// </summary>
		public ContactItem outlook_contact;

		/// <summary>
		/// Wraps an existing Outlook contact so it can be read and written by field name.
		/// </summary>
		public LORLEVEX_Outlook_ContactItem(ContactItem outlook_contact)
		{
			// The reference is stored without a check. A null contact is only touched inside
			// SetContactField's try block. There, a matching name turns the null access into a
			// false result, and an unmatched name still returns true.
			this.outlook_contact = outlook_contact;
		}

		/// <summary>
		/// Sets the contact Field to the Value as passed
		/// </summary>
		/// <param name="Field"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public bool SetContactField(string Field, string Value)
		{
			// Sets the field on the wrapped contact. Field names and return value follow the
			// static overload.
			return SetContactField(outlook_contact, Field, Value);
		}

		/// <summary>
		/// Sets a Contact Item field to value as passed
		/// </summary>
		/// <param name="contact"></param>
		/// <param name="Field"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public static bool SetContactField(ContactItem contact, string Field, string Value)
		{
			// Spaces are stripped so the friendly names from GetFields, such as "Assistant Name",
			// match the compact names tested below.
			Field = Field.Replace(" ", "");
			// The space stripping above runs before the try, so a null Field throws out to the
			// caller instead of becoming a false result. Each name appears in one test only, so an
			// exception inside the try can only come from the test that matched.
			try
			{
				// String.Compare here is case-sensitive, so "firstname" matches nothing. Every
				// test still runs after a match. A name that matches no test changes nothing and
				// still returns true.
				if (String.Compare(Field, "Account") == 0) { contact.Account = Value; }
				// Date, gender, importance, yes/no and enum fields go through
				// LORLEVEX_Outlook_Application converters. Their parse failures land in the catch
				// below as a false return.
				if (String.Compare(Field, "Anniversary") == 0) { contact.Anniversary = LORLEVEX_Outlook_Application.MakeOutlookDate(Value); }
				if (String.Compare(Field, "AssistantName") == 0) { contact.AssistantName = Value; }
				if (String.Compare(Field, "AssistantTelephoneNumber") == 0) { contact.AssistantTelephoneNumber = Value; }
				if (String.Compare(Field, "BillingInformation") == 0) { contact.BillingInformation = Value; }
				// When Value comes from GetContactField, as it does during a merge, it has the
				// day, abbreviated month and four-digit year form. MakeOutlookDate is handed that
				// text, not a sortable or month-only form.
				if (String.Compare(Field, "Birthday") == 0) { contact.Birthday = LORLEVEX_Outlook_Application.MakeOutlookDate(Value); }
				// Body is an ordinary writable field here. MergeContacts later appends its
				// conflict notes to this same property.
				if (String.Compare(Field, "Body") == 0) { contact.Body = Value; }
				if (String.Compare(Field, "Business2TelephoneNumber") == 0) { contact.Business2TelephoneNumber = Value; }
				if (String.Compare(Field, "BusinessAddress") == 0) { contact.BusinessAddress = Value; }
				if (String.Compare(Field, "BusinessAddressCity") == 0) { contact.BusinessAddressCity = Value; }
				if (String.Compare(Field, "BusinessAddressCountry") == 0) { contact.BusinessAddressCountry = Value; }
				if (String.Compare(Field, "BusinessAddressPostalCode") == 0) { contact.BusinessAddressPostalCode = Value; }
				if (String.Compare(Field, "BusinessAddressState") == 0) { contact.BusinessAddressState = Value; }
				if (String.Compare(Field, "BusinessFaxNumber") == 0) { contact.BusinessFaxNumber = Value; }
				if (String.Compare(Field, "BusinessHomePage") == 0) { contact.BusinessHomePage = Value; }
				if (String.Compare(Field, "BusinessTelephoneNumber") == 0) { contact.BusinessTelephoneNumber = Value; }
				if (String.Compare(Field, "CallbackTelephoneNumber") == 0) { contact.CallbackTelephoneNumber = Value; }
				if (String.Compare(Field, "Categories") == 0) { contact.Categories = Value; }
				if (String.Compare(Field, "Children") == 0) { contact.Children = Value; }
				if (String.Compare(Field, "Companies") == 0) { contact.Companies = Value; }
				if (String.Compare(Field, "CompanyMainTelephoneNumber") == 0) { contact.CompanyMainTelephoneNumber = Value; }
				if (String.Compare(Field, "CompanyName") == 0) { contact.CompanyName = Value; }
				// The key is CompanyNetworkName, but the property written is ComputerNetworkName.
				// GetContactField and GetFields use the same key, so all three must change
				// together or lookups stop matching.
				if (String.Compare(Field, "CompanyNetworkName") == 0) { contact.ComputerNetworkName = Value; }
				if (String.Compare(Field, "CustomerID") == 0) { contact.CustomerID = Value; }
				if (String.Compare(Field, "Department") == 0) { contact.Department = Value; }
				// Email3AddressType is accepted here, but GetFields does not list it. Only callers
				// that pass the name directly reach it.
				if (String.Compare(Field, "Email1Address") == 0) { contact.Email1Address = Value; }
				if (String.Compare(Field, "Email1AddressType") == 0) { contact.Email1AddressType = Value; }
				if (String.Compare(Field, "Email1DisplayName") == 0) { contact.Email1DisplayName = Value; }
				if (String.Compare(Field, "Email2Address") == 0) { contact.Email2Address = Value; }
				if (String.Compare(Field, "Email2AddressType") == 0) { contact.Email2AddressType = Value; }
				if (String.Compare(Field, "Email2DisplayName") == 0) { contact.Email2DisplayName = Value; }
				if (String.Compare(Field, "Email3Address") == 0) { contact.Email3Address = Value; }
				if (String.Compare(Field, "Email3AddressType") == 0) { contact.Email3AddressType = Value; }
				if (String.Compare(Field, "Email3DisplayName") == 0) { contact.Email3DisplayName = Value; }
				if (String.Compare(Field, "FileAs") == 0) { contact.FileAs = Value; }
				if (String.Compare(Field, "FirstName") == 0) { contact.FirstName = Value; }
				if (String.Compare(Field, "FTPSite") == 0) { contact.FTPSite = Value; }
				// GetContactField returns Gender as the enum member name from ToString, so a merge
				// hands that name to MakeOutlookGender.
				if (String.Compare(Field, "Gender") == 0) { contact.Gender = LORLEVEX_Outlook_Application.MakeOutlookGender(Value); }
				if (String.Compare(Field, "GovernmentIDNumber") == 0) { contact.GovernmentIDNumber = Value; }
				if (String.Compare(Field, "Hobby") == 0) { contact.Hobby = Value; }
				if (String.Compare(Field, "Home2TelephoneNumber") == 0) { contact.Home2TelephoneNumber = Value; }
				if (String.Compare(Field, "HomeAddress") == 0) { contact.HomeAddress = Value; }
				if (String.Compare(Field, "HomeAddressCity") == 0) { contact.HomeAddressCity = Value; }
				if (String.Compare(Field, "HomeAddressCountry") == 0) { contact.HomeAddressCountry = Value; }
				if (String.Compare(Field, "HomeAddressPostalCode") == 0) { contact.HomeAddressPostalCode = Value; }
				if (String.Compare(Field, "HomeAddressPostOfficeBox") == 0) { contact.HomeAddressPostOfficeBox = Value; }
				if (String.Compare(Field, "HomeAddressState") == 0) { contact.HomeAddressState = Value; }
				if (String.Compare(Field, "HomeAddressStreet") == 0) { contact.HomeAddressStreet = Value; }
				if (String.Compare(Field, "HomeFaxNumber") == 0) { contact.HomeFaxNumber = Value; }
				if (String.Compare(Field, "HomeTelephoneNumber") == 0) { contact.HomeTelephoneNumber = Value; }
				if (String.Compare(Field, "IMAddress") == 0) { contact.IMAddress = Value; }
				// Importance takes the same route: the getter yields the enum member name, and
				// MakeOutlookImportance turns the text back into an enum value.
				if (String.Compare(Field, "Importance") == 0) { contact.Importance = LORLEVEX_Outlook_Application.MakeOutlookImportance(Value); }
				if (String.Compare(Field, "Initials") == 0) { contact.Initials = Value; }
				if (String.Compare(Field, "InternetFreeBusyAddress") == 0) { contact.InternetFreeBusyAddress = Value; }
				if (String.Compare(Field, "ISDNNumber") == 0) { contact.ISDNNumber = Value; }
				if (String.Compare(Field, "JobTitle") == 0) { contact.JobTitle = Value; }
				// Journal, NoAging and UnRead are set from yes/no text through YesNoToBool. This
				// pairs with the BoolToYesNo text that the getter produces for the same fields.
				if (String.Compare(Field, "Journal") == 0) { contact.Journal = LORLEVEX_Outlook_Application.YesNoToBool(Value); }
				if (String.Compare(Field, "Language") == 0) { contact.Language = Value; }
				if (String.Compare(Field, "LastName") == 0) { contact.LastName = Value; }
				if (String.Compare(Field, "MailingAddress") == 0) { contact.MailingAddress = Value; }
				if (String.Compare(Field, "MailingAddressCity") == 0) { contact.MailingAddressCity = Value; }
				if (String.Compare(Field, "MailingAddressCountry") == 0) { contact.MailingAddressCountry = Value; }
				if (String.Compare(Field, "MailingAddressPostalCode") == 0) { contact.MailingAddressPostalCode = Value; }
				if (String.Compare(Field, "MailingAddressPostOfficeBox") == 0) { contact.MailingAddressPostOfficeBox = Value; }
				if (String.Compare(Field, "MailingAddressState") == 0) { contact.MailingAddressState = Value; }
				if (String.Compare(Field, "MailingAddressStreet") == 0) { contact.MailingAddressStreet = Value; }
				if (String.Compare(Field, "ManagerName") == 0) { contact.ManagerName = Value; }
				// MarkForDownload is read back as its enum member name, and that text is what
				// MakeOutlookRemoteStatus receives during a merge.
				if (String.Compare(Field, "MarkForDownload") == 0) { contact.MarkForDownload = LORLEVEX_Outlook_Application.MakeOutlookRemoteStatus(Value); }
				if (String.Compare(Field, "MessageClass") == 0) { contact.MessageClass = Value; }
				if (String.Compare(Field, "MiddleName") == 0) { contact.MiddleName = Value; }
				if (String.Compare(Field, "Mileage") == 0) { contact.Mileage = Value; }
				if (String.Compare(Field, "MobileTelephoneNumber") == 0) { contact.MobileTelephoneNumber = Value; }
				if (String.Compare(Field, "NetMeetingAlias") == 0) { contact.NetMeetingAlias = Value; }
				if (String.Compare(Field, "NetMeetingServer") == 0) { contact.NetMeetingServer = Value; }
				if (String.Compare(Field, "NickName") == 0) { contact.NickName = Value; }
				if (String.Compare(Field, "NoAging") == 0) { contact.NoAging = LORLEVEX_Outlook_Application.YesNoToBool(Value); }
				if (String.Compare(Field, "OfficeLocation") == 0) { contact.OfficeLocation = Value; }
				if (String.Compare(Field, "OrganizationalIDNumber") == 0) { contact.OrganizationalIDNumber = Value; }
				if (String.Compare(Field, "OtherAddress") == 0) { contact.OtherAddress = Value; }
				if (String.Compare(Field, "OtherAddressCity") == 0) { contact.OtherAddressCity = Value; }
				if (String.Compare(Field, "OtherAddressCountry") == 0) { contact.OtherAddressCountry = Value; }
				if (String.Compare(Field, "OtherAddressPostalCode") == 0) { contact.OtherAddressPostalCode = Value; }
				if (String.Compare(Field, "OtherAddressPostOfficeBox") == 0) { contact.OtherAddressPostOfficeBox = Value; }
				if (String.Compare(Field, "OtherAddressState") == 0) { contact.OtherAddressState = Value; }
				if (String.Compare(Field, "OtherAddressStreet") == 0) { contact.OtherAddressStreet = Value; }
				if (String.Compare(Field, "OtherFaxNumber") == 0) { contact.OtherFaxNumber = Value; }
				if (String.Compare(Field, "OtherTelephoneNumber") == 0) { contact.OtherTelephoneNumber = Value; }
				if (String.Compare(Field, "PagerNumber") == 0) { contact.PagerNumber = Value; }
				if (String.Compare(Field, "PersonalHomePage") == 0) { contact.PersonalHomePage = Value; }
				if (String.Compare(Field, "PrimaryTelephoneNumber") == 0) { contact.PrimaryTelephoneNumber = Value; }
				if (String.Compare(Field, "Profession") == 0) { contact.Profession = Value; }
				if (String.Compare(Field, "RadioTelephoneNumber") == 0) { contact.RadioTelephoneNumber = Value; }
				if (String.Compare(Field, "ReferredBy") == 0) { contact.ReferredBy = Value; }
				// Setting SelectedMailingAddress changes which home, business or other field the
				// Primary names in GetContactField return afterwards.
				if (String.Compare(Field, "SelectedMailingAddress") == 0) { contact.SelectedMailingAddress = LORLEVEX_Outlook_Application.MakeOutlookMailingAddress(Value); }
				if (String.Compare(Field, "Sensitivity") == 0) { contact.Sensitivity = LORLEVEX_Outlook_Application.MakeOutlookSensitivity(Value); }
				if (String.Compare(Field, "Spouse") == 0) { contact.Spouse = Value; }
				if (String.Compare(Field, "Subject") == 0) { contact.Subject = Value; }
				if (String.Compare(Field, "Suffix") == 0) { contact.Suffix = Value; }
				if (String.Compare(Field, "TelexNumber") == 0) { contact.TelexNumber = Value; }
				// The key is spelled TTYTTD, while the property is TTYTDDTelephoneNumber. The
				// getter and GetFields share the key spelling, so it has to stay the same in all
				// three places.
				if (String.Compare(Field, "TTYTTDTelephoneNumber") == 0) { contact.TTYTDDTelephoneNumber = Value; }
				if (String.Compare(Field, "UnRead") == 0) { contact.UnRead = LORLEVEX_Outlook_Application.YesNoToBool(Value); }
				if (String.Compare(Field, "User1") == 0) { contact.User1 = Value; }
				if (String.Compare(Field, "User2") == 0) { contact.User2 = Value; }
				if (String.Compare(Field, "User3") == 0) { contact.User3 = Value; }
				if (String.Compare(Field, "User4") == 0) { contact.User4 = Value; }
				if (String.Compare(Field, "UserCertificate") == 0) { contact.UserCertificate = Value; }
				if (String.Compare(Field, "WebPage") == 0) { contact.WebPage = Value; }
				if (String.Compare(Field, "YomiCompanyName") == 0) { contact.YomiCompanyName = Value; }
				if (String.Compare(Field, "YomiFirstName") == 0) { contact.YomiFirstName = Value; }
				if (String.Compare(Field, "YomiLastName") == 0) { contact.YomiLastName = Value; }
			}
			catch (System.Exception)
			{
				// Any exception from a converter or from Outlook turns into false. The caller gets
				// no details about what went wrong.
				return false;
			}

			// True means that no exception was thrown, not that a field was written. For example,
			// "Birthday: Date" strips to "Birthday:Date", which has no test here, so the call
			// changes nothing and still returns true. The same holds for the other derived names
			// listed by GetFields.
			return true;

		}

		/// <summary>
		/// Gets the contact field from a contact item.
		/// </summary>
		/// <param name="contact"></param>
		/// <param name="Field"></param>
		/// <param name="BlankNULLs">Whether to return "" (empty string) when an Outlook value is NULL</param>
		/// <returns></returns>
		public static string GetContactField(ContactItem contact, string Field, LORLEVEX_Outlook_Application app, object obj, bool BlankNULLs)
		{
			// Returns what the four-argument overload returns. When BlankNULLs is true, a null is
			// replaced by "".
			string sResult = GetContactField(contact, Field, app, obj);
			// The app and obj arguments are passed on unchanged. Only the null case differs from
			// calling the four-argument overload directly.
			if (BlankNULLs == true)
			{
				// Only null is replaced. An "Unknown field: ..." text or an error's "" passes
				// through as it is.
				if (sResult == null)
				{
					return "";
				}
			}
			return sResult;
		}


		/// <summary>
		/// Gets the contact field from a contact item
		/// </summary>
		/// <param name="contact"></param>
		/// <param name="Field"></param>
		/// <returns></returns>
		public static string GetContactField(ContactItem contact, string Field, LORLEVEX_Outlook_Application app, object obj)
		{
			// Spaces are stripped, as in SetContactField. So "Birthday: Date" becomes
			// "Birthday:Date", and the colon suffixes stay part of the name.
			Field = Field.Replace(" ", "");
			// Unlike the setter, each test returns at once, so only the first matching name is
			// read and later tests never run. Each name appears once, so the order of the tests
			// does not change the result.
			try
			{
				// Plain string properties are returned as Outlook gives them, which may be null.
				// The five-argument overload is where null can become "".
				if (String.Compare(Field, "Account") == 0) { return contact.Account; }
				// Anniversary uses the same day, abbreviated month and year format as Birthday.
				// SetContactField sends this text back through MakeOutlookDate when a merge copies
				// it.
				if (String.Compare(Field, "Anniversary") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.Anniversary, "dd MMM yyyy"); }
				if (String.Compare(Field, "AssistantName") == 0) { return contact.AssistantName; }
				if (String.Compare(Field, "AssistantTelephoneNumber") == 0) { return contact.AssistantTelephoneNumber; }
				// Attachments is not checked for null here. If it were null, the foreach would
				// throw and the catch below would return "".
				if (String.Compare(Field, "AttachmentNames") == 0) 
				{ 
					StringBuilder sb = new StringBuilder();
					// Joins the attachment display names with ", ", for example "a.txt, b.pdf".
					// With no attachments the result is "".
					foreach (Attachment attachment in contact.Attachments) 
					{
						// The length check puts ", " only before the second and later names, so a
						// single attachment gives just its name.
						if (sb.Length > 0)
						{
							sb.Append(", ");
						}
						sb.Append(attachment.DisplayName);
					}
					return sb.ToString();
				}
				// FirstAttachmentName, FirstAttachmentFileName and FirstAttachmentType each check
				// for a null or empty collection before indexing. A contact without attachments
				// therefore gives "" and the indexer is never called.
				if (String.Compare(Field, "FirstAttachmentName") == 0) 
				{
					// Outlook collections are indexed from 1, so [1] is the first attachment once
					// Count is at least 1.
					if (contact.Attachments == null) { return ""; }
					if (contact.Attachments.Count == 0) { return ""; }
					return contact.Attachments[1].DisplayName; 
				}
				// This returns the FileName property, while FirstAttachmentName returns
				// DisplayName. They are read from two different attachment properties.
				if (String.Compare(Field, "FirstAttachmentFileName") == 0) 
				{
					if (contact.Attachments == null) { return ""; }
					if (contact.Attachments.Count == 0) { return ""; }
					return contact.Attachments[1].FileName; 
				}
				if (String.Compare(Field, "FirstAttachmentType") == 0) 
				{
					if (contact.Attachments == null) { return ""; }
					if (contact.Attachments.Count == 0) { return ""; }
					// The file name, not the display name, is passed to CWFileTypes3.GetFileType,
					// and its result is returned as it is.
					return CWFileTypes3.GetFileType(contact.Attachments[1].FileName); 
				}
				// The plain count has no padding, so 42 gives "42" and 7 gives "7". As text these
				// sort with "42" before "7".
				if (String.Compare(Field, "Attachments:Count") == 0) { return contact.Attachments.Count.ToString(); }
				// Zero-padded to six digits so text sorting follows number order. For example, 42
				// gives "000042" and 7 gives "000007".
				if (String.Compare(Field, "Attachments:Count:Sortable") == 0) { return String.Format("{0:000000}", contact.Attachments.Count); }
				if (String.Compare(Field, "Attachments:TotalSize") == 0) { return "NOT YET IMPLEMENTED"; }
				if (String.Compare(Field, "Attachments:TotalSize:Sortable") == 0) { return "NOT YET IMPLEMENTED"; }
				// NumberOfAttachments gives the same text as Attachments:Count. GetFields does not
				// list it, so only a caller that passes the name directly reaches it.
				if (String.Compare(Field, "NumberOfAttachments") == 0) { return contact.Attachments.Count.ToString() ; }
				if (String.Compare(Field, "AttachmentsTotalSize") == 0) { return "Not yet supported"; }
				// Boolean fields come back as yes/no text from BoolToYesNo. The Set side reads
				// them with YesNoToBool.
				if (String.Compare(Field, "AutoResolvedWinner") == 0) { return CyreRex.CWString2.BoolToYesNo(contact.AutoResolvedWinner); }
				if (String.Compare(Field, "BillingInformation") == 0) { return contact.BillingInformation; }
				// Three Birthday names read the same property with different formats. Plain
				// Birthday is the only one GetFields lists without meta fields, so it is the one a
				// merge compares and copies.
				if (String.Compare(Field, "Birthday") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.Birthday, "dd MMM yyyy"); }
				// "dd MMMM" leaves out the year, so birthdays can be grouped by day and month.
				if (String.Compare(Field, "Birthday:Date") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.Birthday, "dd MMMM"); }
				// "yyyyMMdd" text sorts in date order. For example, 5 Mar 1980 gives "19800305".
				if (String.Compare(Field, "Birthday:Sortable") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.Birthday, "yyyyMMdd"); }
				if (String.Compare(Field, "Body") == 0) { return contact.Body; }
				if (String.Compare(Field, "Business2TelephoneNumber") == 0) { return contact.Business2TelephoneNumber; }
				if (String.Compare(Field, "BusinessAddress") == 0) { return contact.BusinessAddress; }
				if (String.Compare(Field, "BusinessAddressCity") == 0) { return contact.BusinessAddressCity; }
				if (String.Compare(Field, "BusinessAddressCountry") == 0) { return contact.BusinessAddressCountry; }
				if (String.Compare(Field, "BusinessAddressPostalCode") == 0) { return contact.BusinessAddressPostalCode; }
				if (String.Compare(Field, "BusinessAddressState") == 0) { return contact.BusinessAddressState; }
				if (String.Compare(Field, "BusinessFaxNumber") == 0) { return contact.BusinessFaxNumber; }
				if (String.Compare(Field, "BusinessHomePage") == 0) { return contact.BusinessHomePage; }
				if (String.Compare(Field, "BusinessTelephoneNumber") == 0) { return contact.BusinessTelephoneNumber; }
				if (String.Compare(Field, "CallbackTelephoneNumber") == 0) { return contact.CallbackTelephoneNumber; }
				if (String.Compare(Field, "Categories") == 0) { return contact.Categories; }
				if (String.Compare(Field, "Children") == 0) { return contact.Children; }
				if (String.Compare(Field, "Companies") == 0) { return contact.Companies; }
				// The combined-name fields from here to CompanyLastFirstSpaceOnly have no entry in
				// SetContactField. GetFields lists them only with IncludeReadOnly, so a merge
				// never touches them.
				if (String.Compare(Field, "CompanyAndFullName") == 0) { return contact.CompanyAndFullName; }
				if (String.Compare(Field, "CompanyLastFirstNoSpace") == 0) { return contact.CompanyLastFirstNoSpace; }
				if (String.Compare(Field, "CompanyLastFirstSpaceOnly") == 0) { return contact.CompanyLastFirstSpaceOnly; }
				if (String.Compare(Field, "CompanyMainTelephoneNumber") == 0) { return contact.CompanyMainTelephoneNumber; }
				if (String.Compare(Field, "CompanyName") == 0) { return contact.CompanyName; }
				// This uses the same key-to-property pairing as the setter: the key
				// CompanyNetworkName reads ComputerNetworkName.
				if (String.Compare(Field, "CompanyNetworkName") == 0) { return contact.ComputerNetworkName; }
				if (String.Compare(Field, "ConversationIndex") == 0) { return contact.ConversationIndex; }
				if (String.Compare(Field, "ConversationTopic") == 0) { return contact.ConversationTopic; }
				// With no format argument, the date text is whatever ConvertOutlookDate produces
				// by default.
				if (String.Compare(Field, "CreationTime") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.CreationTime); }
				// The Date and Time forms split one timestamp into a day-month-year part and an
				// "HH:mm:ss" part. "HH" is the 24-hour clock, so a quarter past two in the
				// afternoon gives "14:15:00".
				if (String.Compare(Field, "CreationTime:Date") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.CreationTime, "dd MMM yyyy"); }
				if (String.Compare(Field, "CreationTime:Time") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.CreationTime, "HH:mm:ss"); }
				// "yyyyMMddHHmmss" makes the creation time sortable as text, down to the second.
				if (String.Compare(Field, "CreationTime:Sortable") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.CreationTime, "yyyyMMddHHmmss"); }
				if (String.Compare(Field, "CustomerID") == 0) { return contact.CustomerID; }
				if (String.Compare(Field, "Department") == 0) { return contact.Department; }
				// Enum values such as DownloadState come back as the member name from ToString. A
				// value with no named member would come back as its number instead.
				if (String.Compare(Field, "DownloadState") == 0) { return contact.DownloadState.ToString(); }
				if (String.Compare(Field, "Email1Address") == 0) { return contact.Email1Address; }
				if (String.Compare(Field, "Email1AddressType") == 0) { return contact.Email1AddressType; }
				if (String.Compare(Field, "Email1DisplayName") == 0) { return contact.Email1DisplayName; }
				// The EntryID names are read-only here. SetContactField has no entry for them, and
				// GetFields lists them only with IncludeReadOnly.
				if (String.Compare(Field, "Email1EntryID") == 0) { return contact.Email1EntryID; }
				if (String.Compare(Field, "Email2Address") == 0) { return contact.Email2Address; }
				if (String.Compare(Field, "Email2AddressType") == 0) { return contact.Email2AddressType; }
				if (String.Compare(Field, "Email2DisplayName") == 0) { return contact.Email2DisplayName; }
				if (String.Compare(Field, "Email2EntryID") == 0) { return contact.Email2EntryID; }
				if (String.Compare(Field, "Email3Address") == 0) { return contact.Email3Address; }
				if (String.Compare(Field, "Email3AddressType") == 0) { return contact.Email3AddressType; }
				if (String.Compare(Field, "Email3DisplayName") == 0) { return contact.Email3DisplayName; }
				if (String.Compare(Field, "Email3EntryID") == 0) { return contact.Email3EntryID; }
				if (String.Compare(Field, "FileAs") == 0) { return contact.FileAs; }
				if (String.Compare(Field, "FirstName") == 0) { return contact.FirstName; }
				if (String.Compare(Field, "FTPSite") == 0) { return contact.FTPSite; }
				// GetFields lists FullName and FullNameAndCompany under IncludeMetaFields, not
				// IncludeReadOnly, and SetContactField has no entry for either.
				if (String.Compare(Field, "FullName") == 0) { return contact.FullName; }
				if (String.Compare(Field, "FullNameAndCompany") == 0) { return contact.FullNameAndCompany; }
				// Enum fields are returned as their enum member name. The Set side converts text
				// back through the MakeOutlook helpers.
				if (String.Compare(Field, "Gender") == 0) { return contact.Gender.ToString(); }
				if (String.Compare(Field, "GovernmentIDNumber") == 0) { return contact.GovernmentIDNumber; }
				// HasPicture, AutoResolvedWinner and IsConflict come out as yes/no text, but none
				// of them has a setter entry.
				if (String.Compare(Field, "HasPicture") == 0) { return CyreRex.CWString2.BoolToYesNo(contact.HasPicture); }
				if (String.Compare(Field, "Hobby") == 0) { return contact.Hobby; }
				if (String.Compare(Field, "Home2TelephoneNumber") == 0) { return contact.Home2TelephoneNumber; }
				if (String.Compare(Field, "HomeAddress") == 0) { return contact.HomeAddress; }
				if (String.Compare(Field, "HomeAddressCity") == 0) { return contact.HomeAddressCity; }
				if (String.Compare(Field, "HomeAddressCountry") == 0) { return contact.HomeAddressCountry; }
				if (String.Compare(Field, "HomeAddressPostalCode") == 0) { return contact.HomeAddressPostalCode; }
				if (String.Compare(Field, "HomeAddressPostOfficeBox") == 0) { return contact.HomeAddressPostOfficeBox; }
				if (String.Compare(Field, "HomeAddressState") == 0) { return contact.HomeAddressState; }
				if (String.Compare(Field, "HomeAddressStreet") == 0) { return contact.HomeAddressStreet; }
				if (String.Compare(Field, "HomeFaxNumber") == 0) { return contact.HomeFaxNumber; }
				if (String.Compare(Field, "HomeTelephoneNumber") == 0) { return contact.HomeTelephoneNumber; }
				if (String.Compare(Field, "IMAddress") == 0) { return contact.IMAddress; }
				if (String.Compare(Field, "Importance") == 0) { return contact.Importance.ToString(); }
				if (String.Compare(Field, "Initials") == 0) { return contact.Initials; }
				if (String.Compare(Field, "InternetFreeBusyAddress") == 0) { return contact.InternetFreeBusyAddress; }
				if (String.Compare(Field, "IsConflict") == 0) { return CyreRex.CWString2.BoolToYesNo(contact.IsConflict); }
				if (String.Compare(Field, "ISDNNumber") == 0) { return contact.ISDNNumber; }
				if (String.Compare(Field, "JobTitle") == 0) { return contact.JobTitle; }
				if (String.Compare(Field, "Journal") == 0) { return CyreRex.CWString2.BoolToYesNo(contact.Journal); }
				if (String.Compare(Field, "Language") == 0) { return contact.Language; }
				if (String.Compare(Field, "LastFirstAndSuffix") == 0) { return contact.LastFirstAndSuffix; }
				if (String.Compare(Field, "LastFirstNoSpace") == 0) { return contact.LastFirstNoSpace; }
				if (String.Compare(Field, "LastFirstNoSpaceAndSuffix") == 0) { return contact.LastFirstNoSpaceAndSuffix; }
				if (String.Compare(Field, "LastFirstNoSpaceCompany") == 0) { return contact.LastFirstNoSpaceCompany; }
				if (String.Compare(Field, "LastFirstSpaceOnly") == 0) { return contact.LastFirstSpaceOnly; }
				if (String.Compare(Field, "LastFirstSpaceOnlyCompany") == 0) { return contact.LastFirstSpaceOnlyCompany; }
				// LastModificationTime repeats the four CreationTime forms, including the default
				// format with no format argument.
				if (String.Compare(Field, "LastModificationTime") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.LastModificationTime); }
				if (String.Compare(Field, "LastModificationTime:Date") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.LastModificationTime, "dd MMM yyyy"); }
				if (String.Compare(Field, "LastModificationTime:Time") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.LastModificationTime, "HH:mm:ss"); }
				if (String.Compare(Field, "LastModificationTime:Sortable") == 0) { return LORLEVEX_Outlook_AppointmentItem.ConvertOutlookDate(contact.LastModificationTime, "yyyyMMddHHmmss"); }
				if (String.Compare(Field, "LastName") == 0) { return contact.LastName; }
				if (String.Compare(Field, "LastNameAndFirstName") == 0) { return contact.LastNameAndFirstName; }
				if (String.Compare(Field, "MailingAddress") == 0) { return contact.MailingAddress; }
				if (String.Compare(Field, "MailingAddressCity") == 0) { return contact.MailingAddressCity; }
				if (String.Compare(Field, "MailingAddressCountry") == 0) { return contact.MailingAddressCountry; }
				if (String.Compare(Field, "MailingAddressPostalCode") == 0) { return contact.MailingAddressPostalCode; }
				if (String.Compare(Field, "MailingAddressPostOfficeBox") == 0) { return contact.MailingAddressPostOfficeBox; }
				if (String.Compare(Field, "MailingAddressState") == 0) { return contact.MailingAddressState; }
				if (String.Compare(Field, "MailingAddressStreet") == 0) { return contact.MailingAddressStreet; }
				if (String.Compare(Field, "ManagerName") == 0) { return contact.ManagerName; }
				if (String.Compare(Field, "MarkForDownload") == 0) { return contact.MarkForDownload.ToString(); }
				if (String.Compare(Field, "MessageClass") == 0) { return contact.MessageClass; }
				if (String.Compare(Field, "MiddleName") == 0) { return contact.MiddleName; }
				if (String.Compare(Field, "Mileage") == 0) { return contact.Mileage; }
				if (String.Compare(Field, "MobileTelephoneNumber") == 0) { return contact.MobileTelephoneNumber; }
				if (String.Compare(Field, "NetMeetingAlias") == 0) { return contact.NetMeetingAlias; }
				if (String.Compare(Field, "NetMeetingServer") == 0) { return contact.NetMeetingServer; }
				if (String.Compare(Field, "NickName") == 0) { return contact.NickName; }
				if (String.Compare(Field, "NoAging") == 0) { return CyreRex.CWString2.BoolToYesNo(contact.NoAging); }
				if (String.Compare(Field, "OfficeLocation") == 0) { return contact.OfficeLocation; }
				if (String.Compare(Field, "OrganizationalIDNumber") == 0) { return contact.OrganizationalIDNumber; }
				if (String.Compare(Field, "OtherAddress") == 0) { return contact.OtherAddress; }
				if (String.Compare(Field, "OtherAddressCity") == 0) { return contact.OtherAddressCity; }
				if (String.Compare(Field, "OtherAddressCountry") == 0) { return contact.OtherAddressCountry; }
				if (String.Compare(Field, "OtherAddressPostalCode") == 0) { return contact.OtherAddressPostalCode; }
				if (String.Compare(Field, "OtherAddressPostOfficeBox") == 0) { return contact.OtherAddressPostOfficeBox; }
				if (String.Compare(Field, "OtherAddressState") == 0) { return contact.OtherAddressState; }
				if (String.Compare(Field, "OtherAddressStreet") == 0) { return contact.OtherAddressStreet; }
				if (String.Compare(Field, "OtherFaxNumber") == 0) { return contact.OtherFaxNumber; }
				if (String.Compare(Field, "OtherTelephoneNumber") == 0) { return contact.OtherTelephoneNumber; }
				// OutlookInternalVersion is a number turned into text with ToString, while
				// OutlookVersion is returned as Outlook's own string.
				if (String.Compare(Field, "OutlookInternalVersion") == 0) { return contact.OutlookInternalVersion.ToString(); }
				if (String.Compare(Field, "OutlookVersion") == 0) { return contact.OutlookVersion; }
				if (String.Compare(Field, "PagerNumber") == 0) { return contact.PagerNumber; }
				if (String.Compare(Field, "PersonalHomePage") == 0) { return contact.PersonalHomePage; }
				if (String.Compare(Field, "PrimaryAddress") == 0) 
				{
					// The Primary* fields pick home, business or other according to
					// SelectedMailingAddress, and olNone gives "". A value that none of the cases
					// match drops out of the switch, so the end result is the "Unknown field"
					// text.
					switch (contact.SelectedMailingAddress)
					{
						// With olHome selected, PrimaryAddress returns HomeAddress. Changing the
						// selection through SetContactField switches the result to BusinessAddress
						// or OtherAddress without touching those fields.
						case OlMailingAddress.olHome: return contact.HomeAddress;
						case OlMailingAddress.olBusiness: return contact.BusinessAddress;
						case OlMailingAddress.olOther: return contact.OtherAddress;
						case OlMailingAddress.olNone: return "";
					}
				}
				// PrimaryAddressCity and the names after it repeat the same switch, each one
				// reading the matching part of the chosen address.
				if (String.Compare(Field, "PrimaryAddressCity") == 0) 
				{
					switch (contact.SelectedMailingAddress)
					{
						case OlMailingAddress.olHome: return contact.HomeAddressCity;
						case OlMailingAddress.olBusiness: return contact.BusinessAddressCity;
						case OlMailingAddress.olOther: return contact.OtherAddressCity;
						case OlMailingAddress.olNone: return "";
					}
				}
				if (String.Compare(Field, "PrimaryAddressCountry") == 0)
				{
					switch (contact.SelectedMailingAddress)
					{
						case OlMailingAddress.olHome: return contact.HomeAddressCountry;
						case OlMailingAddress.olBusiness: return contact.BusinessAddressCountry;
						case OlMailingAddress.olOther: return contact.OtherAddressCountry;
						case OlMailingAddress.olNone: return "";
					}
				}
				if (String.Compare(Field, "PrimaryAddressPostalCode") == 0)
				{
					switch (contact.SelectedMailingAddress)
					{
						case OlMailingAddress.olHome: return contact.HomeAddressPostalCode;
						case OlMailingAddress.olBusiness: return contact.BusinessAddressPostalCode;
						case OlMailingAddress.olOther: return contact.OtherAddressPostalCode;
						case OlMailingAddress.olNone: return "";
					}
				}
				if (String.Compare(Field, "PrimaryAddressState") == 0)
				{
					switch (contact.SelectedMailingAddress)
					{
						case OlMailingAddress.olHome: return contact.HomeAddressState;
						case OlMailingAddress.olBusiness: return contact.BusinessAddressState;
						case OlMailingAddress.olOther: return contact.OtherAddressState;
						case OlMailingAddress.olNone: return "";
					}
				}
				// The fax number also follows the selected mailing address, not a separate fax
				// choice.
				if (String.Compare(Field, "PrimaryFaxNumber") == 0)
				{
					switch (contact.SelectedMailingAddress)
					{
						case OlMailingAddress.olHome: return contact.HomeFaxNumber;
						case OlMailingAddress.olBusiness: return contact.BusinessFaxNumber;
						case OlMailingAddress.olOther: return contact.OtherFaxNumber;
						case OlMailingAddress.olNone: return "";
					}
				}
				// Unlike the other Primary names, this reads Outlook's own property directly and
				// does not depend on SelectedMailingAddress. It is also the only Primary name that
				// SetContactField writes.
				if (String.Compare(Field, "PrimaryTelephoneNumber") == 0) { return contact.PrimaryTelephoneNumber; }
				if (String.Compare(Field, "Profession") == 0) { return contact.Profession; }
				if (String.Compare(Field, "RadioTelephoneNumber") == 0) { return contact.RadioTelephoneNumber; }
				if (String.Compare(Field, "ReferredBy") == 0) { return contact.ReferredBy; }
				// SelectedMailingAddress comes back as its enum member name, and
				// MakeOutlookMailingAddress receives that text when a merge copies it.
				if (String.Compare(Field, "SelectedMailingAddress") == 0) { return contact.SelectedMailingAddress.ToString(); }
				if (String.Compare(Field, "Sensitivity") == 0) { return contact.Sensitivity.ToString(); }
				// Size is a number turned into text with no padding, so unlike the Sortable forms
				// it does not sort in number order as text.
				if (String.Compare(Field, "Size") == 0) { return contact.Size.ToString(); }
				if (String.Compare(Field, "Spouse") == 0) { return contact.Spouse; }
				if (String.Compare(Field, "Subject") == 0) { return contact.Subject; }
				if (String.Compare(Field, "Suffix") == 0) { return contact.Suffix; }
				if (String.Compare(Field, "TelexNumber") == 0) { return contact.TelexNumber; }
				// Lists only the non-empty numbers, each with its label. For example, "Business:
				// 123, Mobile: 456". Both business numbers share the "Business: " label, and both
				// home numbers share "Home: ".
				if (String.Compare(Field, "TelephoneNumbers") == 0) 
				{
					StringBuilder sb = new StringBuilder();
					// The order of these calls fixes the order of the output: business numbers
					// first, then home, mobile and other. Other kinds, such as fax, pager or
					// callback numbers, are not included.
					AddToSB(sb, "Business: ", contact.BusinessTelephoneNumber);
					AddToSB(sb, "Business: ", contact.Business2TelephoneNumber);
					AddToSB(sb, "Home: ", contact.HomeTelephoneNumber);
					AddToSB(sb, "Home: ", contact.Home2TelephoneNumber);
					AddToSB(sb, "Mobile: ", contact.MobileTelephoneNumber);
					AddToSB(sb, "Other: ", contact.OtherTelephoneNumber);
					return sb.ToString();
				}
				// Multi-line addresses are flattened by AddToSB, so the result stays on one line.
				if (String.Compare(Field, "Addresses") == 0) 
				{
					// Entries come in business, home, other order. For example, a two-line
					// business address "Line A" and "Line B" with no other addresses gives
					// "Business: Line A Line B".
					StringBuilder sb = new StringBuilder();
					AddToSB(sb, "Business: ", contact.BusinessAddress);
					AddToSB(sb, "Home: ", contact.HomeAddress);
					AddToSB(sb, "Other: ", contact.OtherAddress);
					return sb.ToString();
				}
				if (String.Compare(Field, "TTYTTDTelephoneNumber") == 0) { return contact.TTYTDDTelephoneNumber; }
				if (String.Compare(Field, "UnRead") == 0) { return CyreRex.CWString2.BoolToYesNo(contact.UnRead); }
				if (String.Compare(Field, "User1") == 0) { return contact.User1; }
				if (String.Compare(Field, "User2") == 0) { return contact.User2; }
				if (String.Compare(Field, "User3") == 0) { return contact.User3; }
				if (String.Compare(Field, "User4") == 0) { return contact.User4; }
				if (String.Compare(Field, "UserCertificate") == 0) { return contact.UserCertificate; }
				if (String.Compare(Field, "WebPage") == 0) { return contact.WebPage; }
				if (String.Compare(Field, "YomiCompanyName") == 0) { return contact.YomiCompanyName; }
				if (String.Compare(Field, "YomiFirstName") == 0) { return contact.YomiFirstName; }
				if (String.Compare(Field, "YomiLastName") == 0) { return contact.YomiLastName; }
			}
			catch (System.Exception)
			{
				// Any exception gives "", so a failed read cannot be told apart from an empty
				// field.
				return "";
			}
			// A name that is not recognised gives this text, not null or "". A caller that treats
			// any non-empty text as a value will see this as a value.
			return "Unknown field: " + Field;
		}

		/// <summary>
		/// Adds "Prefix Item" to the builder, with ", " between entries. Null and empty items are
		/// skipped, so no dangling label or separator appears. CRLF becomes a space to keep each
		/// entry on one line.
		/// </summary>
		private static void AddToSB(StringBuilder sb, string Prefix, string Item) 
		{
			// Null and "" are tested separately, and both return without touching the builder. A
			// contact with none of the numbers therefore gives "".
			if (Item == null)
			{
				return;
			}
			if (Item == "")
			{
				return;
			}

			// The separator depends on the builder's current length. A builder that already held
			// text before the first call would get ", " before its first entry. Both callers above
			// pass a fresh builder.
			if (sb.Length > 0)
			{
				sb.Append(", ");
			}
			sb.Append(Prefix);
			// Only the two-character "\r\n" pair is replaced, so a lone "\n" or "\r" stays in the
			// text.
			sb.Append(Item.Replace("\r\n", " "));
		}

		/// <summary>
		/// Adds either the friendly name with spaces or the compact form. Both forms are accepted
		/// by GetContactField and SetContactField, because those strip spaces.
		/// </summary>
		private static void AddToList(List<string> list, bool ShowFriendlyFieldName, string Entry)
		{
			// The same Entry text serves both modes, so the friendly and compact names always
			// match each other.
			if (ShowFriendlyFieldName)
			{
				list.Add(Entry);
			}
			else
			{
				// Every space is removed, so "Business 2 Telephone Number" becomes
				// "Business2TelephoneNumber" and "Birthday: Date" becomes "Birthday:Date". These
				// match the names the getter tests.
				list.Add(Entry.Replace(" ", ""));
			}
		}

		/// <summary>
		/// Gets the valid fields for a contact item
		/// </summary>
		/// <returns></returns>
		public static List<string> GetFields(bool ShowFriendlyFieldNames, bool IncludeReadOnly, bool IncludeMetaFields)
		{
			// The result follows the order of the calls below, which is close to alphabetical, and
			// each name is added at most once. Entries without a flag test appear in every mode,
			// and the two flags only add more.
			var list = new List<string>();

			AddToList(list, ShowFriendlyFieldNames, "Account");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Addresses");}
			AddToList(list, ShowFriendlyFieldNames, "Anniversary");
			AddToList(list, ShowFriendlyFieldNames, "Assistant Name");
			AddToList(list, ShowFriendlyFieldNames, "Assistant Telephone Number");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Attachment Names"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "First Attachment Name"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "First Attachment File Name"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "First Attachment Type"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Attachments: Count"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Attachments: Count: Sortable"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Attachments: Total Size"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Attachments: Total Size: Sortable"); }
			// IncludeReadOnly adds names such as Auto Resolved Winner and the Creation Time forms.
			// GetContactField reads these, but SetContactField has no entry for them.
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Auto Resolved Winner"); }
			AddToList(list, ShowFriendlyFieldNames, "Billing Information");
			AddToList(list, ShowFriendlyFieldNames, "Birthday");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Birthday: Date"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Birthday: Sortable"); }
			AddToList(list, ShowFriendlyFieldNames, "Body");
			AddToList(list, ShowFriendlyFieldNames, "Business 2 Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Business Address");
			// The address-part names are gated by IncludeMetaFields, although SetContactField has
			// entries for them. MergeContacts passes false, so it compares whole addresses such as
			// Business Address and skips their City or State parts.
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Business Address City"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Business Address Country"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Business Address Postal Code"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Business Address State"); }
			AddToList(list, ShowFriendlyFieldNames, "Business Fax Number");
			AddToList(list, ShowFriendlyFieldNames, "Business Home Page");
			AddToList(list, ShowFriendlyFieldNames, "Business Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Callback Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Categories");
			AddToList(list, ShowFriendlyFieldNames, "Children");
			AddToList(list, ShowFriendlyFieldNames, "Companies");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Company And Full Name"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Company Last First No Space"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Company Last First Space Only"); }
			AddToList(list, ShowFriendlyFieldNames, "Company Main Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Company Name");
			AddToList(list, ShowFriendlyFieldNames, "Company Network Name");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Conversation Index"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Conversation Topic"); }
			// Creation Time and its Date, Time and Sortable forms are all gated by
			// IncludeReadOnly, while the Birthday forms are gated by IncludeMetaFields.
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Creation Time"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Creation Time: Date"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Creation Time: Time"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Creation Time: Sortable"); }
			AddToList(list, ShowFriendlyFieldNames, "Customer ID");
			AddToList(list, ShowFriendlyFieldNames, "Department");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Download State"); }
			AddToList(list, ShowFriendlyFieldNames, "Email 1 Address");
			AddToList(list, ShowFriendlyFieldNames, "Email 1 Address Type");
			// Email 1 Display Name is gated by IncludeReadOnly, although SetContactField accepts
			// it. A merge therefore leaves display names as they are.
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Email 1 Display Name"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Email 1 Entry ID"); }
			AddToList(list, ShowFriendlyFieldNames, "Email 2 Address");
			AddToList(list, ShowFriendlyFieldNames, "Email 2 Address Type");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Email 2 Display Name"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Email 2 Entry ID"); }
			AddToList(list, ShowFriendlyFieldNames, "Email 3 Address");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Email 3 Display Name"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Email 3 Entry ID"); }
			// File As is gated by IncludeMetaFields, so a merge does not copy it even though
			// SetContactField can write it.
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "File As"); }
			AddToList(list, ShowFriendlyFieldNames, "First Name");
			AddToList(list, ShowFriendlyFieldNames, "FTP Site");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Full Name"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Full Name And Company"); }
			AddToList(list, ShowFriendlyFieldNames, "Gender");
			AddToList(list, ShowFriendlyFieldNames, "Government ID Number");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Has Picture"); }
			AddToList(list, ShowFriendlyFieldNames, "Hobby");
			AddToList(list, ShowFriendlyFieldNames, "Home 2 Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Home Address");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Home Address City"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Home Address Country"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Home Address Postal Code"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Home Address Post Office Box"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Home Address State"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Home Address Street"); }
			AddToList(list, ShowFriendlyFieldNames, "Home Fax Number");
			AddToList(list, ShowFriendlyFieldNames, "Home Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "IM Address");
			AddToList(list, ShowFriendlyFieldNames, "Importance");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Initials"); }
			AddToList(list, ShowFriendlyFieldNames, "Internet Free Busy Address");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Is Conflict"); }
			AddToList(list, ShowFriendlyFieldNames, "ISDN Number");
			AddToList(list, ShowFriendlyFieldNames, "Job Title");
			AddToList(list, ShowFriendlyFieldNames, "Journal");
			AddToList(list, ShowFriendlyFieldNames, "Language");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last First And Suffix"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last First No Space"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last First No Space And Suffix"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last First No Space Company"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last First Space Only"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last First Space Only Company"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last Modification Time"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last Modification Time: Date"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last Modification Time: Time"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last Modification Time: Sortable"); }
			AddToList(list, ShowFriendlyFieldNames, "Last Name");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Last Name And First Name"); }
			AddToList(list, ShowFriendlyFieldNames, "Mailing Address");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Mailing Address City"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Mailing Address Country"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Mailing Address Postal Code"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Mailing Address Post Office Box"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Mailing Address State"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Mailing Address Street"); }
			AddToList(list, ShowFriendlyFieldNames, "Manager Name");
			AddToList(list, ShowFriendlyFieldNames, "Mark For Download");
			AddToList(list, ShowFriendlyFieldNames, "Message Class");
			AddToList(list, ShowFriendlyFieldNames, "Middle Name");
			AddToList(list, ShowFriendlyFieldNames, "Mileage");
			AddToList(list, ShowFriendlyFieldNames, "Mobile Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Net Meeting Alias");
			AddToList(list, ShowFriendlyFieldNames, "Net Meeting Server");
			AddToList(list, ShowFriendlyFieldNames, "NickName");
			AddToList(list, ShowFriendlyFieldNames, "No Aging");
			AddToList(list, ShowFriendlyFieldNames, "Office Location");
			AddToList(list, ShowFriendlyFieldNames, "Organizational ID Number");
			AddToList(list, ShowFriendlyFieldNames, "Other Address");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Address City"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Address Country"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Address Postal Code"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Address Post Office Box"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Address State"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Address Street"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Fax Number"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Other Telephone Number"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Outlook Internal Version"); }
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Outlook Version"); }
			AddToList(list, ShowFriendlyFieldNames, "Pager Number");
			AddToList(list, ShowFriendlyFieldNames, "Personal Home Page");
			// GetContactField derives the Primary names from SelectedMailingAddress, and they have
			// no setter entries, so they appear only with IncludeMetaFields.
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Primary Address"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Primary Address City"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Primary Address Country"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Primary Address Postal Code"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Primary Address State"); }
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Primary Fax Number"); }
			AddToList(list, ShowFriendlyFieldNames, "Primary Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Profession");
			AddToList(list, ShowFriendlyFieldNames, "Radio Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "Referred By");
			AddToList(list, ShowFriendlyFieldNames, "Selected Mailing Address");
			AddToList(list, ShowFriendlyFieldNames, "Sensitivity");
			if (IncludeReadOnly) { AddToList(list, ShowFriendlyFieldNames, "Size"); }
			AddToList(list, ShowFriendlyFieldNames, "Spouse");
			AddToList(list, ShowFriendlyFieldNames, "Subject");
			AddToList(list, ShowFriendlyFieldNames, "Suffix");
			AddToList(list, ShowFriendlyFieldNames, "Telex Number");
			if (IncludeMetaFields) { AddToList(list, ShowFriendlyFieldNames, "Telephone Numbers"); }
			// The friendly form keeps the TTYTTD spelling. After space removal it matches the key
			// in both the getter and the setter.
			AddToList(list, ShowFriendlyFieldNames, "TTYTTD Telephone Number");
			AddToList(list, ShowFriendlyFieldNames, "UnRead");
			AddToList(list, ShowFriendlyFieldNames, "User1");
			AddToList(list, ShowFriendlyFieldNames, "User2");
			AddToList(list, ShowFriendlyFieldNames, "User3");
			AddToList(list, ShowFriendlyFieldNames, "User4");
			AddToList(list, ShowFriendlyFieldNames, "User Certificate");
			AddToList(list, ShowFriendlyFieldNames, "Web Page");
			AddToList(list, ShowFriendlyFieldNames, "Yomi Company Name");
			AddToList(list, ShowFriendlyFieldNames, "Yomi First Name");
			AddToList(list, ShowFriendlyFieldNames, "Yomi Last Name");
			// A new list is built on each call, so callers can change it without affecting later
			// calls.
			return list;
		
		}

		/// <summary>
		/// Merge Fields from one contact into another. 
		/// </summary>
		/// <param name="app"></param>
		/// <param name="MergeFrom"></param>
		/// <param name="MergeTo"></param>
		/// <param name="MemoConflicts"></param>

		public static void MergeContacts(LORLEVEX_Outlook_Application app, ContactItem MergeFrom, ContactItem MergeTo, bool MemoConflicts)
		{
			// Friendly names without read-only or meta fields. These are the fields the merge
			// compares and copies.
			List<string> fields = LORLEVEX_Outlook_ContactItem.GetFields(true, false, false);

			// ConflictList holds both differing-value notes and failed-set warnings, in field
			// order, for the Body text written below.
			List<string> ConflictList = new List<string>();
			// Changes decides whether MergeTo is saved. It becomes true after a set that returned
			// true or after notes are added.
			bool Changes = false;

			// Each name costs two reads and at most one write. For example, if the source
			// Department is "Sales" and the target's is empty, the value is copied. If Job Title
			// is "Engineer" against "Manager", the line "Field 'Job Title' had value 'Engineer' in
			// duplicated version." is recorded instead.
			foreach (string field in fields)
			{
				// The four-argument overload is used, so a null comes back as null. app is passed
				// on and obj is null. A read that throws gives "", which counts here as no value.
				string fromvalue = LORLEVEX_Outlook_ContactItem.GetContactField(MergeFrom, field, app, null);
				// Null and "" both count as no value, so only real text is copied or compared.
				bool fromvalid = (fromvalue != null && fromvalue != "");

				// If reading the target throws, the "" result marks the field as empty, so a set
				// from the source is attempted.
				string tovalue = LORLEVEX_Outlook_ContactItem.GetContactField(MergeTo, field, app, null);
				bool tovalid = (tovalue != null && tovalue != "");

				// When the source has no value, nothing happens for this field, so a merge never
				// clears a target value.
				if (fromvalid)
				{
					if (tovalid)
					{
						// The comparison is exact and case-sensitive. A differing value is only
						// recorded, and the target's value is kept.
						if (String.Compare(fromvalue, tovalue) != 0)
						{
							// Line breaks are flattened so each conflict takes a single line in
							// the notes.
							ConflictList.Add(String.Format("Field '{0}' had value '{1}' in duplicated version.", field, fromvalue.Replace("\r", "").Replace("\n", " ")));

						}
					}
					else
					{
						// The field is still the friendly name, such as "Job Title".
						// SetContactField strips the spaces itself.
						try
						{
							// SetContactField reports failure by returning false, which gets the
							// same warning as an exception.
							if (!LORLEVEX_Outlook_ContactItem.SetContactField(MergeTo, field, fromvalue))
							{
								// The exception only routes a false result into the catch below.
								// Its field text is not used there.
								throw new System.ArgumentException(field);
							}
							// Changes is set whenever the call returned true. Because an
							// unrecognised name also returns true, that can happen without any
							// field being written.
							Changes = true;
						}
						catch (System.Exception)
						{
							// Text for an entry that goes into the same conflict list.
							ConflictList.Add(String.Format("Warning: Unable to set field '{0}' to value '{1}'. Please set manually", field, fromvalue.Replace("\r", "").Replace("\n", " ")));
						}
					}
				}
			}

			// Nothing is written to the notes when there are no conflicts.
			if (ConflictList.Count > 0)
			{
				// With MemoConflicts false, the collected notes are dropped and Body is left
				// alone.
				if (MemoConflicts)
				{
					// Appends to the target's existing Body text. A null Body starts an empty
					// builder.
					StringBuilder sb = new StringBuilder(MergeTo.Body);
					if (sb.Length > 0)
					{
						// A blank line separates the conflict section from earlier notes. It is
						// added only when there is earlier text.
						sb.Append("\r\n\r\n");
					}
					// The heading carries today's date, so repeated merges leave separate
					// sections.
					sb.Append(String.Format("CONFLICTS OCCURRED DURING DUPLICATION ON {0:dd MMM yyyy}", DateTime.Today));
					// Each note goes on its own line under the heading, so the first note starts
					// on the line after the heading.
					foreach (string conflict in ConflictList)
					{
						sb.Append("\r\n");
						sb.Append(conflict);
					}
					// Body is in the merged field list too. If the loop copied a Body into an
					// empty target, that copied text is what this builder started from.
					MergeTo.Body = sb.ToString();
					Changes = true;
				
				}
			}
			// Save is called only after a field was set or notes were added. If conflicts arise
			// while MemoConflicts is false and nothing was copied, the contact is not saved.
			if (Changes)
			{
				// One Save call covers every field set in the loop and the appended notes
				// together.
				MergeTo.Save();
			}

		}
	}
}
