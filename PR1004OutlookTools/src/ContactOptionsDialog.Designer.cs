namespace PR1004___Outlook_Tools
{
    partial class ContactOptionsDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactOptionsDialog));
            this.checkImages = new System.Windows.Forms.ImageList(this.components);
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.cbIgnoreNoPhone = new System.Windows.Forms.CheckBox();
            this.cbIgnoreNoEmail = new System.Windows.Forms.CheckBox();
            this.cbSort = new System.Windows.Forms.CheckBox();
            this.cbIgnoreNoAddress = new System.Windows.Forms.CheckBox();
            this.cbSortType = new System.Windows.Forms.ComboBox();
            this.cbFlagStatus = new System.Windows.Forms.CheckBox();
            this.cbFlagStatusType = new System.Windows.Forms.ComboBox();
            this.cbCategory = new System.Windows.Forms.CheckBox();
            this.tbCategory = new System.Windows.Forms.TextBox();
            this.cbSortReverse = new System.Windows.Forms.CheckBox();
            this.cbSelectItems = new System.Windows.Forms.CheckBox();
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
            this.lbTitle.Text = "Select options to determine which contacts the requested action should be perform" +
                "ed upon.";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbIgnoreNoPhone
            // 
            this.cbIgnoreNoPhone.AutoSize = true;
            this.cbIgnoreNoPhone.Checked = true;
            this.cbIgnoreNoPhone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIgnoreNoPhone.Location = new System.Drawing.Point(12, 83);
            this.cbIgnoreNoPhone.Name = "cbIgnoreNoPhone";
            this.cbIgnoreNoPhone.Size = new System.Drawing.Size(230, 17);
            this.cbIgnoreNoPhone.TabIndex = 7;
            this.cbIgnoreNoPhone.Text = "Ignore contacts without telephone numbers";
            this.cbIgnoreNoPhone.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreNoEmail
            // 
            this.cbIgnoreNoEmail.AutoSize = true;
            this.cbIgnoreNoEmail.Location = new System.Drawing.Point(12, 106);
            this.cbIgnoreNoEmail.Name = "cbIgnoreNoEmail";
            this.cbIgnoreNoEmail.Size = new System.Drawing.Size(218, 17);
            this.cbIgnoreNoEmail.TabIndex = 8;
            this.cbIgnoreNoEmail.Text = "Ignore contacts without e-mail addresses";
            this.cbIgnoreNoEmail.UseVisualStyleBackColor = true;
            // 
            // cbSort
            // 
            this.cbSort.AutoSize = true;
            this.cbSort.Location = new System.Drawing.Point(12, 129);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(92, 17);
            this.cbSort.TabIndex = 10;
            this.cbSort.Text = "Sort results by";
            this.cbSort.UseVisualStyleBackColor = true;
            // 
            // cbIgnoreNoAddress
            // 
            this.cbIgnoreNoAddress.AutoSize = true;
            this.cbIgnoreNoAddress.Checked = true;
            this.cbIgnoreNoAddress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIgnoreNoAddress.Location = new System.Drawing.Point(12, 60);
            this.cbIgnoreNoAddress.Name = "cbIgnoreNoAddress";
            this.cbIgnoreNoAddress.Size = new System.Drawing.Size(188, 17);
            this.cbIgnoreNoAddress.TabIndex = 12;
            this.cbIgnoreNoAddress.Text = "Ignore contacts without addresses";
            this.cbIgnoreNoAddress.UseVisualStyleBackColor = true;
            // 
            // cbSortType
            // 
            this.cbSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSortType.FormattingEnabled = true;
            this.cbSortType.Items.AddRange(new object[] {
            "None",
            "Display name",
            "Name (surname first)",
            "Name (forename first)",
            "Postcode",
            "City",
            "Country",
            "Telephone Number"});
            this.cbSortType.Location = new System.Drawing.Point(118, 127);
            this.cbSortType.Name = "cbSortType";
            this.cbSortType.Size = new System.Drawing.Size(171, 21);
            this.cbSortType.TabIndex = 14;
            // 
            // cbFlagStatus
            // 
            this.cbFlagStatus.AutoSize = true;
            this.cbFlagStatus.Location = new System.Drawing.Point(12, 154);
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
            "Follow up",
            "Call",
            "Arrange meeting",
            "Send e-mail",
            "Send letter",
            "Completed"});
            this.cbFlagStatusType.Location = new System.Drawing.Point(118, 152);
            this.cbFlagStatusType.Name = "cbFlagStatusType";
            this.cbFlagStatusType.Size = new System.Drawing.Size(171, 21);
            this.cbFlagStatusType.TabIndex = 17;
            // 
            // cbCategory
            // 
            this.cbCategory.AutoSize = true;
            this.cbCategory.Location = new System.Drawing.Point(12, 181);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(68, 17);
            this.cbCategory.TabIndex = 27;
            this.cbCategory.Text = "Category";
            this.cbCategory.UseVisualStyleBackColor = true;
            // 
            // tbCategory
            // 
            this.tbCategory.Location = new System.Drawing.Point(118, 179);
            this.tbCategory.Name = "tbCategory";
            this.tbCategory.Size = new System.Drawing.Size(171, 20);
            this.tbCategory.TabIndex = 31;
            // 
            // cbSortReverse
            // 
            this.cbSortReverse.AutoSize = true;
            this.cbSortReverse.Location = new System.Drawing.Point(295, 129);
            this.cbSortReverse.Name = "cbSortReverse";
            this.cbSortReverse.Size = new System.Drawing.Size(93, 17);
            this.cbSortReverse.TabIndex = 32;
            this.cbSortReverse.Text = "Reverse order";
            this.cbSortReverse.UseVisualStyleBackColor = true;
            // 
            // cbSelectItems
            // 
            this.cbSelectItems.AutoSize = true;
            this.cbSelectItems.Location = new System.Drawing.Point(12, 223);
            this.cbSelectItems.Name = "cbSelectItems";
            this.cbSelectItems.Size = new System.Drawing.Size(244, 17);
            this.cbSelectItems.TabIndex = 33;
            this.cbSelectItems.Text = "Select items manually  before perfoming action";
            this.cbSelectItems.UseVisualStyleBackColor = true;
            // 
            // ContactOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.cbSelectItems);
            this.Controls.Add(this.cbSortReverse);
            this.Controls.Add(this.tbCategory);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.cbFlagStatusType);
            this.Controls.Add(this.cbFlagStatus);
            this.Controls.Add(this.cbSortType);
            this.Controls.Add(this.cbIgnoreNoAddress);
            this.Controls.Add(this.cbSort);
            this.Controls.Add(this.cbIgnoreNoEmail);
            this.Controls.Add(this.cbIgnoreNoPhone);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "ContactOptionsDialog";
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
        private System.Windows.Forms.ImageList checkImages;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.CheckBox cbIgnoreNoPhone;
        private System.Windows.Forms.CheckBox cbIgnoreNoEmail;
        private System.Windows.Forms.CheckBox cbSort;
        private System.Windows.Forms.CheckBox cbIgnoreNoAddress;
        private System.Windows.Forms.ComboBox cbSortType;
        private System.Windows.Forms.CheckBox cbFlagStatus;
        private System.Windows.Forms.ComboBox cbFlagStatusType;
        private System.Windows.Forms.CheckBox cbCategory;
        private System.Windows.Forms.TextBox tbCategory;
        private System.Windows.Forms.CheckBox cbSortReverse;
        private System.Windows.Forms.CheckBox cbSelectItems;
    }
}
