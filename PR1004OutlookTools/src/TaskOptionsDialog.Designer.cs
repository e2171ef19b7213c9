namespace PR1004___Outlook_Tools
{
    partial class TaskOptionsDialog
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
            this.cbCompletionStatus = new System.Windows.Forms.CheckBox();
            this.cbCompletionType = new System.Windows.Forms.ComboBox();
            this.udPercentage = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDueDateRequired = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.udPercentage)).BeginInit();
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
            this.lbTitle.Text = "Select options to determine which appointments the requested action should be pe"+
                "rformed upon.";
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
            "due date",
            "percent complete",
            "subject"});
            this.cbSortType.Location = new System.Drawing.Point(118, 57);
            this.cbSortType.Name = "cbSortType";
            this.cbSortType.Size = new System.Drawing.Size(171, 21);
            this.cbSortType.TabIndex = 14;
            // 
            // cbDateRange
            // 
            this.cbDateRange.AutoSize = true;
            this.cbDateRange.Location = new System.Drawing.Point(25, 130);
            this.cbDateRange.Name = "cbDateRange";
            this.cbDateRange.Size = new System.Drawing.Size(77, 17);
            this.cbDateRange.TabIndex = 20;
            this.cbDateRange.Text = "Due Dates";
            this.cbDateRange.UseVisualStyleBackColor = true;
            // 
            // dtDateRangeStart
            // 
            this.dtDateRangeStart.Location = new System.Drawing.Point(131, 127);
            this.dtDateRangeStart.Name = "dtDateRangeStart";
            this.dtDateRangeStart.Size = new System.Drawing.Size(136, 20);
            this.dtDateRangeStart.TabIndex = 22;
            // 
            // dtDateRangeEnd
            // 
            this.dtDateRangeEnd.Location = new System.Drawing.Point(295, 127);
            this.dtDateRangeEnd.Name = "dtDateRangeEnd";
            this.dtDateRangeEnd.Size = new System.Drawing.Size(136, 20);
            this.dtDateRangeEnd.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(273, 131);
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
            // cbCompletionStatus
            // 
            this.cbCompletionStatus.AutoSize = true;
            this.cbCompletionStatus.Location = new System.Drawing.Point(12, 84);
            this.cbCompletionStatus.Name = "cbCompletionStatus";
            this.cbCompletionStatus.Size = new System.Drawing.Size(78, 17);
            this.cbCompletionStatus.TabIndex = 34;
            this.cbCompletionStatus.Text = "Completion";
            this.cbCompletionStatus.UseVisualStyleBackColor = true;
            // 
            // cbCompletionType
            // 
            this.cbCompletionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompletionType.FormattingEnabled = true;
            this.cbCompletionType.Items.AddRange(new object[] {
            "any",
            "not started",
            "not complete",
            "completed",
            "> n% complete",
            "< n% complete"});
            this.cbCompletionType.Location = new System.Drawing.Point(118, 82);
            this.cbCompletionType.Name = "cbCompletionType";
            this.cbCompletionType.Size = new System.Drawing.Size(171, 21);
            this.cbCompletionType.TabIndex = 35;
            this.cbCompletionType.SelectedIndexChanged += new System.EventHandler(this.cbCompletionType_SelectedIndexChanged);
            // 
            // udPercentage
            // 
            this.udPercentage.Location = new System.Drawing.Point(295, 83);
            this.udPercentage.Name = "udPercentage";
            this.udPercentage.Size = new System.Drawing.Size(45, 20);
            this.udPercentage.TabIndex = 36;
            this.udPercentage.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(346, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "%";
            // 
            // cbDueDateRequired
            // 
            this.cbDueDateRequired.AutoSize = true;
            this.cbDueDateRequired.Location = new System.Drawing.Point(12, 107);
            this.cbDueDateRequired.Name = "cbDueDateRequired";
            this.cbDueDateRequired.Size = new System.Drawing.Size(200, 17);
            this.cbDueDateRequired.TabIndex = 38;
            this.cbDueDateRequired.Text = "Only include tasks with Due Date set";
            this.cbDueDateRequired.UseVisualStyleBackColor = true;
            this.cbDueDateRequired.CheckedChanged += new System.EventHandler(this.cbDueDateRequired_CheckedChanged);
            // 
            // TaskOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.cbDueDateRequired);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.udPercentage);
            this.Controls.Add(this.cbCompletionType);
            this.Controls.Add(this.cbCompletionStatus);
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
            this.Name = "TaskOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "STEP 4 - Select options";
            ((System.ComponentModel.ISupportInitialize)(this.udPercentage)).EndInit();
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
        private System.Windows.Forms.CheckBox cbCompletionStatus;
        private System.Windows.Forms.ComboBox cbCompletionType;
        private System.Windows.Forms.NumericUpDown udPercentage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbDueDateRequired;
    }
}
