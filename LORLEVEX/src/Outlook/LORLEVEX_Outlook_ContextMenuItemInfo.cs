using System.Collections.Generic;
using COMMON = Microsoft.Office.Core;

namespace LORLEVEX.Outlook
{
	public delegate void LORLEVEX_Outlook_ContextMenuItemInfoEventHandler(LORLEVEX_Outlook_ContextMenuItemInfo sender, LORLEVEX_Outlook_ContextMenuItemInfoEventArgs e);

	/// <summary>
	/// One recorded context-menu entry. A header is built as a popup holding its Children, any other
	/// entry as a button. Show runs each time the menu is built and may hide or disable the entry
	/// for the selected item; Click runs when the entry's button is clicked.
	/// </summary>
	public class LORLEVEX_Outlook_ContextMenuItemInfo
	{
		public LORLEVEX_Outlook_ContextMenuType ContextMenu;
		public string Caption = "";
		public bool Header = false;
		public List<LORLEVEX_Outlook_ContextMenuItemInfo> Children = new List<LORLEVEX_Outlook_ContextMenuItemInfo>();

		/// <summary>
		/// The item selected when the menu was last built; null on the folder menu.
		/// </summary>
		public object SelectedItem = null;

		public event LORLEVEX_Outlook_ContextMenuItemInfoEventHandler Show;
		public event LORLEVEX_Outlook_ContextMenuItemInfoEventHandler Click;

		public LORLEVEX_Outlook_ContextMenuItemInfo(LORLEVEX_Outlook_ContextMenuType ContextMenu, string Caption)
		{
			this.ContextMenu = ContextMenu;
			this.Caption = Caption;
		}

		public LORLEVEX_Outlook_ContextMenuItemShowType DoShow(object SelectedItem)
		{
			this.SelectedItem = SelectedItem;
			LORLEVEX_Outlook_ContextMenuItemInfoEventArgs e = new LORLEVEX_Outlook_ContextMenuItemInfoEventArgs(SelectedItem, Caption);
			if (Show != null)
			{
				Show(this, e);
			}
			return e.showType;
		}

		public void DoClick(COMMON.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (Click != null)
			{
				Click(this, new LORLEVEX_Outlook_ContextMenuItemInfoEventArgs(SelectedItem, Caption));
			}
		}
	}
}
