/*
 * Describes one mail attachment as a selectable list row, exposing its caption, icon, section and
 * three columns through IOutlookToolsData.
 */
using System;
using Microsoft.Office.Interop.Outlook;
namespace PR1004___Outlook_Tools
{
	public class AttachmentData : IOutlookToolsData
	{
		public string FileName = "";
		public string DisplayName = "";
		public string Section = "";
		public string Sender = "";
		/// <summary>
		/// Defaults to the time the object is created, so an entry whose date is never set shows
		/// the current date.
		/// </summary>
		public DateTime Received = DateTime.Now;
		public MailItem containerItem;
		public int containerIndex;

		public int ImageIndex;

		public string GetItemSection()
		{
			return this.Section;
		}

		public string GetItemText()
		{
			// The caption is the display name followed by the sender and the received date in
			// parentheses; the date is written as a two-digit day, an abbreviated month and a
			// four-digit year.
			return string.Format("{0} ({1}, {2:dd MMM yyyy})", this.DisplayName, this.Sender, this.Received);
		}

		public bool GetSelectable()
		{
			return true;
		}

		public int GetImageIndex()
		{
			return this.ImageIndex;
		}

		public int GetColumnCount()
		{
			return 3;
		}

		public string GetColumnHeader(int ColumnNumber)
		{
			switch(ColumnNumber)
			{
				case 0:
					return "File Name";

				case 1:
					return "Sender";

				case 2:
					return "Received on";

				default:
					return "ERROR";
			}
		}

		public string GetColumnData(int ColumnNumber)
		{
			// Indexes match GetColumnHeader, and any index outside 0 to 2 returns ERROR instead of
			// throwing.
			switch(ColumnNumber)
			{
				case 0:
					return this.FileName;

				case 1:
					return this.Sender;

				case 2:
					return this.Received.ToString("dd MMM yyyy");

				default:
					return "ERROR";
			}
		}

		public string GetColumnContactData(int ColumnNumber)
		{
			return "";
		}
	}
}
