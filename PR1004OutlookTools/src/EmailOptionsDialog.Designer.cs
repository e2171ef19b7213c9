namespace PR1004___Outlook_Tools
{
    partial class EmailOptionsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailOptionsDialog));
            this.checkImages = new System.Windows.Forms.ImageList(this.components);
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.cbIncludeSent = new System.Windows.Forms.CheckBox();
            this.cbIncludeThirdPartyAddresses = new System.Windows.Forms.CheckBox();
            this.cbDeduplicate = new System.Windows.Forms.CheckBox();
            this.cbSort = new System.Windows.Forms.CheckBox();
            this.cbIncludeReceived = new System.Windows.Forms.CheckBox();
            this.cbDeduplicateType = new System.Windows.Forms.ComboBox();
            this.cbSortType = new System.Windows.Forms.ComboBox();
            this.cbIgnoreNoFriendly = new System.Windows.Forms.CheckBox();
            this.cbFlagStatus = new System.Windows.Forms.CheckBox();
            this.cbFlagStatusType = new System.Windows.Forms.ComboBox();
            this.cbReadStatus = new System.Windows.Forms.CheckBox();
            this.cbReadStatusType = new System.Windows.Forms.ComboBox();
            this.cbDateRange = new System.Windows.Forms.CheckBox();
            this.dtDateRangeStart = new System.Windows.Forms.DateTimePicker();
            this.dtDateRangeEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cbImportance = new System.Windows.Forms.CheckBox();
            this.cbImportanceType = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.CheckBox();
            this.cbGroupBy = new System.Windows.Forms.CheckBox();
            this.cbGroupByType = new System.Windows.Forms.ComboBox();
            this.tbCategory = new System.Windows.Forms.TextBox();
            this.cbSortReverse = new System.Windows.Forms.CheckBox();
            this.cbSelectItems = new System.Windows.Forms.CheckBox();
            this.cbShowInfo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.lbTitle.Text = "Select options to determine which e-mails the requested action should be perform" +
                "ed upon.";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbIncludeSent
            // 
            this.cbIncludeSent.AutoSize = true;
            this.cbIncludeSent.Checked = true;
            this.cbIncludeSent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeSent.Location = new System.Drawing.Point(12, 83);
            this.cbIncludeSent.Name = "cbIncludeSent";
            this.cbIncludeSent.Size = new System.Drawing.Size(152, 17);
            this.cbIncludeSent.TabIndex = 7;
            this.cbIncludeSent.Text = "Include e-mails I have sent";
            this.cbIncludeSent.UseVisualStyleBackColor = true;
            // 
            // cbIncludeThirdPartyAddresses
            // 
            this.cbIncludeThirdPartyAddresses.AutoSize = true;
            this.cbIncludeThirdPartyAddresses.Location = new System.Drawing.Point(12, 106);
            this.cbIncludeThirdPartyAddresses.Name = "cbIncludeThirdPartyAddresses";
            this.cbIncludeThirdPartyAddresses.Size = new System.Drawing.Size(191, 17);
            this.cbIncludeThirdPartyAddresses.TabIndex = 8;
            this.cbIncludeThirdPartyAddresses.Text = "Include third-party e-mail addresses";
            this.cbIncludeThirdPartyAddresses.UseVisualStyleBackColor = true;
            // 
            // cbDeduplicate
            // 
            this.cbDeduplicate.AutoSize = true;
            this.cbDeduplicate.Location = new System.Drawing.Point(12, 150);
            this.cbDeduplicate.Name = "cbDeduplicate";
            this.cbDeduplicate.Size = new System.Drawing.Size(100, 17);
            this.cbDeduplicate.TabIndex = 9;
            this.cbDeduplicate.Text = "De-duplicate by";
            this.cbDeduplicate.UseVisualStyleBackColor = true;
            // 
            // cbSort
            // 
            this.cbSort.AutoSize = true;
            this.cbSort.Location = new System.Drawing.Point(12, 175);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(92, 17);
            this.cbSort.TabIndex = 10;
            this.cbSort.Text = "Sort results by";
            this.cbSort.UseVisualStyleBackColor = true;
            // 
            // cbIncludeReceived
            // 
            this.cbIncludeReceived.AutoSize = true;
            this.cbIncludeReceived.Checked = true;
            this.cbIncludeReceived.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIncludeReceived.Location = new System.Drawing.Point(12, 60);
            this.cbIncludeReceived.Name = "cbIncludeReceived";
            this.cbIncludeReceived.Size = new System.Drawing.Size(140, 17);
            this.cbIncludeReceived.TabIndex = 12;
            this.cbIncludeReceived.Text = "Include e-mails received";
            this.cbIncludeReceived.UseVisualStyleBackColor = true;
            // 
            // cbDeduplicateType
            // 
            this.cbDeduplicateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeduplicateType.FormattingEnabled = true;
            this.cbDeduplicateType.Items.AddRange(new object[] {
            "none",
            "e-mail address",
            "name",
            "name & e-mail address",
            "name & phone number"});
            this.cbDeduplicateType.Location = new System.Drawing.Point(118, 148);
            this.cbDeduplicateType.Name = "cbDeduplicateType";
            this.cbDeduplicateType.Size = new System.Drawing.Size(171, 21);
            this.cbDeduplicateType.TabIndex = 13;
            // 
            // cbSortType
            // 
            this.cbSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortType.FormattingEnabled = true;
            this.cbSortType.Items.AddRange(new object[] {
            "none",
            "name",
            "address",
            "sent date",
            "size",
            "attachment type"});
            this.cbSortType.Location = new System.Drawing.Point(118, 173);
            this.cbSortType.Name = "cbSortType";
            this.cbSortType.Size = new System.Drawing.Size(171, 21);
            this.cbSortType.TabIndex = 14;
            // 
            // cbIgnoreNoFriendly
            // 
            this.cbIgnoreNoFriendly.AutoSize = true;
            this.cbIgnoreNoFriendly.Location = new System.Drawing.Point(12, 129);
            this.cbIgnoreNoFriendly.Name = "cbIgnoreNoFriendly";
            this.cbIgnoreNoFriendly.Size = new System.Drawing.Size(203, 17);
            this.cbIgnoreNoFriendly.TabIndex = 15;
            this.cbIgnoreNoFriendly.Text = "Ignore if no \'friendly-name\' for address";
            this.cbIgnoreNoFriendly.UseVisualStyleBackColor = true;
            // 
            // cbFlagStatus
            // 
            this.cbFlagStatus.AutoSize = true;
            this.cbFlagStatus.Location = new System.Drawing.Point(12, 202);
            this.cbFlagStatus.Name = "cbFlagStatus";
            this.cbFlagStatus.Size = new System.Drawing.Size(77, 17);
            this.cbFlagStatus.TabIndex = 16;
            this.cbFlagStatus.Text = "Flag status";
            this.cbFlagStatus.UseVisualStyleBackColor = true;
            // 
            // cbFlagStatusType
            // 
            this.cbFlagStatusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFlagStatusType.FormattingEnabled = true;
            this.cbFlagStatusType.Items.AddRange(new object[] {
            "Any",
            "No Flag",
            "Marked (any colour)",
            "Red flag",
            "Yellow flag",
            "Green flag",
            "Blue flag",
            "Orange flag",
            "Purple flag",
            "Complete (any colour)"});
            this.cbFlagStatusType.Location = new System.Drawing.Point(118, 200);
            this.cbFlagStatusType.Name = "cbFlagStatusType";
            this.cbFlagStatusType.Size = new System.Drawing.Size(171, 21);
            this.cbFlagStatusType.TabIndex = 17;
            // 
            // cbReadStatus
            // 
            this.cbReadStatus.AutoSize = true;
            this.cbReadStatus.Location = new System.Drawing.Point(12, 229);
            this.cbReadStatus.Name = "cbReadStatus";
            this.cbReadStatus.Size = new System.Drawing.Size(83, 17);
            this.cbReadStatus.TabIndex = 18;
            this.cbReadStatus.Text = "Read status";
            this.cbReadStatus.UseVisualStyleBackColor = true;
            // 
            // cbReadStatusType
            // 
            this.cbReadStatusType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReadStatusType.FormattingEnabled = true;
            this.cbReadStatusType.Items.AddRange(new object[] {
            "Any",
            "Read",
            "Unread"});
            this.cbReadStatusType.Location = new System.Drawing.Point(118, 227);
            this.cbReadStatusType.Name = "cbReadStatusType";
            this.cbReadStatusType.Size = new System.Drawing.Size(171, 21);
            this.cbReadStatusType.TabIndex = 19;
            // 
            // cbDateRange
            // 
            this.cbDateRange.AutoSize = true;
            this.cbDateRange.Location = new System.Drawing.Point(12, 257);
            this.cbDateRange.Name = "cbDateRange";
            this.cbDateRange.Size = new System.Drawing.Size(79, 17);
            this.cbDateRange.TabIndex = 20;
            this.cbDateRange.Text = "Date range";
            this.cbDateRange.UseVisualStyleBackColor = true;
            // 
            // dtDateRangeStart
            // 
            this.dtDateRangeStart.Location = new System.Drawing.Point(118, 254);
            this.dtDateRangeStart.Name = "dtDateRangeStart";
            this.dtDateRangeStart.Size = new System.Drawing.Size(136, 20);
            this.dtDateRangeStart.TabIndex = 22;
            // 
            // dtDateRangeEnd
            // 
            this.dtDateRangeEnd.Location = new System.Drawing.Point(282, 254);
            this.dtDateRangeEnd.Name = "dtDateRangeEnd";
            this.dtDateRangeEnd.Size = new System.Drawing.Size(136, 20);
            this.dtDateRangeEnd.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(260, 258);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "to";
            // 
            // cbImportance
            // 
            this.cbImportance.AutoSize = true;
            this.cbImportance.Location = new System.Drawing.Point(12, 282);
            this.cbImportance.Name = "cbImportance";
            this.cbImportance.Size = new System.Drawing.Size(79, 17);
            this.cbImportance.TabIndex = 25;
            this.cbImportance.Text = "Importance";
            this.cbImportance.UseVisualStyleBackColor = true;
            // 
            // cbImportanceType
            // 
            this.cbImportanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImportanceType.FormattingEnabled = true;
            this.cbImportanceType.Items.AddRange(new object[] {
            "Any",
            "Low",
            "Medium",
            "High"});
            this.cbImportanceType.Location = new System.Drawing.Point(118, 280);
            this.cbImportanceType.Name = "cbImportanceType";
            this.cbImportanceType.Size = new System.Drawing.Size(171, 21);
            this.cbImportanceType.TabIndex = 26;
            // 
            // cbCategory
            // 
            this.cbCategory.AutoSize = true;
            this.cbCategory.Location = new System.Drawing.Point(12, 309);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(68, 17);
            this.cbCategory.TabIndex = 27;
            this.cbCategory.Text = "Category";
            this.cbCategory.UseVisualStyleBackColor = true;
            // 
            // cbGroupBy
            // 
            this.cbGroupBy.AutoSize = true;
            this.cbGroupBy.Location = new System.Drawing.Point(29, 408);
            this.cbGroupBy.Name = "cbGroupBy";
            this.cbGroupBy.Size = new System.Drawing.Size(70, 17);
            this.cbGroupBy.TabIndex = 29;
            this.cbGroupBy.Text = "Group By";
            this.cbGroupBy.UseVisualStyleBackColor = true;
            // 
            // cbGroupByType
            // 
            this.cbGroupByType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupByType.FormattingEnabled = true;
            this.cbGroupByType.Items.AddRange(new object[] {
            "None ",
            "Sender Name",
            "Sender Address",
            "Recipient Name",
            "Recipient Address",
            "Recipients",
            "Local Name",
            "Local Address",
            "Remote Name",
            "Remote Address",
            "Direction",
            "Sent Date",
            "First Attachment Type"});
            this.cbGroupByType.Location = new System.Drawing.Point(135, 406);
            this.cbGroupByType.Name = "cbGroupByType";
            this.cbGroupByType.Size = new System.Drawing.Size(171, 21);
            this.cbGroupByType.TabIndex = 30;
            // 
            // tbCategory
            // 
            this.tbCategory.Location = new System.Drawing.Point(118, 306);
            this.tbCategory.Name = "tbCategory";
            this.tbCategory.Size = new System.Drawing.Size(171, 20);
            this.tbCategory.TabIndex = 31;
            // 
            // cbSortReverse
            // 
            this.cbSortReverse.AutoSize = true;
            this.cbSortReverse.Location = new System.Drawing.Point(295, 175);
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
            this.cbSelectItems.CheckedChanged += new System.EventHandler(this.cbSelectItems_CheckedChanged);
            // 
            // cbShowInfo
            // 
            this.cbShowInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowInfo.FormattingEnabled = true;
            this.cbShowInfo.Items.AddRange(new object[] {
            "subject",
            "[name] subject",
            "[date] subject",
            "[name, date] subject",
            "attachments",
            "[name] attachments",
            "[date] attachments",
            "[name, data] attachments",
            "name: telephone number",
            "name"});
            this.cbShowInfo.Location = new System.Drawing.Point(135, 379);
            this.cbShowInfo.Name = "cbShowInfo";
            this.cbShowInfo.Size = new System.Drawing.Size(171, 21);
            this.cbShowInfo.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 382);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Show Info";
            // 
            // EmailOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbShowInfo);
            this.Controls.Add(this.cbSelectItems);
            this.Controls.Add(this.cbSortReverse);
            this.Controls.Add(this.tbCategory);
            this.Controls.Add(this.cbGroupByType);
            this.Controls.Add(this.cbGroupBy);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.cbImportanceType);
            this.Controls.Add(this.cbImportance);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtDateRangeEnd);
            this.Controls.Add(this.dtDateRangeStart);
            this.Controls.Add(this.cbDateRange);
            this.Controls.Add(this.cbReadStatusType);
            this.Controls.Add(this.cbReadStatus);
            this.Controls.Add(this.cbFlagStatusType);
            this.Controls.Add(this.cbFlagStatus);
            this.Controls.Add(this.cbIgnoreNoFriendly);
            this.Controls.Add(this.cbSortType);
            this.Controls.Add(this.cbDeduplicateType);
            this.Controls.Add(this.cbIncludeReceived);
            this.Controls.Add(this.cbSort);
            this.Controls.Add(this.cbDeduplicate);
            this.Controls.Add(this.cbIncludeThirdPartyAddresses);
            this.Controls.Add(this.cbIncludeSent);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "EmailOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STEP 4 - Select options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public string SaveFilter = "";
        public string DefaultFileName = "";
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList checkImages;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.CheckBox cbIncludeSent;
        private System.Windows.Forms.CheckBox cbIncludeThirdPartyAddresses;
        private System.Windows.Forms.CheckBox cbDeduplicate;
        private System.Windows.Forms.CheckBox cbSort;
        private System.Windows.Forms.CheckBox cbIncludeReceived;
        private System.Windows.Forms.ComboBox cbDeduplicateType;
        private System.Windows.Forms.ComboBox cbSortType;
        private System.Windows.Forms.CheckBox cbIgnoreNoFriendly;
        private System.Windows.Forms.CheckBox cbFlagStatus;
        private System.Windows.Forms.ComboBox cbFlagStatusType;
        private System.Windows.Forms.CheckBox cbReadStatus;
        private System.Windows.Forms.ComboBox cbReadStatusType;
        private System.Windows.Forms.CheckBox cbDateRange;
        private System.Windows.Forms.DateTimePicker dtDateRangeStart;
        private System.Windows.Forms.DateTimePicker dtDateRangeEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbImportance;
        private System.Windows.Forms.ComboBox cbImportanceType;
        private System.Windows.Forms.CheckBox cbCategory;
        private System.Windows.Forms.CheckBox cbGroupBy;
        private System.Windows.Forms.ComboBox cbGroupByType;
        private System.Windows.Forms.TextBox tbCategory;
        private System.Windows.Forms.CheckBox cbSortReverse;
        private System.Windows.Forms.CheckBox cbSelectItems;
        private System.Windows.Forms.ComboBox cbShowInfo;
        private System.Windows.Forms.Label label2;
    }
}
