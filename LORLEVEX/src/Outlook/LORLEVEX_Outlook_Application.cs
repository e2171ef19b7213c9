/*
 * Wraps an Outlook application for an add-in. It builds and removes popups and buttons on the
 * active explorer's menu bar, puts recorded entries on the item and folder context menus, finds
 * folders and the current selection, and turns text into Outlook enum values. Popups it creates
 * are kept in MenuBars, so asking again for a known tag returns the existing popup. Adding a
 * context entry only records it: the first add hooks the explorer's command-bar update, and each
 * update deletes and rebuilds the controls for the menu type of the first selected item. Clicks on
 * those buttons come back through newMenuItem_Click, which finds the entry by caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MO = Microsoft.Office.Interop.Outlook;
using COMMON = Microsoft.Office.Core;
using CyreRex;

namespace LORLEVEX.Outlook
{
    public partial class LORLEVEX_Outlook_Application
    {
        private static CWTrace trace;

        /// <summary>
        /// Passed wherever an optional COM argument should take Office's default.
        /// </summary>
        private object missing = System.Type.Missing;

        /// <summary>
        /// Holds the popups made by AddMenuBar and AddSubMenuBar. FindMenuBar searches only this
        /// list, not the menu bar itself.
        /// </summary>
        private List<COMMON.CommandBarPopup> MenuBars = new List<COMMON.CommandBarPopup>();
        private List<COMMON.CommandBarButton> MenuItems = new List<COMMON.CommandBarButton>();
        /// <summary>
        /// Holds the entries and headers recorded by AddContextMenuItem and AddContextMenuHeader.
        /// They are put on the menus at every command-bar update and searched by caption when a
        /// button is clicked.
        /// </summary>
        private List<LORLEVEX_Outlook_ContextMenuItemInfo> ContextMenuItems = new List<LORLEVEX_Outlook_ContextMenuItemInfo>();
        public OutlookUI UI = new OutlookUI();
        /// <summary>
        /// Set once the OnUpdate handler is hooked, so later adds do not hook it a second time.
        /// </summary>
        private bool SetUpContextItems = false;
        /// <summary>
        /// The explorer whose command bars the update handler scans; it is fixed at the first
        /// successful hook.
        /// </summary>
        private MO.Explorer wiredExplorer;
        private COMMON.CommandBars wiredCommandBars;

        public MO._Application outlook_application;
        public MO.NameSpace outlook_namespace;

        /// <summary>
        /// Attaches to an application object the caller already holds and opens its MAPI namespace.
        /// </summary>
        public LORLEVEX_Outlook_Application(MO._Application outlookApplication)
        {
            outlook_application = outlookApplication;
            outlook_namespace = outlook_application.GetNamespace("MAPI");
        }

        /// <summary>
        /// Creates an Outlook application object through COM and opens its MAPI namespace.
        /// </summary>
        public LORLEVEX_Outlook_Application()
        {
            outlook_application = new MO.Application();
            outlook_namespace = outlook_application.GetNamespace("MAPI");
        }

        /// <summary>
        /// Adds a top-level popup to the active explorer's menu bar and returns it. If FindMenuBar
        /// already matches menuTag, that popup is returned unchanged, so calling twice
        /// does not add a duplicate. Needs an active explorer.
        /// </summary>
        public COMMON.CommandBarPopup AddMenuBar(String Caption, String menuTag)
        {
            //Create a new menu bar for our add-in

            //First we make sure there was not already a menu bar defined by us
            COMMON.CommandBarPopup sm = FindMenuBar(menuTag);
            // The tag match is exact and case-sensitive, so a tag that differs only in case adds a
            // second popup.
            if (sm != null)
            {
                // menu already exists.
                return sm;
            }

            //Get the explorer wherein we will add our custome menu bar
            COMMON.CommandBar menuBar = outlook_application.ActiveExplorer().CommandBars.ActiveMenuBar;

            //Now we create a new command bar object using our menu bar
            sm = (COMMON.CommandBarPopup)menuBar.Controls.Add(COMMON.MsoControlType.msoControlPopup, missing, missing, missing, false);

            // The final false passed to Controls.Add is the Temporary argument, so this popup is
            // not a temporary control.
            if (sm == null)
            {
                throw new Exception("Failed to create menu bar");
            }

            // Recording the popup here lets a later AddMenuBar or AddSubMenuBar call with the same
            // tag return it.
            MenuBars.Add(sm);

            //We have a menubar new on our hands so let us set 
            //it's caption, tag and visibility
            sm.Caption = Caption;
            sm.Tag = menuTag;
            sm.Visible = true;

            return sm;
        }

        /// <summary>
        /// Works like AddMenuBar but adds the popup under parent. Tags share one list with
        /// top-level popups, so a tag already used anywhere returns that popup, whatever its
        /// parent.
        /// </summary>
        public COMMON.CommandBarPopup AddSubMenuBar(COMMON.CommandBarPopup parent, String Caption, String menuTag)
        {
            //Create a new menu bar for our add-in

            //First we make sure there was not already a menu bar defined by us
            COMMON.CommandBarPopup sm = FindMenuBar(menuTag);
            if (sm != null)
            {
                // menu already exists.
                return sm;
            }

            //Now we create a new command bar object using our menu bar
            sm = (COMMON.CommandBarPopup)parent.Controls.Add(COMMON.MsoControlType.msoControlPopup, missing, missing, missing, false);

            if (sm == null)
            {
                throw new Exception("Failed to create menu bar");
            }

            MenuBars.Add(sm);

            //We have a menubar new on our hands so let us set 
            //it's caption, tag and visibility
            sm.Caption = Caption;
            sm.Tag = menuTag;
            sm.Visible = true;

            return sm;
        }

        /// <summary>
        /// Drops the tag from MenuBars, then searches the active menu bar, submenus included, for a
        /// popup with that tag and deletes the first one found. Returns true only if a control was
        /// deleted; no explorer, no match or any exception gives false.
        /// </summary>
        public Boolean RemoveMenuBar(String Tag)
        {
            try
            {
                COMMON.CommandBarPopup popupitem = FindMenuBar(Tag);

                if(popupitem != null)
                {
                    MenuBars.Remove(popupitem);
                }

                /* The menu bar is in the active menu bar in the active explorer.  Let's grab it and see if 
                 * we can remove it */
                MO.Explorer explorer_active = outlook_application.ActiveExplorer();
                if(explorer_active != null)
                {
                    // FindControl takes type, id, tag, visible-only and recursive, so hidden
                    // popups are not found but nested ones are.
                    COMMON.CommandBarPopup activepopup = (COMMON.CommandBarPopup)explorer_active.CommandBars.ActiveMenuBar.FindControl(COMMON.MsoControlType.msoControlPopup, missing, Tag, true, true);

                    if (activepopup != null)
                    {
                        // The true argument makes the deletion temporary, for the current session.
                        activepopup.Delete(true);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Deletes by the given popup's Tag with the same search as the tag overload, but leaves
        /// MenuBars unchanged, so FindMenuBar and AddMenuBar can still return the removed popup.
        /// </summary>
        public Boolean RemoveMenuBar(COMMON.CommandBarPopup MenuBar)
        {
            try
            {
                MO.Explorer explorer_active = outlook_application.ActiveExplorer();
                if (explorer_active != null)
                {
                    COMMON.CommandBarPopup activepopup = (COMMON.CommandBarPopup)explorer_active.CommandBars.ActiveMenuBar.FindControl(COMMON.MsoControlType.msoControlPopup, missing, MenuBar.Tag, true, true);

                    if (activepopup != null)
                    {
                        activepopup.Delete(true);
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Searches MenuBars in order with case-sensitive string equality; the first popup with
        /// that tag wins, and null means none was made by this instance.
        /// </summary>
        public COMMON.CommandBarPopup FindMenuBar(String Tag)
        {
            for (int i = 0; i < MenuBars.Count; i++)
            {
                if (MenuBars[i].Tag == Tag)
                {
                    return MenuBars[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Appends a caption-only button at the end: with 3 controls, Controls.Count + 1 is 4. The
        /// tag is the caption with spaces turned into underscores, so Send Later gets Send_Later.
        /// </summary>
        public COMMON.CommandBarButton AddMenuItem(COMMON.CommandBarPopup MenuBar, String Caption)
        {
            return AddMenuItem(MenuBar, Caption, COMMON.MsoControlType.msoControlButton, MenuBar.Controls.Count + 1, COMMON.MsoButtonStyle.msoButtonCaption, 0, Caption.Replace(" ","_"));
        }

        /// <summary>
        /// Position is the index, counted from 1, of the control the new button is placed before.
        /// </summary>
        public COMMON.CommandBarButton InsertMenuItem(COMMON.CommandBarPopup MenuBar, int Position, String Caption)
        {
            return AddMenuItem(MenuBar, Caption, COMMON.MsoControlType.msoControlButton, Position, COMMON.MsoButtonStyle.msoButtonCaption, 0, Caption.Replace(" ","_"));
        }

        /// <summary>
        /// Adds a button with an icon and caption at the end; FaceId selects a built-in Office
        /// button face.
        /// </summary>
        public COMMON.CommandBarButton AddMenuItem(COMMON.CommandBarPopup MenuBar, String Caption, int FaceId)
        {
            return AddMenuItem(MenuBar, Caption, COMMON.MsoControlType.msoControlButton, MenuBar.Controls.Count + 1, COMMON.MsoButtonStyle.msoButtonIconAndCaption, FaceId, Caption.Replace(" ","_"));
        }

        public COMMON.CommandBarButton InsertMenuItem(COMMON.CommandBarPopup MenuBar, int Position, String Caption, int FaceId)
        {
            return AddMenuItem(MenuBar, Caption, COMMON.MsoControlType.msoControlButton, Position, COMMON.MsoButtonStyle.msoButtonIconAndCaption, FaceId, Caption.Replace(" ","_"));
        }

        /// <summary>
        /// The overloads that take MenuItemType pass Controls.Count, not Count + 1, so with 3
        /// controls the new one is placed before the current third control.
        /// </summary>
        public COMMON.CommandBarButton AddMenuItem(COMMON.CommandBarPopup MenuBar, String Caption, COMMON.MsoControlType MenuItemType)
        {
            return AddMenuItem(MenuBar, Caption, MenuItemType, MenuBar.Controls.Count, COMMON.MsoButtonStyle.msoButtonCaption, 0, Caption.Replace(" ","_"));
        }

        public COMMON.CommandBarButton InsertMenuItem(COMMON.CommandBarPopup MenuBar, int Position, String Caption, COMMON.MsoControlType MenuItemType)
        {
            return AddMenuItem(MenuBar, Caption, MenuItemType, Position, COMMON.MsoButtonStyle.msoButtonCaption, 0, Caption.Replace(" ","_"));
        }

        public COMMON.CommandBarButton AddMenuItem(COMMON.CommandBarPopup MenuBar, String Caption, COMMON.MsoControlType MenuItemType, int FaceId)
        {
            return AddMenuItem(MenuBar, Caption, MenuItemType, MenuBar.Controls.Count, COMMON.MsoButtonStyle.msoButtonIconAndCaption, FaceId, Caption.Replace(" ","_"));
        }

        public COMMON.CommandBarButton InsertMenuItem(COMMON.CommandBarPopup MenuBar, int Position, String Caption, COMMON.MsoControlType MenuItemType, int FaceId)
        {
            return AddMenuItem(MenuBar, Caption, MenuItemType, Position, COMMON.MsoButtonStyle.msoButtonIconAndCaption, FaceId, Caption.Replace(" ","_"));
        }

        /// <summary>
        /// Every overload ends here. Each item is added as temporary (the true argument) and
        /// recorded in MenuItems. The result of Controls.Add is cast to CommandBarButton, so
        /// MenuItemType must create a button or the cast throws.
        /// </summary>
        public COMMON.CommandBarButton AddMenuItem(COMMON.CommandBarPopup MenuBar, String Caption, COMMON.MsoControlType MenuItemType, int Position, COMMON.MsoButtonStyle ButtonStyle, int FaceId, string Tag)
        {
            COMMON.CommandBarButton objCommandMenuItem = (COMMON.CommandBarButton)MenuBar.Controls.Add(MenuItemType, missing, missing, Position, true);
            objCommandMenuItem.Style = ButtonStyle;
            objCommandMenuItem.Caption = Caption;
            objCommandMenuItem.FaceId = FaceId;
            objCommandMenuItem.Tag = Tag;
            MenuItems.Add(objCommandMenuItem);
            return objCommandMenuItem;
        }

        /// <summary>
        /// Unlike AddMenuBar, this popup is temporary and is not kept in MenuBars, so FindMenuBar
        /// does not find it.
        /// </summary>
        public COMMON.CommandBarPopup AddMenuPopupItem(COMMON.CommandBarPopup MenuBar, String Caption, int Position, string Tag)
        {
            COMMON.CommandBarPopup objCommandMenuItem = (COMMON.CommandBarPopup)MenuBar.Controls.Add(COMMON.MsoControlType.msoControlPopup, missing, missing, Position, true);
            objCommandMenuItem.Caption = Caption;
            objCommandMenuItem.Tag = Tag;
            return objCommandMenuItem;
        }

        /// <summary>
        /// Adds a temporary combo box holding three fixed options.
        /// </summary>
        public COMMON.CommandBarComboBox TEST_AddMenuComboBox(COMMON.CommandBarPopup MenuBar, String Caption, int Position, string Tag)
        {
            COMMON.CommandBarComboBox objCommandMenuItem = (COMMON.CommandBarComboBox)MenuBar.Controls.Add(COMMON.MsoControlType.msoControlComboBox, missing, missing, Position, true);
            objCommandMenuItem.AddItem("Option 1", missing);
            objCommandMenuItem.AddItem("Option 2", missing);
            objCommandMenuItem.AddItem("Option 3", missing);
            objCommandMenuItem.Caption = Caption;
            objCommandMenuItem.Tag = Tag;
            return objCommandMenuItem;
        }

        /// <summary>
        /// Only records the entry; its control is made at the next command-bar update. The first
        /// call made while an explorer is active also hooks that update.
        /// </summary>
        public LORLEVEX_Outlook_ContextMenuItemInfo AddContextMenuItem(LORLEVEX_Outlook_ContextMenuType contextMenu, String Caption)
        {
            LORLEVEX_Outlook_ContextMenuItemInfo itemInfo = new LORLEVEX_Outlook_ContextMenuItemInfo(contextMenu, Caption);
            ContextMenuItems.Add(itemInfo);
            WireUpdateEvents();
            return itemInfo;
        }

        /// <summary>
        /// A header entry becomes a popup with its Children added beneath it.
        /// </summary>
        public LORLEVEX_Outlook_ContextMenuItemInfo AddContextMenuHeader(LORLEVEX_Outlook_ContextMenuType contextMenu, String Caption)
        {
            LORLEVEX_Outlook_ContextMenuItemInfo itemInfo = new LORLEVEX_Outlook_ContextMenuItemInfo(contextMenu, Caption);
            itemInfo.Header = true;
            ContextMenuItems.Add(itemInfo);
            WireUpdateEvents();
            return itemInfo;
        }

        /// <summary>
        /// Runs at each command-bar update of the hooked explorer. It finds the bars named folder
        /// context menu and context menu, ignoring case, and takes the context type from the first
        /// selected item; with nothing selected the type stays None. The folder bar always gets
        /// FolderContextMenu entries with no current item.
        /// </summary>
        private void LORLEVEX_Outlook_Application_OnUpdate()
        {
            object CurrentItem = GetItemSelectedInExplorer();
            COMMON.CommandBar contextBar = null;
            COMMON.CommandBar folderBar = null;
            LORLEVEX_Outlook_ContextMenuType ContextType = LORLEVEX_Outlook_ContextMenuType.None;

            //Find our context bars and the context we are in
            foreach (COMMON.CommandBar bar in wiredExplorer.CommandBars)
            {
                if (String.Compare(bar.Name, "folder context menu", true) == 0)
                {
                    folderBar = bar;
                }

                if (String.Compare(bar.Name, "context menu", true) == 0)
                {
                    contextBar = bar;
                    if (wiredExplorer.Selection.Count > 0)
                    {
                        // Selection is indexed from 1, so this is the first selected item.
                        // GetItemType reports any unrecognised item as mail, so such items get the
                        // mail entries.
                        switch (GetItemType(wiredExplorer.Selection[1]))
                        {
                            case MO.OlItemType.olMailItem:
                                ContextType = LORLEVEX_Outlook_ContextMenuType.MailItemContextMenu;
                                break;

                            case MO.OlItemType.olContactItem:
                                ContextType = LORLEVEX_Outlook_ContextMenuType.ContactItemContextMenu;
                                break;

                            case MO.OlItemType.olTaskItem:
                                ContextType = LORLEVEX_Outlook_ContextMenuType.TaskItemContextMenu;
                                break;

                            case MO.OlItemType.olJournalItem:
                                ContextType = LORLEVEX_Outlook_ContextMenuType.JournalItemContextMenu;
                                break;

                            case MO.OlItemType.olAppointmentItem:
                                ContextType = LORLEVEX_Outlook_ContextMenuType.AppointmentItemContextMenu;
                                break;

                            case MO.OlItemType.olNoteItem:
                                ContextType = LORLEVEX_Outlook_ContextMenuType.NoteItemContextMenu;
                                break;
                        }
                    }
                }
            }

            //Now we are ready to add menu items
            if (folderBar != null)   
                AddContextMenuItems(folderBar, LORLEVEX_Outlook_ContextMenuType.FolderContextMenu, null);
            if(contextBar != null)   
                AddContextMenuItems(contextBar, ContextType, CurrentItem);
        }

        /// <summary>
        /// The one click handler for every context button. All recorded entries are searched, so
        /// every entry or child whose caption equals the clicked caption (case-sensitive) gets
        /// DoClick.
        /// </summary>
        private void newMenuItem_Click(COMMON.CommandBarButton Ctrl, ref Boolean CancelDefault)
        {
            for (int i = 0; i < ContextMenuItems.Count; i++)
            {
                ClickThroughRecurse(ContextMenuItems[i], Ctrl, ref CancelDefault);
            }
        }

        /// <summary>
        /// Stops at a matching entry without looking at its children; otherwise it searches the
        /// children depth-first.
        /// </summary>
        private void ClickThroughRecurse(LORLEVEX_Outlook_ContextMenuItemInfo info, COMMON.CommandBarButton Ctrl, ref Boolean CancelDefault)
        {
            if (String.Compare(info.Caption, Ctrl.Caption) == 0)
            {
                info.DoClick(Ctrl, ref CancelDefault);
                return;
            }

            foreach (LORLEVEX_Outlook_ContextMenuItemInfo child in info.Children)
            {
                ClickThroughRecurse(child, Ctrl, ref CancelDefault);
            }
        }

        /// <summary>
        /// Deletes only the first control whose caption matches, ignoring case, and reports whether
        /// one was found.
        /// </summary>
        private Boolean RemoveCommandBarButton(COMMON.CommandBar bar, String Caption)
        {
            foreach (COMMON.CommandBarControl control in bar.Controls)
            {
                if (String.Compare(control.Caption, Caption, true) == 0)
                {
                    control.Delete(false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests the item against each item interface in turn and returns the first that fits.
        /// Anything else, including null, is reported as a mail item.
        /// </summary>
        private MO.OlItemType GetItemType(object item)
        {
            MO.MailItem testMailItem = item as MO.MailItem;
            if (testMailItem != null)
            {
                return MO.OlItemType.olMailItem;
            }

            MO.ContactItem testContactItem = item as MO.ContactItem;
            if (testContactItem != null)
            {
                return MO.OlItemType.olContactItem;
            }

            MO.AppointmentItem testAppointmentItem = item as MO.AppointmentItem;
            if (testAppointmentItem != null)
            {
                return MO.OlItemType.olAppointmentItem;
            }

            MO.JournalItem testJournalItem = item as MO.JournalItem;
            if (testJournalItem != null)
            {
                return MO.OlItemType.olJournalItem;
            }

            MO.NoteItem testNoteItem = item as MO.NoteItem;
            if (testNoteItem != null)
            {
                return MO.OlItemType.olNoteItem;
            }

            MO.TaskItem testTaskItem = item as MO.TaskItem;
            if (testTaskItem != null)
            {
                return MO.OlItemType.olTaskItem;
            }

            return MO.OlItemType.olMailItem;
        }

        /************************************ CONTEXT ROUTINES **************************************/
        public COMMON.CommandBarPopup AddContextMenuPopup(LORLEVEX_Outlook_ContextMenuType contextMenu, String Caption)
        {
            return null;
        }

        public COMMON.CommandBarButton AddContextMenuSubItem(LORLEVEX_Outlook_ContextMenuType contextMenu, COMMON.CommandBarPopup parentItem, String Caption)
        {
            return null;
        }

        /// <summary>
        /// Searches depth-first through every folder of every store in the namespace, listing a
        /// folder before its subfolders. Each match is wrapped in a new
        /// LORLEVEX_Outlook_MAPIFolder.
        /// </summary>
        public List<LORLEVEX_Outlook_MAPIFolder> GetFoldersByType(MO.OlItemType folderType)
        {
            List<LORLEVEX_Outlook_MAPIFolder> folders = new List<LORLEVEX_Outlook_MAPIFolder>();
            GetFoldersByTypeRecurse(outlook_namespace.Folders, folderType, folders);
            return folders;
        }

        private void GetFoldersByTypeRecurse(MO.Folders flds, MO.OlItemType folderType, List<LORLEVEX_Outlook_MAPIFolder> folders)
        {
            foreach (MO.MAPIFolder folder in flds)
            {
                // A folder of another type is still searched below, because its subfolders may
                // hold the wanted type.
                if (folder.DefaultItemType == folderType)
                {
                    folders.Add(new LORLEVEX_Outlook_MAPIFolder(folder));
                }

                if (folder.Folders != null)
                {
                    GetFoldersByTypeRecurse(folder.Folders, folderType, folders);
                }
            }
        }

        /************************************ SELECTION ROUTINES **************************************/
        public object GetItemSelectedInExplorer()
        {
            // Gives null when there is no explorer or nothing is selected. With several items
            // selected only the first is returned, since Selection is indexed from 1.
            MO.Explorer explorer = outlook_application.ActiveExplorer();

            if ((explorer != null) && (explorer.Selection.Count > 0))
            {
                object selectedItem = explorer.Selection[1];

                if (selectedItem != null)
                    return selectedItem;
            }

            return null;
        }

        /// <summary>
        /// Gives null when the first selected item is not a mail item.
        /// </summary>
        public MO.MailItem GetEmailSelectedInExplorer()
        {
            return GetItemSelectedInExplorer() as MO.MailItem;
        }

        /*********************************** MISC ROUTINES ******************************************/
        public MO.MAPIFolder GetDefaultFolder(MO.OlDefaultFolders folderType)
        {
            return outlook_namespace.GetDefaultFolder(folderType);
        }

        public MO.Explorer GetActiveExplorer()
        {
            return outlook_application.ActiveExplorer();
        }

        /// <summary>
        /// Matches bar names in the active explorer, ignoring case. Returns the first match, or
        /// null when nothing matches or there is no explorer.
        /// </summary>
        public COMMON.CommandBar FindBar(String BarName)
        {
            MO.Explorer explorer = GetActiveExplorer();

            if (explorer == null)
                return null;

            foreach (COMMON.CommandBar bar in explorer.CommandBars)
            {
                if (String.Compare(bar.Name, BarName, true) == 0)
                {
                    return bar;
                }
            }

            return null;
        }

        /// <summary>
        /// Prefers the item context menu; the folder context menu is returned only when the first
        /// is not found.
        /// </summary>
        public COMMON.CommandBar GetContextBar()
        {
            COMMON.CommandBar bar = FindBar("Context menu");
            if (bar != null)
                return bar;

            bar = FindBar("Folder context menu");
            if (bar != null)
                return bar;

            return null;
        }

        /// <summary>
        /// Empty or unparsable text gives 1 January 4501 instead of an exception.
        /// </summary>
        public static DateTime MakeOutlookDate(String Text)
        {
            if (Text == "")
                return new DateTime(4501, 1, 1);

            try
            {
                return CWString.StrToDate2(Text);
            }
            catch (Exception)
            {
                return new DateTime(4501, 1, 1);
            }
        }

        /// <summary>
        /// These converters match the enum member name exactly and case-sensitively. Any other
        /// text, including null, gives the value at the end, so olmale gives olUnspecified.
        /// </summary>
        public static MO.OlGender MakeOutlookGender(String Text)
        {
            if (String.Compare(Text, "olMale") == 0)
                return MO.OlGender.olMale;

            if (String.Compare(Text, "olFemale") == 0)
                return MO.OlGender.olFemale;

            return MO.OlGender.olUnspecified;
        }

        public static MO.OlImportance MakeOutlookImportance(String Text)
        {
            if (String.Compare(Text, "olImportanceHigh") == 0)
                return MO.OlImportance.olImportanceHigh;

            if (String.Compare(Text, "olImportanceLow") == 0)
                return MO.OlImportance.olImportanceLow;

            return MO.OlImportance.olImportanceNormal;
        }

        /// <summary>
        /// Any text not listed, including olUnMarked itself, falls through to olUnMarked.
        /// </summary>
        public static MO.OlRemoteStatus MakeOutlookRemoteStatus(String Text)
        {
            if (String.Compare(Text, "olMarkedForCopy") == 0)
                return MO.OlRemoteStatus.olMarkedForCopy;

            if (String.Compare(Text, "olMarkedForDelete") == 0)
                return MO.OlRemoteStatus.olMarkedForDelete;

            if (String.Compare(Text, "olMarkedForDownload") == 0)
                return MO.OlRemoteStatus.olMarkedForDownload;

            if (String.Compare(Text, "olRemoteStatusNone") == 0)
                return MO.OlRemoteStatus.olRemoteStatusNone;

            return MO.OlRemoteStatus.olUnMarked;
        }

        public static MO.OlMailingAddress MakeOutlookMailingAddress(String Text)
        {
            if (String.Compare(Text, "olBusiness") == 0)
                return MO.OlMailingAddress.olBusiness;

            if (String.Compare(Text, "olHome") == 0)
                return MO.OlMailingAddress.olHome;

            if (String.Compare(Text, "olOther") == 0)
                return MO.OlMailingAddress.olOther;

            return MO.OlMailingAddress.olNone;
        }

        public static MO.OlSensitivity MakeOutlookSensitivity(String Text)
        {
            if (String.Compare(Text, "olConfidential") == 0)
                return MO.OlSensitivity.olConfidential;

            if (String.Compare(Text, "olPrivate") == 0)
                return MO.OlSensitivity.olPrivate;

            if (String.Compare(Text, "olPersonal") == 0)
                return MO.OlSensitivity.olPersonal;

            return MO.OlSensitivity.olNormal;
        }

        /// <summary>
        /// True only for yes in any letter case; null, empty and all other text give false.
        /// </summary>
        public static Boolean YesNoToBool(String Text)
        {
            if (String.Compare(Text, "yes", true) == 0)
                return true;

            return false;
        }
    }
}
