namespace LORLEVEX.Outlook
{
	/// <summary>
	/// The menu an entry belongs on: the folder menu, or the item menu for the kind of the first
	/// selected item. None is the item menu's kind when nothing of a known kind is selected.
	/// </summary>
	public enum LORLEVEX_Outlook_ContextMenuType
	{
		None,
		FolderContextMenu,
		MailItemContextMenu,
		ContactItemContextMenu,
		AppointmentItemContextMenu,
		TaskItemContextMenu,
		JournalItemContextMenu,
		NoteItemContextMenu
	}

	/// <summary>
	/// How an entry appears when its menu is built: as a working entry, greyed out, or not at all.
	/// </summary>
	public enum LORLEVEX_Outlook_ContextMenuItemShowType
	{
		enabled,
		disabled,
		hidden
	}
}
