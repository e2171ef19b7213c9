/*
 * Copies an ActionDetails object's journal sort, entry type, file name and date range settings
 * onto option controls, then writes the user's choices back. LoadData ticks each filter box only
 * when its stored value is set, and UpdateOptions stores none, empty text or
 * CyreRex.CWDateTime.UnassignedDate for any unticked filter, so a save followed by a load shows
 * the same state.
 */
using System;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    public partial class JournalOptionsDialog : Form
    {
        public JournalOptionsDialog()
        {
            InitializeComponent();
            // cbEntryType is left empty here; only the sort list gets a starting selection.
            cbSortType.SelectedIndex = 0;
        }

        public JournalOptionsDialog(int StepNum, ActionDetails ad)
        {
            InitializeComponent();
            this.Text = String.Format("STEP {0} - Select options", StepNum);
            LoadData(ad);

        }

        public void LoadData(ActionDetails ad)
        {
            // The enum value doubles as the list index, so JournalSortType's values must match the
            // item order of cbSortType.
            cbSortType.SelectedIndex = (int)ad.journalSortType;
            cbSort.Checked = !(ad.journalSortType == JournalSortType.none);
            cbSortReverse.Checked = ad.ReverseSort;
            // cbEntryType allows free typing, so any stored text is shown even when it is not one
            // of the listed types.
            cbEntryType.Text = ad.journalEntryType;
            cbType.Checked = ad.journalEntryType != "";
            tbFileName.Text = ad.journalFileName;
            cbFileName.Checked = ad.journalFileName != "";
            dtDateRangeStart.Value = ad.DateRangeStart;
            dtDateRangeEnd.Value = ad.DateRangeEnd;
            // Either bound being set counts as a date range; both stored values have already been
            // copied into the pickers before this test.
            cbDateRange.Checked = ad.DateRangeStart != CyreRex.CWDateTime.UnassignedDate || ad.DateRangeEnd != CyreRex.CWDateTime.UnassignedDate;
            if (!cbDateRange.Checked)
            {
                // With no range stored, the pickers are reset to today so they do not keep the
                // unassigned value that was loaded above.
                dtDateRangeStart.Value = DateTime.Today;
                dtDateRangeEnd.Value = DateTime.Today;
            }
            cbSelectItems.Checked = ad.SelectItems;
        }

        public void UpdateOptions(ActionDetails ad)
        {
            if (cbSort.Checked)
            {
                ad.journalSortType = (JournalSortType)cbSortType.SelectedIndex;
                // These sort keys are plain field names, with a Sortable suffix after a colon for
                // the time and duration keys; a value with no case leaves SortField unchanged.
                switch (ad.journalSortType)
                {
                    case JournalSortType.none:
                        ad.SortField = "";
                        break;
                    case JournalSortType.start_time:
                        ad.SortField = "Start:Sortable";
                        break;
                    case JournalSortType.end_time:
                        ad.SortField = "End:Sortable";
                        break;
                    case JournalSortType.duration:
                        ad.SortField = "Duration:Sortable";
                        break;
                    case JournalSortType.type:
                        ad.SortField = "Type";
                        break;
                    case JournalSortType.subject:
                        ad.SortField = "Subject";
                        break;
                }
            }
            else
            {
                ad.journalSortType = JournalSortType.none;
                ad.SortField = "";
            }
            ad.ReverseSort = cbSortReverse.Checked;
            if (cbType.Checked)
            {
                // The chosen or typed text is stored as it stands, without checking it against the
                // list.
                ad.journalEntryType = cbEntryType.Text;
            }
            else
            {
                ad.journalEntryType = "";
            }
            if (cbFileName.Checked)
            {
                ad.journalFileName = tbFileName.Text;
            }
            else
            {
                ad.journalFileName = "";
            }
            if (cbDateRange.Checked)
            {
                ad.DateRangeStart = dtDateRangeStart.Value;
                ad.DateRangeEnd = dtDateRangeEnd.Value;
            }
            else
            {
                // Both bounds return to the unassigned marker, which LoadData reads back as no
                // date range.
                ad.DateRangeStart = CyreRex.CWDateTime.UnassignedDate;
                ad.DateRangeEnd = CyreRex.CWDateTime.UnassignedDate;
            }
            ad.SelectItems = cbSelectItems.Checked;
        }

    } // JournalOptionsDialog
} // namespace
