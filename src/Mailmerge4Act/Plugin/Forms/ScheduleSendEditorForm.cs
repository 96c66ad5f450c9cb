/*
 * Works on the registry's current schedule item. Load fetches it, and closes at once with a notice
 * when there is none. Save writes the chosen start time back and reloads the current item. Cancel
 * blast asks first and then calls SaveCurrentItem. Both of these end the dialog with OK, while
 * Close and Escape end it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using MergeContext;

namespace Mailmerge4Act.Plugin.Forms
{
    /// <summary>
    /// Shows the stored email blast: its start time can be changed and saved, or the blast
    /// cancelled. The saved item becomes the current one, so the schedule timer reads it.
    /// </summary>
    public class ScheduleSendEditorForm : Form
    {
        private readonly MLicenseManager licenseManager;
        private readonly ScheduleConfigRegistry registry = ScheduleConfigRegistry.GetInstance();
        private ScheduleConfigItem item;
        internal Label labelBlast;
        internal DateTimePicker startDate;
        internal DateTimePicker startTime;
        internal Button buttonSave;
        internal Button buttonCancelBlast;
        internal Button buttonClose;

        public ScheduleSendEditorForm(MLicenseManager manager)
        {
            licenseManager = manager;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelBlast = new Label { Location = new Point(12, 12), Size = new Size(360, 60) };
            this.startDate = new DateTimePicker { Location = new Point(12, 80), Width = 180, Format = DateTimePickerFormat.Short };
            this.startTime = new DateTimePicker { Location = new Point(200, 80), Width = 110, Format = DateTimePickerFormat.Time, ShowUpDown = true };
            this.buttonSave = new Button { Text = "Save", Location = new Point(12, 120), Width = 110 };
            this.buttonCancelBlast = new Button { Text = "Cancel blast", Location = new Point(130, 120), Width = 110 };
            this.buttonClose = new Button { Text = "Close", Location = new Point(248, 120), Width = 110, DialogResult = DialogResult.Cancel };
            this.buttonSave.Click += new EventHandler(OnSaveClick);
            this.buttonCancelBlast.Click += new EventHandler(OnCancelBlastClick);
            this.Load += new EventHandler(OnLoad);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(384, 160);
            this.Controls.AddRange(new Control[] { this.labelBlast, this.startDate, this.startTime, this.buttonSave, this.buttonCancelBlast, this.buttonClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scheduled Email Blast";
        }

        private void OnLoad(object sender, EventArgs e)
        {
            item = registry.LoadCurrentItem();
            if (item == null)
            {
                MessageBox.Show("No email blast is scheduled.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }

            // A group blast names its group, shown as Group followed by the group name. Other
            // choices show only the choice's own name.
            string contacts = item.ContactsToInclude == ContactsToInclude.Group ? item.ContactsToInclude + " " + item.GroupName : item.ContactsToInclude.ToString();
            labelBlast.Text = "Subject: " + item.Subject + Environment.NewLine + "Contacts: " + contacts + Environment.NewLine + "Starts: " + item.StartTime.ToString("g");
            // The date picker gets the date, and the time picker gets the full value, which it
            // shows as a time only.
            startDate.Value = item.StartTime.Date;
            startTime.Value = item.StartTime;
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // Joins the chosen date with the chosen time of day: a date at midnight plus 09:15
            // gives that date at 09:15.
            item.StartTime = startDate.Value.Date + startTime.Value.TimeOfDay;
            registry.SetConfigItem(item);
            registry.LoadCurrentItem();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancelBlastClick(object sender, EventArgs e)
        {
            if (MessageBox.Show("Cancel this email blast?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Runs only after the user answers Yes; No keeps the form open with nothing changed.
            registry.SaveCurrentItem();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
