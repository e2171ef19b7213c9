/*
 * Copies an ActionDetails object's contact filter and sort settings onto option controls, then
 * writes the user's choices back. The step constructor titles the form and calls LoadData; the
 * caller later hands an ActionDetails to UpdateOptions. Each optional setting pairs a checkbox
 * with a value control, and each box is ticked only when its stored value differs from none, any
 * or empty.
 */
using System;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    public partial class ContactOptionsDialog : Form
    {
        public ContactOptionsDialog()
        {
            InitializeComponent();
            // Without a loaded ActionDetails, both lists start on their first item so neither is
            // left unselected.
            cbSortType.SelectedIndex = 0;
            cbFlagStatusType.SelectedIndex = 0;
        }

        public ContactOptionsDialog(int StepNum, ActionDetails ad)
        {
            InitializeComponent();
            this.Text = String.Format("STEP {0} - Select options", StepNum);
            LoadData(ad);

        }

        public void LoadData(ActionDetails ad)
        {
            cbIgnoreNoAddress.Checked = ad.IgnoreNoAddress;
            cbIgnoreNoPhone.Checked = ad.IgnoreNoPhone;
            cbIgnoreNoEmail.Checked = ad.IgnoreNoEmail;
            // The enum value is used directly as the list index, so ContactSortType's numeric
            // values must match the item positions in cbSortType; the same holds for
            // ContactFlagStatus and cbFlagStatusType.
            cbSortType.SelectedIndex = (int)ad.contactSortType;
            cbSort.Checked = !(ad.contactSortType == ContactSortType.none);
            cbSortReverse.Checked = ad.ReverseSort;
            cbFlagStatusType.SelectedIndex = (int)ad.ContactFlagStatus;
            cbFlagStatus.Checked = !(ad.ContactFlagStatus == ContactFlagStatus.any);
            tbCategory.Text = ad.Category;
            // An empty category leaves the box unticked; Category must not be null, since its
            // Length is read.
            cbCategory.Checked = ad.Category.Length > 0;
            cbSelectItems.Checked = ad.SelectItems;
        }

        public void UpdateOptions(ActionDetails ad)
        {
            ad.IgnoreNoAddress = cbIgnoreNoAddress.Checked;
            ad.IgnoreNoPhone = cbIgnoreNoPhone.Checked;
            ad.IgnoreNoEmail = cbIgnoreNoEmail.Checked;
            // The list selection is stored only while cbSort is ticked. LoadData re-derives cbSort
            // from it.
            ad.contactSortType = cbSort.Checked ? (ContactSortType)cbSortType.SelectedIndex : ContactSortType.none;
            // SortField becomes a field template in braces, and the two name orders join two
            // fields with a colon, e.g. surname_forename gives {LastName}:{FirstName}; a value
            // with no case leaves SortField unchanged.
            switch (ad.contactSortType)
            {
                case ContactSortType.none:
                    ad.SortField = "";
                    break;
                case ContactSortType.display_name:
                    ad.SortField = "{FullName}";
                    break;
                case ContactSortType.surname_forename:
                    ad.SortField = "{LastName}:{FirstName}";
                    break;
                case ContactSortType.forename_surname:
                    ad.SortField = "{FirstName}:{LastName}";
                    break;
                case ContactSortType.postcode:
                    ad.SortField = "{PrimaryAddressPostalCode}";
                    break;
                case ContactSortType.phone:
                    ad.SortField = "{PrimaryTelephoneNumber}";
                    break;
                case ContactSortType.city:
                    ad.SortField = "{PrimaryAddressCity}";
                    break;
                case ContactSortType.country:
                    ad.SortField = "{PrimaryAddressCountry}";
                    break;
            }
            // Reverse order is stored even when sorting is off.
            ad.ReverseSort = cbSortReverse.Checked;
            // Flag status and category are also stored only while their checkboxes are ticked.
            ad.ContactFlagStatus = cbFlagStatus.Checked ? (ContactFlagStatus)cbFlagStatusType.SelectedIndex : ContactFlagStatus.any;
            ad.Category = cbCategory.Checked ? tbCategory.Text : "";
            ad.SelectItems = cbSelectItems.Checked;
            // ShowInfo and GroupField are overwritten on every call, whatever the controls hold.
            ad.ShowInfo = "{DisplayName}";
            ad.GroupField = "";
        }
    } // ContactOptionsDialog
} // namespace
