/*
 * Defines the shared option enumerations used across actions. They cover output formats, how an
 * action is started and which command it runs. They also hold the sort, filter, grouping and
 * display choices for each item type, schedule triggers, and database targets with their merge
 * modes. Many enums put a neutral member such as none, any, All or DB_guess at zero, which is the
 * value a field of that type holds before it is assigned.
 */
using System;
using System.Collections.Generic;

namespace PR1004___Outlook_Tools
{
	public enum OutputType
	{
		PlainText, CSV, TabDelimted, MSWord, MSExcel, MSOutlook_Contacts, MSAccessDatabase, SQL_File, HTML
	}

	public enum ActionRunType
	{
		NewAction = 0, RunAction = 1, RunEditAction = 2, EditAction = 3, ScheduleAction = 4
	}
	public enum ActionCommand
	{
		Unknown = 0,
		/// <summary>
		/// Commands are numbered in blocks of a hundred by item type: email from 100, contacts from
		/// 200, then appointments, tasks, journal and notes at 300 to 600. Unnumbered members count
		/// up from the one before them, so Email_ExtractAttachments is 101 and Contact_Deduplicate
		/// is 203.
		/// </summary>
		Email_ExtractEmails = 100, Email_ExtractAttachments, Email_ExtractEmailAddresses, Email_ExtractTelephoneNumbers, Email_SortToSubFolders, Email_SmartExport,
		Contact_SmartExport = 200, Contact_CreateTelephoneList, Contact_CreateAddressList, Contact_Deduplicate,
		Appointment_SmartExport = 300,
		Task_SmartExport = 400,
		Journal_SmartExport = 500,
		Notes_SmartExport = 600
	}

	#region Email Enumerators

	public enum TabulateType { none = 0, email_addresses, attachments, phone_numbers };
	public enum EmailReadStatus { any = 0, read, unread };
	/// <summary>
	/// Weekdays and Weekends come before the single days, so Mondays is 3 and Sundays is 9.
	/// </summary>
	public enum DayType { All = 0, Weekdays, Weekends, Mondays, Tuesdays, Wednesdays, Thursdays, Fridays, Saturdays, Sundays };
	/// <summary>
	/// no_flag (1) and marked (2) are kept apart from the colour members, which run from red at 3
	/// to purple at 8, with complete at 9.
	/// </summary>
	public enum EmailFlagStatus { any = 0, no_flag, marked, red, yellow, green, blue, orange, purple, complete };
	public enum EmailImportanceStatus { any = 0, low, medium, high };
	public enum ExtractAttachmentType { Store_In_LocalAppData = 0, Store_In_UserDefined = 1, Remove };

	public enum EmailSortType {	none = 0,
								name,
								address,
								sent_date,
								size,
								attachment_type };

	public enum EmailDeduplicateType {	none = 0,
										address,
										name,
										name_address,
										name_telephone};

	public enum ReplaceFileType { overwrite = 0, overwrite_if_same_path};

	public enum EmailGroupByType {	none = 0,
									sender_name, sender_address,
									recipient_name, recipient_address, recipients,
									local_name, local_address, remote_name, remote_address,
									direction,
									sent_date,
									first_attachment_type };

	public enum IncludeLinks { All_attachments = 0, All_except_links, Links_only };

	public enum EmailShowInfoType {	subject = 0,
									sender_subject, date_subject, sender_date_subject,
									attachments, sender_attachments, date_attachments, sender_date_attachments,
									sender_telephone, sender };
	#endregion

	#region Contact Enumerators
	public enum ContactSortType {	none = 0,
									display_name,
									surname_forename,
									forename_surname,
									postcode,
									city,
									country,
									phone };

	public enum ContactFlagStatus {	any = 0,
									no_flag,
									follow_up,
									call,
									arrange_meeting,
									send_email,
									send_letter,
									completed };
	#endregion

	#region Appointment Enumerators
	public enum AppointmentSortType {	none = 0, date, location, subject };
	#endregion

	#region Task Enumerators
	public enum TaskSortType { none = 0, due_date, percent_complete, subject };
	public enum TaskCompletionType { any = 0, not_started, not_completed, completed, greater_n_percent, less_n_percent};

	#endregion

	#region Journal Enumerators
	public enum JournalSortType { none = 0, start_time, end_time, duration, type, subject };
	#endregion

	#region Action Enumerators
	public enum ScheduleType { None = 0, Startup, MailReceived, Periodic, SpecificTime }; 
	#endregion

	#region Queue Enumerators

	public enum DatabaseType
	{
		/// <summary>
		/// DB_guess is 0, and every later member numbers on from 1 in the listed order, so
		/// inserting one shifts the number of every member after it.
		/// </summary>
		DB_guess = 0,
		DB_active_directory_services, DB_advantage, DB_AS400_IBM, DS_AS400_VSAM, DB_DB2_TCP, DB_BD2_APPC, DB_DTS_Packages, DB_Index_Server,
		DB_Internet_Publishing, DB_JET, DB_Excel, DB_Text, DB_MSProject, DB_MySQL, DB_OLAP, DB_Oracle, DB_Pervasive, DB_Simple_Provider,
		DB_SQL_Base, DB_SQL_Server, DB_SQL_Server_Trusted, DB_SQL_Server_IP, DB_SQL_XML, DB_ASA, DB_Sybase, DB_Unidata, DB_FoxPro,
		DB_Firebird, DB_Informix, DB_FileMaker_Pro, DB_HTMLTable, DB_AS400_Microsoft
	};

	public enum DatabaseMergeType
	{
		KeepExistingData = 0, DeleteAllData, DeletePreviousData, MergeData, DropTable
	}

	#endregion
	
}
