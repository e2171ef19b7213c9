/*
 * Moves anti-spam settings between an AntiSpamOptions object and the dialog's controls, and keeps
 * the list-editing buttons in step with user input. A caller fills the controls through the
 * options constructor or LoadData, lets the user edit, then calls UpdateOptions to write the
 * controls back into an options object. Each of the four string lists (junk senders, recipients,
 * safe IPs, subjects) has a Load method that rebuilds its list box and a Save method that replaces
 * the options list with the list box contents. Event handlers enable Add only for non-empty text
 * and Remove only while an item is selected, and they grey out whole groups when their controlling
 * checkbox is cleared.
 */
using System;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    public partial class AntiSpamOptionsDialog : Form
    {
        private ImageList images = new ImageList();
        public AntiSpamOptionsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before LoadData, because it creates the controls that
        /// LoadData writes to.
        /// </summary>
        public AntiSpamOptionsDialog(AntiSpamOptions options)
        {
            InitializeComponent();
            LoadData( options );
        }

        /// <summary>
        /// Copies every flag and list from options into the controls. Each list box is cleared
        /// first, so calling this again replaces its entries rather than appending. The options
        /// lists are read through Count and an index, so none of them may be null.
        /// </summary>
        public void LoadData( AntiSpamOptions options )
        {
            cbEnableAntiSpam.Checked = options.UseAntiSpam;

            cbEnableRecipientControl.Checked = options.UseValidRecipientsList;
            LoadRecipientsList( options );
            cbJunkSenderIsRecipient.Checked = options.JunkSenderSameAsRecipient;
            cbJunkSenderDomainSameAsRecipient.Checked = options.JunkSenderDomainSameAsRecipient;
            cbJunkSenderInRecipientList.Checked = options.JunkSenderInValidRecipients;

            cbEnableSafeIPAddresses.Checked = options.UseValidIPAddress;

            LoadSafeIPAddresses( options );

            cbJunkFirstLineIsLink.Checked = options.JunkLinkInFirstLine;
            cbJunkSenderInList.Checked = options.JunkIfAddressesInList;
            cbJunkIfRelayed.Checked = options.JunkIfRelayAddressesInList;
            LoadJunkAddresses( options );
            cbMarkSubjectsAsJunk.Checked = options.JunkIfSubjectInList;
            LoadJunkSubjects( options );

        }

        /// <summary>
        /// Mirror of LoadData: writes each checkbox state and each list box back into options,
        /// overwriting whatever options held. The dialog changes nothing in options until this is
        /// called.
        /// </summary>
        public void UpdateOptions( AntiSpamOptions options )
        {
            options.UseAntiSpam = cbEnableAntiSpam.Checked;

            options.UseValidRecipientsList = cbEnableRecipientControl.Checked;
            SaveRecipientsList( options );
            options.JunkSenderSameAsRecipient = cbJunkSenderIsRecipient.Checked;
            options.JunkSenderDomainSameAsRecipient = cbJunkSenderDomainSameAsRecipient.Checked;
            options.JunkSenderInValidRecipients = cbJunkSenderInRecipientList.Checked;

            options.UseValidIPAddress = cbEnableSafeIPAddresses.Checked;

            SaveSafeIPAddresses( options );

            options.JunkLinkInFirstLine = cbJunkFirstLineIsLink.Checked;
            options.JunkIfAddressesInList = cbJunkSenderInList.Checked;
            options.JunkIfRelayAddressesInList = cbJunkIfRelayed.Checked;
            SaveJunkAddresses( options );
            options.JunkIfSubjectInList = cbMarkSubjectsAsJunk.Checked;
            SaveJunkSubjects( options );
        }

        /// <summary>
        /// Entries are added by index, so the list box shows them in the same order the options
        /// list holds them.
        /// </summary>
        private void LoadJunkAddresses( AntiSpamOptions options )
        {
            lbJunkSenders.Items.Clear();
            for ( int i = 0; i < options.JunkAddresses.Count; i++ )
            {
                lbJunkSenders.Items.Add( options.JunkAddresses[i] );
            }
        }

        /// <summary>
        /// Clears before copying, so an empty list box leaves JunkAddresses empty. Each item is
        /// cast to string, which holds for items added through btnAddJunkSender_Click.
        /// </summary>
        private void SaveJunkAddresses( AntiSpamOptions options )
        {
            options.JunkAddresses.Clear();
            for ( int i = 0; i < lbJunkSenders.Items.Count; i++ )
            {
                options.JunkAddresses.Add( ( string )lbJunkSenders.Items[i] );
            }
        }

        private void LoadSafeIPAddresses( AntiSpamOptions options )
        {
            lbSafeIPs.Items.Clear();
            for ( int i = 0; i < options.ValidIPAddresses.Count; i++ )
            {
                lbSafeIPs.Items.Add( options.ValidIPAddresses[i] );
            }
        }

        private void SaveSafeIPAddresses( AntiSpamOptions options )
        {
            options.ValidIPAddresses.Clear();
            for ( int i = 0; i < lbSafeIPs.Items.Count; i++ )
            {
                options.ValidIPAddresses.Add( ( string )lbSafeIPs.Items[i] );
            }
        }

        private void LoadRecipientsList( AntiSpamOptions options )
        {
            lbRecipients.Items.Clear();
            for ( int i = 0; i < options.ValidRecipients.Count; i++ )
            {
                lbRecipients.Items.Add( options.ValidRecipients[i] );
            }
        }

        private void SaveRecipientsList( AntiSpamOptions options )
        {
            options.ValidRecipients.Clear();
            for ( int i = 0; i < lbRecipients.Items.Count; i++ )
            {
                options.ValidRecipients.Add( ( string )lbRecipients.Items[i] );
            }
        }

        private void LoadJunkSubjects( AntiSpamOptions options )
        {
            lbSpamSubjects.Items.Clear();
            for ( int i = 0; i < options.JunkSubjects.Count; i++ )
            {
                lbSpamSubjects.Items.Add( options.JunkSubjects[i] );
            }
        }

        private void SaveJunkSubjects( AntiSpamOptions options )
        {
            options.JunkSubjects.Clear();
            for ( int i = 0; i < lbSpamSubjects.Items.Count; i++ )
            {
                options.JunkSubjects.Add( ( string )lbSpamSubjects.Items[i] );
            }
        }

        /// <summary>
        /// Disabling the tab control disables every control on its pages, so this one checkbox
        /// switches off all rule settings at once while keeping their values.
        /// </summary>
        private void cbEnableAntiSpam_CheckedChanged( object sender, EventArgs e )
        {
            tabControl1.Enabled = cbEnableAntiSpam.Checked;
        }

        private void btnAddJunkSender_Click( object sender, EventArgs e )
        {
            lbJunkSenders.Items.Add( tbNewJunkSender.Text.ToLower() );
            tbNewJunkSender.Text = "";
            btnAddJunkSender.Enabled = false;
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so the guard skips removal in that case.
        /// Afterwards the selection is cleared and Remove stays disabled until the user picks
        /// another item.
        /// </summary>
        private void btnRemoveJunkSender_Click( object sender, EventArgs e )
        {
            int index = lbJunkSenders.SelectedIndex;
            if ( index > -1 )
            {
                lbJunkSenders.Items.RemoveAt( index );
                lbJunkSenders.SelectedIndex = -1;
            }
            btnRemoveJunkSender.Enabled = false;
        }

        private void lbJunkSenders_SelectedIndexChanged( object sender, EventArgs e )
        {
            btnRemoveJunkSender.Enabled = lbJunkSenders.SelectedIndex > -1;
        }

        /// <summary>
        /// Only the empty string disables Add; text made only of spaces still enables it.
        /// </summary>
        private void tbNewJunkSender_TextChanged( object sender, EventArgs e )
        {
            btnAddJunkSender.Enabled = tbNewJunkSender.Text != "";
        }

        private void lbRecipients_SelectedIndexChanged( object sender, EventArgs e )
        {
            btnRemoveRecipient.Enabled = lbRecipients.SelectedIndex > -1;
        }

        private void btnRemoveRecipient_Click( object sender, EventArgs e )
        {
            int index = lbRecipients.SelectedIndex;
            if ( index > -1 )
            {
                lbRecipients.Items.RemoveAt( index );
                lbRecipients.SelectedIndex = -1;
            }
            btnRemoveRecipient.Enabled = false;
        }

        private void btnAddRecipient_Click( object sender, EventArgs e )
        {
            lbRecipients.Items.Add( tbNewRecipient.Text.ToLower() );
            tbNewRecipient.Text = "";
            btnAddRecipient.Enabled = false;
        }

        private void tbNewRecipient_TextChanged( object sender, EventArgs e )
        {
            btnAddRecipient.Enabled = tbNewRecipient.Text != "";
        }

        /// <summary>
        /// On re-enabling, Add and Remove are not simply switched on. Their states are recomputed
        /// from the current text and selection, using the same rules as the TextChanged and
        /// SelectedIndexChanged handlers.
        /// </summary>
        private void cbJunkSenderInList_CheckedChanged( object sender, EventArgs e )
        {
            if ( cbJunkSenderInList.Checked )
            {
                lbJunkSenders.Enabled = true;
                tbNewJunkSender.Enabled = true;
                btnAddJunkSender.Enabled = tbNewJunkSender.Text != "";
                btnRemoveJunkSender.Enabled = lbJunkSenders.SelectedIndex > -1;
            }
            else
            {
                lbJunkSenders.Enabled = false;
                tbNewJunkSender.Enabled = false;
                btnAddJunkSender.Enabled = false;
                btnRemoveJunkSender.Enabled = false;
            }
        }

        /// <summary>
        /// Follows the same pattern as cbJunkSenderInList_CheckedChanged, applied to the recipient
        /// list controls.
        /// </summary>
        private void cbEnableRecipientControl_CheckedChanged( object sender, EventArgs e )
        {
            if ( cbEnableRecipientControl.Checked )
            {
                lbRecipients.Enabled = true;
                tbNewRecipient.Enabled = true;
                btnAddRecipient.Enabled = tbNewRecipient.Text != "";
                btnRemoveRecipient.Enabled = lbRecipients.SelectedIndex > -1;
            }
            else
            {
                lbRecipients.Enabled = false;
                tbNewRecipient.Enabled = false;
                btnAddRecipient.Enabled = false;
                btnRemoveRecipient.Enabled = false;
            }
        }

        private void lbSafeIPs_SelectedIndexChanged( object sender, EventArgs e )
        {
            btnRemoveSafeIP.Enabled = lbSafeIPs.SelectedIndex > -1;
        }

        private void btnRemoveSafeIP_Click( object sender, EventArgs e )
        {
            int index = lbSafeIPs.SelectedIndex;
            if ( index > -1 )
            {
                lbSafeIPs.Items.RemoveAt( index );
                lbSafeIPs.SelectedIndex = -1;
            }
            btnRemoveSafeIP.Enabled = false;
        }

        private void btnAddSafeIP_Click( object sender, EventArgs e )
        {
            lbSafeIPs.Items.Add( tbNewSafeIP.Text.ToLower() );
            tbNewSafeIP.Text = "";
            btnAddSafeIP.Enabled = false;
        }

        private void tbNewSafeIP_TextChanged( object sender, EventArgs e )
        {
            btnAddSafeIP.Enabled = tbNewSafeIP.Text != "";
        }

        /// <summary>
        /// Unlike the other Add handlers, subjects are stored exactly as typed, keeping their case.
        /// </summary>
        private void btnAddSubject_Click( object sender, EventArgs e )
        {
            lbSpamSubjects.Items.Add( tbNewSubject.Text );
            tbNewSubject.Text = "";
            btnAddSubject.Enabled = false;
        }

        /// <summary>
        /// Uses the same removal rule as the sender list: without a selection, nothing is removed
        /// and Remove is just disabled.
        /// </summary>
        private void btnRemoveSubject_Click( object sender, EventArgs e )
        {
            int index = lbSpamSubjects.SelectedIndex;
            if ( index > -1 )
            {
                lbSpamSubjects.Items.RemoveAt( index );
                lbSpamSubjects.SelectedIndex = -1;
            }
            btnRemoveSubject.Enabled = false;
        }

        private void tbNewSubject_TextChanged( object sender, EventArgs e )
        {
            btnAddSubject.Enabled = tbNewSubject.Text != "";
        }

        private void lbSpamSubjects_SelectedIndexChanged( object sender, EventArgs e )
        {
            btnRemoveSubject.Enabled = lbSpamSubjects.SelectedIndex > -1;
        }
    }
}
