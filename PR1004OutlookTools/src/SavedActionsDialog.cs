/*
 * Reads the saved action files from a fixed folder under the user's local application data, shows
 * one row per file, and lets the user run, edit, edit and run, schedule or delete the selected
 * one. Load fills lvActions and stores each SavedActionInfo in its row's Tag. GetSelectedAction
 * reads that Tag back for every button. Run, edit and schedule requests leave the dialog only
 * through the CallAction event, whose CallActionEventArgs carry the chosen ActionDetails and an
 * ActionRunType. Delete is handled here by removing the file and its row. The five action buttons
 * are enabled and disabled together, following the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLEVEX.Outlook;
using System.IO;

namespace PR1004___Outlook_Tools
{
    public class SavedActionsDialog : Form
    {
        public SavedActionsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On first use the folder is created and an empty list returned. Only top-level *.sad
        /// files are read, in the order Directory.GetFiles gives, which is not sorted.
        /// </summary>
        public static List<SavedActionInfo> GetSavedActions(bool StoreObjects)
        {
            // The path is built with string formatting and backslash separators: the local
            // application data folder followed by three fixed subfolders.
            var dir = string.Format(@"{0}\Company Works\CWOutlookTools\SavedActions",
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

            List<SavedActionInfo> Result = new List<SavedActionInfo>();
            // Directory.CreateDirectory also creates any missing parent folders. A new folder
            // holds no files, so the empty list is returned at once.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
                return Result;
            }

            string[] Files = Directory.GetFiles(dir, "*.sad");

            foreach (string f in Files)
            {
                // One SavedActionInfo is built per file path, with StoreObjects passed through
                // unchanged. The Load handler passes true.
                Result.Add(new SavedActionInfo(f, StoreObjects));
            }

            return Result;
        }

        #region Event Handlers

        private void SavedActionsDialog_Load(object sender, EventArgs e)
        {
            OutlookUI ui = new OutlookUI();
            // The Details.ImageIndex value set on each row below indexes into this image list.
            lvActions.SmallImageList = ui.GetItemTypeImages();

            List<SavedActionInfo> Actions = GetSavedActions(true);

            foreach (SavedActionInfo Action in Actions)
            {
                ListViewItem lvi = new ListViewItem(Action.ActionName);
                // The Type column shows Details.ActionTitle, while the Name column shows
                // ActionName.
                lvi.SubItems.Add(Action.Details.ActionTitle);
                // Two-digit day, abbreviated month name and four-digit year, using the current
                // culture.
                lvi.SubItems.Add(Action.Details.CreatedOn.ToString("dd MMM yyyy"));
                lvi.ImageIndex = Action.Details.ImageIndex;
                // The Tag is how the button handlers get from a selected row back to its
                // SavedActionInfo.
                lvi.Tag = Action;
                lvActions.Items.Add(lvi);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised synchronously. The handler gets the chosen ActionDetails and how to use it.
        /// </summary>
        public event CallActionEventHandler CallAction;

        /// <summary>
        /// Calls an action with the specified ActionDetails.
        /// </summary>
        /// <param name="Action">The action details to use when calling an action.</param>
        private void DoCallAction(ActionDetails Action, ActionRunType RunType)
        {
            // The dialog is hidden only while the handlers run and shown again after they return.
            // With no subscriber it just hides and reappears.
            this.Visible = false;

            // An event with no subscribers is null, so the raise is guarded.
            if (CallAction != null)
            {
                CallAction(this, new CallActionEventArgs(Action, RunType));
            }

            this.Visible = true;
        }

        #endregion

        #region Misc Event Handlers

        /// <summary>
        /// Selection drives all five action buttons as a set, so none stays enabled once the
        /// selection is cleared.
        /// </summary>
        private void lvActions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvActions.SelectedIndices.Count > 0)
            {
                btnRun.Enabled = true;
                btnEditRun.Enabled = true;
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnSchedule.Enabled = true;
            }
            else
            {
                btnRun.Enabled = false;
                btnEditRun.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnSchedule.Enabled = false;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Only the first selected row counts.
        /// </summary>
        private SavedActionInfo GetSelectedAction()
        {
            if (lvActions.SelectedIndices.Count == 0)
                return null;

            // The as cast yields null if the Tag holds anything else, and every caller then
            // returns without acting.
            return lvActions.Items[lvActions.SelectedIndices[0]].Tag as SavedActionInfo;
        }

        /// <summary>
        /// Each action button, Delete included, has DialogResult.OK. A modal dialog therefore
        /// closes once the Click handler returns.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            SavedActionInfo Action = GetSelectedAction();

            if (Action == null)
                return;

            DoCallAction(Action.Details, ActionRunType.RunAction);
        }

        private void btnEditRun_Click(object sender, EventArgs e)
        {
            SavedActionInfo Action = GetSelectedAction();

            if (Action == null)
                return;

            DoCallAction(Action.Details, ActionRunType.RunEditAction);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            SavedActionInfo Action = GetSelectedAction();

            if (Action == null)
                return;

            DoCallAction(Action.Details, ActionRunType.EditAction);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            SavedActionInfo Action = GetSelectedAction();

            if (Action == null)
                return;

            // Only a Yes answer goes on to delete. No leaves the file and the row untouched.
            if (MessageBox.Show(
                string.Format("Are you sure you want to delete '{0}'?", Action.ActionName),
                "Confirm delete",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // The file goes first. If File.Delete throws, the row and buttons stay as they were
            // and only the error is shown.
            try
            {
                // Delete Action
                File.Delete(Action.ActionFileName);

                // Remove from list view
                lvActions.Items.RemoveAt(lvActions.SelectedIndices[0]);

                // Disable run buttons
                btnRun.Enabled = false;
                btnEditRun.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                // Schedule only tracks selection here. Its Visible stays false as set in the
                // designer.
                btnSchedule.Enabled = false;
            }
            catch (Exception ex)
            {
                // Only the exception's Message is shown. The exception is not rethrown, so the
                // Click handler still returns normally.
                MessageBox.Show(string.Format("Unable to delete action. The error was:\n\n{0}",
                    ex.Message),
                    "Unable to delete action",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnSchedule_Click(object sender, EventArgs e)
        {
            SavedActionInfo Action = GetSelectedAction();

            if (Action == null)
                return;

            DoCallAction(Action.Details, ActionRunType.ScheduleAction);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The container owns checkImages, so disposing it in Dispose frees that image list along
        /// with the form.
        /// </summary>
        private IContainer components = null;
        private Button btnClose;
        private ImageList checkImages;
        private Label lbTitle;
        private ListView lvActions;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button btnRun;
        private Button btnEditRun;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnSchedule;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their handlers. The constructor calls it
        /// before Load runs, so lvActions and the buttons exist when rows are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SavedActionsDialog));
            this.checkImages = new ImageList(this.components);
            this.btnClose = new Button();
            this.lbTitle = new Label();
            this.lvActions = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.btnRun = new Button();
            this.btnEditRun = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.btnSchedule = new Button();
            this.SuspendLayout();
            // 
            // checkImages
            // 
            this.checkImages.ImageStream = ((ImageListStreamer)(resources.GetObject("checkImages.ImageStream")));
            this.checkImages.TransparentColor = Color.Transparent;
            this.checkImages.Images.SetKeyName(0, "check_false.bmp");
            this.checkImages.Images.SetKeyName(1, "check_true.bmp");
            this.checkImages.Images.SetKeyName(2, "check_disabled.bmp");
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(368, 444);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(118, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.Location = new Point(3, 2);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(487, 52);
            this.lbTitle.TabIndex = 4;
            this.lbTitle.Text = "Actions which have previously been saved are shown below. From this dialog you can run, edit and remove saved actions.";
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lvActions
            // 
            this.lvActions.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3});
            this.lvActions.FullRowSelect = true;
            this.lvActions.Location = new Point(6, 57);
            this.lvActions.Name = "lvActions";
            this.lvActions.Size = new Size(480, 352);
            this.lvActions.TabIndex = 5;
            this.lvActions.UseCompatibleStateImageBehavior = false;
            this.lvActions.View = View.Details;
            this.lvActions.SelectedIndexChanged += new EventHandler(this.lvActions_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 233;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 137;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Created On";
            this.columnHeader3.Width = 83;
            // 
            // btnRun
            // 
            this.btnRun.DialogResult = DialogResult.OK;
            this.btnRun.Enabled = false;
            this.btnRun.Location = new Point(6, 415);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(118, 23);
            this.btnRun.TabIndex = 6;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // btnEditRun
            // 
            this.btnEditRun.DialogResult = DialogResult.OK;
            this.btnEditRun.Enabled = false;
            this.btnEditRun.Location = new Point(190, 415);
            this.btnEditRun.Name = "btnEditRun";
            this.btnEditRun.Size = new Size(118, 23);
            this.btnEditRun.TabIndex = 7;
            this.btnEditRun.Text = "Edit and run";
            this.btnEditRun.UseVisualStyleBackColor = true;
            this.btnEditRun.Click += new EventHandler(this.btnEditRun_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DialogResult = DialogResult.OK;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new Point(368, 415);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(118, 23);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DialogResult = DialogResult.OK;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new Point(6, 444);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(118, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnSchedule
            // 
            this.btnSchedule.DialogResult = DialogResult.OK;
            this.btnSchedule.Enabled = false;
            this.btnSchedule.Location = new Point(190, 444);
            this.btnSchedule.Name = "btnSchedule";
            this.btnSchedule.Size = new Size(118, 23);
            this.btnSchedule.TabIndex = 10;
            this.btnSchedule.Text = "Schedule";
            this.btnSchedule.UseVisualStyleBackColor = true;
            this.btnSchedule.Visible = false;
            this.btnSchedule.Click += new EventHandler(this.btnSchedule_Click);
            // 
            // SavedActionsDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.btnSchedule);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnEditRun);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.lvActions);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "SavedActionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Saved Actions";
            this.Load += new EventHandler(this.SavedActionsDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Plain argument holder for CallAction. It does not derive from EventArgs.
    /// </summary>
    public class CallActionEventArgs
    {
        /// <summary>
        /// Leaves both fields at their declared defaults.
        /// </summary>
        public CallActionEventArgs()
        {
        }

        /// <summary>
        /// Fills both fields. DoCallAction builds one of these per request from the selected row's
        /// Details and the button's run type.
        /// </summary>
        public CallActionEventArgs(ActionDetails Action, ActionRunType RunType)
        {
            this.Action = Action;
            this.RunType = RunType;
        }

        /// <summary>
        /// Set by the two-argument constructor from the selected action's Details.
        /// </summary>
        public ActionDetails Action = null;
        /// <summary>
        /// The parameterless constructor leaves Action null and RunType as RunAction.
        /// </summary>
        public ActionRunType RunType = ActionRunType.RunAction;
    }
}
