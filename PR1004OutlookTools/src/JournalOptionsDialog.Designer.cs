namespace PR1004___Outlook_Tools
{
    partial class JournalOptionsDialog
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
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.cbSort = new System.Windows.Forms.CheckBox();
            this.cbSortType = new System.Windows.Forms.ComboBox();
            this.cbDateRange = new System.Windows.Forms.CheckBox();
            this.dtDateRangeStart = new System.Windows.Forms.DateTimePicker();
            this.dtDateRangeEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSortReverse = new System.Windows.Forms.CheckBox();
            this.cbSelectItems = new System.Windows.Forms.CheckBox();
            this.cbType = new System.Windows.Forms.CheckBox();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.cbFileName = new System.Windows.Forms.CheckBox();
            this.cbEntryType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Yes;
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
            this.lbTitle.Text = "Select options to determine which journals the requested action should be perform" +
                "ed upon.";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSort
            // 
            this.cbSort.AutoSize = true;
            this.cbSort.Location = new System.Drawing.Point(12, 59);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(92, 17);
            this.cbSort.TabIndex = 10;
            this.cbSort.Text = "Sort results by";
            this.cbSort.UseVisualStyleBackColor = true;
            // 
            // cbSortType
            // 
            this.cbSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortType.FormattingEnabled = true;
            this.cbSortType.Items.AddRange(new object[] {
            "none",
            "start time",
            "end time",
            "duration",
            "type",
            "subject"});
            this.cbSortType.Location = new System.Drawing.Point(118, 57);
            this.cbSortType.Name = "cbSortType";
            this.cbSortType.Size = new System.Drawing.Size(171, 21);
            this.cbSortType.TabIndex = 14;
            // 
            // cbDateRange
            // 
            this.cbDateRange.AutoSize = true;
            this.cbDateRange.Location = new System.Drawing.Point(12, 134);
            this.cbDateRange.Name = "cbDateRange";
            this.cbDateRange.Size = new System.Drawing.Size(84, 17);
            this.cbDateRange.TabIndex = 20;
            this.cbDateRange.Text = "Date Range";
            this.cbDateRange.UseVisualStyleBackColor = true;
            // 
            // dtDateRangeStart
            // 
            this.dtDateRangeStart.Location = new System.Drawing.Point(118, 131);
            this.dtDateRangeStart.Name = "dtDateRangeStart";
            this.dtDateRangeStart.Size = new System.Drawing.Size(136, 20);
            this.dtDateRangeStart.TabIndex = 22;
            // 
            // dtDateRangeEnd
            // 
            this.dtDateRangeEnd.Location = new System.Drawing.Point(285, 131);
            this.dtDateRangeEnd.Name = "dtDateRangeEnd";
            this.dtDateRangeEnd.Size = new System.Drawing.Size(136, 20);
            this.dtDateRangeEnd.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "to";
            // 
            // cbSortReverse
            // 
            this.cbSortReverse.AutoSize = true;
            this.cbSortReverse.Location = new System.Drawing.Point(295, 59);
            this.cbSortReverse.Name = "cbSortReverse";
            this.cbSortReverse.Size = new System.Drawing.Size(93, 17);
            this.cbSortReverse.TabIndex = 32;
            this.cbSortReverse.Text = "Reverse order";
            this.cbSortReverse.UseVisualStyleBackColor = true;
            // 
            // cbSelectItems
            // 
            this.cbSelectItems.AutoSize = true;
            this.cbSelectItems.Location = new System.Drawing.Point(12, 359);
            this.cbSelectItems.Name = "cbSelectItems";
            this.cbSelectItems.Size = new System.Drawing.Size(244, 17);
            this.cbSelectItems.TabIndex = 33;
            this.cbSelectItems.Text = "Select items manually  before perfoming action";
            this.cbSelectItems.UseVisualStyleBackColor = true;
            // 
            // cbType
            // 
            this.cbType.AutoSize = true;
            this.cbType.Location = new System.Drawing.Point(12, 84);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(50, 17);
            this.cbType.TabIndex = 34;
            this.cbType.Text = "Type";
            this.cbType.UseVisualStyleBackColor = true;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(118, 105);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(303, 20);
            this.tbFileName.TabIndex = 41;
            // 
            // cbFileName
            // 
            this.cbFileName.AutoSize = true;
            this.cbFileName.Location = new System.Drawing.Point(12, 107);
            this.cbFileName.Name = "cbFileName";
            this.cbFileName.Size = new System.Drawing.Size(73, 17);
            this.cbFileName.TabIndex = 40;
            this.cbFileName.Text = "File Name";
            this.cbFileName.UseVisualStyleBackColor = true;
            // 
            // cbEntryType
            // 
            this.cbEntryType.FormattingEnabled = true;
            this.cbEntryType.Items.AddRange(new object[] {
            "Conversation",
            "Document",
            "E-mail Message",
            "Fax",
            "Letter",
            "Meeting",
            "Meeting cancellation",
            "Meeting request",
            "Meeting response",
            "Microsoft Office Access",
            "Microsoft Office Excel",
            "Microsoft Visio",
            "Microsoft Word",
            "Note",
            "Phone Call",
            "Remote session",
            "Task",
            "Task request",
            "Task response"});
            this.cbEntryType.Location = new System.Drawing.Point(118, 82);
            this.cbEntryType.Name = "cbEntryType";
            this.cbEntryType.Size = new System.Drawing.Size(303, 21);
            this.cbEntryType.TabIndex = 42;
            // 
            // JournalOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.cbEntryType);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.cbFileName);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.cbSelectItems);
            this.Controls.Add(this.cbSortReverse);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDateRangeEnd);
            this.Controls.Add(this.dtDateRangeStart);
            this.Controls.Add(this.cbDateRange);
            this.Controls.Add(this.cbSortType);
            this.Controls.Add(this.cbSort);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "JournalOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STEP 4 - Select options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.CheckBox cbSort;
        private System.Windows.Forms.ComboBox cbSortType;
        private System.Windows.Forms.CheckBox cbDateRange;
        private System.Windows.Forms.DateTimePicker dtDateRangeStart;
        private System.Windows.Forms.DateTimePicker dtDateRangeEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbSortReverse;
        private System.Windows.Forms.CheckBox cbSelectItems;
        private System.Windows.Forms.CheckBox cbType;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.CheckBox cbFileName;
        private System.Windows.Forms.ComboBox cbEntryType;
    }
}
