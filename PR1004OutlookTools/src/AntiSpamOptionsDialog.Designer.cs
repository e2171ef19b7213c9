namespace PR1004___Outlook_Tools
{
    public partial class AntiSpamOptionsDialog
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
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>

        /// Required method for Designer support - do not modify

        /// the contents of this method with the code editor.

        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntiSpamOptionsDialog));
            this.checkImages = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cbJunkFirstLineIsLink = new System.Windows.Forms.CheckBox();
            this.cbJunkSenderInRecipientList = new System.Windows.Forms.CheckBox();
            this.cbJunkSenderDomainSameAsRecipient = new System.Windows.Forms.CheckBox();
            this.cbJunkSenderIsRecipient = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnRemoveRecipient = new System.Windows.Forms.Button();
            this.btnAddRecipient = new System.Windows.Forms.Button();
            this.tbNewRecipient = new System.Windows.Forms.TextBox();
            this.lbRecipients = new System.Windows.Forms.ListBox();
            this.cbEnableRecipientControl = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cbJunkIfRelayed = new System.Windows.Forms.CheckBox();
            this.btnRemoveJunkSender = new System.Windows.Forms.Button();
            this.btnAddJunkSender = new System.Windows.Forms.Button();
            this.tbNewJunkSender = new System.Windows.Forms.TextBox();
            this.lbJunkSenders = new System.Windows.Forms.ListBox();
            this.cbJunkSenderInList = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnRemoveSafeIP = new System.Windows.Forms.Button();
            this.btnAddSafeIP = new System.Windows.Forms.Button();
            this.tbNewSafeIP = new System.Windows.Forms.TextBox();
            this.lbSafeIPs = new System.Windows.Forms.ListBox();
            this.cbEnableSafeIPAddresses = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnRemoveSubject = new System.Windows.Forms.Button();
            this.btnAddSubject = new System.Windows.Forms.Button();
            this.tbNewSubject = new System.Windows.Forms.TextBox();
            this.lbSpamSubjects = new System.Windows.Forms.ListBox();
            this.cbMarkSubjectsAsJunk = new System.Windows.Forms.CheckBox();
            this.cbEnableAntiSpam = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(415, 444);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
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
            this.lbTitle.Text = resources.GetString("lbTitle.Text");
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 80);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(486, 358);
            this.tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cbJunkFirstLineIsLink);
            this.tabPage1.Controls.Add(this.cbJunkSenderInRecipientList);
            this.tabPage1.Controls.Add(this.cbJunkSenderDomainSameAsRecipient);
            this.tabPage1.Controls.Add(this.cbJunkSenderIsRecipient);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(478, 332);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cbJunkFirstLineIsLink
            // 
            this.cbJunkFirstLineIsLink.AutoSize = true;
            this.cbJunkFirstLineIsLink.Location = new System.Drawing.Point(6, 75);
            this.cbJunkFirstLineIsLink.Name = "cbJunkFirstLineIsLink";
            this.cbJunkFirstLineIsLink.Size = new System.Drawing.Size(204, 17);
            this.cbJunkFirstLineIsLink.TabIndex = 20;
            this.cbJunkFirstLineIsLink.Text = "Junk if first line of body contains a link";
            this.cbJunkFirstLineIsLink.UseVisualStyleBackColor = true;
            // 
            // cbJunkSenderInRecipientList
            // 
            this.cbJunkSenderInRecipientList.AutoSize = true;
            this.cbJunkSenderInRecipientList.Location = new System.Drawing.Point(6, 52);
            this.cbJunkSenderInRecipientList.Name = "cbJunkSenderInRecipientList";
            this.cbJunkSenderInRecipientList.Size = new System.Drawing.Size(287, 17);
            this.cbJunkSenderInRecipientList.TabIndex = 19;
            this.cbJunkSenderInRecipientList.Text = "Junk if sender shown in recipient list (see Recipient tab)";
            this.cbJunkSenderInRecipientList.UseVisualStyleBackColor = true;
            // 
            // cbJunkSenderDomainSameAsRecipient
            // 
            this.cbJunkSenderDomainSameAsRecipient.AutoSize = true;
            this.cbJunkSenderDomainSameAsRecipient.Location = new System.Drawing.Point(6, 29);
            this.cbJunkSenderDomainSameAsRecipient.Name = "cbJunkSenderDomainSameAsRecipient";
            this.cbJunkSenderDomainSameAsRecipient.Size = new System.Drawing.Size(325, 17);
            this.cbJunkSenderDomainSameAsRecipient.TabIndex = 18;
            this.cbJunkSenderDomainSameAsRecipient.Text = "Junk if sender domain is same as recipient domain (internal mail)";
            this.cbJunkSenderDomainSameAsRecipient.UseVisualStyleBackColor = true;
            // 
            // cbJunkSenderIsRecipient
            // 
            this.cbJunkSenderIsRecipient.AutoSize = true;
            this.cbJunkSenderIsRecipient.Location = new System.Drawing.Point(6, 6);
            this.cbJunkSenderIsRecipient.Name = "cbJunkSenderIsRecipient";
            this.cbJunkSenderIsRecipient.Size = new System.Drawing.Size(177, 17);
            this.cbJunkSenderIsRecipient.TabIndex = 15;
            this.cbJunkSenderIsRecipient.Text = "Junk if sender same as recipient";
            this.cbJunkSenderIsRecipient.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnRemoveRecipient);
            this.tabPage4.Controls.Add(this.btnAddRecipient);
            this.tabPage4.Controls.Add(this.tbNewRecipient);
            this.tabPage4.Controls.Add(this.lbRecipients);
            this.tabPage4.Controls.Add(this.cbEnableRecipientControl);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(478, 332);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Recipients";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnRemoveRecipient
            // 
            this.btnRemoveRecipient.Enabled = false;
            this.btnRemoveRecipient.Location = new System.Drawing.Point(395, 26);
            this.btnRemoveRecipient.Name = "btnRemoveRecipient";
            this.btnRemoveRecipient.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveRecipient.TabIndex = 36;
            this.btnRemoveRecipient.Text = "Remove";
            this.btnRemoveRecipient.UseVisualStyleBackColor = true;
            this.btnRemoveRecipient.Click += new System.EventHandler(this.btnRemoveRecipient_Click);
            // 
            // btnAddRecipient
            // 
            this.btnAddRecipient.Enabled = false;
            this.btnAddRecipient.Location = new System.Drawing.Point(396, 306);
            this.btnAddRecipient.Name = "btnAddRecipient";
            this.btnAddRecipient.Size = new System.Drawing.Size(75, 23);
            this.btnAddRecipient.TabIndex = 35;
            this.btnAddRecipient.Text = "Add";
            this.btnAddRecipient.UseVisualStyleBackColor = true;
            this.btnAddRecipient.Click += new System.EventHandler(this.btnAddRecipient_Click);
            // 
            // tbNewRecipient
            // 
            this.tbNewRecipient.Location = new System.Drawing.Point(5, 309);
            this.tbNewRecipient.Name = "tbNewRecipient";
            this.tbNewRecipient.Size = new System.Drawing.Size(385, 20);
            this.tbNewRecipient.TabIndex = 34;
            this.tbNewRecipient.TextChanged += new System.EventHandler(this.tbNewRecipient_TextChanged);
            // 
            // lbRecipients
            // 
            this.lbRecipients.FormattingEnabled = true;
            this.lbRecipients.Location = new System.Drawing.Point(5, 26);
            this.lbRecipients.Name = "lbRecipients";
            this.lbRecipients.Size = new System.Drawing.Size(385, 277);
            this.lbRecipients.TabIndex = 33;
            this.lbRecipients.SelectedIndexChanged += new System.EventHandler(this.lbRecipients_SelectedIndexChanged);
            // 
            // cbEnableRecipientControl
            // 
            this.cbEnableRecipientControl.AutoSize = true;
            this.cbEnableRecipientControl.Location = new System.Drawing.Point(5, 3);
            this.cbEnableRecipientControl.Name = "cbEnableRecipientControl";
            this.cbEnableRecipientControl.Size = new System.Drawing.Size(180, 17);
            this.cbEnableRecipientControl.TabIndex = 32;
            this.cbEnableRecipientControl.Text = "Only allow recipients listed below";
            this.cbEnableRecipientControl.UseVisualStyleBackColor = true;
            this.cbEnableRecipientControl.CheckedChanged += new System.EventHandler(this.cbEnableRecipientControl_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cbJunkIfRelayed);
            this.tabPage3.Controls.Add(this.btnRemoveJunkSender);
            this.tabPage3.Controls.Add(this.btnAddJunkSender);
            this.tabPage3.Controls.Add(this.tbNewJunkSender);
            this.tabPage3.Controls.Add(this.lbJunkSenders);
            this.tabPage3.Controls.Add(this.cbJunkSenderInList);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(478, 332);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Senders";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cbJunkIfRelayed
            // 
            this.cbJunkIfRelayed.AutoSize = true;
            this.cbJunkIfRelayed.Location = new System.Drawing.Point(5, 26);
            this.cbJunkIfRelayed.Name = "cbJunkIfRelayed";
            this.cbJunkIfRelayed.Size = new System.Drawing.Size(337, 17);
            this.cbJunkIfRelayed.TabIndex = 32;
            this.cbJunkIfRelayed.Text = "Junk e-mail if relayed through any address or domain shown below";
            this.cbJunkIfRelayed.UseVisualStyleBackColor = true;
            // 
            // btnRemoveJunkSender
            // 
            this.btnRemoveJunkSender.Enabled = false;
            this.btnRemoveJunkSender.Location = new System.Drawing.Point(396, 52);
            this.btnRemoveJunkSender.Name = "btnRemoveJunkSender";
            this.btnRemoveJunkSender.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveJunkSender.TabIndex = 31;
            this.btnRemoveJunkSender.Text = "Remove";
            this.btnRemoveJunkSender.UseVisualStyleBackColor = true;
            this.btnRemoveJunkSender.Click += new System.EventHandler(this.btnRemoveJunkSender_Click);
            // 
            // btnAddJunkSender
            // 
            this.btnAddJunkSender.Enabled = false;
            this.btnAddJunkSender.Location = new System.Drawing.Point(396, 306);
            this.btnAddJunkSender.Name = "btnAddJunkSender";
            this.btnAddJunkSender.Size = new System.Drawing.Size(75, 23);
            this.btnAddJunkSender.TabIndex = 30;
            this.btnAddJunkSender.Text = "Add";
            this.btnAddJunkSender.UseVisualStyleBackColor = true;
            this.btnAddJunkSender.Click += new System.EventHandler(this.btnAddJunkSender_Click);
            // 
            // tbNewJunkSender
            // 
            this.tbNewJunkSender.Location = new System.Drawing.Point(5, 309);
            this.tbNewJunkSender.Name = "tbNewJunkSender";
            this.tbNewJunkSender.Size = new System.Drawing.Size(385, 20);
            this.tbNewJunkSender.TabIndex = 29;
            this.tbNewJunkSender.TextChanged += new System.EventHandler(this.tbNewJunkSender_TextChanged);
            // 
            // lbJunkSenders
            // 
            this.lbJunkSenders.FormattingEnabled = true;
            this.lbJunkSenders.Location = new System.Drawing.Point(5, 52);
            this.lbJunkSenders.Name = "lbJunkSenders";
            this.lbJunkSenders.Size = new System.Drawing.Size(385, 251);
            this.lbJunkSenders.TabIndex = 28;
            this.lbJunkSenders.SelectedIndexChanged += new System.EventHandler(this.lbJunkSenders_SelectedIndexChanged);
            // 
            // cbJunkSenderInList
            // 
            this.cbJunkSenderInList.AutoSize = true;
            this.cbJunkSenderInList.Location = new System.Drawing.Point(5, 3);
            this.cbJunkSenderInList.Name = "cbJunkSenderInList";
            this.cbJunkSenderInList.Size = new System.Drawing.Size(276, 17);
            this.cbJunkSenderInList.TabIndex = 27;
            this.cbJunkSenderInList.Text = "Junk e-mail if sender address or domain shown below";
            this.cbJunkSenderInList.UseVisualStyleBackColor = true;
            this.cbJunkSenderInList.CheckedChanged += new System.EventHandler(this.cbJunkSenderInList_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btnRemoveSafeIP);
            this.tabPage5.Controls.Add(this.btnAddSafeIP);
            this.tabPage5.Controls.Add(this.tbNewSafeIP);
            this.tabPage5.Controls.Add(this.lbSafeIPs);
            this.tabPage5.Controls.Add(this.cbEnableSafeIPAddresses);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(478, 332);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Safe IPs";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // btnRemoveSafeIP
            // 
            this.btnRemoveSafeIP.Enabled = false;
            this.btnRemoveSafeIP.Location = new System.Drawing.Point(397, 26);
            this.btnRemoveSafeIP.Name = "btnRemoveSafeIP";
            this.btnRemoveSafeIP.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveSafeIP.TabIndex = 36;
            this.btnRemoveSafeIP.Text = "Remove";
            this.btnRemoveSafeIP.UseVisualStyleBackColor = true;
            this.btnRemoveSafeIP.Click += new System.EventHandler(this.btnRemoveSafeIP_Click);
            // 
            // btnAddSafeIP
            // 
            this.btnAddSafeIP.Enabled = false;
            this.btnAddSafeIP.Location = new System.Drawing.Point(397, 306);
            this.btnAddSafeIP.Name = "btnAddSafeIP";
            this.btnAddSafeIP.Size = new System.Drawing.Size(75, 23);
            this.btnAddSafeIP.TabIndex = 35;
            this.btnAddSafeIP.Text = "Add";
            this.btnAddSafeIP.UseVisualStyleBackColor = true;
            this.btnAddSafeIP.Click += new System.EventHandler(this.btnAddSafeIP_Click);
            // 
            // tbNewSafeIP
            // 
            this.tbNewSafeIP.Location = new System.Drawing.Point(6, 309);
            this.tbNewSafeIP.Name = "tbNewSafeIP";
            this.tbNewSafeIP.Size = new System.Drawing.Size(385, 20);
            this.tbNewSafeIP.TabIndex = 34;
            this.tbNewSafeIP.TextChanged += new System.EventHandler(this.tbNewSafeIP_TextChanged);
            // 
            // lbSafeIPs
            // 
            this.lbSafeIPs.FormattingEnabled = true;
            this.lbSafeIPs.Location = new System.Drawing.Point(6, 26);
            this.lbSafeIPs.Name = "lbSafeIPs";
            this.lbSafeIPs.Size = new System.Drawing.Size(385, 277);
            this.lbSafeIPs.TabIndex = 33;
            this.lbSafeIPs.SelectedIndexChanged += new System.EventHandler(this.lbSafeIPs_SelectedIndexChanged);
            // 
            // cbEnableSafeIPAddresses
            // 
            this.cbEnableSafeIPAddresses.AutoSize = true;
            this.cbEnableSafeIPAddresses.Location = new System.Drawing.Point(6, 3);
            this.cbEnableSafeIPAddresses.Name = "cbEnableSafeIPAddresses";
            this.cbEnableSafeIPAddresses.Size = new System.Drawing.Size(328, 17);
            this.cbEnableSafeIPAddresses.TabIndex = 32;
            this.cbEnableSafeIPAddresses.Text = "Do not mark as junk any e-mails from the following IP addresses:";
            this.cbEnableSafeIPAddresses.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnRemoveSubject);
            this.tabPage2.Controls.Add(this.btnAddSubject);
            this.tabPage2.Controls.Add(this.tbNewSubject);
            this.tabPage2.Controls.Add(this.lbSpamSubjects);
            this.tabPage2.Controls.Add(this.cbMarkSubjectsAsJunk);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(478, 332);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "Subjects";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnRemoveSubject
            // 
            this.btnRemoveSubject.Enabled = false;
            this.btnRemoveSubject.Location = new System.Drawing.Point(397, 26);
            this.btnRemoveSubject.Name = "btnRemoveSubject";
            this.btnRemoveSubject.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveSubject.TabIndex = 41;
            this.btnRemoveSubject.Text = "Remove";
            this.btnRemoveSubject.UseVisualStyleBackColor = true;
            this.btnRemoveSubject.Click += new System.EventHandler(this.btnRemoveSubject_Click);
            // 
            // btnAddSubject
            // 
            this.btnAddSubject.Enabled = false;
            this.btnAddSubject.Location = new System.Drawing.Point(397, 306);
            this.btnAddSubject.Name = "btnAddSubject";
            this.btnAddSubject.Size = new System.Drawing.Size(75, 23);
            this.btnAddSubject.TabIndex = 40;
            this.btnAddSubject.Text = "Add";
            this.btnAddSubject.UseVisualStyleBackColor = true;
            this.btnAddSubject.Click += new System.EventHandler(this.btnAddSubject_Click);
            // 
            // tbNewSubject
            // 
            this.tbNewSubject.Location = new System.Drawing.Point(6, 309);
            this.tbNewSubject.Name = "tbNewSubject";
            this.tbNewSubject.Size = new System.Drawing.Size(385, 20);
            this.tbNewSubject.TabIndex = 39;
            this.tbNewSubject.TextChanged += new System.EventHandler(this.tbNewSubject_TextChanged);
            // 
            // lbSpamSubjects
            // 
            this.lbSpamSubjects.FormattingEnabled = true;
            this.lbSpamSubjects.Location = new System.Drawing.Point(6, 26);
            this.lbSpamSubjects.Name = "lbSpamSubjects";
            this.lbSpamSubjects.Size = new System.Drawing.Size(385, 277);
            this.lbSpamSubjects.TabIndex = 38;
            this.lbSpamSubjects.SelectedIndexChanged += new System.EventHandler(this.lbSpamSubjects_SelectedIndexChanged);
            // 
            // cbMarkSubjectsAsJunk
            // 
            this.cbMarkSubjectsAsJunk.AutoSize = true;
            this.cbMarkSubjectsAsJunk.Location = new System.Drawing.Point(6, 3);
            this.cbMarkSubjectsAsJunk.Name = "cbMarkSubjectsAsJunk";
            this.cbMarkSubjectsAsJunk.Size = new System.Drawing.Size(235, 17);
            this.cbMarkSubjectsAsJunk.TabIndex = 37;
            this.cbMarkSubjectsAsJunk.Text = "Mark e-mail with the subjects below as spam";
            this.cbMarkSubjectsAsJunk.UseVisualStyleBackColor = true;
            // 
            // cbEnableAntiSpam
            // 
            this.cbEnableAntiSpam.AutoSize = true;
            this.cbEnableAntiSpam.Location = new System.Drawing.Point(7, 57);
            this.cbEnableAntiSpam.Name = "cbEnableAntiSpam";
            this.cbEnableAntiSpam.Size = new System.Drawing.Size(129, 17);
            this.cbEnableAntiSpam.TabIndex = 16;
            this.cbEnableAntiSpam.Text = "Enable Fabrikam Anti-spam";
            this.cbEnableAntiSpam.UseVisualStyleBackColor = true;
            this.cbEnableAntiSpam.CheckedChanged += new System.EventHandler(this.cbEnableAntiSpam_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(396, 26);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 31;
            this.button1.Text = "Remove";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(396, 306);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 30;
            this.button2.Text = "Add";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(5, 309);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(385, 20);
            this.textBox1.TabIndex = 29;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(5, 26);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(385, 277);
            this.listBox1.TabIndex = 28;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(5, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(191, 17);
            this.checkBox1.TabIndex = 27;
            this.checkBox1.Text = "Warn if listed text included in e-mail";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // AntiSpamOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 470);
            this.ControlBox = false;
            this.Controls.Add(this.cbEnableAntiSpam);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "AntiSpamOptionsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anti-spam Options";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList checkImages;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox cbEnableAntiSpam;
        private System.Windows.Forms.CheckBox cbJunkSenderIsRecipient;
        private System.Windows.Forms.CheckBox cbJunkSenderDomainSameAsRecipient;
        private System.Windows.Forms.CheckBox cbJunkSenderInRecipientList;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;

        private System.Windows.Forms.ListBox lbJunkSenders;
        private System.Windows.Forms.CheckBox cbJunkSenderInList;

        private System.Windows.Forms.Button btnRemoveJunkSender;
        private System.Windows.Forms.Button btnAddJunkSender;
        private System.Windows.Forms.TextBox tbNewJunkSender;

        private System.Windows.Forms.Button btnRemoveRecipient;
        private System.Windows.Forms.Button btnAddRecipient;
        private System.Windows.Forms.TextBox tbNewRecipient;
        private System.Windows.Forms.ListBox lbRecipients;
        private System.Windows.Forms.CheckBox cbEnableRecipientControl;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnRemoveSafeIP;
        private System.Windows.Forms.Button btnAddSafeIP;
        private System.Windows.Forms.TextBox tbNewSafeIP;
        private System.Windows.Forms.ListBox lbSafeIPs;
        private System.Windows.Forms.CheckBox cbEnableSafeIPAddresses;
        private System.Windows.Forms.CheckBox cbJunkFirstLineIsLink;
        private System.Windows.Forms.CheckBox cbJunkIfRelayed;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnRemoveSubject;
        private System.Windows.Forms.Button btnAddSubject;
        private System.Windows.Forms.TextBox tbNewSubject;
        private System.Windows.Forms.ListBox lbSpamSubjects;
        private System.Windows.Forms.CheckBox cbMarkSubjectsAsJunk;
    }
}
