/*
 * Carries the item a context menu refers to, its caption, and how it is shown, which starts as
 * enabled; the parameterless form leaves SelectedItem null and Caption empty.
 */
namespace LORLEVEX.Outlook
{
	public class LORLEVEX_Outlook_ContextMenuItemInfoEventArgs
	{
		public object SelectedItem = null;
		public LORLEVEX_Outlook_ContextMenuItemShowType showType = LORLEVEX_Outlook_ContextMenuItemShowType.enabled;
		public string Caption = "";

		public LORLEVEX_Outlook_ContextMenuItemInfoEventArgs()
		{
		}

		public LORLEVEX_Outlook_ContextMenuItemInfoEventArgs(object SelectedItem, string Caption)
		{
			this.Caption = Caption;
			this.SelectedItem = SelectedItem;
		}
	}
}
