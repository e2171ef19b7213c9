using MO = Microsoft.Office.Interop.Outlook;
using COMMON = Microsoft.Office.Core;
using CyreRex;

namespace LORLEVEX.Outlook
{
    public partial class LORLEVEX_Outlook_Application
    {
        /// <summary>
        /// Hooks the active explorer's command-bar update once, so the recorded entries are built
        /// on each update. With no explorer nothing is hooked, and the next call tries again.
        /// </summary>
        private void WireUpdateEvents()
        {
            if (SetUpContextItems)
                return;

            wiredExplorer = outlook_application.ActiveExplorer();
            if (wiredExplorer == null)
                return;

            wiredCommandBars = wiredExplorer.CommandBars;
            wiredCommandBars.OnUpdate += new COMMON._CommandBarsEvents_OnUpdateEventHandler(LORLEVEX_Outlook_Application_OnUpdate);
            SetUpContextItems = true;
        }

        /// <summary>
        /// Deletes the control an earlier update left on the bar for every recorded entry, then puts
        /// each recorded entry for this menu type on it.
        /// </summary>
        private void AddContextMenuItems(COMMON.CommandBar bar, LORLEVEX_Outlook_ContextMenuType contextType, object CurrentItem)
        {
            foreach (LORLEVEX_Outlook_ContextMenuItemInfo info in ContextMenuItems)
                RemoveCommandBarButton(bar, info.Caption);
            foreach (LORLEVEX_Outlook_ContextMenuItemInfo info in ContextMenuItems)
            {
                if (info.ContextMenu == contextType)
                    AddContextMenuControl(bar.Controls, info, CurrentItem);
            }
        }

        /// <summary>
        /// A hidden entry is left off; a disabled one is added greyed out. Buttons are temporary and
        /// their clicks go through newMenuItem_Click, which routes them by caption.
        /// </summary>
        private void AddContextMenuControl(COMMON.CommandBarControls controls, LORLEVEX_Outlook_ContextMenuItemInfo info, object CurrentItem)
        {
            LORLEVEX_Outlook_ContextMenuItemShowType showType = info.DoShow(CurrentItem);
            if (showType == LORLEVEX_Outlook_ContextMenuItemShowType.hidden)
                return;

            if (info.Header)
            {
                COMMON.CommandBarPopup popup = (COMMON.CommandBarPopup)controls.Add(COMMON.MsoControlType.msoControlPopup, missing, missing, missing, true);
                popup.Caption = info.Caption;
                popup.Enabled = (showType == LORLEVEX_Outlook_ContextMenuItemShowType.enabled);
                foreach (LORLEVEX_Outlook_ContextMenuItemInfo child in info.Children)
                {
                    AddContextMenuControl(popup.Controls, child, CurrentItem);
                }
                return;
            }

            COMMON.CommandBarButton button = (COMMON.CommandBarButton)controls.Add(COMMON.MsoControlType.msoControlButton, missing, missing, missing, true);
            button.Caption = info.Caption;
            button.Enabled = (showType == LORLEVEX_Outlook_ContextMenuItemShowType.enabled);
            button.Click += new COMMON._CommandBarButtonEvents_ClickEventHandler(newMenuItem_Click);
        }
    }
}
