/*
 * Returns one property of an Outlook attachment as text, chosen by a field name. The first
 * overload passes its wrapper's inner application object to the second, which compares the name
 * case-sensitively and returns an empty string for any unrecognised field.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using CyreRex;

namespace LORLEVEX.Outlook
{
	public class LORLEVEX_Outlook_Attachment
	{
		public static string GetAttachmentField(Microsoft.Office.Interop.Outlook.Attachment attachment, string Field, LORLEVEX_Outlook_Application app)
		{
			return GetAttachmentField(attachment, Field, app.outlook_application);
		}

		public static string GetAttachmentField(Microsoft.Office.Interop.Outlook.Attachment attachment, string Field, Microsoft.Office.Interop.Outlook._Application app)
		{
			// Spaces are removed first, so "First Attachment Name" matches the same field as
			// "FirstAttachmentName".
			Field = Field.Replace(" ", "");

			// FirstAttachmentName
			// FirstAttachmentFileName
			// FirstAttachmentType
			if (string.Compare(Field, "FirstAttachmentName") == 0)
			{
				return attachment.DisplayName;
			}
			if (string.Compare(Field, "FirstAttachmentType") == 0)
			{
				// The type is worked out from the attachment's file name rather than its display
				// name.
				return CWFileTypes3.GetFileType(attachment.FileName);
			}
			if (string.Compare(Field, "AttachmentIndex") == 0)
			{
				return attachment.Index.ToString();
			}
			if (string.Compare(Field, "FirstAttachmentFileName") == 0)
			{
				return attachment.FileName;
			}

			return "";
		}
	}
}
