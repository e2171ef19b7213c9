/*
 * Edits the e-mail filter, sort, de-duplication and item-selection settings held in an
 * ActionDetails object, shown as one numbered step whose Next, Back and Cancel buttons close the
 * form with DialogResult Yes, No and Cancel. LoadData copies the settings into the controls, where
 * most optional filters pair a check box with a drop-down, date pickers or a text box.
 * UpdateOptions reads them back, turning each unchecked option into a neutral value and deriving
 * template strings such as DeduplicateField, SortField and ShowInfo. The casts between enums and
 * SelectedIndex tie each enum's numeric values to the item order set in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace PR1004___Outlook_Tools
{
    public partial class EmailOptionsDialog : Form
    {
        // ===================================================
        public EmailOptionsDialog()
        {
            InitializeComponent();

            // Starts six drop-downs on their first item so the casts in UpdateOptions never see
            // -1; cbShowInfo is left unselected here.
            cbDeduplicateType.SelectedIndex = 0;
            cbSortType.SelectedIndex = 0;
            cbFlagStatusType.SelectedIndex = 0;
            cbReadStatusType.SelectedIndex = 0;
            cbImportanceType.SelectedIndex = 0;
            cbGroupByType.SelectedIndex = 0;
        }

        // ===================================================
        public EmailOptionsDialog(int StepNum, ActionDetails ad)
        {
            InitializeComponent();

            // The same dialog can appear at different positions in the step sequence, so the
            // designer title "STEP 4" is replaced, e.g. StepNum 2 gives "STEP 2 - Select options".
            this.Text = String.Format("STEP {0} - Select options", StepNum);
            this.LoadData(ad);
        }

        // ===================================================
        public void LoadData(ActionDetails ad)
        {
            // SelectedIndex throws ArgumentOutOfRangeException if the enum value is outside the
            // item count, so every enum value must stay within its list's range.
            cbDeduplicateType.SelectedIndex = (int)ad.EmailDeduplicateType;
            // The check box shows whether the option is active, derived from the enum rather than
            // stored separately; "none" means off.
            cbDeduplicate.Checked = (ad.EmailDeduplicateType != EmailDeduplicateType.none);

            cbIncludeSent.Checked = ad.IncludeSent;
            cbIncludeReceived.Checked = ad.IncludeReceived;

            // Third-party addresses only apply when tabulating e-mail addresses; otherwise the box
            // stays greyed but its saved value is still loaded.
            cbIncludeThirdPartyAddresses.Enabled = (ad.Tabulation == TabulateType.email_addresses);
            cbIncludeThirdPartyAddresses.Checked = ad.IncludeThirdPartyRecipients;
            cbIgnoreNoFriendly.Checked = ad.IgnoreNoFriendlyName;

            cbSortType.SelectedIndex = (int)ad.emailSortType;
            cbSort.Checked = (ad.emailSortType != EmailSortType.none);
            cbSortReverse.Checked = ad.ReverseSort;

            cbFlagStatusType.SelectedIndex = (int)ad.EmailFlagStatus;
            cbFlagStatus.Checked = (ad.EmailFlagStatus != EmailFlagStatus.any);

            cbReadStatusType.SelectedIndex = (int)ad.EmailReadStatus;
            cbReadStatus.Checked = (ad.EmailReadStatus != EmailReadStatus.any);

            dtDateRangeStart.Value = ad.DateRangeStart;
            dtDateRangeEnd.Value = ad.DateRangeEnd;
            // The range counts as set if either end differs from UnassignedDate, so a single-ended
            // range still ticks the box.
            cbDateRange.Checked = (ad.DateRangeStart != CyreRex.CWDateTime.UnassignedDate || ad.DateRangeEnd != CyreRex.CWDateTime.UnassignedDate);
            if (!cbDateRange.Checked)
            {
                // When no range is set, the pickers show today rather than the placeholder date,
                // so ticking the box later starts from a usable value.
                dtDateRangeStart.Value = DateTime.Today;
                dtDateRangeEnd.Value = DateTime.Today;
            }

            cbImportanceType.SelectedIndex = (int)ad.ImportanceStatus;
            cbImportance.Checked = (ad.ImportanceStatus != EmailImportanceStatus.any);

            tbCategory.Text = ad.Category;
            cbCategory.Checked = (ad.Category.Length > 0);

            // Setting Checked raises CheckedChanged only when the value actually changes, which
            // runs cbSelectItems_CheckedChanged to enable or disable the show-info and grouping
            // controls.
            cbSelectItems.Checked = ad.SelectItems;

            cbGroupByType.SelectedIndex = (int)ad.emailGroupType;
            cbGroupBy.Checked = ad.emailGroupType != EmailGroupByType.none;

            cbShowInfo.SelectedIndex = (int)ad.emailShowInfoType;

        }

        // ===================================================
        public void UpdateOptions(ActionDetails ad)
        {
            // Deduplicate
            if (cbDeduplicate.Checked)
            {
                // The drop-down is read only when its box is ticked; an unticked box forces none
                // whatever is selected.
                ad.EmailDeduplicateType = (EmailDeduplicateType)cbDeduplicateType.SelectedIndex;
            }
            else
            {
                ad.EmailDeduplicateType = EmailDeduplicateType.none;
            }

            // Dedupe keys are brace-delimited field templates joined by commas, e.g. name_address
            // yields "{Remote Name},{Remote Address}". An enum value with no case leaves
            // DeduplicateField unchanged.
            switch (ad.EmailDeduplicateType)
            {
                case EmailDeduplicateType.none:
                    ad.DeduplicateField = "";
                    break;
                case EmailDeduplicateType.name:
                    ad.DeduplicateField = "{Remote Name}";
                    break;
                case EmailDeduplicateType.address:
                    ad.DeduplicateField = "{Remote Address}";
                    break;
                case EmailDeduplicateType.name_address:
                    ad.DeduplicateField = "{Remote Name},{Remote Address}";
                    break;
                case EmailDeduplicateType.name_telephone:
                    ad.DeduplicateField = "{Sender Name},{Telephone}";
                    break;

            }


            // Include sent/incoming
            ad.IncludeSent = cbIncludeSent.Checked;
            ad.IncludeReceived = cbIncludeReceived.Checked;

            // Include 3rd-party addresses
            ad.IncludeThirdPartyRecipients = cbIncludeThirdPartyAddresses.Checked;

            // Ignore no friendly-name;
            ad.IgnoreNoFriendlyName = cbIgnoreNoFriendly.Checked;

            // Sorting
            if (cbSort.Checked)
            {
                ad.emailSortType = (EmailSortType)cbSortType.SelectedIndex;
                
                // Unlike the dedupe templates, SortField holds a bare field name without braces;
                // e.g. sent_date gives "Sent Date: Sortable".
                switch (ad.emailSortType)
                {
                    case EmailSortType.none:
                        ad.SortField = "";
                        break;
                    case EmailSortType.name:
                        ad.SortField = "Remote Name";
                        break;
                    case EmailSortType.address:
                        ad.SortField = "Remote Address";
                        break;
                    case EmailSortType.sent_date:
                        ad.SortField = "Sent Date: Sortable";
                        break;
                    case EmailSortType.size:
                        ad.SortField = "Size: Sortable";
                        break;
                    case EmailSortType.attachment_type:
                        ad.SortField = "First Attachment Type";
                        break;
                }
            }
            else
            {
                // Clearing both the enum and SortField keeps them consistent when sorting is
                // switched off.
                ad.emailSortType = EmailSortType.none;
                ad.SortField = "";
            }

            // Reverse order is copied even when sorting is off, so the setting persists if sorting
            // is re-enabled later.
            ad.ReverseSort = cbSortReverse.Checked;

            // Flagged status
            if (cbFlagStatus.Checked)
            {
                ad.EmailFlagStatus = (EmailFlagStatus)cbFlagStatusType.SelectedIndex;
            }
            else
            {
                ad.EmailFlagStatus = EmailFlagStatus.any;
            }

            // Read status
            if (cbReadStatus.Checked)
            {
                ad.EmailReadStatus = (EmailReadStatus)cbReadStatusType.SelectedIndex;
            }
            else
            {
                ad.EmailReadStatus = EmailReadStatus.any;
            }

            // Date range
            if (cbDateRange.Checked)
            {
                ad.DateRangeStart = dtDateRangeStart.Value;
                ad.DateRangeEnd = dtDateRangeEnd.Value;
            }
            else
            {
                // UnassignedDate on both ends is the marker LoadData tests to decide the range is
                // off.
                ad.DateRangeStart = CyreRex.CWDateTime.UnassignedDate;
                ad.DateRangeEnd = CyreRex.CWDateTime.UnassignedDate;
            }

            // Importance
            if (cbImportance.Checked)
            {
                ad.ImportanceStatus = (EmailImportanceStatus)cbImportanceType.SelectedIndex;
            }
            else
            {
                ad.ImportanceStatus = EmailImportanceStatus.any;
            }

            // Category
            if (cbCategory.Checked)
            {
                // The category text is taken as typed, with no trimming; an empty box with the
                // check ticked still stores "".
                ad.Category = tbCategory.Text;
            }
            else
            {
                ad.Category = "";
            }

            // Select items
            if (cbSelectItems.Checked)
            {
                ad.SelectItems = true;

                // Show-info and grouping are only written when manual selection is on; otherwise
                // ad keeps its previous emailShowInfoType, ShowInfo, emailGroupType and
                // GroupField.
                ad.emailShowInfoType = (EmailShowInfoType)cbShowInfo.SelectedIndex;

                switch (ad.emailShowInfoType)
                {
                    case EmailShowInfoType.subject:
                        ad.ShowInfo = "{Subject}";
                        break;
                    case EmailShowInfoType.sender:
                        ad.ShowInfo = "{Remote Name}";
                        break;
                    case EmailShowInfoType.sender_subject:
                        ad.ShowInfo = "[{Remote Name}] {Subject}";
                        break;
                    case EmailShowInfoType.date_subject:
                        ad.ShowInfo = "[{Sent Date}] {Subject}";
                        break;
                    case EmailShowInfoType.sender_date_subject:
                        ad.ShowInfo = "[{Remote Name}, {Sent Date}] {Subject}";
                        break;
                    case EmailShowInfoType.attachments:
                        ad.ShowInfo = "{Attachment names}";
                        break;
                    case EmailShowInfoType.sender_attachments:
                        ad.ShowInfo = "[{Remote Name}] {First Attachment Name}";
                        break;
                    case EmailShowInfoType.date_attachments:
                        ad.ShowInfo = "[{Sent Date}] {First Attachment Name}";
                        break;
                    case EmailShowInfoType.sender_date_attachments:
                        ad.ShowInfo = "[{Remote Name}, {Sent Date}] {First Attachment Name}";
                        break;
                    case EmailShowInfoType.sender_telephone:
                        ad.ShowInfo = "{Sender Name}: {PhoneNumber}";
                        break;
                }

                if (cbGroupBy.Checked)
                {
                    ad.emailGroupType = (EmailGroupByType)cbGroupByType.SelectedIndex;
                    // GroupField is the displayed item text itself, e.g. index 1 gives "Sender
                    // Name", so renaming a list item changes the stored field name.
                    ad.GroupField = cbGroupByType.Items[cbGroupByType.SelectedIndex].ToString();
                }
                else
                {
                    ad.emailGroupType = EmailGroupByType.none;
                    ad.GroupField = "";
                }
            }
            else
            {
                // Only the flag is cleared here; the earlier show-info and group settings stay in
                // ad so LoadData can restore them.
                ad.SelectItems = false;
            }

        }

        private void cbSelectItems_CheckedChanged(object sender, EventArgs e)
        {
            // All three controls only matter during manual selection, so they follow this box's
            // state.
            cbShowInfo.Enabled = cbSelectItems.Checked;
            cbGroupBy.Enabled = cbSelectItems.Checked;
            cbGroupByType.Enabled = cbSelectItems.Checked;
        }

    }

    /// <summary>
    /// Holds one result row: its column values, an arbitrary Tag object, and the computed strings
    /// used for display, grouping, sorting and de-duplication. The strings start empty and the list
    /// starts allocated.
    /// </summary>
    public class DataItem
    {
        public List<string> Columns = new List<string>();
        public object Tag = null;
        public string ShowInfo = "";
        public string Group = "";
        public string SortString = "";
        public string DeDupeString = "";
    }
}
