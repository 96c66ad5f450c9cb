/*
 * Lets the user pick Act contacts and emails each one an HTML message built from a template file,
 * with contact fields filled in and a link carrying the contact ID and account ID, then records an
 * email-sent history. buttonSend_Click copies the chosen contact IDs into _sendQueue, starts a
 * one-second UI timer and one BackgroundWorker per configured SMTP connection. Each worker runs
 * SendMessage, takes IDs under _queueLock and calls SendEmail, which calls CreateHistory after a
 * successful send. Workers report each taken contact through IncrementProgress into _processed;
 * the timer mirrors it on the progress bar and ends the run once it reaches _total. _exitFlag is
 * the shared cancel signal, and closing the form turns batch mode off and saves the subject, link
 * text and closing text.
 */
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Entities;
using Act.Framework.Histories;
using Act.Framework.MutableEntities;
using Act.Framework.SupplementalFiles;
using Act.Shared.Collections;
using Act.UI;
using Act4CASL.Shared.Config;
using Keystroke.Utilities;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes;
using ResourceLoader;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace OptinManager.ActPlugin
{
    public partial class frmEmail : Form
    {
        #region Fields
        /// <summary>
        /// Every worker started by buttonSend_Click is added here; CleanUpBackgroundWorker checks
        /// the whole list to tell when none is still busy.
        /// </summary>
        private List<BackgroundWorker> _backgroundWorkerList;
        bool _isForWebforms;
        private ActApplication _app;
        private ActFramework _actFramework;

        private Logger _logger;
        private ActHelper _actHelper;
        private HashSet<ContactFieldDescriptor> _lstFields;
        /// <summary>
        /// Contact field read as the recipient address in SendEmail; it is resolved once in the
        /// constructor and shared by every worker.
        /// </summary>
        private ContactFieldDescriptor _emailFD;
        /// <summary>
        /// Contact field named in the configuration; SendEmail skips any contact whose value in
        /// this field is non-empty.
        /// </summary>
        private ContactFieldDescriptor _permissionFD;
        private ConfigurationManager _manager;
        private MLicenseManager _licenseManager;

        private int _messageAttempts;
        private LanguageSelector _languageSelector;
        /// <summary>
        /// Configuration loaded once in the constructor. Workers read SMTP settings, the From
        /// address and the texts from this object, and buttonSend_Click overwrites Subject,
        /// HyperlinkText and ClosingText on it before the workers start.
        /// </summary>
        private MailManager4Act.Config.ConfigurationItem _item;

        /// <summary>
        /// Contact IDs still waiting to be sent. While workers run, it is read and dequeued only
        /// inside lock (_queueLock).
        /// </summary>
        private Queue<Guid> _sendQueue;
        private readonly object _queueLock = new object();
        /// <summary>
        /// _total is the count queued at start. _processed rises by one per dequeued contact, so it
        /// counts attempts rather than successful sends, and the run ends when it reaches _total.
        /// </summary>
        private int _total;
        private int _processed;
        private System.Windows.Forms.Timer _progressTimer;
        /// <summary>
        /// Raised with Interlocked.Increment from worker threads, and only when the SMTP send
        /// succeeds; the final message box shows it.
        /// </summary>
        private int _totalSent;
        private string _baseUrl;
        /// <summary>
        /// Set by Cancel. Workers check it before connecting and before each dequeue, so a worker
        /// stops only after finishing its current contact.
        /// </summary>
        private bool _exitFlag;
        /// <summary>
        /// Template text shared by all workers; SubstituteValues copies it into a local string, so
        /// the stored text is never changed by substitution.
        /// </summary>
        private string _templateHTML;

        private IContainer components = null;
        private GroupBox groupBoxSettings;
        private TextBox textBoxSubject;
        private Label labelSubject;
        private TextBox textBoxClosing;
        private Button buttonSend;
        private Label labelFromAddress;
        private Label labelFrom;
        private Label labelClosing;
        private Button buttonPreview;
        private GroupBox groupBoxPreview;
        private ProgressBar progressBar;
        private WebBrowser webBrowser1;
        private Button buttonEditTemplate;
        private Button buttonCancel;
        private TextBox textBoxHyperLinkText;
        private Label labelHyperLinkText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion //Fields

        #region Properties

        public bool IsForWebforms
        {
            get
            {
                return this._isForWebforms;
            }
            set
            {
                this._isForWebforms = value;
            }
        }
        #endregion //Properties
        /// <summary>
        /// Configuration and Act helpers are set up before InitializeComponent runs, so nothing
        /// here may touch a control. Both field descriptors are looked up here once and reused for
        /// every contact.
        /// </summary>
        public frmEmail(ConfigurationManager manager, MLicenseManager license)
        {
            _app = ActApplication.Instance;
            _actFramework = ActApplication.Instance.ActFramework;
            _logger = Logger.GetInstance;
            _languageSelector = LanguageSelector.GetInstance();
            _sendQueue = new Queue<Guid>();
            _progressTimer = new System.Windows.Forms.Timer();
            _baseUrl = WebServiceConstants.BaseURL;
            _templateHTML = "";
            ConfigureForm(this);

            _manager = manager;
#pragma warning disable CS0618
            // CS0618 is the warning for use of an obsolete member; it is silenced only around this
            // call.
            _item = _manager.LoadConfig();
#pragma warning restore CS0618

            this._lstFields = new HashSet<ContactFieldDescriptor>();
            _actHelper = new ActHelper(_app.ActFramework);
            _licenseManager = license;

            _emailFD = (ContactFieldDescriptor)_actHelper.GetFD(GetResourceString(1636), RecordType.Contact);
            _permissionFD = (ContactFieldDescriptor)_actHelper.GetFD(_item.FieldName, RecordType.Contact);

            _backgroundWorkerList = new List<BackgroundWorker>();
            InitializeComponent();
        }

        /// <summary>
        /// All captions, field names, log texts and separators in this form come through numeric
        /// resource IDs rather than literals.
        /// </summary>
        internal static string GetResourceString(int id)
        {
            return StringResources.GetString(id);
        }

        /// <summary>
        /// Looks the field up by name among instance, static, public and non-public fields and sets
        /// it. If no such field exists, GetField returns null and SetValue throws a
        /// NullReferenceException; both callers catch and log this.
        /// </summary>
        internal static void SetPrivateFieldValue(Type type, object instance, string fieldName, object value)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            type.GetField(fieldName, flags).SetValue(instance, value);
        }

        #region Events

        #region Buttons

        /// <summary>
        /// Chooses the contacts, validates settings, snapshots the IDs and starts the workers; the
        /// method returns at once while the sending goes on in the background.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            _exitFlag = false;
            ContactList list = null;
            ListSelector listSelector = new ListSelector();
            if (listSelector.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // If none of the three radio buttons is checked, list stays null and the empty-lookup
            // message below is shown.
            if (listSelector.RadioCurrentContact.Checked)
            {
                list = _app.ActFramework.Contacts.GetContactAsContactList(_app.ApplicationState.CurrentContact);
            }
            else if (listSelector.RadioCurrentLookup.Checked)
            {
                list = _app.ApplicationState.CurrentContactList;
            }
            else if (listSelector.RadioAllContacts.Checked)
            {
                list = _app.ActFramework.Contacts.GetContacts(new SortCriteria[0]);
            }

            if (list == null || list.Count == 0)
            {
                MessageBox.Show(MailManager4Act.Lang.Strings.frmEmail_frmEmail_Load_Your_current_Contact_lookup_seems_to_be_empty__Please_do_a_new_lookup_of_Contacts_before_running_this_tool_, _languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show(string.Format(_languageSelector.GetString(GetResourceString(1668)), list.Count.ToString()), _languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // This freshly loaded copy is used only for the checks below and for the connection
            // count. It requires a From address, a server address and a non-zero port.
            MailManager4Act.Config.ConfigurationItem item = _manager.LoadConfig();
            if (String.IsNullOrEmpty(item.EmailSettings.EmailAddress) || String.IsNullOrEmpty(item.EmailSettings.SMTPSettings.ServerAddress) || item.EmailSettings.SMTPSettings.Port == 0)
            {
                MessageBox.Show(GetResourceString(1684), _languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (String.IsNullOrEmpty(textBoxSubject.Text))
            {
                MessageBox.Show(GetResourceString(1958), _languageSelector.GetString(GetResourceString(1652)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBoxSubject.Focus();
                return;
            }

            _messageAttempts = 0;
            DisableButtons();

            // Initialize new queue
            _sendQueue = new Queue<Guid>();

            // Enumerate the list, add to queue (In case List is changed during sending)
            foreach (Entity entity in list)
            {
                // Only IDs are queued. Each worker reloads its contact from the ID, so the run
                // does not depend on the list or lookup staying unchanged.
                _sendQueue.Enqueue(entity.ID);
            }
            // Clear the list, we won't need it after enqueue
            list = null;

            progressBar.Maximum = _sendQueue.Count;
            progressBar.Value = 0;
            _total = _sendQueue.Count;
            _processed = 0;

            // Guarantees at least one worker, e.g. a configured value of 0 or -3 becomes 1.
            if (item.EmailSettings.SMTPSettings.NumberOfConnections <= 0)
            {
                item.EmailSettings.SMTPSettings.NumberOfConnections = 1;
            }

            // A new timer is created for each run, and its Tick runs on the UI thread every 1000
            // ms.
            _progressTimer = new System.Windows.Forms.Timer();

            _progressTimer.Interval = 1000;
            _progressTimer.Tick += new EventHandler(this.progressTimer_Tick);

            _progressTimer.Enabled = true;
            _progressTimer.Start();

            try
            {
                // Make sure we are running in batch mode
                _actFramework.BatchMode = true;
                // Turns on batch mode and sets a private field, named by a resource string, on the
                // Histories object through reflection. If either step fails, the error is logged
                // and sending still goes ahead. frmEmail_FormClosing sets both back to false.
                SetPrivateFieldValue(_actFramework.Histories.GetType(), _actFramework.Histories, GetResourceString(2090), true);
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(GetResourceString(2136) + ex.Message, LogLevel.Error);
            }

            _totalSent = 0;
            // The template is read from disk once per run, so every worker and contact uses the
            // same text even if the file changes during the run.
            _templateHTML = LoadTemplate();
            // The texts are read here as well, on the UI thread; the workers use these copies.
            _item.Subject = textBoxSubject.Text;
            _item.HyperlinkText = textBoxHyperLinkText.Text;
            _item.ClosingText = textBoxClosing.Text;

            // Each worker opens its own SMTP session. The 250 ms pause runs on the UI thread after
            // every start, so 4 connections hold the UI for about one second.
            for (int i = 0; i < item.EmailSettings.SMTPSettings.NumberOfConnections; i++)
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                _backgroundWorkerList.Add(backgroundWorker);

                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.RunWorkerCompleted += this.CleanUpBackgroundWorker;
                backgroundWorker.DoWork += this.SendMessage;
                backgroundWorker.ProgressChanged += this.IncrementProgress;
                backgroundWorker.RunWorkerAsync();
                Thread.Sleep(250);
            }
        }

        private void CleanUpBackgroundWorker(object sender, RunWorkerCompletedEventArgs e)
        {
            Logger.GetInstance.Log(GetResourceString(2192));
            // Once every worker has ended, also one that could not connect or was cancelled, the
            // run is over, so the progress timer ends it even with contacts left in the queue.
            if (_backgroundWorkerList.TrueForAll(w => !w.IsBusy))
            {
                // For example, with 100 queued contacts and every worker failing to log in,
                // _processed stays 0. It is set to 100 here, and the next timer tick closes the
                // run and reports the _totalSent count of 0.
                _processed = _total;
            }
        }

        /// <summary>
        /// Runs on a worker thread. obj is the BackgroundWorker that raised DoWork, and it is used
        /// for progress reporting.
        /// </summary>
        private void SendMessage(object obj, DoWorkEventArgs args)
        {
            if (_exitFlag)
            {
                return;
            }
            int messageCount = 0;
            try
            {
                Chilkat.MailMan smtp = new Chilkat.MailMan();
                smtp.SmtpHost = _item.EmailSettings.SMTPSettings.ServerAddress;
                smtp.SmtpUsername = _item.EmailSettings.SMTPSettings.Username;
                // The stored password is decrypted with AESHelper just before it is used and is
                // not kept in a field.
                smtp.SmtpPassword = new AESHelper().Decrypt(_item.EmailSettings.SMTPSettings.Password);
                smtp.SmtpPort = (int)_item.EmailSettings.SMTPSettings.Port;
                smtp.SmtpSsl = _item.EmailSettings.SMTPSettings.UseSSL;
                smtp.StartTLS = _item.EmailSettings.SMTPSettings.UseTLS;
                smtp.UnlockComponent(GetResourceString(2232));
                smtp.VerifySmtpLogin();
                // If the connection or login check fails, the worker logs and returns without
                // dequeuing, which leaves every contact to the other workers.
                if (!smtp.VerifySmtpConnection() || !smtp.VerifySmtpLogin())
                {
                    _logger.Log(smtp.VerifySmtpConnection().ToString() + GetResourceString(2294) + smtp.SmtpHost + GetResourceString(2342), LogLevel.Error);
                    return;
                }

                while (true)
                {
                    if (_exitFlag)
                    {
                        return;
                    }
                    Guid contactGuid = Guid.Empty;

                    try
                    {
                        // Emptiness check and Dequeue happen under one lock, so two workers can
                        // never take the same ID or dequeue from an empty queue.
                        lock (_queueLock)
                        {
                            if (_sendQueue.Count == 0)
                            {
                                smtp.CloseSmtpConnection();
                                break;
                            }
                            contactGuid = _sendQueue.Dequeue();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.GetInstance.Log(GetResourceString(2478) + ex.Message, LogLevel.Error);
                        smtp.CloseSmtpConnection();
                        break;
                    }
                    // Counts contacts this worker has taken. On the 10th one the connection is
                    // closed and the counter goes back to 0.
                    messageCount++;
                    if (messageCount >= 10)
                    {
                        smtp.CloseSmtpConnection();
                        messageCount = 0;
                    }
                    if (!(obj is BackgroundWorker worker))
                    {

                    }
                    else
                    {
                        // Progress is reported before the send is attempted, so the bar moves even
                        // for skipped or failed contacts.
                        worker.ReportProgress(1);
                    }

                    // Each worker reloads the contact by ID from the queued snapshot, so a record
                    // deleted since Send was pressed yields an empty result here; it is logged and
                    // the worker goes on with the next contact.
                    try
                    {
                        Contact contact = _actFramework.Contacts.GetContactsByID(new SortCriteria[0], new Guid[] { contactGuid })[0];
                        SendEmail(contact, ref smtp, _item.EmailSettings.EmailAddress, _item);
                        // The contact is disposed only when SendEmail returns. An exception from
                        // the lookup, such as a deleted record, is caught below and the worker
                        // continues with the next ID.
                        contact.Dispose();
                    }
                    catch (Exception ex)
                    {
                        _logger.Log(ex.Message, LogLevel.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors while setting up or checking the connection; the worker then
                // ends, and CleanUpBackgroundWorker handles the rest.
                _logger.Log(ex.Message, LogLevel.Error);
            }
        }

        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the UI thread that started it, so this
        /// increment does not race with the timer's reads.
        /// </summary>
        private void IncrementProgress(object sender, ProgressChangedEventArgs e)
        {
            this._processed += 1;
        }

        /// <summary>
        /// Copies _processed into the bar every second, and once it reaches _total it stops the
        /// timer, reports _totalSent and restores the buttons. After Cancel, this point is reached
        /// only when CleanUpBackgroundWorker sees that every worker has stopped.
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            progressBar.Value = _processed;
            Application.DoEvents();
            if (_processed < _total)
            {
                return;
            }

            // The sender and _progressTimer are normally the same object; both are disabled, and
            // the field is nulled so a later run starts a fresh timer.
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Dispose();
            }

            if (this._progressTimer != null)
            {
                this._progressTimer.Enabled = false;
                this._progressTimer.Dispose();
                this._progressTimer = null;
            }

            // Waits one second on the UI thread before reading _totalSent for the summary.
            Thread.Sleep(1000);
            MessageBox.Show(_totalSent.ToString() + GetResourceString(2560), MailManager4Act.Lang.Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            EnableButtons();
        }

        /// <summary>
        /// Send and Cancel sit at the same position, so toggling their visibility swaps one button
        /// for the other.
        /// </summary>
        private void DisableButtons()
        {
            this.Invoke((MethodInvoker)delegate
            {
                progressBar.Visible = true;
                buttonSend.Visible = false;
                this.buttonCancel.Visible = true;
            });
        }

        private void EnableButtons()
        {
            this.Invoke((MethodInvoker)delegate 
            {
                progressBar.Visible = false;
                buttonSend.Visible = true;
                this.buttonCancel.Visible = false;
            });
        }

        /// <summary>
        /// Sends one message to one contact. Skips are logged rather than thrown, and every
        /// exception is caught here, so one contact's failure never stops the worker.
        /// </summary>
        private void SendEmail(Contact contact, ref Chilkat.MailMan smtp, string fromAddress, MailManager4Act.Config.ConfigurationItem item)
        {
            try
            {
                _logger.Log(GetResourceString(2626) + (contact == null ? null : contact.ToString()));
                // Only contacts whose permission field is empty are emailed; any non-empty value
                // causes a skip.
                if (_actHelper.GetFDValue(_permissionFD, contact).ToLower() != "")
                {
                    _logger.Log(GetResourceString(2670), LogLevel.Warning);
                    return;
                }

                string emailAddress = _actHelper.GetFDValue(_emailFD, contact);
                string body = this.SubstituteValues(contact, item.AccountID, item.HyperlinkText);
                // The message body is the substituted template, a resource separator and the
                // closing text; the address check comes after the body is built.
                body = body + GetResourceString(2798) + item.ClosingText;
                string subject = item.Subject;
                if (String.IsNullOrEmpty(emailAddress))
                {
                    _logger.Log(GetResourceString(2810), LogLevel.Warning);
                    return;
                }

                Chilkat.Email email = new Chilkat.Email();
                // Line breaks from the closing text are replaced with a resource string before the
                // text is set as the HTML body.
                body = body.Replace(Environment.NewLine, GetResourceString(2900));
                email.SetHtmlBody(body);
                email.From = item.EmailSettings.DisplayName + GetResourceString(2914) + item.EmailSettings.EmailAddress + GetResourceString(2922);
                email.Subject = subject;
                email.AddTo(contact.FullName, emailAddress);
                email.FromAddress = fromAddress;

                // Only a successful send updates the contact, increases the count and creates a
                // history entry. A failure logs Chilkat's LastErrorText.
                if (smtp.SendEmail(email))
                {
                    contact.Update();
                    Interlocked.Increment(ref _totalSent);
                    CreateHistory(contact);
                }
                else
                {
                    _logger.Log(GetResourceString(2928) + smtp.LastErrorText);
                }
                // The connection is closed after every message, whether it was sent or not.
                smtp.CloseSmtpConnection();
            }
            catch (Exception ex)
            {
                _logger.Log(GetResourceString(2982) + ex.Message);
            }
        }

        /// <summary>
        /// Records the send on the contact as a SystemHistoryType.EmailSent history, with no
        /// associated record (Guid.Empty). The details hold the contact ID, the contact's valid
        /// email address and the current time, each followed by the same resource separator. Errors
        /// are only logged, so a sent message still counts.
        /// </summary>
        private void CreateHistory(Contact contact)
        {
            try
            {
                _logger.Log(GetResourceString(3050));
                string details = "";
                details = details + MailManager4Act.Lang.Strings.frmEmail_CreateHistoryEmailSent_;
                details = details + GetResourceString(3090) + contact.ID.ToString() + GetResourceString(3102);
                details = details + GetResourceString(3110) + contact.ValidEmailAddress + GetResourceString(3102);
                details = details + GetResourceString(3130) + DateTime.Now.ToString() + GetResourceString(3102);
                HistoryType historyType = new HistoryType(SystemHistoryType.EmailSent);
                _app.ActFramework.Histories.CreateHistory(contact, Guid.Empty, historyType, false, DateTime.Now, DateTime.Now, GetResourceString(3146), details);
                contact.Update();
                _logger.Log(GetResourceString(3200));
            }
            catch (Exception ex)
            {
                _logger.Log(GetResourceString(3264) + ex.Message, LogLevel.Error);
            }
        }

        /// <summary>
        /// Fills the template for one contact, then appends the tracking link. An empty template
        /// logs an error and returns "" with no link at all.
        /// </summary>
        private string SubstituteValues(Contact contact, string accountId, string hyperlinkText)
        {
            string html = _templateHTML;
            if (String.IsNullOrEmpty(html))
            {
                _logger.Log(GetResourceString(3330), LogLevel.Error);
                return "";
            }

            FieldDescriptorCollection fieldDescriptors = new FieldDescriptorCollection(_app.ActFramework);
            // Every '<'...'>' span, ordinary HTML tags included, is tried as a field name. For "Hi
            // <Name>." the '<' is at index 3 and the '>' at 8, so fieldName = Substring(4, 4) =
            // "Name". A span with no closing '>' runs to the end of the text.
            for (int start = 0; start < html.Length; start++)
            {
                if (html[start] != '<')
                {
                    continue;
                }
                int end = start + 1;
                while (end < html.Length && html[end] != '>')
                {
                    end++;
                }
                string fieldName = html.Substring(start + 1, end - start - 1);
                fieldDescriptors.AddFieldDescriptor(fieldName);
                MutableEntityFieldDescriptor fieldDescriptor = fieldDescriptors.GetFieldDescriptor(fieldName);
                if (fieldDescriptor != null)
                {
                    string value = _actHelper.GetFDValue(fieldDescriptor, contact);
                    // html is rewritten while start keeps advancing, so the scan goes on over the
                    // substituted text, including any inserted values. Spans that do not resolve
                    // to a field are logged and left as they are.
                    html = html.Replace(GetResourceString(3530) + fieldName + GetResourceString(2922), value);
                }
                else
                {
                    _logger.Log(GetResourceString(3410) + fieldName, LogLevel.Error);
                }
            }

            string link = _baseUrl + GetResourceString(3536);
            // The link is built from the base URL, a resource path, the contact ID and the account
            // ID, then wrapped with the hyperlink text and appended after a separator.
            link = string.Concat(new string[] { link, GetResourceString(3554), contact.ID.ToString(), GetResourceString(3570), accountId });
            link = string.Concat(new string[] { GetResourceString(3584), link, GetResourceString(3606), hyperlinkText, GetResourceString(3614) });
            html = html + GetResourceString(2900) + link;
            return html;
        }

        private string GetTemplateFolder()
        {
            string path = _app.ActFramework.SupplementalFileManager.Workgroup.GetTypePath(SupplementalType.Templates, true);
            // Compares only the last character with a one-character resource separator and appends
            // that separator when it is missing.
            if (!path.Substring(path.Length - 1, 1).Equals(GetResourceString(3626)))
            {
                path = path + GetResourceString(3626);
            }
            return path;
        }

        /// <summary>
        /// Returns the template text from the per-user AppData folder, creating that folder when
        /// needed.
        /// </summary>
        private string LoadTemplate()
        {
            string result = "";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + GetResourceString(3632);
            string oldPath = GetTemplateFolder() + GetResourceString(3688);
            string path = Path.Combine(folder, GetResourceString(3688));
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // A template still in the workgroup Templates folder is moved to the AppData location,
            // overwriting any file already there.
            if (File.Exists(oldPath))
            {
                File.Copy(oldPath, path, true);
                File.Delete(oldPath);
            }

            try
            {
                // A missing template is created with default text from the language selector. Read
                // or write errors are logged and "" is returned, which SubstituteValues treats as
                // having no template.
                if (!File.Exists(path))
                {
                    File.Create(path).Close();
                    File.WriteAllText(path, LanguageSelector.GetInstance().GetString(GetResourceString(3726)), Encoding.UTF8);
                }
                return File.ReadAllText(path, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                _logger.Log(GetResourceString(3742) + ex.Message);
                return result;
            }
        }

        private void frmEmail_Load(object sender, EventArgs e)
        {
            LanguageSelector languageSelector = LanguageSelector.GetInstance();
            ContactList list = _app.ApplicationState.CurrentContactList;
            // An empty lookup only triggers a warning; the form still opens.
            if (list == null || list.Count == 0)
            {
                MessageBox.Show(MailManager4Act.Lang.Strings.frmEmail_frmEmail_Load_Your_current_Contact_lookup_seems_to_be_empty__Please_do_a_new_lookup_of_Contacts_before_running_this_tool_, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            try
            {
                textBoxSubject.Text = _item.Subject;
                labelFromAddress.Text = _item.EmailSettings.EmailAddress;
                Contact myRecord = _app.ActFramework.Contacts.GetContactsByID(new SortCriteria[0], new Guid[] { _app.ActFramework.CurrentUser.ID })[0];
                if (String.IsNullOrEmpty(_item.ClosingText))
                {
                    // With no stored closing text, a default is built from a translated greeting
                    // and the current user's own contact name and company.
                    textBoxClosing.Text = textBoxClosing.Text + languageSelector.GetString(GetResourceString(3830)) + GetResourceString(3102);
                    textBoxClosing.Text = textBoxClosing.Text + myRecord.FullName + GetResourceString(3102);
                    textBoxClosing.Text = textBoxClosing.Text + myRecord.Company;
                }
                else
                {
                    // Occurrences of the string from resource 3846 in the stored closing text are
                    // turned into line breaks before it is shown.
                    _item.ClosingText = _item.ClosingText.Replace(GetResourceString(3846), Environment.NewLine);
                    textBoxClosing.Text = _item.ClosingText;
                }

                this._templateHTML = LoadTemplate();
                textBoxHyperLinkText.Text = _item.HyperlinkText;
                // The preview uses the first contact of the current lookup. With an empty lookup
                // this throws and the empty catch below skips the rest of the preview setup.
                Contact selectedContact = _app.ApplicationState.CurrentContactList[0];
                string preview = this.SubstituteValues(selectedContact, _manager.LoadConfig().AccountID, textBoxHyperLinkText.Text) + GetResourceString(3852);
                preview = preview + textBoxClosing.Text;
                webBrowser1.DocumentText = preview.Replace(Environment.NewLine, GetResourceString(2900));
            }
            catch
            {

            }

            // Captions are set after the try, so they are translated even when the preview fails.
            this.Text = languageSelector.GetString(GetResourceString(3876));
            groupBoxSettings.Text = languageSelector.GetString(GetResourceString(3892));
            labelFrom.Text = languageSelector.GetString(GetResourceString(3908));
            labelSubject.Text = languageSelector.GetString(GetResourceString(3924));
            labelClosing.Text = languageSelector.GetString(GetResourceString(3940));
            buttonPreview.Text = languageSelector.GetString(GetResourceString(3956));
            groupBoxPreview.Text = languageSelector.GetString(GetResourceString(3972));
            buttonSend.Text = languageSelector.GetString(GetResourceString(3988));
            buttonCancel.Text = languageSelector.GetString(GetResourceString(4004));
            buttonEditTemplate.Text = languageSelector.GetString(GetResourceString(4020));
        }

        /// <summary>
        /// Reloads the template from disk, so edits made since the form opened show up, then writes
        /// the first contact's rendering into a new browser document. Any error is shown in a
        /// message box.
        /// </summary>
        private void buttonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this._templateHTML = LoadTemplate();
                Contact selectedContact = _app.ApplicationState.CurrentContactList[0];
                string preview = this.SubstituteValues(selectedContact, _manager.LoadConfig().AccountID, textBoxHyperLinkText.Text) + GetResourceString(3852);
                preview = preview + textBoxClosing.Text;

                webBrowser1.Navigate(GetResourceString(4036));
                webBrowser1.Document.OpenNew(false);
                webBrowser1.Refresh();
                webBrowser1.Document.Write(preview.Replace(Environment.NewLine, GetResourceString(2900)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void frmEmail_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Undoes what buttonSend_Click set: batch mode and the private Histories field are
                // both set back to false.
                _actFramework.BatchMode = false;
                SetPrivateFieldValue(_actFramework.Histories.GetType(), _actFramework.Histories, GetResourceString(2090), false);
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(GetResourceString(2136) + ex.Message, LogLevel.Error);

            }
            //Save state of configuration specifically saving the subject, hyperlinktext, and closing text
            try
            {
                // The texts are written into a freshly loaded configuration, so other settings
                // keep their stored values.
                MailManager4Act.Config.ConfigurationItem item = _manager.LoadConfig();
                item.ClosingText = textBoxClosing.Text;
                item.Subject = textBoxSubject.Text;
                item.HyperlinkText = textBoxHyperLinkText.Text;
                _manager.SaveConfig(item);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        private void buttonEditTemplate_Click(object sender, EventArgs e)
        {
            string path = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + GetResourceString(3632), GetResourceString(3688));
            // Opens the template file in an external program named by a resource. Process.Start
            // does not wait, so the preview refresh right after shows the file as it was before
            // the edit.
            Process.Start(GetResourceString(4062), path);
            buttonPreview_Click(null, null);
        }

        private void frmEmail_Shown(object sender, EventArgs e)
        {
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetResourceString(4088), MailManager4Act.Lang.Strings.CAPTION_MailManager4Act, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Workers stop after their current contact. The buttons are restored at once, but
                // the timer keeps running until every worker has ended, and then shows the
                // summary.
                _exitFlag = true;
                EnableButtons();
            }
        }
        #endregion //Buttons

        #endregion //Events

        /// <summary>
        /// Builds the layout: Send and Cancel share one position, and Cancel and the progress bar
        /// start hidden until a run begins. frmEmail_Load later replaces most captions with
        /// translated text.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEmail));
            this.groupBoxSettings = new GroupBox();
            this.buttonEditTemplate = new Button();
            this.buttonPreview = new Button();
            this.labelFromAddress = new Label();
            this.labelFrom = new Label();
            this.textBoxClosing = new TextBox();
            this.textBoxSubject = new TextBox();
            this.labelClosing = new Label();
            this.labelSubject = new Label();
            this.buttonSend = new Button();
            this.groupBoxPreview = new GroupBox();
            this.webBrowser1 = new WebBrowser();
            this.progressBar = new ProgressBar();
            this.buttonCancel = new Button();
            this.labelHyperLinkText = new Label();
            this.textBoxHyperLinkText = new TextBox();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSettings.Controls.Add(this.buttonEditTemplate);
            this.groupBoxSettings.Controls.Add(this.buttonPreview);
            this.groupBoxSettings.Controls.Add(this.labelFromAddress);
            this.groupBoxSettings.Controls.Add(this.labelFrom);
            this.groupBoxSettings.Controls.Add(this.textBoxClosing);
            this.groupBoxSettings.Controls.Add(this.textBoxHyperLinkText);
            this.groupBoxSettings.Controls.Add(this.textBoxSubject);
            this.groupBoxSettings.Controls.Add(this.labelHyperLinkText);
            this.groupBoxSettings.Controls.Add(this.labelClosing);
            this.groupBoxSettings.Controls.Add(this.labelSubject);
            this.groupBoxSettings.Location = new Point(12, 12);
            this.groupBoxSettings.Name = GetResourceString(4198);
            this.groupBoxSettings.Size = new Size(508, 255);
            this.groupBoxSettings.TabIndex = 1;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = GetResourceString(4210);
            // 
            // buttonEditTemplate
            // 
            this.buttonEditTemplate.Location = new Point(146, 213);
            this.buttonEditTemplate.Name = GetResourceString(4242);
            this.buttonEditTemplate.Size = new Size(137, 23);
            this.buttonEditTemplate.TabIndex = 12;
            this.buttonEditTemplate.Text = GetResourceString(4276);
            this.buttonEditTemplate.UseVisualStyleBackColor = true;
            this.buttonEditTemplate.Click += new EventHandler(this.buttonEditTemplate_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Anchor = AnchorStyles.None;
            this.buttonPreview.Location = new Point(289, 213);
            this.buttonPreview.Name = GetResourceString(4308);
            this.buttonPreview.Size = new Size(154, 23);
            this.buttonPreview.TabIndex = 10;
            this.buttonPreview.Text = GetResourceString(4322);
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new EventHandler(this.buttonPreview_Click);
            // 
            // labelFromAddress
            // 
            this.labelFromAddress.AutoSize = true;
            this.labelFromAddress.Location = new Point(145, 26);
            this.labelFromAddress.Name = GetResourceString(4358);
            this.labelFromAddress.Size = new Size(0, 13);
            this.labelFromAddress.TabIndex = 7;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new Point(6, 26);
            this.labelFrom.Name = GetResourceString(4404);
            this.labelFrom.Size = new Size(78, 13);
            this.labelFrom.TabIndex = 7;
            this.labelFrom.Text = GetResourceString(4418);
            // 
            // textBoxClosing
            // 
            this.textBoxClosing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxClosing.BackColor = Color.White;
            this.textBoxClosing.Location = new Point(148, 103);
            this.textBoxClosing.Multiline = true;
            this.textBoxClosing.Name = GetResourceString(4450);
            this.textBoxClosing.ScrollBars = ScrollBars.Both;
            this.textBoxClosing.Size = new Size(354, 92);
            this.textBoxClosing.TabIndex = 1;
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxSubject.Location = new Point(148, 49);
            this.textBoxSubject.Name = GetResourceString(4472);
            this.textBoxSubject.Size = new Size(354, 20);
            this.textBoxSubject.TabIndex = 0;
            // 
            // labelClosing
            // 
            this.labelClosing.AutoSize = true;
            this.labelClosing.Location = new Point(6, 103);
            this.labelClosing.Name = GetResourceString(4494);
            this.labelClosing.Size = new Size(55, 13);
            this.labelClosing.TabIndex = 3;
            this.labelClosing.Text = GetResourceString(4508);
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Location = new Point(6, 52);
            this.labelSubject.Name = GetResourceString(4532);
            this.labelSubject.Size = new Size(74, 13);
            this.labelSubject.TabIndex = 3;
            this.labelSubject.Text = GetResourceString(4546);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = AnchorStyles.Bottom;
            this.buttonSend.Location = new Point(232, 566);
            this.buttonSend.Name = GetResourceString(4578);
            this.buttonSend.Size = new Size(103, 23);
            this.buttonSend.TabIndex = 3;
            this.buttonSend.Text = GetResourceString(4592);
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxPreview.Controls.Add(this.webBrowser1);
            this.groupBoxPreview.Location = new Point(12, 273);
            this.groupBoxPreview.Name = GetResourceString(4620);
            this.groupBoxPreview.Size = new Size(508, 287);
            this.groupBoxPreview.TabIndex = 3;
            this.groupBoxPreview.TabStop = false;
            this.groupBoxPreview.Text = GetResourceString(4632);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(3, 16);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = GetResourceString(4662);
            this.webBrowser1.Size = new Size(502, 268);
            this.webBrowser1.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(15, 595);
            this.progressBar.Name = GetResourceString(1436);
            this.progressBar.Size = new Size(503, 10);
            this.progressBar.TabIndex = 4;
            this.progressBar.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom;
            this.buttonCancel.Location = new Point(232, 566);
            this.buttonCancel.Name = GetResourceString(4684);
            this.buttonCancel.Size = new Size(79, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = GetResourceString(4706);
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelHyperLinkText
            // 
            this.labelHyperLinkText.AutoSize = true;
            this.labelHyperLinkText.Location = new Point(6, 78);
            this.labelHyperLinkText.Name = GetResourceString(4724);
            this.labelHyperLinkText.Size = new Size(75, 13);
            this.labelHyperLinkText.TabIndex = 3;
            this.labelHyperLinkText.Text = GetResourceString(4740);
            // 
            // textBoxHyperLinkText
            // 
            this.textBoxHyperLinkText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxHyperLinkText.Location = new Point(148, 75);
            this.textBoxHyperLinkText.Name = GetResourceString(4772);
            this.textBoxHyperLinkText.Size = new Size(354, 20);
            this.textBoxHyperLinkText.TabIndex = 0;
            // 
            // frmEmail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(531, 622);
            this.Controls.Add(this.groupBoxPreview);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancel);
            this.Icon = (Icon)resources.GetObject(GetResourceString(490));
            this.MinimumSize = new Size(435, 518);
            this.Name = GetResourceString(4806);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GetResourceString(4826);
            this.FormClosing += new FormClosingEventHandler(this.frmEmail_FormClosing);
            this.Load += new EventHandler(this.frmEmail_Load);
            this.Shown += new EventHandler(this.frmEmail_Shown);
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
