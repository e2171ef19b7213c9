/*
 * Shows one wizard step in which saved subfolder mappings and unmapped e-mail addresses appear
 * together in a checkable list view. The user ticks rows and types a folder name for the selected
 * row. LoadData sorts the saved mappings by folder name into the first group, then adds each new
 * address from the e-mail rows to the second group. A text box lies over the Folder column of the
 * selected row, and its edits are written into that row's SubFolderInfo Tag. UpdateOptions copies
 * the checked rows back into the ActionDetails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLEVEX.Outlook;

namespace PR1004___Outlook_Tools
{
    public class SelectSubfolderMappingDialog : Form
    {
        public SelectSubfolderMappingDialog()
        {
            InitializeComponent();
        }

        private SubFolderInfo SelectedSubFolderInfo = null;
        private ListViewItem SelectedItem = null;
        LORLEVEX_Outlook_Application app;

        private int StepNum;

        /// <summary>
        /// InitializeComponent must run before LoadData, which reads lvMappings groups and btnNext.
        /// The title set here replaces the designer's text.
        /// </summary>
        public SelectSubfolderMappingDialog(int StepNum, LORLEVEX_Outlook_Application app, List<DataItem> emails, 
            ActionDetails ad)
        {
            this.app = app;
            this.StepNum = StepNum;
            InitializeComponent();
            this.Text = string.Format("STEP {0} - Select subfolders for each address", StepNum);

            LoadData(emails, ad);
        }

        public void LoadData(List<DataItem> emails, ActionDetails ad)
        {
            // Case-insensitive bubble sort by FolderName that reorders the caller's ad.SubFolders
            // in place, repeating passes until one makes no swap. For example, ["b","A","c"]
            // becomes ["A","b","c"] after one swap, and a second pass confirms the order. An empty
            // or one-item list ends after one pass.
            bool Swapped = true;

            // sort actiondetails list
            while (Swapped)
            {
                Swapped = false;
                for (int i = 0; i < ad.SubFolders.Count - 1; i++)
                {
                    SubFolderInfo sfi1 = ad.SubFolders[i];
                    SubFolderInfo sfi2 = ad.SubFolders[i + 1];

                    if (string.Compare(sfi1.FolderName, sfi2.FolderName, true) > 0)
                    {
                        Swapped = true;
                        ad.SubFolders[i] = sfi2;
                        ad.SubFolders[i + 1] = sfi1;
                    }
                }
            }
            for (int i = 0; i < ad.SubFolders.Count; i++)
            {
                SubFolderInfo sfi = ad.SubFolders[i];
                ListViewItem lvi = new ListViewItem(sfi.EmailAddress);
                lvi.SubItems.Add(sfi.FolderName);
                lvi.Checked = sfi.Selected;
                lvi.Tag = sfi;
                // Groups[0] is "Saved mappings" and Groups[1] is "Unmapped e-mail addresses",
                // following the order in which InitializeComponent adds them.
                lvi.Group = lvMappings.Groups[0];
                lvMappings.Items.Add(lvi);
            }

            for (int i = 0; i < emails.Count; i++)
            {
                // Column 0 is read as the display name and column 1 as the address, so each
                // DataItem needs at least two columns.
                string Name = emails[i].Columns[0];
                string EmailAddress = emails[i].Columns[1];

                // Ensure that the email address does not exist in the list of 
                // saved actions.
                if (!ExistsInSubFolder(EmailAddress))
                {
                    ListViewItem lvi = new ListViewItem(EmailAddress);
                    lvi.SubItems.Add("");
                    lvi.Checked = false;
                    lvi.Tag = new SubFolderInfo(Name, EmailAddress, "", false);
                    lvi.Group = lvMappings.Groups[1];
                    lvMappings.Items.Add(lvi);
                }
            }

            // Next starts enabled only when some saved mapping was already selected.
            btnNext.Enabled = lvMappings.CheckedIndices.Count > 0;
        }

        private bool ExistsInSubFolder(string EmailAddress)
        {
            for (int i = 0; i < lvMappings.Items.Count; i++)
            {
                SubFolderInfo sfi = lvMappings.Items[i].Tag as SubFolderInfo;

                if ((sfi != null) && (sfi.EmailAddress == EmailAddress))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds ad.SubFolders from scratch in list view order, keeping only checked rows; each
        /// Tag already carries any folder name edited in the dialog.
        /// </summary>
        public void UpdateOptions(ActionDetails ad)
        {
            ad.SubFolders.Clear();

            for (int i = 0; i < lvMappings.Items.Count; i++)
            {
                ListViewItem lvi = lvMappings.Items[i];

                if (lvi.Checked)
                {
                    ad.SubFolders.Add(lvi.Tag as SubFolderInfo);
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Lays the edit box over the Folder column: with the designer widths its left edge is 6 +
        /// 239 = 245 and its width is 211.
        /// </summary>
        private void SelectSubfolderMappingDialog_Load(object sender, EventArgs e)
        {
            tbEdit.Left = lvMappings.Left + lvMappings.Columns[0].Width;
            tbEdit.Width = lvMappings.Columns[1].Width;
            tbEdit.Visible = false;
        }

        private void lvMappings_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so CheckedIndices still counts the
            // row being unchecked. "> 1" keeps Next enabled only if another row stays checked;
            // unchecking the last checked row gives a count of 1 and disables it.
            if (e.NewValue == CheckState.Checked)
            {
                btnNext.Enabled = true;
            }
            else
            {
                btnNext.Enabled = lvMappings.CheckedIndices.Count > 1;
            }

            ListViewItem SelectedLVI = lvMappings.Items[e.Index];
            SubFolderInfo sfi = SelectedLVI.Tag as SubFolderInfo;
            if (sfi != null)
            {
                sfi.Selected = e.NewValue == CheckState.Checked;
            }

            // A row with no folder name gets its Name as the folder on its first check or uncheck.
            // The edit box is refreshed when that row is selected, which also re-raises
            // tbEdit_TextChanged with the same value.
            if ((sfi != null) && (sfi.FolderName == ""))
            {
                sfi.FolderName = sfi.Name;
                SelectedLVI.SubItems[1].Text = sfi.Name;

                if (SelectedLVI == SelectedItem)
                {
                    tbEdit.Text = sfi.Name;
                }
            }
        }

        int SelectedItemTopPos;

        private void lvMappings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvMappings.SelectedIndices.Count == 0)
            {
                SelectedSubFolderInfo = null;
                SelectedItem = null;
                tbEdit.Visible = false;
                return;
            }

            SelectedItem = lvMappings.Items[lvMappings.SelectedIndices[0]];
            SelectedSubFolderInfo = SelectedItem.Tag as SubFolderInfo;

            tbEdit.Text = SelectedItem.SubItems[1].Text;

            // GetItemRect gives list-view coordinates; MoveEditBox adds lvMappings.Top to place
            // the box on the form.
            Rectangle rect = lvMappings.GetItemRect(lvMappings.SelectedIndices[0], ItemBoundsPortion.ItemOnly);
            MoveEditBox(rect);
            tbEdit.Visible = true;
            tbEdit.Focus();
        }

        public void MoveEditBox(Rectangle rect)
        {
            SelectedItemTopPos = rect.Top;
            tbEdit.Top = SelectedItemTopPos + lvMappings.Top;
            tbEdit.Height = rect.Height;
            // Hides the box when the row has scrolled outside the visible bounds of the list view.
            tbEdit.Visible = (tbEdit.Top >= lvMappings.Top) && (tbEdit.Bottom <= lvMappings.Bottom);
        }

        private void tbEdit_Leave(object sender, EventArgs e)
        {
            if (SelectedSubFolderInfo == null)
                return;

            // TextChanged already stores each edit; this writes the final text once more when
            // focus leaves.
            SelectedSubFolderInfo.FolderName = tbEdit.Text;
        }

        /// <summary>
        /// Timer to keep the edit box alongside a list view item, when column headers change.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (SelectedItem == null)
                return;

            // Repositions only when the row's top has moved, for example after scrolling, so most
            // ticks do nothing.
            Rectangle rect = lvMappings.GetItemRect(lvMappings.SelectedIndices[0], ItemBoundsPortion.ItemOnly);
            if (rect.Top != SelectedItemTopPos)
            {
                MoveEditBox(rect);
            }
        }

        private void tbEdit_TextChanged(object sender, EventArgs e)
        {
            if (SelectedItem == null)
                return;

            if (SelectedSubFolderInfo == null)
                return;

            // Updates both the visible Folder cell and the Tag that UpdateOptions returns.
            SelectedItem.SubItems[1].Text = tbEdit.Text;
            SelectedSubFolderInfo.FolderName = tbEdit.Text;
        }

        public bool SavePermanentMappings
        {
            // Checked by default, as set in InitializeComponent.
            get { return cbSaveMappings.Checked; }
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Button btnNext;
        private Button btnBack;
        private Button btnCancel;
        private ImageList checkImages;
        private Label lbTitle;
        private CheckBox cbSaveMappings;
        private ListView lvMappings;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TextBox tbEdit;
        private Timer timer1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container holds the image list and the timer, so the timer stops ticking
                // once the dialog is disposed.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Next returns Yes and starts disabled, Back returns No, and Cancel returns Cancel, so the
        /// closing button decides the result of ShowDialog. The timer is enabled as soon as it is
        /// created.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectSubfolderMappingDialog));
            ListViewGroup lvgSaved = new ListViewGroup("Saved mappings", HorizontalAlignment.Left);
            ListViewGroup lvgUnmapped = new ListViewGroup("Unmapped e-mail addresses", HorizontalAlignment.Left);
            this.checkImages = new ImageList(this.components);
            this.btnNext = new Button();
            this.btnBack = new Button();
            this.btnCancel = new Button();
            this.lbTitle = new Label();
            this.cbSaveMappings = new CheckBox();
            this.lvMappings = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.tbEdit = new TextBox();
            this.timer1 = new Timer(this.components);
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
            // btnNext
            // 
            this.btnNext.DialogResult = DialogResult.Yes;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new Point(415, 444);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = DialogResult.No;
            this.btnBack.Location = new Point(334, 444);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "<< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(3, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.Location = new Point(3, 2);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(487, 52);
            this.lbTitle.TabIndex = 4;
            this.lbTitle.Text = "Select which senders/recipients are to be moved to separate folders, and the folders to send them to.";
            this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbSaveMappings
            // 
            this.cbSaveMappings.AutoSize = true;
            this.cbSaveMappings.Checked = true;
            this.cbSaveMappings.CheckState = CheckState.Checked;
            this.cbSaveMappings.Location = new Point(6, 403);
            this.cbSaveMappings.Name = "cbSaveMappings";
            this.cbSaveMappings.Size = new Size(196, 17);
            this.cbSaveMappings.TabIndex = 12;
            this.cbSaveMappings.Text = "Save these mappings for future use.";
            this.cbSaveMappings.UseVisualStyleBackColor = true;
            // 
            // lvMappings
            // 
            this.lvMappings.CheckBoxes = true;
            this.lvMappings.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            this.lvMappings.FullRowSelect = true;
            lvgSaved.Header = "Saved mappings";
            lvgSaved.Name = "lvgSaved";
            lvgUnmapped.Header = "Unmapped e-mail addresses";
            lvgUnmapped.Name = "lvgUnmapped";
            this.lvMappings.Groups.AddRange(new ListViewGroup[] {
                lvgSaved,
                lvgUnmapped});
            this.lvMappings.Location = new Point(6, 57);
            this.lvMappings.Name = "lvMappings";
            this.lvMappings.Size = new Size(478, 340);
            this.lvMappings.TabIndex = 13;
            this.lvMappings.UseCompatibleStateImageBehavior = false;
            this.lvMappings.View = View.Details;
            this.lvMappings.SelectedIndexChanged += new EventHandler(this.lvMappings_SelectedIndexChanged);
            this.lvMappings.ItemCheck += new ItemCheckEventHandler(this.lvMappings_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Email Address";
            this.columnHeader1.Width = 239;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Folder";
            this.columnHeader2.Width = 211;
            // 
            // tbEdit
            // 
            this.tbEdit.Location = new Point(275, 93);
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new Size(160, 20);
            this.tbEdit.TabIndex = 15;
            this.tbEdit.TextChanged += new EventHandler(this.tbEdit_TextChanged);
            this.tbEdit.Leave += new EventHandler(this.tbEdit_Leave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // SelectSubfolderMappingDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.tbEdit);
            this.Controls.Add(this.lvMappings);
            this.Controls.Add(this.cbSaveMappings);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "SelectSubfolderMappingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "STEP 3 - Select output file";
            this.Load += new EventHandler(this.SelectSubfolderMappingDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
