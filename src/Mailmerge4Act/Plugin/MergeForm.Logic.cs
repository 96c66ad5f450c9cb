/*
 * Runs the merge wizard's work once the layout is built. Loading hides the pages a merge type does
 * not use and fills the group, company and opportunity lists. Moving forward off the contacts page
 * fixes the contact list and the opportunity that every later step reads. Entering the progress
 * page calls Run, which either merges one Word or PDF file, stores a scheduled blast, or sends
 * messages one contact at a time. Every merge goes through the same template server, whose data
 * source is replaced each time. The counters and the running and stopping flags are shared by Run,
 * Progress and the cancel and close handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Entities;
using Act.Framework.Histories;
using Act.Framework.Opportunities;
using Act.UI;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit;
using DevExpress.XtraWizard;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using MailManager4Act.Lic;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin.Classes;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using Mailmerge4Act.Plugin.Forms;
using MergeContext;
using ScheduleData;

namespace Mailmerge4Act.Plugin
{
    // The rest of MergeForm: its fields, the helpers its layout (InitializeComponent) calls, and the wizard's work.
    // Word and PDF merge every chosen contact into ONE document (each contact on its own page) at the
    // path in textOutputPath; Email sends one message per contact.
    public partial class MergeForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraRichEdit.UI.StylesRibbonPageGroup stylesRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.GalleryChangeStyleItem galleryChangeStyleItem;
        private DevExpress.XtraBars.FormAssistant formAssistant;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage pageWelcome;
        private DevExpress.XtraWizard.WizardPage pageSubject, pageReady, pageProgress, pageContacts, pageReplyToAndBatches, pageHistory, pageAttachments, pageSchedule, pageMessage;
        private DevExpress.XtraEditors.SimpleButton buttonInsertSubjectField, buttonPreview, buttonBrowse, buttonRemoveAttachment, buttonAddAttachment;
        private DevExpress.XtraEditors.GroupControl groupCopies, groupBatches;
        private DevExpress.XtraEditors.LabelControl labelCopies, labelCc, labelBcc, labelSubject, labelPreview, labelReady, labelProgress, labelProgressTitle, labelOutputPath, labelContacts, labelBatchNote, labelBatchSize, labelBatchDelay, labelBatchSizeUnit, labelBatchDelayUnit, labelHistoryDetails, labelHistoryType, labelRecordHistory, labelSendLaterNote, labelStart, labelSchedule, labelMessage;
        private DevExpress.XtraEditors.CheckEdit checkBccInitial, checkCcInitial, checkReplyTo, checkSplitInBatches, checkRecordHistory, checkSendLater, checkSendNow;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl, ribbonMessage;
        private DevExpress.XtraEditors.TextEdit textBcc, textCc, textSubject, textOutputPath, textReplyTo;
        private DevExpress.XtraWizard.CompletionWizardPage pageCompletion;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private System.Windows.Forms.Label labelContactsNote;
        private DevExpress.XtraEditors.ComboBoxEdit comboOpportunity, comboCompany, comboGroup, comboHistoryType;
        private System.Windows.Forms.RadioButton radioOpportunity, radioCompany, radioGroup, radioAllContacts, radioCurrentContact, radioCurrentLookup;
        private System.Windows.Forms.Panel panelOutput, panelHistoryDetails, panelSendLater;
        private DevExpress.XtraEditors.SpinEdit spinBatchSize, spinBatchDelay;
        private DevExpress.XtraEditors.MemoEdit memoHistoryDetails;
        private DevExpress.XtraEditors.ListBoxControl listAttachments;
        private DevExpress.XtraEditors.TimeEdit timeStart;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraRichEdit.UI.PasteItem pasteItem;
        private DevExpress.XtraRichEdit.UI.CutItem cutItem;
        private DevExpress.XtraRichEdit.UI.CopyItem copyItem;
        private DevExpress.XtraRichEdit.UI.PasteSpecialItem pasteSpecialItem;
        private DevExpress.XtraBars.BarButtonGroup fontNameSizeButtonGroup, fontStyleButtonGroup, fontColorButtonGroup, listButtonGroup, indentButtonGroup, alignmentButtonGroup, spacingButtonGroup;
        private DevExpress.XtraRichEdit.UI.ChangeFontNameItem changeFontNameItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit;
        private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem changeFontSizeItem;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit;
        private DevExpress.XtraRichEdit.RichEditControl richEditMessage;
        private DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem fontSizeIncreaseItem;
        private DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem fontSizeDecreaseItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem toggleFontBoldItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem toggleFontItalicItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem toggleFontUnderlineItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem toggleFontDoubleUnderlineItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem toggleFontStrikeoutItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem toggleFontDoubleStrikeoutItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem toggleFontSuperscriptItem;
        private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem toggleFontSubscriptItem;
        private DevExpress.XtraRichEdit.UI.ChangeFontColorItem changeFontColorItem;
        private DevExpress.XtraRichEdit.UI.ChangeFontHighlightColorItem changeFontHighlightColorItem;
        private DevExpress.XtraRichEdit.UI.ChangeTextCaseItem changeTextCaseItem;
        private DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem makeTextUpperCaseItem;
        private DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem makeTextLowerCaseItem;
        private DevExpress.XtraRichEdit.UI.CapitalizeEachWordCaseItem capitalizeEachWordCaseItem;
        private DevExpress.XtraRichEdit.UI.ToggleTextCaseItem toggleTextCaseItem;
        private DevExpress.XtraRichEdit.UI.ClearFormattingItem clearFormattingItem;
        private DevExpress.XtraRichEdit.UI.ToggleBulletedListItem toggleBulletedListItem;
        private DevExpress.XtraRichEdit.UI.ToggleNumberingListItem toggleNumberingListItem;
        private DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem toggleMultiLevelListItem;
        private DevExpress.XtraRichEdit.UI.DecreaseIndentItem decreaseIndentItem;
        private DevExpress.XtraRichEdit.UI.IncreaseIndentItem increaseIndentItem;
        private DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem toggleShowWhitespaceItem;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem toggleParagraphAlignmentLeftItem;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem toggleParagraphAlignmentCenterItem;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem toggleParagraphAlignmentRightItem;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem toggleParagraphAlignmentJustifyItem;
        private DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem changeParagraphLineSpacingItem;
        private DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem setSingleParagraphSpacingItem;
        private DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem setSesquialteralParagraphSpacingItem;
        private DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem setDoubleParagraphSpacingItem;
        private DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem showLineSpacingFormItem;
        private DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem addSpacingBeforeParagraphItem;
        private DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem removeSpacingBeforeParagraphItem;
        private DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem addSpacingAfterParagraphItem;
        private DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem removeSpacingAfterParagraphItem;
        private DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem changeParagraphBackColorItem;
        private DevExpress.XtraRichEdit.UI.FindItem findItem;
        private DevExpress.XtraRichEdit.UI.ReplaceItem replaceItem;
        private DevExpress.XtraBars.BarButtonItem buz, bvb, insertFieldItem, importHtmlItem;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem;
        private DevExpress.XtraRichEdit.UI.HomeRibbonPage homeRibbonPage;
        private DevExpress.XtraRichEdit.UI.ClipboardRibbonPageGroup clipboardRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.FontRibbonPageGroup fontRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.ParagraphRibbonPageGroup paragraphRibbonPageGroup;
        private DevExpress.XtraRichEdit.UI.EditingRibbonPageGroup editingRibbonPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup insertFieldGroup, importHtmlGroup;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarController;

        private readonly MLicenseManager licenseManager;
        /// <summary>
        /// Email sends messages and PDF exports a PDF. Any other type saves a Doc file, because
        /// MergeDocument and buttonBrowse test only for PDF.
        /// </summary>
        private readonly MergeType mergeType;
        private readonly ActApplication app;
        /// <summary>
        /// Empty until the wizard leaves the contacts page going forward, so Preview shows nothing
        /// before then.
        /// </summary>
        private List<Contact> contacts = new List<Contact>();
        // Chosen with the contacts when merging for an opportunity: its values fill every row.
        private Opportunity opportunity;
        /// <summary>
        /// Counts for the current run, reset by Run. sent also drives the progress of a Word or PDF
        /// merge, and it decides whether CC and BCC marked initial are still added.
        /// </summary>
        private int sent, skipped, failed;
        /// <summary>
        /// running is true only while Run works, and FormClosing refuses to close during that time.
        /// stopping is set by Cancel or by closing, and it is read before each message and during
        /// batch waits.
        /// </summary>
        private bool running, stopping;

        /// <summary>
        /// The host application is kept, and Framework reads its ActFramework again on each use.
        /// </summary>
        public MergeForm(MLicenseManager manager, MergeType type)
        {
            licenseManager = manager;
            mergeType = type;
            app = ActApplication.Instance;
            InitializeComponent();
        }

        /// <summary>
        /// TemplateFile, the owner names and the flags are set before the form loads. Load
        /// preselects the named group, company or opportunity, and SendEmailBlast makes Load start
        /// the blast itself.
        /// </summary>
        public string TemplateFile { get; set; }
        public string GroupName { get; set; }
        public string Company_Name { get; set; }
        public string OpportunityName { get; set; }
        /// <summary>
        /// Read by Template: the template file is read as HTML text instead of being loaded as a
        /// document. FromStationery takes precedence over it.
        /// </summary>
        public bool IsHTMLMerge { get; set; }
        public bool FromStationery { get; set; }
        public bool SendEmailBlast { get; set; }
        /// <summary>
        /// When not null, it replaces every radio choice in SelectedContacts.
        /// </summary>
        public HashSet<Guid> ContactIdsForEmailBlast { get; set; }

        private ActFramework Framework => app.ActFramework;
        private bool IsEmail => mergeType == MergeType.Email;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static string LookupString(int id) => string.Empty;

        // Loads every setting of a stored blast into the form.
        internal void LoadScheduleItem(ScheduleConfigItem item)
        {
            TemplateFile = item.TemplatePath;
            FromStationery = item.FromStationery;
            // GroupName changes only for a group blast; otherwise the value the caller set is
            // kept.
            GroupName = item.ContactsToInclude == ContactsToInclude.Group ? item.GroupName : GroupName;
            RadioFor(item.ContactsToInclude).Checked = true;
            textSubject.Text = item.Subject;
            textCc.Text = item.CC;
            checkCcInitial.Checked = item.CCInitial;
            textBcc.Text = item.BCC;
            checkBccInitial.Checked = item.BCCInitial;
            checkReplyTo.Checked = item.ChangeReplyTo;
            textReplyTo.Text = item.ReplyToAddress;
            checkSplitInBatches.Checked = item.SplitInBatches;
            spinBatchSize.EditValue = item.BatchSize;
            spinBatchDelay.EditValue = item.BatchDelay;
            listAttachments.Items.Clear();
            // A stored null attachment list clears the list and adds nothing.
            listAttachments.Items.AddRange((item.Attachments ?? new List<string>()).ToArray());
            checkRecordHistory.Checked = item.RecordHistory;
            memoHistoryDetails.Text = item.Details;
            // None leaves the combo as it is. Any other value selects the combo position one
            // lower, the reverse of HistoryKind: stored value 3 selects index 2.
            if (item.ScheduleHistoryType != ScheduleHistoryType.None)
            {
                comboHistoryType.SelectedIndex = (int)item.ScheduleHistoryType - 1;
            }
            // Stationery text is set as plain text, and a null text becomes empty.
            richEditMessage.Text = item.StationeryMessageText ?? string.Empty;
            // The start is split over two editors, and ToConfigItem joins them again.
            dateStart.EditValue = item.StartTime.Date;
            timeStart.EditValue = item.StartTime;
        }

        /// <summary>
        /// The reverse of Included: each stored choice checks its radio. CurrentContact, None and
        /// any other value fall to radioCurrentContact.
        /// </summary>
        private RadioButton RadioFor(ContactsToInclude include) => include switch
        {
            ContactsToInclude.CurrentLookup => radioCurrentLookup,
            ContactsToInclude.AllContacts => radioAllContacts,
            ContactsToInclude.Group => radioGroup,
            ContactsToInclude.Company => radioCompany,
            ContactsToInclude.Opp => radioOpportunity,
            _ => radioCurrentContact,
        };

        /// <summary>
        /// Tested in a fixed order, so the first checked radio in this order decides. With none
        /// checked the result is None, which RadioFor maps back to the current contact.
        /// </summary>
        private ContactsToInclude Included() =>
            radioCurrentContact.Checked ? ContactsToInclude.CurrentContact : radioCurrentLookup.Checked ? ContactsToInclude.CurrentLookup : radioAllContacts.Checked ? ContactsToInclude.AllContacts
            : radioGroup.Checked ? ContactsToInclude.Group : radioCompany.Checked ? ContactsToInclude.Company : radioOpportunity.Checked ? ContactsToInclude.Opp : ContactsToInclude.None;

        /// <summary>
        /// None unless recording is ticked and a type is picked. Combo position i becomes enum
        /// value i + 1, so the first entry maps to value 1. RecordHistory and the details panel
        /// both depend on this mapping.
        /// </summary>
        private ScheduleHistoryType HistoryKind => checkRecordHistory.Checked && comboHistoryType.SelectedIndex >= 0 ? (ScheduleHistoryType)(comboHistoryType.SelectedIndex + 1) : ScheduleHistoryType.None;

        /// <summary>
        /// The list's items as strings, in list order. They are used for the stored item, for each
        /// message's attachments and for the history details.
        /// </summary>
        private List<string> Attachments() => listAttachments.Items.Cast<object>().Select(Convert.ToString).ToList();

        /// <summary>
        /// A snapshot of the wizard for scheduling. GroupName is kept only for a group choice, and
        /// the stationery text only when FromStationery is set. The start time joins the date
        /// editor's date, or today when it is empty, with the time editor's time of day, so a date
        /// plus 14:30 gives that date at 14:30.
        /// </summary>
        private ScheduleConfigItem ToConfigItem() => new ScheduleConfigItem
        {
            TemplatePath = TemplateFile,
            ContactsToInclude = Included(),
            GroupName = radioGroup.Checked ? Convert.ToString(comboGroup.EditValue) : null,
            StartTime = (dateStart.EditValue == null ? DateTime.Today : dateStart.DateTime.Date) + timeStart.Time.TimeOfDay,
            Subject = textSubject.Text,
            CC = textCc.Text,
            CCInitial = checkCcInitial.Checked,
            BCC = textBcc.Text,
            BCCInitial = checkBccInitial.Checked,
            ChangeReplyTo = checkReplyTo.Checked,
            ReplyToAddress = textReplyTo.Text,
            SplitInBatches = checkSplitInBatches.Checked,
            BatchSize = spinBatchSize.Value,
            BatchDelay = spinBatchDelay.Value,
            Attachments = Attachments(),
            RecordHistory = checkRecordHistory.Checked,
            Details = memoHistoryDetails.Text,
            ScheduleHistoryType = HistoryKind,
            FromStationery = FromStationery,
            StationeryMessageText = FromStationery ? richEditMessage.Text : null,
        };

        private void MergeForm_Load(object sender, EventArgs e)
        {
            // Word and PDF have no subject, reply-to, attachments, message or schedule; they need an output place.
            pageSchedule.Visible = pageSubject.Visible = pageReplyToAndBatches.Visible = pageAttachments.Visible = IsEmail;
            // The message editor page appears only for stationery; otherwise the body comes from
            // TemplateFile.
            pageMessage.Visible = IsEmail && FromStationery;
            panelOutput.Visible = !IsEmail;
            // Each list gets owner names only. The owner objects are found again by name when the
            // contacts are collected (Chosen).
            Fill(comboGroup, Framework.Groups.GetGroups(null));
            Fill(comboCompany, Framework.Companies.GetCompanies(null));
            Fill(comboOpportunity, Framework.Opportunities.GetOpportunities(null));
            Preselect(radioGroup, comboGroup, GroupName);
            Preselect(radioCompany, comboCompany, Company_Name);
            Preselect(radioOpportunity, comboOpportunity, OpportunityName);
            // The blast is posted with BeginInvoke, so it runs from the message loop after Load
            // has returned, not inside Load.
            if (SendEmailBlast)
            {
                BeginInvoke(new Action(SendBlast));
            }
        }

        /// <summary>
        /// Only the names are added. An owner name that appears twice is listed twice, and Chosen
        /// then picks the first owner with that name.
        /// </summary>
        private static void Fill(ComboBoxEdit combo, IEnumerable<ContactOwner> owners) => combo.Properties.Items.AddRange(owners.Select(o => (object)o.Name).ToArray());

        /// <summary>
        /// An empty or null name leaves the radio and the combo untouched.
        /// </summary>
        private static void Preselect(RadioButton radio, ComboBoxEdit combo, string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                radio.Checked = true;
                combo.EditValue = name;
            }
        }

        // A scheduled blast: straight to the progress page, then closed.
        private void SendBlast()
        {
            // Run takes the scheduling branch whenever checkSendLater is ticked; send now is
            // ticked here before the progress page is entered.
            checkSendNow.Checked = true;
            // Selecting the progress page raises SelectedPageChanged, which calls Run. Close then
            // asks the form to close, which FormClosing refuses only while running is true.
            wizardControl.SelectedPage = pageProgress;
            Close();
        }

        /// <summary>
        /// The first matching source wins: the explicit blast IDs, then the radio choices in the
        /// same order as Included. A name that matches no owner, or no checked radio, gives an
        /// empty list rather than null.
        /// </summary>
        private List<Contact> SelectedContacts()
        {
            ApplicationState state = app.ApplicationState;
            IEnumerable<Contact> list =
                ContactIdsForEmailBlast != null ? Framework.Contacts.GetContactsByID(null, ContactIdsForEmailBlast.ToArray())
                : radioCurrentContact.Checked ? Framework.Contacts.GetContactAsContactList(state.CurrentContact)
                : radioCurrentLookup.Checked ? state.CurrentContactList
                : radioAllContacts.Checked ? Framework.Contacts.GetContacts(null)
                : radioGroup.Checked ? Members(Framework.Groups.GetGroups(null), comboGroup)
                : radioCompany.Checked ? Members(Framework.Companies.GetCompanies(null), comboCompany)
                : radioOpportunity.Checked ? Members(Framework.Opportunities.GetOpportunities(null), comboOpportunity) : null;
            return list?.ToList() ?? new List<Contact>();
        }

        /// <summary>
        /// Null when no owner matches the combo's text; SelectedContacts turns that into an empty
        /// list.
        /// </summary>
        private static IEnumerable<Contact> Members(IEnumerable<ContactOwner> owners, ComboBoxEdit combo) => Chosen(owners, combo)?.GetContacts(null);

        /// <summary>
        /// Compares each owner's Name with the combo value as text, case-sensitively, and takes the
        /// first match or null.
        /// </summary>
        private static T Chosen<T>(IEnumerable<T> owners, ComboBoxEdit combo) where T : ContactOwner => owners.FirstOrDefault(o => o.Name == Convert.ToString(combo.EditValue));

        /// <summary>
        /// Acts only when leaving the contacts page forward. Going back, or moving between other
        /// pages, keeps the earlier list.
        /// </summary>
        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.Direction != Direction.Forward || e.PrevPage != pageContacts)
            {
                return;
            }
            // The contact list and the opportunity are fixed here. Every later merge, preview and
            // history entry uses them, even if the radios change without passing this page again.
            contacts = SelectedContacts();
            opportunity = radioOpportunity.Checked ? Chosen(Framework.Opportunities.GetOpportunities(null), comboOpportunity) : null;
            // An empty choice keeps the wizard on this page. The warning is skipped for a
            // scheduled blast, so no message box waits for an answer.
            if (contacts.Count == 0)
            {
                if (!SendEmailBlast)
                {
                    MessageBox.Show(Strings.frmEmail_frmEmail_Load_Your_current_Contact_lookup_seems_to_be_empty__Please_do_a_new_lookup_of_Contacts_before_running_this_tool_, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                e.Cancel = true;
                return;
            }
            // Word and PDF need a file before the wizard goes on. The save dialog opens, and if it
            // is cancelled the path stays empty and the page change is cancelled too.
            if (!IsEmail && textOutputPath.Text.Length == 0)
            {
                buttonBrowse_Click(buttonBrowse, EventArgs.Empty);
                e.Cancel = textOutputPath.Text.Length == 0;
            }
        }

        /// <summary>
        /// Run starts as soon as the progress page becomes current, whether through Next or through
        /// SendBlast.
        /// </summary>
        private void wizardControl_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == pageProgress)
            {
                Run();
            }
        }

        /// <summary>
        /// Runs on the UI thread, and Progress pumps messages so the form stays responsive. Exactly
        /// one branch runs: the licence message, the document merge, scheduling, or sending.
        /// Afterwards the completion page is selected either way, showing the summary, or empty
        /// text after an unlicensed run or an exception.
        /// </summary>
        private void Run()
        {
            running = true;
            sent = skipped = failed = 0;
            // The bar's maximum is the contact count, so Progress(n) shows n out of that many.
            progressBar.Properties.Maximum = contacts.Count;
            string done = null;
            try
            {
                // When unlicensed, the tier message is shown, nothing is merged or sent, and done
                // stays null.
                if (!licenseManager.IsLicenseActivated())
                {
                    MLicenseManager.ShowTierMessage(licenseManager.LicenseTier);
                }
                else if (!IsEmail)
                {
                    MergeDocument();
                    done = string.Format("{0} merged: {1}", sent, textOutputPath.Text);
                }
                else if (checkSendLater.Checked)
                {
                    // Scheduling stores the blast and reports its start time; nothing is sent now.
                    done = string.Format("Scheduled for {0}", Schedule().StartTime);
                }
                else
                {
                    SendEmails();
                    // With 10 contacts, 2 without an address and 1 refused by the server, the text
                    // reads "7 sent, 2 skipped, 1 failed".
                    done = string.Format("{0} sent, {1} skipped, {2} failed", sent, skipped, failed);
                }
            }
            catch (Exception ex)
            {
                // The full exception goes to the log. The message box is skipped for a blast so
                // that run is not held by it.
                Logger.GetInstance.Log(ex.ToString(), LogLevel.Error);
                if (!SendEmailBlast)
                {
                    MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Cleared before the page change, so the form can be closed from the completion page.
            running = false;
            pageCompletion.FinishText = done ?? string.Empty;
            wizardControl.SelectedPage = pageCompletion;
        }

        /// <summary>
        /// Sets the bar and the label to done of contacts.Count. DoEvents then processes pending
        /// input, which is how a Cancel or close click sets stopping while the loop runs.
        /// </summary>
        private void Progress(int done)
        {
            progressBar.Position = done;
            labelProgress.Text = Strings.ProgressOperatorText + done + Strings.ProgressMiddleText + contacts.Count + Strings.ProgressCompleteText;
            Application.DoEvents();
        }

        /// <summary>
        /// A new helper on each call, so every merge reads the field descriptors afresh.
        /// </summary>
        private MailMergeHelper Helper() => new MailMergeHelper(Framework, licenseManager);

        // The merge rows of the given contacts, with the chosen opportunity's values when merging for one.
        private DataTable Rows(IEnumerable<Contact> chosen) => Helper().CreateMergeTable(chosen, opportunity);

        /// <summary>
        /// Chooses the source in priority order: the stationery text from the message editor, as
        /// plain text, then an HTML template file read as HTML, then any other file loaded as a
        /// document. The caller disposes the returned server.
        /// </summary>
        private RichEditDocumentServer Template()
        {
            var server = new RichEditDocumentServer();
            if (FromStationery)
            {
                server.Text = richEditMessage.Text;
            }
            else if (IsHTMLMerge)
            {
                server.HtmlText = File.ReadAllText(TemplateFile);
            }
            else
            {
                server.LoadDocument(TemplateFile);
            }
            return server;
        }

        // The source merged with the given rows into a new document.
        private static RichEditDocumentServer Merge(RichEditDocumentServer source, DataTable rows)
        {
            var target = new RichEditDocumentServer();
            // The rows are bound to the source itself, so the same template server can be merged
            // again with another table; each call replaces the previous rows.
            source.Options.MailMerge.DataSource = rows;
            // The result goes into a new server, which the caller owns.
            source.MailMerge(target);
            return target;
        }

        private void MergeDocument()
        {
            // The template and the merge of all contacts are disposed when the block ends. The
            // per-contact merges below reuse the same template.
            using (RichEditDocumentServer template = Template())
            using (RichEditDocumentServer merged = Merge(template, Rows(contacts)))
            {
                // PDF is exported to the chosen path. Any other type is saved in the Doc format,
                // whatever extension the path has.
                if (mergeType == MergeType.PDF)
                {
                    merged.ExportToPdf(textOutputPath.Text);
                }
                else
                {
                    merged.SaveDocument(textOutputPath.Text, DocumentFormat.Doc);
                }
                // Histories are written in batch mode, and finally turns it off even if a history
                // fails.
                Framework.BatchMode = true;
                try
                {
                    foreach (Contact contact in contacts)
                    {
                        // Each contact's history uses the template's file name as its regarding
                        // text. The body delegate merges that contact alone, so the extra merge
                        // happens only when the history type needs a body.
                        RecordHistory(contact, Path.GetFileName(TemplateFile), () => Merge(template, Rows(new[] { contact })).Text);
                        // sent counts contacts whose history step has run and drives the bar; the
                        // output file was written before this loop.
                        Progress(++sent);
                    }
                }
                finally
                {
                    Framework.BatchMode = false;
                }
            }
        }

        private ScheduleConfigItem Schedule()
        {
            ScheduleConfigItem item = ToConfigItem();
            ScheduleConfigRegistry registry = ScheduleConfigRegistry.GetInstance();
            // The registry is bound to the current database and user before the item is stored.
            registry.Initialize(Framework.CurrentDatabase, Framework.CurrentUser.UserLogOn);
            registry.SetConfigItem(item);
            // All contacts and a group are found again when the blast runs; other choices keep their contacts.
            if (item.ContactsToInclude != ContactsToInclude.AllContacts && item.ContactsToInclude != ContactsToInclude.Group)
            {
                // Other choices keep the IDs of the contacts collected on the contacts page, filed
                // under the new item's ID as text.
                new ScheduleFileStore(Framework.CurrentDatabase, Framework.CurrentUser.UserLogOn).SaveIds(item.ID.ToString(), new HashSet<Guid>(contacts.Select(c => c.ID)));
            }
            // The current item is reloaded after storing, as the schedule editor also does after a
            // save.
            registry.LoadCurrentItem();
            return item;
        }

        /// <summary>
        /// A missing stored configuration falls back to a new ConfigurationItem, so the callers
        /// here never get null.
        /// </summary>
        private ConfigurationItem LoadConfig() => new ConfigurationManager(Framework.CurrentDatabase, Framework.CurrentUser.UserLogOn).LoadConfig() ?? new ConfigurationItem();

        private void SendEmails()
        {
            ConfigurationItem config = LoadConfig();
            EmailServerSettings smtp = config.EmailSettings.SMTPSettings;
            // One SMTP client serves every message. An empty stored password is passed on as empty
            // instead of being decrypted.
            var mailMan = new Chilkat.MailMan
            {
                SmtpHost = smtp.ServerAddress,
                SmtpUsername = smtp.Username,
                SmtpPassword = string.IsNullOrEmpty(smtp.Password) ? string.Empty : new AESHelper().Decrypt(smtp.Password),
                SmtpPort = (int)smtp.Port,
                SmtpSsl = smtp.UseSSL,
                StartTLS = smtp.UseTLS,
            };
            // inBatch counts messages in the current batch; done counts contacts looked at,
            // including skipped ones.
            int inBatch = 0, done = 0;
            Framework.BatchMode = true;
            try
            {
                // The subject line is put in a document of its own, so merge fields in it are
                // merged per contact like the body.
                using (RichEditDocumentServer template = Template())
                using (var subject = new RichEditDocumentServer { Text = textSubject.Text })
                {
                    foreach (Contact contact in contacts)
                    {
                        // Checked before each contact, so a stop takes effect after the current
                        // message, never in the middle of one.
                        if (stopping)
                        {
                            break;
                        }
                        // The bar shows the contacts finished before this one; the last Progress
                        // call after the loop shows the total.
                        Progress(done++);
                        List<string> addresses = Addresses(config, contact);
                        // A contact with no usable address is counted as skipped and does not
                        // count toward the batch.
                        if (addresses.Count == 0)
                        {
                            skipped++;
                            continue;
                        }
                        // With batches of 50, messages 1 to 50 go straight out. Before message 51
                        // the loop waits the set minutes and starts a new batch, and so on.
                        // Skipped contacts never reach this test.
                        if (checkSplitInBatches.Checked && inBatch >= spinBatchSize.Value)
                        {
                            Wait(spinBatchDelay.Value);
                            inBatch = 0;
                        }
                        inBatch++;
                        // One row per contact, so each subject and body is merged with that
                        // contact only.
                        DataTable row = Rows(new[] { contact });
                        string regarding = Merge(subject, row).Text;
                        RichEditDocumentServer body = Merge(template, row);
                        // Stationery text is wrapped by Frame with the logo, greeting and footer;
                        // a template's HTML is sent as merged.
                        Chilkat.Email email = Compose(config, contact, addresses, regarding, FromStationery ? Frame(config, contact, body.HtmlText) : body.HtmlText);
                        if (mailMan.SendEmail(email))
                        {
                            sent++;
                            // History is recorded only for messages the server accepted. A failure
                            // is logged with the contact's name and the client's error text.
                            RecordHistory(contact, regarding, () => body.Text);
                        }
                        else
                        {
                            failed++;
                            Logger.GetInstance.Log(contact.FullName + ": " + mailMan.LastErrorText, LogLevel.Error);
                        }
                    }
                    Progress(done);
                }
            }
            finally
            {
                Framework.BatchMode = false;
            }
        }

        /// <summary>
        /// Builds one message: the sender comes from the settings, and every address of the contact
        /// becomes a To recipient under the contact's name. Copies, reply-to and attachments
        /// follow.
        /// </summary>
        private Chilkat.Email Compose(ConfigurationItem config, Contact contact, List<string> addresses, string subject, string html)
        {
            var email = new Chilkat.Email { Subject = subject, FromName = config.EmailSettings.DisplayName, FromAddress = config.EmailSettings.EmailAddress };
            email.SetHtmlBody(html);
            addresses.ForEach(a => email.AddTo(contact.FullName, a));
            // A checked CC or BCC box ("initial") copies only the first message sent.
            if (!checkCcInitial.Checked || sent == 0)
            {
                // sent counts accepted messages only, so with initial CC ticked the copies go on
                // every message until one has been sent, and then stop.
                Split(textCc.Text).ForEach(a => email.AddCC(string.Empty, a));
            }
            if (!checkBccInitial.Checked || sent == 0)
            {
                Split(textBcc.Text).ForEach(a => email.AddBcc(string.Empty, a));
            }
            // A blank or space-only reply-to address is ignored even when the box is ticked.
            if (checkReplyTo.Checked && textReplyTo.Text.Trim().Length > 0)
            {
                email.ReplyTo = textReplyTo.Text.Trim();
            }
            // Every attachment in the list is added to every message.
            Attachments().ForEach(f => email.AddFileAttachment(f));
            return email;
        }

        /// <summary>
        /// Splits on semicolons and commas, trims each part and drops empty ones: "one; two,, "
        /// gives one and two. Null gives an empty list.
        /// </summary>
        private static List<string> Split(string addresses) => (addresses ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Where(a => a.Length > 0).ToList();

        // The contact's addresses: all e-mail fields, the chosen fields, or else its first valid address.
        private List<string> Addresses(ConfigurationItem config, Contact contact)
        {
            IEnumerable<ContactFieldDescriptor> fields = Framework.Contacts.GetContactFieldDescriptors();
            // Specific fields take precedence over all e-mail fields. A chosen name may match
            // either a field's name or its display name.
            if (config.UseSpecifiEmailFields)
            {
                List<string> chosen = config.EmailFieldsList ?? new List<string>();
                fields = fields.Where(f => chosen.Contains(f.Name) || chosen.Contains(f.DisplayName));
            }
            else if (config.UseAllEmailFields)
            {
                fields = fields.Where(f => f.ACTFieldType == FieldDataType.Email);
            }
            else
            {
                // With neither option, the contact's ValidEmailAddress is split the same way as
                // the CC box, so a value holding two addresses sends to both.
                return Split(contact.ValidEmailAddress);
            }
            // Values are trimmed, empty ones dropped and exact duplicates removed, so one address
            // in two fields is sent once. Addresses that differ only in case both stay.
            return fields.Select(f => Convert.ToString(f.GetValue(contact)).Trim()).Where(a => a.Length > 0).Distinct().ToList();
        }

        // A stationery message: logo, greeting, the typed text, closing text and footer, in the set width.
        private static string Frame(ConfigurationItem config, Contact contact, string bodyHtml)
        {
            // The table width is the configured width times 96, truncated to a whole number: 6.5
            // gives 624 and 6.3 gives 604.
            var html = new StringBuilder("<html><body><table width=\"").Append((int)(config.StationeryEmailWidth * 96)).Append('"');
            html.Append(config.AutoCenterStationeryEmail ? " align=\"center\"" : string.Empty).Append("><tr><td>");
            // The logo is embedded as base64 data, with its file extension as the image type, so a
            // .png becomes image/png. A missing file leaves the logo out.
            if (File.Exists(config.StationeryLogo))
            {
                // Middle becomes the CSS value center; any other alignment uses its own name
                // lower-cased.
                string align = config.StationeryLogoAlign == DocumentAlign.Middle ? "center" : config.StationeryLogoAlign.ToString().ToLowerInvariant();
                string type = Path.GetExtension(config.StationeryLogo).TrimStart('.').ToLowerInvariant();
                html.Append("<div style=\"text-align:").Append(align).Append("\"><img src=\"data:image/").Append(type).Append(";base64,").Append(Convert.ToBase64String(File.ReadAllBytes(config.StationeryLogo))).Append("\"/></div>");
            }
            // The greeting and the name are joined by a space and HTML-encoded. Trimming drops the
            // space when either part is empty, so "Dear" with an empty name gives "Dear".
            html.Append("<p>").Append(WebUtility.HtmlEncode((config.GreetingText + " " + contact.FullName).Trim())).Append("</p>");
            // Only the text between <body> and </body> of the merged HTML is kept, so the merged
            // document's head is not copied.
            html.Append(Regex.Match(bodyHtml, "<body>(.*)</body>", RegexOptions.Singleline).Groups[1].Value);
            // The closing text is appended without encoding, so it may carry markup of its own.
            html.Append(config.ClosingTextStationery);
            FooterSettings footer = config.FooterSettings;
            if (footer != null && !footer.HideFooter)
            {
                // Footer parts that are null or empty are left out; the rest are encoded and
                // placed one per line.
                html.Append("<p>").Append(string.Join("<br/>", new[] { footer.Name, footer.Company, footer.Phone, footer.Address }.Where(s => !string.IsNullOrEmpty(s)).Select(WebUtility.HtmlEncode))).Append("</p>");
            }
            return html.Append("</td></tr></table></body></html>").ToString();
        }

        /// <summary>
        /// Waits on the UI thread in 20 ms steps, pumping messages so Cancel can end the wait
        /// early. A delay of 0.5 waits thirty seconds.
        /// </summary>
        private void Wait(decimal minutes)
        {
            DateTime until = DateTime.Now.AddMinutes((double)minutes);
            while (DateTime.Now < until && !stopping)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private void RecordHistory(Contact contact, string regarding, Func<string> body)
        {
            ScheduleHistoryType kind = HistoryKind;
            // When no history type is chosen or recording is not ticked, nothing is written and
            // body is never called.
            if (kind == ScheduleHistoryType.None)
            {
                return;
            }
            // The details depend on the type: the typed details for SubjectAndDetails, the merged
            // body text for SubjectAndBody and any type ordered after it, and otherwise empty.
            // This relies on the enum's order.
            string details = kind == ScheduleHistoryType.SubjectAndDetails ? memoHistoryDetails.Text : kind >= ScheduleHistoryType.SubjectAndBody ? body() : string.Empty;
            if (kind == ScheduleHistoryType.SubjectBodyAndAttachments)
            {
                // The attachments' file names follow the details, one per line.
                details = string.Join(Environment.NewLine, new[] { details }.Concat(Attachments().Select(Path.GetFileName)));
            }
            // Recorded as an e-mail-sent history at the current time. The regarding text is the
            // merged subject for e-mail and the template's file name for Word and PDF.
            Framework.Histories.CreateHistory(contact, Guid.Empty, new HistoryType(SystemHistoryType.EmailSent), false, DateTime.Now, DateTime.Now, regarding, details);
        }

        /// <summary>
        /// One unnamed table holding every merge column name, contacts first, so the picker offers
        /// exactly the columns CreateMergeTable fills.
        /// </summary>
        private Dictionary<string, List<string>> TablesAndFields() => new Dictionary<string, List<string>>
        {
            { string.Empty, Helper().CreateMergeTableNoData().Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList() },
        };

        private void checkSplitInBatches_CheckedChanged(object sender, EventArgs e) => groupBatches.Enabled = checkSplitInBatches.Checked;
        private void checkReplyTo_CheckedChanged(object sender, EventArgs e) => textReplyTo.Enabled = checkReplyTo.Checked;
        private void radioCompany_CheckedChanged(object sender, EventArgs e) => comboCompany.Enabled = radioCompany.Checked;
        private void radioOpportunity_CheckedChanged(object sender, EventArgs e) => comboOpportunity.Enabled = radioOpportunity.Checked;
        private void radioGroup_CheckedChanged(object sender, EventArgs e) => comboGroup.Enabled = radioGroup.Checked;
        private void checkSendLater_CheckedChanged(object sender, EventArgs e) => panelSendLater.Enabled = checkSendLater.Checked;
        /// <summary>
        /// The details box shows only for SubjectAndDetails, and only while recording is ticked,
        /// because HistoryKind is None otherwise.
        /// </summary>
        private void comboHistoryType_SelectedIndexChanged(object sender, EventArgs e) => panelHistoryDetails.Visible = HistoryKind == ScheduleHistoryType.SubjectAndDetails;
        /// <summary>
        /// Cancel only sets the flag; the send loop and Wait notice it at their next check.
        /// </summary>
        private void wizardControl_CancelClick(object sender, CancelEventArgs e) => stopping = true;
        private void wizardControl_FinishClick(object sender, CancelEventArgs e) { }
        private void pageSubject_Click(object sender, EventArgs e) { }
        private void wizardControl_Click(object sender, EventArgs e) { }

        private void MergeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while sending stops after the current message; the wizard then shows what was done.
            stopping = true;
            // The close is refused while Run works. Once Run has moved to the completion page,
            // closing goes through.
            e.Cancel = running;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // PDF merges default to the .pdf extension and other types to .doc. The dialog starts
            // from the current path.
            using (var dialog = new SaveFileDialog { DefaultExt = mergeType == MergeType.PDF ? "pdf" : "doc", FileName = textOutputPath.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textOutputPath.Text = dialog.FileName;
                }
            }
        }

        private void buttonAddAttachment_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Several files can be added at once. A file added twice is listed twice and
                    // is then attached twice.
                    listAttachments.Items.AddRange(dialog.FileNames);
                }
            }
        }

        private void buttonRemoveAttachment_Click(object sender, EventArgs e)
        {
            // The selection is copied first, because removing items changes SelectedItems while it
            // is being enumerated.
            foreach (object file in listAttachments.SelectedItems.Cast<object>().ToList())
            {
                listAttachments.Items.Remove(file);
            }
        }

        // Inserts merge fields into the subject.
        private void buttonInsertSubjectField_Click(object sender, EventArgs e)
        {
            // The subject is put in a temporary document so the picker can insert fields into it.
            // After the modal picker closes, the document's text is written back to the subject
            // box.
            using (var subject = new RichEditDocumentServer { Text = textSubject.Text })
            using (var picker = new MergeFieldForm { TablesAndFields = TablesAndFields(), Document = subject.Document })
            {
                picker.ShowDialog(this);
                textSubject.Text = subject.Text;
            }
        }

        // Inserts merge fields into the message at its caret.
        private void insertFieldItem_ItemClick(object sender, ItemClickEventArgs e) => new MergeFieldForm { TablesAndFields = TablesAndFields(), Document = richEditMessage.Document }.Show(this);

        // Takes the message from pasted HTML.
        private void importHtmlItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pasted HTML replaces the whole message; Cancel leaves it unchanged.
            using (var input = new HTMLInputForm())
            {
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    richEditMessage.HtmlText = input.HtmlTextBox.Text;
                }
            }
        }

        // Shows the first chosen contact's merged message.
        private void buttonPreview_Click(object sender, EventArgs e)
        {
            // Uses the list fixed on the contacts page; before that page has been passed the list
            // is empty and nothing is shown.
            Contact first = contacts.FirstOrDefault();
            if (first == null)
            {
                return;
            }
            DataTable row = Rows(new[] { first });
            using (RichEditDocumentServer template = Template())
            using (var subject = new RichEditDocumentServer { Text = textSubject.Text })
            {
                // The box shows the merged body text. Its caption is the merged subject for
                // e-mail, and the contact's full name otherwise.
                MessageBox.Show(Merge(template, row).Text, IsEmail ? Merge(subject, row).Text : first.FullName);
            }
        }

        // The layout's one-line helpers.
        internal static void SetVisible(object c, bool f) => ((Control)c).Visible = f;
        /// <summary>
        /// Each helper casts its argument to the one type it serves, so any other object fails with
        /// an InvalidCastException.
        /// </summary>
        internal static void SetPageVisible(object c, bool f) => ((BaseWizardPage)c).Visible = f;
        internal static object GetTextEditProperties(object c) => ((TextEdit)c).Properties;
        internal static void SetControlText(object c, object f) => ((Control)c).Text = (string)f;
        internal static void SetEnabled(object c, bool f) => ((Control)c).Enabled = f;
        internal static void SetChecked(object c, bool f) => ((RadioButton)c).Checked = f;
        /// <summary>
        /// Sets EditValue through reflection, so it accepts any object with a public EditValue
        /// property.
        /// </summary>
        internal static void SetEditValue(object c, object f) => c.GetType().GetProperty("EditValue").SetValue(c, f);
        internal static object GetProgressBarProperties(object c) => ((ProgressBarControl)c).Properties;
        internal static object GetWizardPages(object c) => ((WizardControl)c).Pages;
        internal static object GetComboBoxProperties(object c) => ((ComboBoxEdit)c).Properties;
        internal static object GetComboBoxItems(object c) => ((RepositoryItemComboBox)c).Items;
        internal static void AddComboBoxItems(object c, object[] f) => ((ComboBoxItemCollection)c).AddRange(f);
        internal static Type GetTypeFromHandle(RuntimeTypeHandle h) => Type.GetTypeFromHandle(h);
        internal static void BeginInitialization(object c) => ((ISupportInitialize)c).BeginInit();
        internal static void SuspendControlLayout(object c) => ((Control)c).SuspendLayout();
        internal static object GetCheckEditProperties(object c) => ((CheckEdit)c).Properties;
        internal static object GetSpinEditProperties(object c) => ((SpinEdit)c).Properties;
        internal static object GetMemoEditProperties(object c) => ((MemoEdit)c).Properties;
        internal static object GetTimeEditProperties(object c) => ((TimeEdit)c).Properties;
        internal static object GetDateEditProperties(object c) => ((DateEdit)c).Properties;
        internal static object GetCalendarTimeProperties(object c) => ((RepositoryItemDateEdit)c).CalendarTimeProperties;
        internal static void SuspendFormLayout(object c) => ((Control)c).SuspendLayout();
        internal static void SetCaptionButtonVisible(object c, DefaultBoolean f) => ((RibbonPageGroup)c).CaptionButtonVisible = f;
        internal static object GetGroupImageOptions(object c) => ((RibbonPageGroup)c).ImageOptions;
        internal static object GetResourceObject(object c, object f) => ((ComponentResourceManager)c).GetObject((string)f);
        internal static void SetImage(object c, object f) => ((ImageOptions)c).Image = (Image)f;
        internal static object GetGroupItemLinks(object c) => ((RibbonPageGroup)c).ItemLinks;
        internal static void AddItemLink(object c, object f) => ((BarItemLinkCollection)c).Add((BarItem)f);
        internal static void SetGroupName(object c, object f) => ((RibbonPageGroup)c).Name = (string)f;
        internal static object GetGallery(object c) => ((RibbonGalleryBarItem)c).Gallery;
        internal static void SetGalleryColumnCount(object c, int f) => ((RibbonGallery)c).ColumnCount = f;
        internal static object GetGalleryGroups(object c) => ((RibbonGallery)c).Groups;
        internal static void AddGalleryGroups(object c, GalleryItemGroup[] f) => ((GalleryItemGroupCollection)c).AddRange(f);
        internal static void SetGalleryImageSize(object c, Size f) => ((RibbonGallery)c).ImageSize = f;
        internal static void SetItemId(object c, int f) => ((BarItem)c).Id = f;
        internal static void SetItemName(object c, object f) => ((BarItem)c).Name = (string)f;
        internal static void SetPageName(object c, object f) => ((RibbonPage)c).Name = (string)f;
        internal static void SetPageText(object c, object f) => ((RibbonPage)c).Text = (string)f;
        internal static object GetControlCollection(object c) => ((Control)c).Controls;
        internal static void AddControl(object c, object f) => ((Control.ControlCollection)c).Add((Control)f);
        internal static void SetDock(object c, DockStyle f) => ((Control)c).Dock = f;
        internal static void SetControlName(object c, object f) => ((Control)c).Name = (string)f;
        internal static void AddWizardPages(object c, BaseWizardPage[] f) => ((WizardPageCollection)c).AddRange(f);
        internal static void SetWizardSize(object c, Size f) => ((Control)c).Size = f;
        internal static void AttachSelectedPageChanged(object c, object f) => ((WizardControl)c).SelectedPageChanged += (WizardPageChangedEventHandler)f;
        internal static void AttachSelectedPageChanging(object c, object f) => ((WizardControl)c).SelectedPageChanging += (WizardPageChangingEventHandler)f;
        internal static void AttachCancelClick(object c, object f) => ((WizardControl)c).CancelClick += (CancelEventHandler)f;
        internal static void AttachFinishClick(object c, object f) => ((WizardControl)c).FinishClick += (CancelEventHandler)f;
        internal static void AttachClick(object c, object f) => ((Control)c).Click += (EventHandler)f;
        internal static void SetSize(object c, Size f) => ((Control)c).Size = f;
        internal static void SetDescriptionText(object c, object f) => ((WizardPage)c).DescriptionText = (string)f;
        internal static void SetLocation(object c, Point f) => ((Control)c).Location = f;
        internal static void SetTabIndex(object c, int f) => ((Control)c).TabIndex = f;
        internal static void SetCheckCaption(object c, object f) => ((RepositoryItemCheckEdit)c).Caption = (string)f;
        /// <summary>
        /// Sets MenuManager through reflection, so it accepts any object with a public MenuManager
        /// property.
        /// </summary>
        internal static void SetMenuManager(object c, object f) => c.GetType().GetProperty("MenuManager").SetValue(c, f);
        internal static BarItem GetExpandCollapseItem(object c) => ((RibbonControl)c).ExpandCollapseItem;
        internal static object GetRibbonItems(object c) => ((RibbonControl)c).Items;
        internal static BarItem GetSearchEditItem(object c) => ((RibbonControl)c).SearchEditItem;
        internal static void AddRibbonItems(object c, BarItem[] f) => ((BarItems)c).AddRange(f);
        internal static void SetMaxItemId(object c, int f) => ((RibbonControl)c).MaxItemId = f;
        internal static object GetPageCategoryOptions(object c) => ((RibbonControl)c).OptionsPageCategories;
        internal static void SetShowCategoryCaptions(object c, bool f) => ((RibbonPageCategoryOptions)c).ShowCaptions = f;
        internal static void SetRibbonStyle(object c, RibbonControlStyle f) => ((RibbonControl)c).RibbonStyle = f;
        internal static void SetShowApplicationButton(object c, DefaultBoolean f) => ((RibbonControl)c).ShowApplicationButton = f;
        internal static void SetShowDisplayOptionsMenuButton(object c, DefaultBoolean f) => ((RibbonControl)c).ShowDisplayOptionsMenuButton = f;
        internal static void SetShowExpandCollapseButton(object c, DefaultBoolean f) => ((RibbonControl)c).ShowExpandCollapseButton = f;
        internal static void SetShowPageHeadersMode(object c, ShowPageHeadersMode f) => ((RibbonControl)c).ShowPageHeadersMode = f;
        internal static void SetShowQatLocationSelector(object c, bool f) => ((RibbonControl)c).ShowQatLocationSelector = f;
        internal static void SetShowToolbarCustomizeItem(object c, bool f) => ((RibbonControl)c).ShowToolbarCustomizeItem = f;
        internal static object GetToolbar(object c) => ((RibbonControl)c).Toolbar;
        internal static void SetShowCustomizeItem(object c, bool f) => ((RibbonQuickAccessToolbar)c).ShowCustomizeItem = f;
        internal static void SetAllowBack(object c, bool f) => ((BaseWizardPage)c).AllowBack = f;
        internal static void SetFinishText(object c, object f) => ((CompletionWizardPage)c).FinishText = (string)f;
        internal static void SetProceedText(object c, object f) => ((CompletionWizardPage)c).ProceedText = (string)f;
        internal static void SetAllowCancel(object c, bool f) => ((BaseWizardPage)c).AllowCancel = f;
        internal static void SetAllowFinish(object c, bool f) => ((BaseWizardPage)c).AllowFinish = f;
        internal static void SetAllowNext(object c, bool f) => ((BaseWizardPage)c).AllowNext = f;
        internal static void SetAnchor(object c, AnchorStyles f) => ((Control)c).Anchor = f;
        internal static void SetAutoSize(object c, bool f) => ((Control)c).AutoSize = f;
        internal static void SetFont(object c, Font f) => ((Control)c).Font = f;
        internal static object GetButtons(object c) => ((RepositoryItemButtonEdit)c).Buttons;
        internal static void AddButtons(object c, EditorButton[] f) => ((EditorButtonCollection)c).AddRange(f);
        internal static void SetImmediatePopup(object c, bool f) => ((RepositoryItemComboBox)c).ImmediatePopup = f;
        internal static void SetTextEditStyle(object c, TextEditStyles f) => ((RepositoryItemButtonEdit)c).TextEditStyle = f;
        internal static void SetUseVisualStyleBackColor(object c, bool f) => ((ButtonBase)c).UseVisualStyleBackColor = f;
        internal static void AttachRadioCheckedChanged(object c, object f) => ((RadioButton)c).CheckedChanged += (EventHandler)f;
        internal static void SetRadioTabStop(object c, bool f) => ((Control)c).TabStop = f;
        internal static void AttachCheckEditCheckedChanged(object c, object f) => ((CheckEdit)c).CheckedChanged += (EventHandler)f;
        internal static object GetLabelAppearance(object c) => ((LabelControl)c).Appearance;
        internal static void SetAppearanceFont(object c, Font f) => ((AppearanceObject)c).Font = f;
        internal static object GetAppearanceOptions(object c) => ((AppearanceObject)c).Options;
        internal static void SetUseFont(object c, bool f) => ((AppearanceOptions)c).UseFont = f;
        internal static void SetMaxValue(object c, decimal f) => ((RepositoryItemSpinEdit)c).MaxValue = f;
        internal static void SetMinValue(object c, decimal f) => ((RepositoryItemSpinEdit)c).MinValue = f;
        internal static void AttachSelectedIndexChanged(object c, object f) => ((ComboBox)c).SelectedIndexChanged += (EventHandler)f;
        internal static void SetLabelAutoSize(object c, bool f) => ((LabelControl)c).AutoSize = f;
        internal static object GetMask(object c) => ((RepositoryItemTextEdit)c).Mask;
        internal static void SetEditMask(object c, object f) => ((DevExpress.XtraEditors.Mask.MaskProperties)c).EditMask = (string)f;
        internal static void SetCheckStyle(object c, CheckStyles f) => ((RepositoryItemCheckEdit)c).CheckStyle = f;
        internal static void SetRadioGroupIndex(object c, int f) => ((RepositoryItemCheckEdit)c).RadioGroupIndex = f;
        internal static void SetCheckEditTabStop(object c, bool f) => ((Control)c).TabStop = f;
        internal static void SetAllowMinimizeRibbon(object c, bool f) => ((RibbonControl)c).AllowMinimizeRibbon = f;
        internal static object GetRibbonPages(object c) => ((RibbonControl)c).Pages;
        internal static void AddRibbonPages(object c, RibbonPage[] f) => ((RibbonPageCollection)c).AddRange(f);
        internal static object GetRepositoryItems(object c) => ((RibbonControl)c).RepositoryItems;
        internal static void AddRepositoryItems(object c, RepositoryItem[] f) => ((List<RepositoryItem>)c).AddRange(f);
        internal static void SetToolbarLocation(object c, RibbonQuickAccessToolbarLocation f) => ((RibbonControl)c).ToolbarLocation = f;
        internal static object GetContainerItemLinks(object c) => ((BarLinkContainerItem)c).ItemLinks;
        internal static void AddItemLinkWithKeyTip(object c, object f, object k) => ((BarItemLinkCollection)c).Add((BarItem)f, (string)k);
        internal static void SetTag(object c, object f) => ((BarItem)c).Tag = f;
        internal static void SetEdit(object c, object f) => ((BarEditItem)c).Edit = (RepositoryItem)f;
        internal static void SetAutoHeight(object c, bool f) => ((RepositoryItem)c).AutoHeight = f;
        internal static void SetRepositoryItemName(object c, object f) => ((RepositoryItem)c).Name = (string)f;
        internal static void SetFontSizeEditControl(object c, object f) => ((DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit)c).Control = (RichEditControl)f;
        internal static void SetRichEditMenuManager(object c, object f) => ((RichEditControl)c).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)f;
        internal static object GetRichEditOptions(object c) => ((RichEditControl)c).Options;
        internal static object GetHorizontalRuler(object c) => ((RichEditControlOptions)c).HorizontalRuler;
        internal static void SetRulerVisibility(object c, RichEditRulerVisibility f) => ((RulerOptions)c).Visibility = f;
        internal static object GetVerticalRuler(object c) => ((RichEditControlOptions)c).VerticalRuler;
        internal static object GetLinksPersistInfo(object c) => ((BarLinkContainerItem)c).LinksPersistInfo;
        internal static void AddLinksPersistInfo(object c, LinkPersistInfo[] f) => ((LinksInfo)c).AddRange(f);
        internal static void SetCaption(object c, object f) => ((BarItem)c).Caption = (string)f;
        internal static object GetItemImageOptions(object c) => ((BarItem)c).ImageOptions;
        internal static void SetLargeImage(object c, object f) => ((ImageOptions)c).LargeImage = (Image)f;
        internal static void SetItemRibbonStyle(object c, RibbonItemStyles f) => ((BarItem)c).RibbonStyle = f;
        internal static void AttachItemClick(object c, object f) => ((BarItem)c).ItemClick += (ItemClickEventHandler)f;
        internal static object GetPageGroups(object c) => ((RibbonPage)c).Groups;
        internal static void AddPageGroups(object c, RibbonPageGroup[] f) => ((RibbonPageGroupCollection)c).AddRange(f);
        internal static void SetReduceBehavior(object c, ReduceOperationBehavior f) => ((ReduceOperation)c).Behavior = f;
        internal static void SetReduceGroupName(object c, object f) => ((ReduceOperation)c).GroupName = (string)f;
        internal static void SetReduceItemLinkIndex(object c, int f) => ((ReduceOperation)c).ItemLinkIndex = f;
        internal static void SetReduceItemLinksCount(object c, int f) => ((ReduceOperation)c).ItemLinksCount = f;
        internal static void SetReduceOperationType(object c, ReduceOperationType f) => ((ReduceOperation)c).Operation = f;
        internal static object GetReduceOperations(object c) => ((RibbonPage)c).ReduceOperations;
        internal static void AddReduceOperation(object c, object f) => ((List<ReduceOperation>)c).Add((ReduceOperation)f);
        internal static void SetGroupText(object c, object f) => ((RibbonPageGroup)c).Text = (string)f;
        internal static void SetAutoScaleDimensions(object c, SizeF f) => ((ContainerControl)c).AutoScaleDimensions = f;
        internal static void SetAutoScaleMode(object c, AutoScaleMode f) => ((ContainerControl)c).AutoScaleMode = f;
        internal static void SetClientSize(object c, Size f) => ((Form)c).ClientSize = f;
        internal static object GetFormControlCollection(object c) => ((Control)c).Controls;
        internal static object GetIconOptions(object c) => ((XtraForm)c).IconOptions;
        internal static void SetIcon(object c, object f) => ((FormIconOptions)c).Icon = (Icon)f;
        internal static void SetFormName(object c, object f) => ((Control)c).Name = (string)f;
        internal static void SetRibbonControl(object c, object f) => ((RibbonForm)c).Ribbon = (RibbonControl)f;
        internal static void SetStartPosition(object c, FormStartPosition f) => ((Form)c).StartPosition = f;
        internal static void AttachFormClosing(object c, object f) => ((Form)c).FormClosing += (FormClosingEventHandler)f;
        internal static void AttachLoad(object c, object f) => ((Form)c).Load += (EventHandler)f;
        internal static void EndInitialization(object c) => ((ISupportInitialize)c).EndInit();
        internal static void ResumeControlLayout(object c, bool f) => ((Control)c).ResumeLayout(f);
        internal static void PerformControlLayout(object c) => ((Control)c).PerformLayout();
        internal static void ResumeFormLayout(object c, bool f) => ((Control)c).ResumeLayout(f);
        internal static void PerformFormLayout(object c) => ((Control)c).PerformLayout();
    }
}
