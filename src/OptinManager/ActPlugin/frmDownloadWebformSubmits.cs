/*
 * Shows a small progress window that downloads pending webform submissions and writes them into
 * Act! contacts, starting as soon as the form loads. StartDownload reads the saved configuration,
 * logs in to the web API, and starts a first BackgroundWorker that fetches the list of submission
 * GUIDs. Its completion handler starts a second worker that fetches each submission's form data
 * and either creates a contact or updates the contacts matching its duplicate-check fields,
 * recording a web form history entry each time. The workers share state through fields rather than
 * results, and the form closes itself at every end of the chain, after offering to list any newly
 * created contacts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MailManager4Act.API;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin;
using Act.Framework;
using Act.UI;
using Act4CASL.Shared;
using Act4CASL.Shared.FormSettings;

namespace OptinManager.ActPlugin
{
    /// <inheritdoc cref="System.Windows.Forms.Form" />
    /// <summary>
    /// Form to download webform submissions into Act!
    /// </summary>
    public partial class frmDownloadWebformSubmits : Form
    {
        public bool InProgress
        {
            get { return _inProcess; }
            private set { _inProcess = value; }
        }

        public bool IsBackground
        {
            get { return _isBackground; }
            set { _isBackground = value; }
        }

        /// <summary>
        /// Create new download form
        /// </summary>
        public frmDownloadWebformSubmits(MLicenseManager lic)
        {
            // The Act! framework comes from the running application singleton, so the form only
            // works inside a loaded Act! session with an open database.
            _actFramework = (ActApplication.Instance).ActFramework;
            _logger = Logger.GetInstance;
            InitializeComponent();
            _licManager = lic;
        }

        /// <summary>
        ///     Logs in to the web API and starts loading the pending webform submissions.
        /// </summary>
        private void StartDownload()
        {
            // Both collections are recreated on each start, so counts and created IDs from an
            // earlier run never carry over.
            _submissionGuids = new List<Guid>();
            _createdContactIds = new HashSet<Guid>();

            // Configuration is keyed by the current database and the logged-on user, so each user
            // has their own account settings.
            _configManager = new ConfigurationManager(_actFramework.CurrentDatabase, _actFramework.CurrentUser.UserLogOn);

            _configItem = _configManager.LoadConfig();

            // The password is stored encrypted in the configuration and is decrypted here before
            // it is handed to the API helper.
            _webApiHelper = new WebApiHelper(_configItem.AccountID, _configItem.OptinUsername,
                new Mailmerge4Act.Plugin.Classes.AESHelper().Decrypt(_configItem.OptinPassword), _licManager);
            // When login fails, no worker is started; the form shows the error and closes during
            // its own Load handler.
            if (!_webApiHelper.Login())
            {
                MessageBox.Show(Strings.OptinManPlugin_IsAccountIDValid_The_Account_ID_doesn_t_appear_to_be_valid__Please_make_sure_a_valid_Account_ID_is_entered_before_continuing_by_clicking_MailManager4Act_Settings, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // The account-level form settings are fetched once here; each submission's own form
            // settings decide whether new contacts may be created.
            _formConfig = _webApiHelper.GetFormConfig();

            // Fetching the submission list runs off the UI thread so the marquee bar keeps
            // animating while the request is pending.
            BackgroundWorker bgLoadWSs = new BackgroundWorker();
            bgLoadWSs.DoWork += bgLoadWSs_DoWork;
            bgLoadWSs.RunWorkerCompleted += bgLoadWSs_RunWorkerCompleted;
            bgLoadWSs.RunWorkerAsync();
        }

        /// <summary>
        /// The GUID list is written straight to the shared field, and e.Result is used only for an
        /// error message, so a non-null Result means failure to the completion handler.
        /// </summary>
        private void bgLoadWSs_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _submissionGuids = _webApiHelper.GetFormSubmissions();
            }
            catch (Exception ex)
            {
                e.Result = ex.Message;
            }
        }

        private void bgLoadWSs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // A non-null Result is the message of the exception caught in DoWork; the exception
            // itself never reaches e.Error.
            if (e.Result != null)
            {
                MessageBox.Show(e.Result.ToString(), Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // An empty list is treated as a normal outcome and reported as information, not as an
            // error.
            if (_submissionGuids == null || !_submissionGuids.Any())
            {
                MessageBox.Show(Strings.frmDownloadWebformSubmits_BgLoadAllSubmissions_RunWorkerCompleted_No_pending_webform_submissions_were_found_, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }

            // The bar switches from marquee to blocks because the total is now known; Maximum
            // equals the number of submissions so the running count reported later maps directly
            // to Value.
            progressBar.Style = ProgressBarStyle.Blocks;
            progressBar.Maximum = _submissionGuids.Count();
            progressBar.Value = 0;

            BackgroundWorker bgLoadWSsContacts = new BackgroundWorker();
            bgLoadWSsContacts.WorkerSupportsCancellation = true;
            bgLoadWSsContacts.WorkerReportsProgress = true;
            bgLoadWSsContacts.ProgressChanged += bgLoadWSsContacts_ProgressChanged;
            bgLoadWSsContacts.RunWorkerCompleted += bgLoadWSsContacts_RunWorkerCompleted;
            bgLoadWSsContacts.DoWork += bgLoadWSsContacts_DoWork;
            bgLoadWSsContacts.RunWorkerAsync();
        }

        #region Progress

        /// <summary>
        /// ProgressPercentage carries the running submission count rather than a percentage: with
        /// 40 submissions, the tenth report sets the bar to 10 of 40 and the label to the three
        /// text pieces around 10 and 40.
        /// </summary>
        private void bgLoadWSsContacts_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblProgress.Text = Strings.ProgressOperatorText + e.ProgressPercentage + Strings.ProgressMiddleText + progressBar.Maximum + Strings.ProgressCompleteText;
            progressBar.Value = e.ProgressPercentage;
            Application.DoEvents();
        }
        #endregion

        /// <summary>
        /// Each submission has its own try/catch, so a failure is logged at debug level and the
        /// loop moves on to the next GUID.
        /// </summary>
        private void bgLoadWSsContacts_DoWork(object sender, DoWorkEventArgs e)
        {
            int count = 0;
            foreach (var submissionGuid in _submissionGuids)
            {
                try
                {
                    var worker = sender as BackgroundWorker;

                    if (e.Cancel)
                    {
                        return;
                    }
                    // The count rises before the submission is processed, so the progress shown
                    // names the submission currently being worked on.
                    count++;
                    worker.ReportProgress(count);
                    _logger.Log("Processing submission: " + count);
                    FormConfig formConfig = _webApiHelper.GetFormDataById(submissionGuid);

                    if (formConfig != null)
                    {
                        // GetContacts returns null when no mapped field is flagged for duplicate
                        // checking, which this test treats like finding no match.
                        Act.Framework.Contacts.ContactList existingContacts = GetContacts(formConfig);

                        // The new contact is saved once before its fields are set, and its ID is
                        // kept so the completion handler can offer to list it; continue skips the
                        // update loop below.
                        if (formConfig.AllowNewContacts && (existingContacts == null || existingContacts.Count == 0))
                        {
                            _logger.Log("No Contacts Found, Create new");
                            Act.Framework.Contacts.Contact newContact = null;
                            newContact = _actFramework.Contacts.CreateContact();
                            newContact.Update();
                            _createdContactIds.Add(newContact.ID);
                            AssignFields(newContact, formConfig);
                            continue;
                        }

                        _logger.Log(existingContacts.Count.ToString() + "Contacts Found. Updating contacts: ");
                        _logger.Log("Assigning Fields to form");
                        // Every contact matching the duplicate criteria receives the same values
                        // and its own history entry.
                        foreach (Act.Framework.Contacts.Contact contact in existingContacts)
                        {

                            AssignFields(contact, formConfig);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Log("Error Downloading Submission and Setting to Contact. Submission: " + submissionGuid.ToString() + "Reason: " + ex.Message, LogLevel.DEBUG);
                }
            }
        }

        /// <summary>
        /// Builds a history text that starts with the submission time in local time, then for each
        /// mapped field whose value differs records the field name with its old and new value and
        /// writes the webform value into the contact.
        /// </summary>
        private void AssignFields(Act.Framework.Contacts.Contact contact, FormConfig formConfig)
        {
            string webformHistorySummary = "";
            Act.Framework.Histories.HistoryType type = null;
            webformHistorySummary += "Submitted on: " + formConfig.SubmissionDate.ToLocalTime().ToString() + Environment.NewLine;
            foreach (var formField in formConfig.FormFields)
            {
                if (string.IsNullOrEmpty(formField.ActFieldName)) continue;

                _logger.Log($"Update contact {formField.ActFieldName} with webform value: {formField.FieldLabel}");
                // First throws when no contact field has this display name (compared
                // case-insensitively); the exception ends this submission in the caller's catch
                // before the contact is saved.
                var fieldDescriptor =
                    _actFramework.Contacts.GetContactFieldDescriptors()
                    .First(x => x.DisplayName.ToLower() == formField.ActFieldName.ToLower());
                // The comparison is an exact string match on the current value's text, with a null
                // value counted as an empty string.
                string currentFieldValue = StringVal(fieldDescriptor.GetValue(contact));

                if (currentFieldValue != formField.FieldLabel)
                {
                    webformHistorySummary += Environment.NewLine + formField.ActFieldName + Environment.NewLine;
                    webformHistorySummary += "from " + currentFieldValue + Environment.NewLine;
                    webformHistorySummary += "to " + formField.FieldLabel + Environment.NewLine;
                    fieldDescriptor.SetValue(contact, formField.FieldLabel);
                }
            }
            // The contact is saved once after all fields are set; a history entry is still created
            // when nothing changed, holding only the submission time line.
            contact.Update();
            _logger.Log("Contact Updated");
            // The history uses the web form system type, the current user and the current time,
            // with the built summary as its text, and is saved by the trailing Update.
            type = new Act.Framework.Histories.HistoryType(Act.Framework.Histories.SystemHistoryType.WebForm);
            _actFramework.Histories.CreateHistory(contact, _actFramework.CurrentUser.ID, type, false, DateTime.Now, DateTime.Now, "", webformHistorySummary).Update();
        }

        private string StringVal(object input)
        {
            // Returning an empty string for null lets a missing field value compare equal to an
            // empty webform value.
            if (input != null) { return input.ToString(); } else { return ""; }
        }

        private Act.Framework.Contacts.ContactFieldDescriptor FindFieldDesc(string name)
        {
            // FirstOrDefault returns null when no display name matches, ignoring case.
            var fieldDescriptor =
                _actFramework.Contacts.GetContactFieldDescriptors()
                    .FirstOrDefault(x => x.DisplayName.ToLower() == name.ToLower());
            return fieldDescriptor;
        }

        /// <summary>
        /// Builds one equality criterion per mapped field flagged for duplicate checking: with
        /// email and last name flagged, the lookup returns contacts whose email and last name both
        /// equal the submitted values.
        /// </summary>
        private Act.Framework.Contacts.ContactList GetContacts(FormConfig formConfig)
        {
            //Get matching criteria
            List<Act.Framework.Lookups.Criteria> criteria = new List<Act.Framework.Lookups.Criteria>();
            foreach (var formField in formConfig.FormFields)
            {
                //Empty field
                if (string.IsNullOrEmpty(formField.ActFieldName)) continue;

                //Not used to compare for dupes
                if (formField.DupeCheck == false) continue;

                Act.Framework.Lookups.CriteriaColumn col = null;
                col = _actFramework.Lookups.GetCriteriaColumn(FindFieldDesc(formField.ActFieldName));

                //Add the criteria
                criteria.Add(new Act.Framework.Lookups.Criteria
                    (
                    Act.Framework.Lookups.LogicalOperator.And,
                    0,
                    0,
                    col,
                    Act.Framework.Lookups.OperatorEnum.Equal,
                    formField.FieldLabel));
                _logger.Log("Field : " + col.DisplayName + " compared for duplicates with value: " + formField.FieldLabel);
            }
            // The last criterion's operator is set to End to close the chain of And operators;
            // with no criteria no lookup runs and null is returned.
            if (criteria.Count > 0)
            {
                criteria[criteria.Count - 1].LogicalOperator = Act.Framework.Lookups.LogicalOperator.End;
            }
            //Get a collection of contacts 
            if (criteria.Count > 0) { return _actFramework.Lookups.LookupContactsReplace(criteria.ToArray(), true, true).GetContacts(new Act.Shared.Collections.SortCriteria[0]); }
            return null;
        }

        /// <summary>
        /// Runs on the UI thread after all submissions are processed; when no contact was created
        /// the form closes without a prompt.
        /// </summary>
        private void bgLoadWSsContacts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Act.Framework.Contacts.ContactList contacts = null;
            if (_createdContactIds.Count <= 0)
            {
                Close();
                return;
            }
            // The created contacts are reloaded by the IDs collected during the loop, with an
            // empty sort order.
            contacts = _actFramework.Contacts.GetContactsByID(new Act.Shared.Collections.SortCriteria[0], _createdContactIds.ToArray());

            if (contacts != null)
            {
                if (contacts.Count > 0)
                {
                    int count = contacts.Count;
                    // On Yes, the current lookup is replaced by the new contacts and the contact
                    // list view is shown; either way the form closes afterwards.
                    if (MessageBox.Show(count.ToString() + Strings.frmDownloadWebformSubmits_BgLoadAllContacts_RunWorkerCompleted_contacts_were_downloaded__Would_you_like_to_view_the_contact_list_, Strings.CAPTION_MailManager4Act, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ActApplication actDesktop = ActApplication.Instance;

                        actDesktop.UILookupManager.LookupContacts(contacts);

                        actDesktop.UIContactManager.ShowListView();
                    }
                }
            }
            Close();
        }

        #region Init and Control Sizing

        /// <summary>
        /// Places the form at the bottom-right of the primary screen's working area: with a 1920 by
        /// 1040 area and a 300 by 104 form, the location is (1620, 936).
        /// </summary>
        private void frmDownloadWebformSubmits_Load(object sender, System.EventArgs e)
        {
            System.Drawing.Rectangle resolution = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            int width = resolution.Width - this.Width;
            int height = resolution.Height - this.Height;
            this.Location = new System.Drawing.Point(width, height);
            this.Text = Strings.frmDownloadWebformSubmits_frmUpdate_Load_Download_Webform_Submissions;
            // Loading the form starts the whole download chain, so showing the form is all a
            // caller has to do.
            StartDownload();
        }

        #endregion

        private void frmDownloadWebformSubmits_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Private Fields
        private readonly ActFramework _actFramework;
        /// <summary>
        /// Written by the first worker and read afterwards both on the UI thread and by the second
        /// worker.
        /// </summary>
        private IEnumerable<Guid> _submissionGuids;
        /// <summary>
        /// Filled by the second worker and read only in its completion handler, after the loop has
        /// finished.
        /// </summary>
        private HashSet<Guid> _createdContactIds;
        private int _contactsDownloadedCount;
        private bool _inProcess;
        private bool _isBackground;
        private MLicenseManager _licManager;
        private Logger _logger;
        private ConfigurationItem _configItem;
        private WebApiHelper _webApiHelper;
        private ConfigurationManager _configManager;
        private Act4CASL.Shared.FormSettings.FormConfig _formConfig;

        #endregion
    }
}
