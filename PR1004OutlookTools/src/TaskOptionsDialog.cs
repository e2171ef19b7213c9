/*
 * Lets the user choose sort, completion, due-date and manual-selection options for tasks in one
 * step of a Next/Back/Cancel dialog sequence. LoadData copies an ActionDetails into the controls,
 * and UpdateOptions writes the controls back into it. The combo boxes' selected indexes are cast
 * directly to and from TaskSortType and TaskCompletionType, so item order must match enum order.
 * EnableControls runs after loading and on each relevant control change, enabling dependent inputs
 * only when they apply.
 */
using System;
using System.Windows.Forms;
using LORLEVEX;
using CyreRex;

namespace PR1004___Outlook_Tools
{
    public partial class TaskOptionsDialog : Form
    {
        public TaskOptionsDialog()
        {
            InitializeComponent();
            cbSortType.SelectedIndex = 0;
        }

        public TaskOptionsDialog(int StepNum, ActionDetails ad)
        {
            InitializeComponent();
            // The step number goes into the title so the same dialog can appear at any position in
            // the sequence.
            this.Text = String.Format("STEP {0} - Select options", StepNum);
            LoadData(ad);
        }

        public void LoadData(ActionDetails ad)
        {
            // An enum value with no matching combo item would make SelectedIndex throw
            // ArgumentOutOfRangeException.
            cbSortType.SelectedIndex = (int)ad.taskSortType;
            cbSort.Checked = (ad.taskSortType != TaskSortType.none);
            cbSortReverse.Checked = ad.ReverseSort;
            cbCompletionType.SelectedIndex = (int)ad.completionType;
            cbCompletionStatus.Checked = (ad.completionType != TaskCompletionType.any);
            // The NumericUpDown keeps its default 0–100 range, so a stored percent outside that
            // range throws here.
            udPercentage.Value = ad.completionPercent;
            cbDueDateRequired.Checked = ad.IgnoreIfNoDueDate;
            dtDateRangeStart.Value = ad.DateRangeStart;
            dtDateRangeEnd.Value = ad.DateRangeEnd;
            // The range checkbox is ticked when either end differs from the unassigned marker,
            // e.g. a set start with an unassigned end.
            cbDateRange.Checked = ad.DateRangeStart != CWDateTime.UnassignedDate || ad.DateRangeEnd != CWDateTime.UnassignedDate;
            cbSelectItems.Checked = ad.SelectItems;

            EnableControls();
        }

        private void EnableControls()
        {
            TaskCompletionType type = (TaskCompletionType)cbCompletionType.SelectedIndex;
            // Only the "> n%" and "< n%" modes use the percentage.
            udPercentage.Enabled = (type == TaskCompletionType.greater_n_percent || type == TaskCompletionType.less_n_percent);

            // Disabling leaves the range checkbox's Checked state alone; UpdateOptions ignores it
            // when due dates are not required.
            cbDateRange.Enabled = cbDueDateRequired.Checked;
            dtDateRangeStart.Enabled = cbDueDateRequired.Checked;
            dtDateRangeEnd.Enabled = cbDueDateRequired.Checked;
        }

        public void UpdateOptions(ActionDetails ad)
        {
            if (cbSort.Checked)
            {
                ad.taskSortType = (TaskSortType)cbSortType.SelectedIndex;
                switch (ad.taskSortType)
                {
                    // The combo's "none" item can be picked even with sorting ticked, giving an
                    // empty SortField.
                    case TaskSortType.none:      ad.SortField = ""; break;
                    case TaskSortType.due_date:  ad.SortField = "DueDate"; break;
                    case TaskSortType.percent_complete: ad.SortField = "PercentComplete"; break;
                    case TaskSortType.subject:   ad.SortField = "Subject"; break;
                }
            }
            else
            {
                ad.taskSortType = TaskSortType.none;
                ad.SortField = "";
            }

            ad.ReverseSort = cbSortReverse.Checked;

            if (cbCompletionStatus.Checked)
            {
                ad.completionType = (TaskCompletionType)cbCompletionType.SelectedIndex;
                // For other modes completionPercent keeps its previous value.
                if (ad.completionType == TaskCompletionType.greater_n_percent || ad.completionType == TaskCompletionType.less_n_percent)
                {
                    ad.completionPercent = (int)udPercentage.Value;
                }
            }
            else
            {
                ad.completionType = TaskCompletionType.any;
            }

            if (cbDueDateRequired.Checked)
            {
                ad.IgnoreIfNoDueDate = true;
                if (cbDateRange.Checked)
                {
                    ad.DateRangeStart = dtDateRangeStart.Value;
                    ad.DateRangeEnd = dtDateRangeEnd.Value;
                }
                else
                {
                    ad.DateRangeStart = CWDateTime.UnassignedDate;
                    ad.DateRangeEnd = CWDateTime.UnassignedDate;
                }
            }
            else
            {
                // Without a due-date requirement, any selected range is discarded.
                ad.IgnoreIfNoDueDate = false;
                ad.DateRangeStart = CWDateTime.UnassignedDate;
                ad.DateRangeEnd = CWDateTime.UnassignedDate;
            }

            ad.SelectItems = cbSelectItems.Checked;
        }

        private void cbCompletionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void cbDueDateRequired_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
    }
}
