/*
 * Runs an opt-in sync for Act! contacts inside a small progress window. Loading the form starts a
 * background worker that fetches a list of contact IDs from the opt-in web service for the
 * configured account, then asks the service for each ID's status. Each found contact gets the
 * configured consent field set to the opt-in or opt-out value and a new history record, and the
 * shared counters are bumped. When the worker ends, a summary shows the counters unless
 * skipSummary is set, LastImport is saved, and the form closes itself. The constructor resolves
 * the config and field descriptors that the worker later reads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.ComponentModel;
using Act.Framework.Histories;
using MailManager4Act.Config;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin;
using Keystroke.Utilities;
using OptInManager.Shared;
using Act.Shared.Collections;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Act4CASL.Shared;
using Act4CASL.Shared.Config;
using Act.UI;

namespace OptinManager.ActPlugin
{
    public partial class frmUpdate : Form
    {
        ActApplication actApp;
        ConfigurationManager cfgMan;
        /// <summary>
        /// History type given to every record that Create_History writes.
        /// </summary>
        HistoryType htyType;
        MLicenseManager licMan;
        LanguageSelector languageSelector;
        ConfigurationItem _config;
        Logger gLogger;
        ActHelper _ActHelper;
        /// <summary>
        /// Consent field named by the config's FieldName. DoWork refuses to run the update loop
        /// when it is null.
        /// </summary>
        ContactFieldDescriptor pkFD;
        ContactFieldDescriptor pkAltFD;
        bool skipSummary = false;
        DBFieldDescriptor hisActionFD;
        DBFieldDescriptor hisDateActionedFD;

        /// <summary>
        /// The worker thread increments these counters, and RunWorkerCompleted reads them for the
        /// summary.
        /// </summary>
        int updated;
        int optedIn;
        int optedOut;
        bool _inProgress = false;

        /// <summary>
        /// Get_DNC_List checks this flag to suppress its error prompts.
        /// </summary>
        bool _background = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar pb;
        private System.ComponentModel.BackgroundWorker _bwSync;

        public bool InProgress
        {
            get { return _inProgress; }
            private set { _inProgress = value; }
        }
        public bool IsBackground
        {
            get { return _background; }
            set { _background = value; }
        }

        /// <summary>
        /// The config and all field descriptors are read once here. Later config edits to the field
        /// name or the opt-in/opt-out values do not reach the update loop, although DoWork reloads
        /// the config for the account ID.
        /// </summary>
        public frmUpdate(ref ConfigurationManager manager, MLicenseManager license)
        {
            this.actApp = Act.UI.ActApplication.Instance;
            cfgMan = manager;
            htyType = new HistoryType(SystemHistoryType.ContactValidation);
            _ActHelper = new ActHelper(actApp.ActFramework);
            _config = cfgMan.LoadConfig();
            pkFD = (ContactFieldDescriptor)_ActHelper.GetFD(_config.FieldName, RecordType.Person);
            pkAltFD = (ContactFieldDescriptor)_ActHelper.GetFD(WebServiceConstants.Field_EmailAddress, RecordType.Person);
            licMan = license;
            gLogger = Logger.GetInstance;
            hisActionFD = GetFD(LocalizedString.Field_Action);
            hisDateActionedFD = GetFD(LocalizedString.Field_DateActioned);
            updated = 0;
            optedIn = 0;
            optedOut = 0;
            languageSelector = LanguageSelector.GetInstance();
            PrepareForm(this);

            InitializeComponent();
        }

        #region Database

        /// <summary>
        /// Compares history field display names case-insensitively, so "date actioned" matches
        /// "Date Actioned". The first match wins. With no match it logs an error and returns null.
        /// </summary>
        private DBFieldDescriptor GetFD(string displayName)
        {
            foreach (DBFieldDescriptor fd in actApp.ActFramework.Histories.GetFieldDescriptors())
            {
                if (fd.DisplayName.ToLower() == displayName.ToLower())
                {
                    return fd;
                }
            }
            gLogger.Log(LocalizedString.Log_CheckFD, LogLevel.Error);
            return null;
        }

        /// <summary>
        /// Blocks on .Result. It is called from DoWork on the worker thread, so the window stays
        /// responsive. A non-success status or a caught request error leaves the result null, which
        /// DoWork treats as nothing to sync.
        /// </summary>
        private Guid[] Get_DNC_List(string accountId)
        {
            Guid[] lstResults = null;

            try
            {
                APIResponse jsonResult = new APIResponse();

                try
                {
                    using (HttpClient objClient = new HttpClient())
                    {
                        objClient.BaseAddress = new Uri(WebServiceConstants.BaseURL);
                        objClient.DefaultRequestHeaders.Accept.Clear();
                        objClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        // The request URL is BaseURL followed by URL_OptinCheck and the account
                        // ID.
                        HttpResponseMessage Res = objClient.GetAsync(WebServiceConstants.URL_OptinCheck + accountId).Result;

                        if (Res.IsSuccessStatusCode)
                        {
                            // RecordIDs becomes the array of contact IDs that the update loop
                            // walks.
                            Wrapper obj = JsonConvert.DeserializeObject<Wrapper>(Res.Content.ReadAsStringAsync().Result);
                            lstResults = obj.RecordIDs;
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (!IsBackground)
                    {
                        MessageBox.Show(ex.Message, LocalizedString.Error_WeirdError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // In background mode no prompt is shown, so a failure here is silent apart from
                // skipSummary.
                if (!IsBackground)
                {
                    gLogger.LogAndPromptError("This might be a firewall restriction issue. Details are  " + ex.ToString());
                }
                // skipSummary stops the completion summary from being shown. Every path that ends
                // without processing the list sets it: no list, no consent field, or a failure
                // here.
                skipSummary = true;
            }
            return lstResults;
        }

        private void Update_Subscriber(Guid subscriberId, string accountID)
        {
            HttpResponseMessage Res = null;
            try
            {
                gLogger.Log("Deleting subscriber w/ UID: " + subscriberId.ToString());
                APIResponse jsonResult = new APIResponse();

                using (HttpClient objClient = new HttpClient())
                {
                    objClient.BaseAddress = new Uri(WebServiceConstants.BaseURL);
                    objClient.DefaultRequestHeaders.Accept.Clear();
                    objClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Same endpoint as the list request, with Param_UID and the subscriber ID
                    // appended. A non-success status returns before any counter or contact
                    // changes.
                    Res = objClient.GetAsync(WebServiceConstants.URL_OptinCheck + accountID + WebServiceConstants.Param_UID + subscriberId.ToString()).Result;

                    if (!Res.IsSuccessStatusCode)
                        return;

                    jsonResult = JsonConvert.DeserializeObject<APIResponse>(Res.Content.ReadAsStringAsync().Result);
                }

                // The subscriber GUID is used directly as an Act! contact ID. When no contact
                // matches, a warning is logged and nothing is counted.
                ContactList contacts = actApp.ActFramework.Contacts.GetContactsByID(new SortCriteria[0], new Guid[] { subscriberId });
                if (contacts == null || contacts.Count == 0)
                {
                    gLogger.Log("Contact not found for UID: " + subscriberId.ToString(), LogLevel.Warning);
                    return;
                }

                Contact contact = contacts[0];
                _ActHelper.GetFDValue(pkAltFD, contact);
                string newValue = "";
                string currentValue = _ActHelper.GetFDValue(pkFD, contact);

                // optedIn and optedOut count every found contact, whether or not its field
                // actually changes.
                if (jsonResult.Accepted)
                {
                    newValue = _config.OptinValue;
                    optedIn++;
                }
                else
                {
                    newValue = _config.OptOutValue;
                    optedOut++;
                }

                // The comparison ignores case. A current value of "YES" against a new value of
                // "yes" leaves the field alone and does not increment updated. A null or empty
                // current value is always written. A history record is created in every case.
                if (!string.IsNullOrEmpty(currentValue))
                {
                    if (currentValue.ToLower() != newValue.ToLower())
                    {
                        pkFD.SetValue(contact, newValue);
                        contact.Update();
                        updated++;
                    }
                }
                else
                {
                    pkFD.SetValue(contact, newValue);
                    contact.Update();
                    updated++;
                }

                Create_History(contact, jsonResult, newValue);
            }
            catch (Exception ex)
            {
                gLogger.Log("Deleting subscriber ERROR: " + ex.Message, LogLevel.Error);
            }
        }

        /// <summary>
        /// Builds a multi-line details text, with each line ending in CRLF, and attaches it as a
        /// history record to the contact. Any failure is logged and swallowed.
        /// </summary>
        private void Create_History(Contact contact, APIResponse response, string value)
        {
            string details;
            try
            {
                gLogger.Log("Creating history record");
                details = "";
                details = details + "Opt-in status update. ";
                details = details + "GUID: " + response.guid + "\r\n";
                details = details + "Email: " + contact.ValidEmailAddress + "\r\n";
                details = details + "Value: " + value + "\r\n";
                details = details + "Date submitted: " + response.DateSubmitted.ToString() + "\r\n";
                // Start and end times are both the current moment. The history type is the
                // ContactValidation type built in the constructor.
                actApp.ActFramework.Histories.CreateHistory(contact, Guid.Empty, htyType, false, DateTime.Now, DateTime.Now, "Opt-in Update", details);
                contact.Update();
                gLogger.Log("History record created");
            }
            catch (Exception ex)
            {
                gLogger.Log("Creating history ERROR: " + ex.Message);
            }
        }
        #endregion

        #region GUI

        private void frmUpdate_Load(object sender, EventArgs e)
        {
            // Places the window in the bottom-right corner of the primary working area. For
            // example, a 1920x1040 working area and a 300x90 window give the location (1620, 950).
            Rectangle availableScreen = Screen.PrimaryScreen.WorkingArea;
            int x = availableScreen.Width - Width;
            int y = availableScreen.Height - Height;
            Location = new Point(x, y);

            // The IsBusy guard stops a second RunWorkerAsync, which throws
            // InvalidOperationException while the worker is still running.
            if (!_bwSync.IsBusy)
            {
                _bwSync.RunWorkerAsync();
            }
            this.Text = languageSelector.GetString(LocalizedString.Title_Update);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the worker's three events. WorkerReportsProgress and WorkerSupportsCancellation
        /// must be true, or ReportProgress and CancelAsync throw InvalidOperationException.
        /// </summary>
        private void InitializeComponent()
        {
            this.pb = new System.Windows.Forms.ProgressBar();
            this._bwSync = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            //
            // _bwSync
            //
            _bwSync.WorkerReportsProgress = true;
            _bwSync.WorkerSupportsCancellation = true;
            _bwSync.DoWork += BwSync_DoWork;
            _bwSync.ProgressChanged += BwSync_ProgressChanged;
            _bwSync.RunWorkerCompleted += BwSync_RunWorkerCompleted;
            //
            // pb
            //
            this.pb.Location = new System.Drawing.Point(12, 16);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(260, 23);
            this.pb.TabIndex = 0;
            //
            // frmUpdate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 51);
            this.Controls.Add(this.pb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdate";
            this.ShowIcon = false;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdate_FormClosing);
            this.Load += new System.EventHandler(this.frmUpdate_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Closing during a sync is deferred and only requests cancellation. The worker notices it
        /// at its next loop iteration, and RunWorkerCompleted then calls Close again.
        /// </summary>
        private void frmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_bwSync.IsBusy)
            {
                _bwSync.CancelAsync();
                e.Cancel = true;
            }
        }
        #endregion

        #region Background
        /// <summary>
        /// Runs on the UI thread after the worker ends, including after a cancellation, in which
        /// case the summary counts only the items processed so far. LastImport is set to today's
        /// date on every completion, even when the summary is skipped.
        /// </summary>
        private void BwSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ConfigurationItem config;
            InProgress = false;

            if (!skipSummary)
            {
                MessageBox.Show(string.Format("{0} subscribers updated. {1} subscribers Opted In. {2} subscribers Opted Out.", updated, optedIn, optedOut), "Update Complete!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            config = cfgMan.LoadConfig();
            config.LastImport = DateTime.Now.Date;
            cfgMan.SaveConfig(config);
            // The worker is no longer busy at this point, so FormClosing lets the close through.
            // This is where a close deferred by FormClosing finally takes effect.
            this.Close();
            return;
        }

        private void BwSync_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            InProgress = true;
            ConfigurationItem config = cfgMan.LoadConfig();
            string accountID = config.AccountID;
            int i = 0;
            int j = 0;
            Guid[] lstResults = null;

            lstResults = Get_DNC_List(accountID);
            if (lstResults != null && lstResults.Length != 0)
            {
                if (pkFD != null)
                {
                    //Update DB
                    this.Invoke((MethodInvoker)delegate
                    {
                        pb.Value = 0;
                        pb.Maximum = lstResults.Length;
                    });

                    // j counts processed items. With 3 IDs, the reports are 1, 2 and 3, and the
                    // bar ends full.
                    for (i = 0; i <= lstResults.Length - 1; i++)
                    {
                        j++;
                        gLogger.Log("Processing subscriber");
                        try
                        {
                            // Cancellation is checked before each item, so after CancelAsync at
                            // most the current item finishes.
                            if (worker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            Update_Subscriber(lstResults[i], config.AccountID);
                        }
                        catch
                        {
                        }
                        // Reports the running count rather than a percentage. ProgressChanged
                        // relies on this to match the bar's Maximum.
                        worker.ReportProgress(j);
                    }
                }
                else
                {
                    // Without the consent field no contact can be updated, so the error is shown
                    // and the summary is suppressed.
                    gLogger.LogAndPromptError(languageSelector.GetString(LocalizedString.Error_URL));
                    skipSummary = true;
                }
            }
            else
            {
                // An empty or missing list shows this notice and sets skipSummary, so no
                // zero-count summary follows.
                MessageBox.Show(languageSelector.GetString(LocalizedString.Info_NothingToSync), languageSelector.GetString(LocalizedString.Info_SyncNotNeeded), MessageBoxButtons.OK, MessageBoxIcon.Information);
                skipSummary = true;
            }
        }

        private void BwSync_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries the count j, which always lies between 1 and pb.Maximum,
            // so the assignment stays within the bar's range.
            pb.Value = int.Parse(e.ProgressPercentage.ToString());
        }
        #endregion
    }
}
