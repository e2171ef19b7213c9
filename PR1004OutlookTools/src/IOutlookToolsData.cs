/*
 * Declares what a list needs from each displayable item: its section, caption, selectability and
 * icon, plus per-column headers and values.
 */
using Microsoft.Office.Interop.Outlook;

namespace PR1004___Outlook_Tools
{
	public interface IOutlookToolsData
	{
		string GetItemSection();
		string GetItemText();
		bool GetSelectable();
		int GetImageIndex();

		int GetColumnCount();
		string GetColumnHeader(int ColumnNumber);
		string GetColumnData(int ColumnNumber);
		string GetColumnContactData(int ColumnNumber);
	}
}
