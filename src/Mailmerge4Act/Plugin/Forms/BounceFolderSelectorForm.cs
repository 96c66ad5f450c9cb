/*
 * On load the form reads the IMAP settings for the current database and user, connects, logs in
 * and lists the folders; if that fails it shows the error and closes. Reading a folder, by the
 * button or by a double-click, fetches all of its messages and collects the distinct failed
 * recipients from their bodies. It then hides this form, shows those recipients in the email list
 * lookup, and closes. The IMAP connection lives as long as the form and is disposed when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Act.UI;
using MailManager4Act.Config;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin.Classes;

namespace Mailmerge4Act.Plugin.Forms
{
    /// <summary>
    /// Connects to the IMAP account of the settings, lets the user pick the folder where bounced
    /// messages arrive, takes the addresses that bounced from the messages there and hands them
    /// to the email list lookup.
    /// </summary>
    public class BounceFolderSelectorForm : Form
    {
        /// <summary>
        /// Captures the address after "Final-Recipient: rfc822;", with or without angle brackets.
        /// The match ignores case and may be on any line of a block.
        /// </summary>
        private static readonly Regex FinalRecipient = new Regex(@"^\s*Final-Recipient:\s*rfc822\s*;\s*<?([^\s<>]+@[^\s<>]+)>?", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static readonly Regex Failed = new Regex(@"^\s*Action:\s*failed", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private readonly MLicenseManager licenseManager;
        private readonly Chilkat.Imap imap = new Chilkat.Imap();
        internal ListBox listFolders;
        internal Button buttonRead;
        internal Button buttonCancel;

        public BounceFolderSelectorForm(MLicenseManager manager)
        {
            licenseManager = manager;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listFolders = new ListBox { Location = new Point(12, 12), Size = new Size(300, 200) };
            this.buttonRead = new Button { Text = "Read bounces", Location = new Point(12, 222), Width = 140 };
            this.buttonCancel = new Button { Text = "Cancel", Location = new Point(172, 222), Width = 140, DialogResult = DialogResult.Cancel };
            this.buttonRead.Click += new EventHandler(OnReadClick);
            this.buttonCancel.Click += (sender, e) => this.Close();
            this.listFolders.DoubleClick += new EventHandler(OnReadClick);
            this.Load += new EventHandler(OnLoad);
            this.FormClosed += (sender, e) => imap.Dispose();
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 260);
            this.Controls.AddRange(new Control[] { this.listFolders, this.buttonRead, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bounced email folder";
        }

        private void OnLoad(object sender, EventArgs e)
        {
            ActApplication app = ActApplication.Instance;
            ConfigurationItem config = new ConfigurationManager(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn).LoadConfig();
            EmailServerSettings settings = config.EmailSettings.IMAPSettings;
            imap.Port = (int)settings.Port;
            imap.Ssl = settings.UseSSL;
            Chilkat.Mailboxes folders = null;
            // Login is tried only after a successful connect, and the stored password is decrypted
            // first.
            if (imap.Connect(settings.ServerAddress) && imap.Login(settings.Username, new AESHelper().Decrypt(settings.Password)))
            {
                // The empty reference together with the * pattern asks the server for every
                // folder.
                folders = imap.ListMailboxes("", "*");
            }
            if (folders == null)
            {
                MessageBox.Show("The IMAP server could not be reached: " + imap.LastErrorText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The close is posted with BeginInvoke, so it happens only after the Load handler
                // has returned.
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }
            for (int i = 0; i < folders.Count; i++)
            {
                listFolders.Items.Add(folders.GetName(i));
            }
        }

        private void OnReadClick(object sender, EventArgs e)
        {
            // With no selection, or a folder that cannot be selected, nothing happens and the form
            // stays open.
            if (listFolders.SelectedItem == null || !imap.SelectMailbox((string)listFolders.SelectedItem))
            {
                return;
            }
            List<string> bounced = new List<string>();
            // Fetches messages 1 through the folder's message count, so the whole folder is read.
            Chilkat.EmailBundle messages = imap.FetchSequence(1, imap.NumMessages);
            for (int i = 0; messages != null && i < messages.MessageCount; i++)
            {
                Chilkat.Email message = messages.GetEmail(i);
                foreach (string address in GetBouncedAddresses(message.Body))
                {
                    // The addresses are already lower-cased, so a recipient named in several
                    // reports is kept only once.
                    if (!bounced.Contains(address))
                        bounced.Add(address);
                }
            }
            this.Hide();
            using (LookupEmailsListForm lookupForm = new LookupEmailsListForm())
            {
                lookupForm.EmailsList = bounced;
                lookupForm.ShowDialog();
            }
            this.Close();
        }

        /// <summary>
        /// The recipients a delivery status report names as failed; a message without one names none.
        /// </summary>
        internal static IEnumerable<string> GetBouncedAddresses(string body)
        {
            // Splits the body at blank lines, including lines that hold only spaces or tabs, so
            // each part of a report is checked on its own. A null body becomes one empty block.
            foreach (string block in Regex.Split(body ?? "", @"\r?\n[ \t]*\r?\n"))
            {
                Match match = FinalRecipient.Match(block);
                if (match.Success && Failed.IsMatch(block))
                    yield return match.Groups[1].Value.ToLowerInvariant();
            }
        }
    }
}
