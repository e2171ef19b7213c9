using System;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// One step of the action's steps. Next returns Yes, Back returns No and Cancel returns Cancel.
    /// The caller copies the choices back through UpdateOptions only after Next.
    /// </summary>
    public class SelectFileDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFileDialog));
            this.checkImages = new System.Windows.Forms.ImageList(this.components);
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cbOpenFile = new System.Windows.Forms.CheckBox();
            this.cbAppendFile = new System.Windows.Forms.CheckBox();
            this.cbAddWorksheet = new System.Windows.Forms.CheckBox();
            this.cbAddAsTable = new System.Windows.Forms.CheckBox();
            this.cbAddHeaders = new System.Windows.Forms.CheckBox();
            this.cbLimitChars = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkImages
            // 
            this.checkImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("checkImages.ImageStream")));
            this.checkImages.TransparentColor = System.Drawing.Color.Transparent;
            this.checkImages.Images.SetKeyName(0, "check_false.bmp");
            this.checkImages.Images.SetKeyName(1, "check_true.bmp");
            this.checkImages.Images.SetKeyName(2, "check_disabled.bmp");
            // 
            // btnNext
            // 
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(415, 444);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnBack.Location = new System.Drawing.Point(334, 444);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "<< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(3, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitle.Location = new System.Drawing.Point(3, 2);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(487, 52);
            this.lbTitle.TabIndex = 4;
            this.lbTitle.Text = "Select the file which you want to save the information to. You can also select va" +
    "rious options below.";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(12, 57);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(397, 20);
            this.tbFileName.TabIndex = 5;
            this.tbFileName.TextChanged += new System.EventHandler(this.tbFileName_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(413, 55);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cbOpenFile
            // 
            this.cbOpenFile.AutoSize = true;
            this.cbOpenFile.Location = new System.Drawing.Point(12, 83);
            this.cbOpenFile.Name = "cbOpenFile";
            this.cbOpenFile.Size = new System.Drawing.Size(174, 17);
            this.cbOpenFile.TabIndex = 7;
            this.cbOpenFile.Text = "Open the new file after creation";
            this.cbOpenFile.UseVisualStyleBackColor = true;
            // 
            // cbAppendFile
            // 
            this.cbAppendFile.AutoSize = true;
            this.cbAppendFile.Checked = true;
            this.cbAppendFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAppendFile.Location = new System.Drawing.Point(12, 106);
            this.cbAppendFile.Name = "cbAppendFile";
            this.cbAppendFile.Size = new System.Drawing.Size(227, 17);
            this.cbAppendFile.TabIndex = 8;
            this.cbAppendFile.Text = "Append to the end of file if it already exists.";
            this.cbAppendFile.UseVisualStyleBackColor = true;
            // 
            // cbAddWorksheet
            // 
            this.cbAddWorksheet.AutoSize = true;
            this.cbAddWorksheet.Checked = true;
            this.cbAddWorksheet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAddWorksheet.Location = new System.Drawing.Point(12, 129);
            this.cbAddWorksheet.Name = "cbAddWorksheet";
            this.cbAddWorksheet.Size = new System.Drawing.Size(241, 17);
            this.cbAddWorksheet.TabIndex = 9;
            this.cbAddWorksheet.Text = "Add worksheet to workbook if it already exists";
            this.cbAddWorksheet.UseVisualStyleBackColor = true;
            // 
            // cbAddAsTable
            // 
            this.cbAddAsTable.AutoSize = true;
            this.cbAddAsTable.Location = new System.Drawing.Point(12, 152);
            this.cbAddAsTable.Name = "cbAddAsTable";
            this.cbAddAsTable.Size = new System.Drawing.Size(94, 17);
            this.cbAddAsTable.TabIndex = 10;
            this.cbAddAsTable.Text = "Add as a table";
            this.cbAddAsTable.UseVisualStyleBackColor = true;
            // 
            // cbAddHeaders
            // 
            this.cbAddHeaders.AutoSize = true;
            this.cbAddHeaders.Checked = true;
            this.cbAddHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAddHeaders.Location = new System.Drawing.Point(12, 175);
            this.cbAddHeaders.Name = "cbAddHeaders";
            this.cbAddHeaders.Size = new System.Drawing.Size(128, 17);
            this.cbAddHeaders.TabIndex = 11;
            this.cbAddHeaders.Text = "Add column headings";
            this.cbAddHeaders.UseVisualStyleBackColor = true;
            // 
            // cbLimitChars
            // 
            this.cbLimitChars.AutoSize = true;
            this.cbLimitChars.Location = new System.Drawing.Point(12, 198);
            this.cbLimitChars.Name = "cbLimitChars";
            this.cbLimitChars.Size = new System.Drawing.Size(273, 17);
            this.cbLimitChars.TabIndex = 12;
            this.cbLimitChars.Text = "Limit to 32,767 characters per field (for CSV in Excel)";
            this.cbLimitChars.UseVisualStyleBackColor = true;
            // 
            // SelectFileDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.cbLimitChars);
            this.Controls.Add(this.cbAddHeaders);
            this.Controls.Add(this.cbAddAsTable);
            this.Controls.Add(this.cbAddWorksheet);
            this.Controls.Add(this.cbAppendFile);
            this.Controls.Add(this.cbOpenFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "SelectFileDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STEP 3 - Select output file";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList checkImages;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox cbOpenFile;
        private System.Windows.Forms.CheckBox cbAppendFile;
        private System.Windows.Forms.CheckBox cbAddWorksheet;
        private System.Windows.Forms.CheckBox cbAddAsTable;
        private System.Windows.Forms.CheckBox cbAddHeaders;
        private System.Windows.Forms.CheckBox cbLimitChars;

        public string SaveFilter = "";
        public string DefaultFileName = "";

        /// <summary>
        /// This constructor leaves the designer's defaults, an empty SaveFilter and an empty
        /// DefaultFileName.
        /// </summary>
        public SelectFileDialog()
        {
            InitializeComponent();
        }



        #region Constructors

        public SelectFileDialog(int StepNum, ActionDetails ad)
        {
            InitializeComponent();

            // Replaces the designer's fixed "STEP 3" title with the step number the caller gives.
            this.Text = String.Format("STEP {0} - Select output file and options", StepNum);
            LoadData(ad);
        }

        #endregion


        public void LoadData(ActionDetails ad)
        {
            cbAddAsTable.Checked = ad.AddAsTable;
            cbAddHeaders.Checked = ad.AddColumnHeaders;
            cbAddWorksheet.Checked = ad.AddWorksheet;
            cbAppendFile.Checked = ad.Append;
            cbOpenFile.Checked = ad.OpenFile;
            tbFileName.Text = ad.OutputFile;
            // Stored choices are set first so that SetOutputType can then force the ones the
            // output type does not allow.
            cbLimitChars.Checked = ad.LimitTo32767CharsPerField;
            // The output type's forced options win over the stored ones.
            SetOutputType(ad.outputType);
            // Needed even though TextChanged does the same: setting an empty name on an already
            // empty box raises no TextChanged, and Next would keep its previous state.
            btnNext.Enabled = tbFileName.Text.Length > 0;
        }



        /// <summary>
        /// Every box is copied, disabled ones included, so the values SetOutputType forced are what
        /// gets stored.
        /// </summary>
        public void UpdateOptions(ActionDetails ad)
        {
            ad.AddAsTable = cbAddAsTable.Checked;
            ad.AddColumnHeaders = cbAddHeaders.Checked;
            ad.AddWorksheet = cbAddWorksheet.Checked;
            ad.Append = cbAppendFile.Checked;
            ad.OpenFile = cbOpenFile.Checked;
            ad.OutputFile = tbFileName.Text;
            ad.LimitTo32767CharsPerField = cbLimitChars.Checked;
        }



        /// <summary>
        /// Each type sets the Browse filter and wildcard name, and forces and locks the options
        /// that do not apply to it. For example, CSV always writes as a table and never adds a
        /// worksheet. Word keeps the stored table and append choices. A type not listed here leaves
        /// the filter empty and every box as loaded.
        /// </summary>
        private void SetOutputType(OutputType Type)
        {
            switch (Type)
            {
                case OutputType.CSV:
                    SaveFilter = "Comma-separated value files (*.csv)|*.csv";
                    DefaultFileName = "*.csv";
                    cbAddAsTable.Checked        = true;
                    cbAddAsTable.Enabled        = false;
                    cbAddWorksheet.Checked      = false;
                    cbAddWorksheet.Enabled      = false;
                    cbAppendFile.Enabled        = true;
                    cbAddHeaders.Enabled        = true;
                    cbLimitChars.Enabled        = true;
                    break;

                case OutputType.MSExcel:
                    SaveFilter = "Microsoft Excel workbooks (*.xls)|*.xls";
                    DefaultFileName = "*.xls";
                    cbAddAsTable.Checked = false;
                    cbAddAsTable.Enabled = false;
                    cbAddWorksheet.Enabled = true;
                    cbAppendFile.Checked = false;
                    cbAppendFile.Enabled = false;
                    cbAddHeaders.Enabled = true;
                    cbLimitChars.Enabled = false;
                    cbLimitChars.Checked = false;
                    break;

                case OutputType.MSWord:
                    SaveFilter = "Microsoft Word documents (*.doc)|*.doc";
                    DefaultFileName = "*.doc";
                    cbAddAsTable.Enabled = true;
                    cbAddWorksheet.Checked = false;
                    cbAddWorksheet.Enabled = false;
                    cbAppendFile.Enabled = true;
                    cbAddHeaders.Enabled = true;
                    cbLimitChars.Enabled = false;
                    cbLimitChars.Checked = false;

                    break;

                case OutputType.PlainText:
                    SaveFilter = "Plain text files (*.txt)|*.txt";
                    DefaultFileName = "*.txt";
                    cbAddAsTable.Checked = false;
                    cbAddAsTable.Enabled = false;
                    cbAddWorksheet.Checked = false;
                    cbAddWorksheet.Enabled = false;
                    cbAppendFile.Enabled = true;
                    cbAddHeaders.Checked = false;
                    cbAddHeaders.Enabled = false;
                    cbLimitChars.Enabled = false;
                    cbLimitChars.Checked = false;
                    break;

                case OutputType.TabDelimted:
                    SaveFilter = "Tab delimited files (*.txt)|*.txt";
                    DefaultFileName = "*.txt";
                    cbAddAsTable.Checked = true;
                    cbAddAsTable.Enabled = false;
                    cbAddWorksheet.Checked = false;
                    cbAddWorksheet.Enabled = false;
                    cbAppendFile.Enabled = true;
                    cbAddHeaders.Enabled = true;
                    cbLimitChars.Enabled = false;
                    cbLimitChars.Checked = false;
                    break;

                case OutputType.HTML:
                    SaveFilter = "Internet web pages (*.html)|*.html";
                    DefaultFileName = "*.html";
                    cbAddAsTable.Checked = true;
                    cbAddAsTable.Enabled = true;
                    cbAddWorksheet.Checked = false;
                    cbAddWorksheet.Enabled = false;
                    cbAppendFile.Checked = false;
                    cbAppendFile.Enabled = false;
                    cbAddHeaders.Enabled = true;
                    cbLimitChars.Enabled = false;
                    cbLimitChars.Checked = false;
                    break;
            }
        }


        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Select file to save information to";
            sfd.Filter = SaveFilter;
            sfd.FilterIndex = 0;
            if (tbFileName.Text != "")
            {
                // Any exception from setting the current name is swallowed, and the dialog opens
                // without a name.
                try { sfd.FileName = tbFileName.Text; }
                catch (Exception) { }
            }
            else
            {
                // An empty box starts the dialog on the type's wildcard name, such as "*.csv".
                sfd.FileName = DefaultFileName;
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = sfd.FileName;
                // Set here as well because picking the name already in the box raises no
                // TextChanged.
                btnNext.Enabled = true;
            }
            sfd.Dispose();
        }

        private void tbFileName_TextChanged(object sender, EventArgs e)
        {
            btnNext.Enabled = tbFileName.Text.Length > 0;
        }
    }
}
