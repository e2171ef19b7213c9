/*
 * Builds a fixed-size dialog in code: AddRow stacks three labelled text boxes, and OK and Cancel
 * buttons close the form with their DialogResult when it is shown modally. The caller fills
 * Machine and Serial before showing it and reads RegistrationCode after ShowDialog returns OK. The
 * properties read and write the boxes' text directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// Registration form: shows the machine and serial codes to quote when buying, and takes the
    /// registration code given in return.
    /// </summary>
    public class Register : Form
    {
        private TextBox tbMachine = new TextBox();
        private TextBox tbSerial = new TextBox();
        private TextBox tbRegistrationCode = new TextBox();

        public Register()
        {
            this.Text = "Register";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ClientSize = new Size(330, 140);

            // Rows sit 28 pixels apart starting at 12, which leaves the last box clear of the
            // buttons at 104 within the 140-pixel client height.
            AddRow("Machine code:", tbMachine, 12);
            AddRow("Serial number:", tbSerial, 40);
            AddRow("Registration code:", tbRegistrationCode, 68);
            tbMachine.ReadOnly = true;
            tbSerial.ReadOnly = true;
            // MaxLength only limits what the user types; text set through RegistrationCode is not
            // cut to 16 characters.
            tbRegistrationCode.MaxLength = 16;
            // Focus starts in the only box the user can type in, since the other two are
            // read-only.
            this.ActiveControl = tbRegistrationCode;

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(162, 104);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(243, 104);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Enter presses OK and Escape presses Cancel, each closing the dialog with that
            // button's result.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void AddRow(string Caption, TextBox Box, int Top)
        {
            Label label = new Label();
            label.Text = Caption;
            // The label is placed 3 pixels lower than its box and 116 pixels to its left.
            label.Location = new Point(12, Top + 3);
            label.Size = new Size(110, 20);
            Box.Location = new Point(128, Top);
            Box.Size = new Size(190, 20);
            this.Controls.Add(label);
            this.Controls.Add(Box);
        }

        public string Machine
        {
            get { return tbMachine.Text; }
            set { tbMachine.Text = value; }
        }

        public string Serial
        {
            get { return tbSerial.Text; }
            set { tbSerial.Text = value; }
        }

        public string RegistrationCode
        {
            get { return tbRegistrationCode.Text; }
            set { tbRegistrationCode.Text = value; }
        }
    }
}
