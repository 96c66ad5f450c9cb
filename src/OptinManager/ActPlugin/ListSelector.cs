/*
 * A fixed-size dialog with three radio-button choices, with the current lookup checked at start;
 * OK and Cancel, also bound to Enter and Escape, set its DialogResult, and callers then read the
 * public radio fields.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OptinManager.ActPlugin
{
    /// <summary>
    /// Asks which contacts receive the opt-in email: all contacts, the current lookup or the
    /// current contact.
    /// </summary>
    public class ListSelector : Form
    {
        public RadioButton RadioAllContacts;
        public RadioButton RadioCurrentLookup;
        public RadioButton RadioCurrentContact;
        private Button buttonOK;
        private Button buttonCancel;

        public ListSelector()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.RadioAllContacts = new RadioButton { Text = "All contacts", Location = new Point(16, 16), AutoSize = true };
            this.RadioCurrentLookup = new RadioButton { Text = "Current lookup", Location = new Point(16, 44), AutoSize = true, Checked = true };
            this.RadioCurrentContact = new RadioButton { Text = "Current contact", Location = new Point(16, 72), AutoSize = true };
            this.buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(56, 108) };
            this.buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(140, 108) };
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(232, 146);
            this.Controls.AddRange(new Control[] { this.RadioAllContacts, this.RadioCurrentLookup, this.RadioCurrentContact, this.buttonOK, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Send to";
        }
    }
}
