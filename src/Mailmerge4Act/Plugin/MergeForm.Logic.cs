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
    // The rest of MergeForm: its fields, the helpers its layout (bww) calls, and the wizard's work.
    // Word and PDF merge every chosen contact into ONE document (each contact on its own page) at the
    // path in brj; Email sends one message per contact.
    public partial class MergeForm
    {
        private System.ComponentModel.IContainer bpu;
        private DevExpress.XtraRichEdit.UI.StylesRibbonPageGroup buw;
        private DevExpress.XtraRichEdit.UI.GalleryChangeStyleItem bup;
        private DevExpress.XtraBars.FormAssistant bpv;
        private DevExpress.XtraBars.Ribbon.RibbonPage bpw;
        private DevExpress.XtraWizard.WizardControl bpx;
        private DevExpress.XtraWizard.WelcomeWizardPage bpy;
        private DevExpress.XtraWizard.WizardPage bpz, bqb, bqd, bqq, bqv, brl, brq, bry, bsj;
        private DevExpress.XtraEditors.SimpleButton brx, bvg, bri, brs, brt;
        private DevExpress.XtraEditors.GroupControl bqo, bra;
        private DevExpress.XtraEditors.LabelControl bqm, bql, bqj, bqh, bvh, bqc, bsi, bqe, brk, bqu, bre, brb, bqx, brc, bqw, brw, bro, brp, bvi, bsg, bsb, bsl;
        private DevExpress.XtraEditors.CheckEdit bqp, bqn, brg, bqz, brn, brz, bsa;
        private DevExpress.XtraBars.Ribbon.RibbonControl bsm, bsn;
        private DevExpress.XtraEditors.TextEdit bqi, bqk, bqg, brj, brf;
        private DevExpress.XtraWizard.CompletionWizardPage bqa;
        private DevExpress.XtraEditors.ProgressBarControl bqf;
        private System.Windows.Forms.Label bvn;
        private DevExpress.XtraEditors.ComboBoxEdit bvl, bvj, bsc, brm;
        private System.Windows.Forms.RadioButton bvm, bvk, bsd, bqr, bqs, bqt;
        private System.Windows.Forms.Panel brh, bru, bsh;
        private DevExpress.XtraEditors.SpinEdit brd, bqy;
        private DevExpress.XtraEditors.MemoEdit brv;
        private DevExpress.XtraEditors.ListBoxControl brr;
        private DevExpress.XtraEditors.TimeEdit bse;
        private DevExpress.XtraEditors.DateEdit bsf;
        private DevExpress.XtraRichEdit.UI.PasteItem bso;
        private DevExpress.XtraRichEdit.UI.CutItem bsp;
        private DevExpress.XtraRichEdit.UI.CopyItem bsq;
        private DevExpress.XtraRichEdit.UI.PasteSpecialItem bsr;
        private DevExpress.XtraBars.BarButtonGroup bss, bsz, bti, btr, btv, btz, bue;
        private DevExpress.XtraRichEdit.UI.ChangeFontNameItem bst;
        private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit bsu;
        private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem bsv;
        private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit bsw;
        private DevExpress.XtraRichEdit.RichEditControl bsk;
        private DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem bsx;
        private DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem bsy;
        private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem bta;
        private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem btb;
        private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem btc;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem btd;
        private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem bte;
        private DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem btf;
        private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem btg;
        private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem bth;
        private DevExpress.XtraRichEdit.UI.ChangeFontColorItem btj;
        private DevExpress.XtraRichEdit.UI.ChangeFontHighlightColorItem btk;
        private DevExpress.XtraRichEdit.UI.ChangeTextCaseItem btl;
        private DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem btm;
        private DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem btn;
        private DevExpress.XtraRichEdit.UI.CapitalizeEachWordCaseItem bto;
        private DevExpress.XtraRichEdit.UI.ToggleTextCaseItem btp;
        private DevExpress.XtraRichEdit.UI.ClearFormattingItem btq;
        private DevExpress.XtraRichEdit.UI.ToggleBulletedListItem bts;
        private DevExpress.XtraRichEdit.UI.ToggleNumberingListItem btt;
        private DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem btu;
        private DevExpress.XtraRichEdit.UI.DecreaseIndentItem btw;
        private DevExpress.XtraRichEdit.UI.IncreaseIndentItem btx;
        private DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem bty;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem bua;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem bub;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem buc;
        private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem bud;
        private DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem buf;
        private DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem bug;
        private DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem buh;
        private DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem bui;
        private DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem buj;
        private DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem buk;
        private DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem bul;
        private DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem bum;
        private DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem bun;
        private DevExpress.XtraRichEdit.UI.ChangeParagraphBackColorItem buo;
        private DevExpress.XtraRichEdit.UI.FindItem buq;
        private DevExpress.XtraRichEdit.UI.ReplaceItem bur;
        private DevExpress.XtraBars.BarButtonItem buz, bvb, bvd, bve;
        private DevExpress.XtraBars.SkinDropDownButtonItem bvc;
        private DevExpress.XtraRichEdit.UI.HomeRibbonPage bus;
        private DevExpress.XtraRichEdit.UI.ClipboardRibbonPageGroup but;
        private DevExpress.XtraRichEdit.UI.FontRibbonPageGroup buu;
        private DevExpress.XtraRichEdit.UI.ParagraphRibbonPageGroup buv;
        private DevExpress.XtraRichEdit.UI.EditingRibbonPageGroup bux;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup bva, bvf;
        private DevExpress.XtraRichEdit.UI.RichEditBarController buy;

        private readonly MLicenseManager licenseManager;
        private readonly MergeType mergeType;
        private readonly ActApplication app;
        private List<Contact> contacts = new List<Contact>();
        // Chosen with the contacts when merging for an opportunity: its values fill every row.
        private Opportunity opportunity;
        private int sent, skipped, failed;
        private bool running, stopping;

        public MergeForm(MLicenseManager manager, MergeType type)
        {
            licenseManager = manager;
            mergeType = type;
            app = ActApplication.Instance;
            bww();
        }

        public string TemplateFile { get; set; }
        public string GroupName { get; set; }
        public string Company_Name { get; set; }
        public string OpportunityName { get; set; }
        public bool IsHTMLMerge { get; set; }
        public bool FromStationery { get; set; }
        public bool SendEmailBlast { get; set; }
        public HashSet<Guid> ContactIdsForEmailBlast { get; set; }

        private ActFramework Framework => app.ActFramework;
        private bool IsEmail => mergeType == MergeType.Email;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                bpu?.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static string bxq(int id) => string.Empty;

        // Loads every setting of a stored blast into the form.
        internal void bvp(ScheduleConfigItem item)
        {
            TemplateFile = item.TemplatePath;
            FromStationery = item.FromStationery;
            GroupName = item.ContactsToInclude == ContactsToInclude.Group ? item.GroupName : GroupName;
            RadioFor(item.ContactsToInclude).Checked = true;
            bqg.Text = item.Subject;
            bqk.Text = item.CC;
            bqn.Checked = item.CCInitial;
            bqi.Text = item.BCC;
            bqp.Checked = item.BCCInitial;
            brg.Checked = item.ChangeReplyTo;
            brf.Text = item.ReplyToAddress;
            bqz.Checked = item.SplitInBatches;
            brd.EditValue = item.BatchSize;
            bqy.EditValue = item.BatchDelay;
            brr.Items.Clear();
            brr.Items.AddRange((item.Attachments ?? new List<string>()).ToArray());
            brn.Checked = item.RecordHistory;
            brv.Text = item.Details;
            if (item.ScheduleHistoryType != ScheduleHistoryType.None)
            {
                brm.SelectedIndex = (int)item.ScheduleHistoryType - 1;
            }
            bsk.Text = item.StationeryMessageText ?? string.Empty;
            bsf.EditValue = item.StartTime.Date;
            bse.EditValue = item.StartTime;
        }

        private RadioButton RadioFor(ContactsToInclude include) => include switch
        {
            ContactsToInclude.CurrentLookup => bqt,
            ContactsToInclude.AllContacts => bqr,
            ContactsToInclude.Group => bsd,
            ContactsToInclude.Company => bvk,
            ContactsToInclude.Opp => bvm,
            _ => bqs,
        };

        private ContactsToInclude Included() =>
            bqs.Checked ? ContactsToInclude.CurrentContact : bqt.Checked ? ContactsToInclude.CurrentLookup : bqr.Checked ? ContactsToInclude.AllContacts
            : bsd.Checked ? ContactsToInclude.Group : bvk.Checked ? ContactsToInclude.Company : bvm.Checked ? ContactsToInclude.Opp : ContactsToInclude.None;

        private ScheduleHistoryType HistoryKind => brn.Checked && brm.SelectedIndex >= 0 ? (ScheduleHistoryType)(brm.SelectedIndex + 1) : ScheduleHistoryType.None;

        private List<string> Attachments() => brr.Items.Cast<object>().Select(Convert.ToString).ToList();

        private ScheduleConfigItem ToConfigItem() => new ScheduleConfigItem
        {
            TemplatePath = TemplateFile,
            ContactsToInclude = Included(),
            GroupName = bsd.Checked ? Convert.ToString(bsc.EditValue) : null,
            StartTime = (bsf.EditValue == null ? DateTime.Today : bsf.DateTime.Date) + bse.Time.TimeOfDay,
            Subject = bqg.Text,
            CC = bqk.Text,
            CCInitial = bqn.Checked,
            BCC = bqi.Text,
            BCCInitial = bqp.Checked,
            ChangeReplyTo = brg.Checked,
            ReplyToAddress = brf.Text,
            SplitInBatches = bqz.Checked,
            BatchSize = brd.Value,
            BatchDelay = bqy.Value,
            Attachments = Attachments(),
            RecordHistory = brn.Checked,
            Details = brv.Text,
            ScheduleHistoryType = HistoryKind,
            FromStationery = FromStationery,
            StationeryMessageText = FromStationery ? bsk.Text : null,
        };

        private void bvr(object sender, EventArgs e)
        {
            // Word and PDF have no subject, reply-to, attachments, message or schedule; they need an output place.
            bry.Visible = bpz.Visible = bqv.Visible = brq.Visible = IsEmail;
            bsj.Visible = IsEmail && FromStationery;
            brh.Visible = !IsEmail;
            Fill(bsc, Framework.Groups.GetGroups(null));
            Fill(bvj, Framework.Companies.GetCompanies(null));
            Fill(bvl, Framework.Opportunities.GetOpportunities(null));
            Preselect(bsd, bsc, GroupName);
            Preselect(bvk, bvj, Company_Name);
            Preselect(bvm, bvl, OpportunityName);
            if (SendEmailBlast)
            {
                BeginInvoke(new Action(SendBlast));
            }
        }

        private static void Fill(ComboBoxEdit combo, IEnumerable<ContactOwner> owners) => combo.Properties.Items.AddRange(owners.Select(o => (object)o.Name).ToArray());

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
            bsa.Checked = true;
            bpx.SelectedPage = bqd;
            Close();
        }

        private List<Contact> SelectedContacts()
        {
            ApplicationState state = app.ApplicationState;
            IEnumerable<Contact> list =
                ContactIdsForEmailBlast != null ? Framework.Contacts.GetContactsByID(null, ContactIdsForEmailBlast.ToArray())
                : bqs.Checked ? Framework.Contacts.GetContactAsContactList(state.CurrentContact)
                : bqt.Checked ? state.CurrentContactList
                : bqr.Checked ? Framework.Contacts.GetContacts(null)
                : bsd.Checked ? Members(Framework.Groups.GetGroups(null), bsc)
                : bvk.Checked ? Members(Framework.Companies.GetCompanies(null), bvj)
                : bvm.Checked ? Members(Framework.Opportunities.GetOpportunities(null), bvl) : null;
            return list?.ToList() ?? new List<Contact>();
        }

        private static IEnumerable<Contact> Members(IEnumerable<ContactOwner> owners, ComboBoxEdit combo) => Chosen(owners, combo)?.GetContacts(null);

        private static T Chosen<T>(IEnumerable<T> owners, ComboBoxEdit combo) where T : ContactOwner => owners.FirstOrDefault(o => o.Name == Convert.ToString(combo.EditValue));

        private void bvs(object sender, WizardPageChangingEventArgs e)
        {
            if (e.Direction != Direction.Forward || e.PrevPage != bqq)
            {
                return;
            }
            contacts = SelectedContacts();
            opportunity = bvm.Checked ? Chosen(Framework.Opportunities.GetOpportunities(null), bvl) : null;
            if (contacts.Count == 0)
            {
                if (!SendEmailBlast)
                {
                    MessageBox.Show(Strings.frmEmail_frmEmail_Load_Your_current_Contact_lookup_seems_to_be_empty__Please_do_a_new_lookup_of_Contacts_before_running_this_tool_, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                e.Cancel = true;
                return;
            }
            if (!IsEmail && brj.Text.Length == 0)
            {
                bwg(bri, EventArgs.Empty);
                e.Cancel = brj.Text.Length == 0;
            }
        }

        private void bvw(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == bqd)
            {
                Run();
            }
        }

        private void Run()
        {
            running = true;
            sent = skipped = failed = 0;
            bqf.Properties.Maximum = contacts.Count;
            string done = null;
            try
            {
                if (!licenseManager.IsLicenseActivated())
                {
                    MLicenseManager.ShowTierMessage(licenseManager.LicenseTier);
                }
                else if (!IsEmail)
                {
                    MergeDocument();
                    done = string.Format("{0} merged: {1}", sent, brj.Text);
                }
                else if (brz.Checked)
                {
                    done = string.Format("Scheduled for {0}", Schedule().StartTime);
                }
                else
                {
                    SendEmails();
                    done = string.Format("{0} sent, {1} skipped, {2} failed", sent, skipped, failed);
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.ToString(), LogLevel.Error);
                if (!SendEmailBlast)
                {
                    MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            running = false;
            bqa.FinishText = done ?? string.Empty;
            bpx.SelectedPage = bqa;
        }

        private void Progress(int done)
        {
            bqf.Position = done;
            bsi.Text = Strings.ProgressOperatorText + done + Strings.ProgressMiddleText + contacts.Count + Strings.ProgressCompleteText;
            Application.DoEvents();
        }

        private MailMergeHelper Helper() => new MailMergeHelper(Framework, licenseManager);

        // The merge rows of the given contacts, with the chosen opportunity's values when merging for one.
        private DataTable Rows(IEnumerable<Contact> chosen) => Helper().CreateMergeTable(chosen, opportunity);

        private RichEditDocumentServer Template()
        {
            var server = new RichEditDocumentServer();
            if (FromStationery)
            {
                server.Text = bsk.Text;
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
            source.Options.MailMerge.DataSource = rows;
            source.MailMerge(target);
            return target;
        }

        private void MergeDocument()
        {
            using (RichEditDocumentServer template = Template())
            using (RichEditDocumentServer merged = Merge(template, Rows(contacts)))
            {
                if (mergeType == MergeType.PDF)
                {
                    merged.ExportToPdf(brj.Text);
                }
                else
                {
                    merged.SaveDocument(brj.Text, DocumentFormat.Doc);
                }
                Framework.BatchMode = true;
                try
                {
                    foreach (Contact contact in contacts)
                    {
                        RecordHistory(contact, Path.GetFileName(TemplateFile), () => Merge(template, Rows(new[] { contact })).Text);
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
            registry.Initialize(Framework.CurrentDatabase, Framework.CurrentUser.UserLogOn);
            registry.SetConfigItem(item);
            // All contacts and a group are found again when the blast runs; other choices keep their contacts.
            if (item.ContactsToInclude != ContactsToInclude.AllContacts && item.ContactsToInclude != ContactsToInclude.Group)
            {
                new ScheduleFileStore(Framework.CurrentDatabase, Framework.CurrentUser.UserLogOn).SaveIds(item.ID.ToString(), new HashSet<Guid>(contacts.Select(c => c.ID)));
            }
            registry.LoadCurrentItem();
            return item;
        }

        private ConfigurationItem LoadConfig() => new ConfigurationManager(Framework.CurrentDatabase, Framework.CurrentUser.UserLogOn).LoadConfig() ?? new ConfigurationItem();

        private void SendEmails()
        {
            ConfigurationItem config = LoadConfig();
            EmailServerSettings smtp = config.EmailSettings.SMTPSettings;
            var mailMan = new Chilkat.MailMan
            {
                SmtpHost = smtp.ServerAddress,
                SmtpUsername = smtp.Username,
                SmtpPassword = string.IsNullOrEmpty(smtp.Password) ? string.Empty : new AESHelper().Decrypt(smtp.Password),
                SmtpPort = (int)smtp.Port,
                SmtpSsl = smtp.UseSSL,
                StartTLS = smtp.UseTLS,
            };
            int inBatch = 0, done = 0;
            Framework.BatchMode = true;
            try
            {
                using (RichEditDocumentServer template = Template())
                using (var subject = new RichEditDocumentServer { Text = bqg.Text })
                {
                    foreach (Contact contact in contacts)
                    {
                        if (stopping)
                        {
                            break;
                        }
                        Progress(done++);
                        List<string> addresses = Addresses(config, contact);
                        if (addresses.Count == 0)
                        {
                            skipped++;
                            continue;
                        }
                        if (bqz.Checked && inBatch >= brd.Value)
                        {
                            Wait(bqy.Value);
                            inBatch = 0;
                        }
                        inBatch++;
                        DataTable row = Rows(new[] { contact });
                        string regarding = Merge(subject, row).Text;
                        RichEditDocumentServer body = Merge(template, row);
                        Chilkat.Email email = Compose(config, contact, addresses, regarding, FromStationery ? Frame(config, contact, body.HtmlText) : body.HtmlText);
                        if (mailMan.SendEmail(email))
                        {
                            sent++;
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

        private Chilkat.Email Compose(ConfigurationItem config, Contact contact, List<string> addresses, string subject, string html)
        {
            var email = new Chilkat.Email { Subject = subject, FromName = config.EmailSettings.DisplayName, FromAddress = config.EmailSettings.EmailAddress };
            email.SetHtmlBody(html);
            addresses.ForEach(a => email.AddTo(contact.FullName, a));
            // A checked CC or BCC box ("initial") copies only the first message sent.
            if (!bqn.Checked || sent == 0)
            {
                Split(bqk.Text).ForEach(a => email.AddCC(string.Empty, a));
            }
            if (!bqp.Checked || sent == 0)
            {
                Split(bqi.Text).ForEach(a => email.AddBcc(string.Empty, a));
            }
            if (brg.Checked && brf.Text.Trim().Length > 0)
            {
                email.ReplyTo = brf.Text.Trim();
            }
            Attachments().ForEach(f => email.AddFileAttachment(f));
            return email;
        }

        private static List<string> Split(string addresses) => (addresses ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).Where(a => a.Length > 0).ToList();

        // The contact's addresses: all e-mail fields, the chosen fields, or else its first valid address.
        private List<string> Addresses(ConfigurationItem config, Contact contact)
        {
            IEnumerable<ContactFieldDescriptor> fields = Framework.Contacts.GetContactFieldDescriptors();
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
                return Split(contact.ValidEmailAddress);
            }
            return fields.Select(f => Convert.ToString(f.GetValue(contact)).Trim()).Where(a => a.Length > 0).Distinct().ToList();
        }

        // A stationery message: logo, greeting, the typed text, closing text and footer, in the set width.
        private static string Frame(ConfigurationItem config, Contact contact, string bodyHtml)
        {
            var html = new StringBuilder("<html><body><table width=\"").Append((int)(config.StationeryEmailWidth * 96)).Append('"');
            html.Append(config.AutoCenterStationeryEmail ? " align=\"center\"" : string.Empty).Append("><tr><td>");
            if (File.Exists(config.StationeryLogo))
            {
                string align = config.StationeryLogoAlign == DocumentAlign.Middle ? "center" : config.StationeryLogoAlign.ToString().ToLowerInvariant();
                string type = Path.GetExtension(config.StationeryLogo).TrimStart('.').ToLowerInvariant();
                html.Append("<div style=\"text-align:").Append(align).Append("\"><img src=\"data:image/").Append(type).Append(";base64,").Append(Convert.ToBase64String(File.ReadAllBytes(config.StationeryLogo))).Append("\"/></div>");
            }
            html.Append("<p>").Append(WebUtility.HtmlEncode((config.GreetingText + " " + contact.FullName).Trim())).Append("</p>");
            html.Append(Regex.Match(bodyHtml, "<body>(.*)</body>", RegexOptions.Singleline).Groups[1].Value);
            html.Append(config.ClosingTextStationery);
            FooterSettings footer = config.FooterSettings;
            if (footer != null && !footer.HideFooter)
            {
                html.Append("<p>").Append(string.Join("<br/>", new[] { footer.Name, footer.Company, footer.Phone, footer.Address }.Where(s => !string.IsNullOrEmpty(s)).Select(WebUtility.HtmlEncode))).Append("</p>");
            }
            return html.Append("</td></tr></table></body></html>").ToString();
        }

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
            if (kind == ScheduleHistoryType.None)
            {
                return;
            }
            string details = kind == ScheduleHistoryType.SubjectAndDetails ? brv.Text : kind >= ScheduleHistoryType.SubjectAndBody ? body() : string.Empty;
            if (kind == ScheduleHistoryType.SubjectBodyAndAttachments)
            {
                details = string.Join(Environment.NewLine, new[] { details }.Concat(Attachments().Select(Path.GetFileName)));
            }
            Framework.Histories.CreateHistory(contact, Guid.Empty, new HistoryType(SystemHistoryType.EmailSent), false, DateTime.Now, DateTime.Now, regarding, details);
        }

        private Dictionary<string, List<string>> TablesAndFields() => new Dictionary<string, List<string>>
        {
            { string.Empty, Helper().CreateMergeTableNoData().Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList() },
        };

        private void bwe(object sender, EventArgs e) => bra.Enabled = bqz.Checked;
        private void bwf(object sender, EventArgs e) => brf.Enabled = brg.Checked;
        private void bwn(object sender, EventArgs e) => bvj.Enabled = bvk.Checked;
        private void bwo(object sender, EventArgs e) => bvl.Enabled = bvm.Checked;
        private void bwp(object sender, EventArgs e) => bsc.Enabled = bsd.Checked;
        private void bwq(object sender, EventArgs e) => bsh.Enabled = brz.Checked;
        private void bwj(object sender, EventArgs e) => bru.Visible = HistoryKind == ScheduleHistoryType.SubjectAndDetails;
        private void bwl(object sender, CancelEventArgs e) => stopping = true;
        private void bwk(object sender, CancelEventArgs e) { }
        private void bvq(object sender, EventArgs e) { }
        private void bwr(object sender, EventArgs e) { }

        private void bwu(object sender, FormClosingEventArgs e)
        {
            // Closing while sending stops after the current message; the wizard then shows what was done.
            stopping = true;
            e.Cancel = running;
        }

        private void bwg(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { DefaultExt = mergeType == MergeType.PDF ? "pdf" : "doc", FileName = brj.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    brj.Text = dialog.FileName;
                }
            }
        }

        private void bwh(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    brr.Items.AddRange(dialog.FileNames);
                }
            }
        }

        private void bwi(object sender, EventArgs e)
        {
            foreach (object file in brr.SelectedItems.Cast<object>().ToList())
            {
                brr.Items.Remove(file);
            }
        }

        // Inserts merge fields into the subject.
        private void bwm(object sender, EventArgs e)
        {
            using (var subject = new RichEditDocumentServer { Text = bqg.Text })
            using (var picker = new MergeFieldForm { TablesAndFields = TablesAndFields(), Document = subject.Document })
            {
                picker.ShowDialog(this);
                bqg.Text = subject.Text;
            }
        }

        // Inserts merge fields into the message at its caret.
        private void bws(object sender, ItemClickEventArgs e) => new MergeFieldForm { TablesAndFields = TablesAndFields(), Document = bsk.Document }.Show(this);

        // Takes the message from pasted HTML.
        private void bwt(object sender, ItemClickEventArgs e)
        {
            using (var input = new HTMLInputForm())
            {
                if (input.ShowDialog(this) == DialogResult.OK)
                {
                    bsk.HtmlText = input.HtmlTextBox.Text;
                }
            }
        }

        // Shows the first chosen contact's merged message.
        private void bwv(object sender, EventArgs e)
        {
            Contact first = contacts.FirstOrDefault();
            if (first == null)
            {
                return;
            }
            DataTable row = Rows(new[] { first });
            using (RichEditDocumentServer template = Template())
            using (var subject = new RichEditDocumentServer { Text = bqg.Text })
            {
                MessageBox.Show(Merge(template, row).Text, IsEmail ? Merge(subject, row).Text : first.FullName);
            }
        }

        // The layout's one-line helpers.
        internal static void bxj(object c, bool f) => ((Control)c).Visible = f;
        internal static void bxn(object c, bool f) => ((BaseWizardPage)c).Visible = f;
        internal static object bxo(object c) => ((TextEdit)c).Properties;
        internal static void bxr(object c, object f) => ((Control)c).Text = (string)f;
        internal static void bxs(object c, bool f) => ((Control)c).Enabled = f;
        internal static void byf(object c, bool f) => ((RadioButton)c).Checked = f;
        internal static void cam(object c, object f) => c.GetType().GetProperty("EditValue").SetValue(c, f);
        internal static object can(object c) => ((ProgressBarControl)c).Properties;
        internal static object cej(object c) => ((WizardControl)c).Pages;
        internal static object cic(object c) => ((ComboBoxEdit)c).Properties;
        internal static object cid(object c) => ((RepositoryItemComboBox)c).Items;
        internal static void cie(object c, object[] f) => ((ComboBoxItemCollection)c).AddRange(f);
        internal static Type cii(RuntimeTypeHandle h) => Type.GetTypeFromHandle(h);
        internal static void cij(object c) => ((ISupportInitialize)c).BeginInit();
        internal static void cik(object c) => ((Control)c).SuspendLayout();
        internal static object cil(object c) => ((CheckEdit)c).Properties;
        internal static object cim(object c) => ((SpinEdit)c).Properties;
        internal static object cin(object c) => ((MemoEdit)c).Properties;
        internal static object cio(object c) => ((TimeEdit)c).Properties;
        internal static object cip(object c) => ((DateEdit)c).Properties;
        internal static object ciq(object c) => ((RepositoryItemDateEdit)c).CalendarTimeProperties;
        internal static void cir(object c) => ((Control)c).SuspendLayout();
        internal static void cis(object c, DefaultBoolean f) => ((RibbonPageGroup)c).CaptionButtonVisible = f;
        internal static object cit(object c) => ((RibbonPageGroup)c).ImageOptions;
        internal static object ciu(object c, object f) => ((ComponentResourceManager)c).GetObject((string)f);
        internal static void civ(object c, object f) => ((ImageOptions)c).Image = (Image)f;
        internal static object ciw(object c) => ((RibbonPageGroup)c).ItemLinks;
        internal static void cix(object c, object f) => ((BarItemLinkCollection)c).Add((BarItem)f);
        internal static void ciy(object c, object f) => ((RibbonPageGroup)c).Name = (string)f;
        internal static object ciz(object c) => ((RibbonGalleryBarItem)c).Gallery;
        internal static void cja(object c, int f) => ((RibbonGallery)c).ColumnCount = f;
        internal static object cjb(object c) => ((RibbonGallery)c).Groups;
        internal static void cjc(object c, GalleryItemGroup[] f) => ((GalleryItemGroupCollection)c).AddRange(f);
        internal static void cjd(object c, Size f) => ((RibbonGallery)c).ImageSize = f;
        internal static void cje(object c, int f) => ((BarItem)c).Id = f;
        internal static void cjf(object c, object f) => ((BarItem)c).Name = (string)f;
        internal static void cjg(object c, object f) => ((RibbonPage)c).Name = (string)f;
        internal static void cjh(object c, object f) => ((RibbonPage)c).Text = (string)f;
        internal static object cji(object c) => ((Control)c).Controls;
        internal static void cjj(object c, object f) => ((Control.ControlCollection)c).Add((Control)f);
        internal static void cjk(object c, DockStyle f) => ((Control)c).Dock = f;
        internal static void cjl(object c, object f) => ((Control)c).Name = (string)f;
        internal static void cjm(object c, BaseWizardPage[] f) => ((WizardPageCollection)c).AddRange(f);
        internal static void cjn(object c, Size f) => ((Control)c).Size = f;
        internal static void cjo(object c, object f) => ((WizardControl)c).SelectedPageChanged += (WizardPageChangedEventHandler)f;
        internal static void cjp(object c, object f) => ((WizardControl)c).SelectedPageChanging += (WizardPageChangingEventHandler)f;
        internal static void cjq(object c, object f) => ((WizardControl)c).CancelClick += (CancelEventHandler)f;
        internal static void cjr(object c, object f) => ((WizardControl)c).FinishClick += (CancelEventHandler)f;
        internal static void cjs(object c, object f) => ((Control)c).Click += (EventHandler)f;
        internal static void cjt(object c, Size f) => ((Control)c).Size = f;
        internal static void cju(object c, object f) => ((WizardPage)c).DescriptionText = (string)f;
        internal static void cjv(object c, Point f) => ((Control)c).Location = f;
        internal static void cjw(object c, int f) => ((Control)c).TabIndex = f;
        internal static void cjx(object c, object f) => ((RepositoryItemCheckEdit)c).Caption = (string)f;
        internal static void cjy(object c, object f) => c.GetType().GetProperty("MenuManager").SetValue(c, f);
        internal static BarItem cjz(object c) => ((RibbonControl)c).ExpandCollapseItem;
        internal static object cka(object c) => ((RibbonControl)c).Items;
        internal static BarItem ckb(object c) => ((RibbonControl)c).SearchEditItem;
        internal static void ckc(object c, BarItem[] f) => ((BarItems)c).AddRange(f);
        internal static void ckd(object c, int f) => ((RibbonControl)c).MaxItemId = f;
        internal static object cke(object c) => ((RibbonControl)c).OptionsPageCategories;
        internal static void ckf(object c, bool f) => ((RibbonPageCategoryOptions)c).ShowCaptions = f;
        internal static void ckg(object c, RibbonControlStyle f) => ((RibbonControl)c).RibbonStyle = f;
        internal static void ckh(object c, DefaultBoolean f) => ((RibbonControl)c).ShowApplicationButton = f;
        internal static void cki(object c, DefaultBoolean f) => ((RibbonControl)c).ShowDisplayOptionsMenuButton = f;
        internal static void ckj(object c, DefaultBoolean f) => ((RibbonControl)c).ShowExpandCollapseButton = f;
        internal static void ckk(object c, ShowPageHeadersMode f) => ((RibbonControl)c).ShowPageHeadersMode = f;
        internal static void ckl(object c, bool f) => ((RibbonControl)c).ShowQatLocationSelector = f;
        internal static void ckm(object c, bool f) => ((RibbonControl)c).ShowToolbarCustomizeItem = f;
        internal static object ckn(object c) => ((RibbonControl)c).Toolbar;
        internal static void cko(object c, bool f) => ((RibbonQuickAccessToolbar)c).ShowCustomizeItem = f;
        internal static void ckp(object c, bool f) => ((BaseWizardPage)c).AllowBack = f;
        internal static void ckq(object c, object f) => ((CompletionWizardPage)c).FinishText = (string)f;
        internal static void ckr(object c, object f) => ((CompletionWizardPage)c).ProceedText = (string)f;
        internal static void cks(object c, bool f) => ((BaseWizardPage)c).AllowCancel = f;
        internal static void ckt(object c, bool f) => ((BaseWizardPage)c).AllowFinish = f;
        internal static void cku(object c, bool f) => ((BaseWizardPage)c).AllowNext = f;
        internal static void ckv(object c, AnchorStyles f) => ((Control)c).Anchor = f;
        internal static void ckw(object c, bool f) => ((Control)c).AutoSize = f;
        internal static void ckx(object c, Font f) => ((Control)c).Font = f;
        internal static object cky(object c) => ((RepositoryItemButtonEdit)c).Buttons;
        internal static void ckz(object c, EditorButton[] f) => ((EditorButtonCollection)c).AddRange(f);
        internal static void cla(object c, bool f) => ((RepositoryItemComboBox)c).ImmediatePopup = f;
        internal static void clb(object c, TextEditStyles f) => ((RepositoryItemButtonEdit)c).TextEditStyle = f;
        internal static void clc(object c, bool f) => ((ButtonBase)c).UseVisualStyleBackColor = f;
        internal static void cld(object c, object f) => ((RadioButton)c).CheckedChanged += (EventHandler)f;
        internal static void cle(object c, bool f) => ((Control)c).TabStop = f;
        internal static void clf(object c, object f) => ((CheckEdit)c).CheckedChanged += (EventHandler)f;
        internal static object clg(object c) => ((LabelControl)c).Appearance;
        internal static void clh(object c, Font f) => ((AppearanceObject)c).Font = f;
        internal static object cli(object c) => ((AppearanceObject)c).Options;
        internal static void clj(object c, bool f) => ((AppearanceOptions)c).UseFont = f;
        internal static void clk(object c, decimal f) => ((RepositoryItemSpinEdit)c).MaxValue = f;
        internal static void cll(object c, decimal f) => ((RepositoryItemSpinEdit)c).MinValue = f;
        internal static void clm(object c, object f) => ((ComboBox)c).SelectedIndexChanged += (EventHandler)f;
        internal static void cln(object c, bool f) => ((LabelControl)c).AutoSize = f;
        internal static object clo(object c) => ((RepositoryItemTextEdit)c).Mask;
        internal static void clp(object c, object f) => ((DevExpress.XtraEditors.Mask.MaskProperties)c).EditMask = (string)f;
        internal static void clq(object c, CheckStyles f) => ((RepositoryItemCheckEdit)c).CheckStyle = f;
        internal static void clr(object c, int f) => ((RepositoryItemCheckEdit)c).RadioGroupIndex = f;
        internal static void cls(object c, bool f) => ((Control)c).TabStop = f;
        internal static void clt(object c, bool f) => ((RibbonControl)c).AllowMinimizeRibbon = f;
        internal static object clu(object c) => ((RibbonControl)c).Pages;
        internal static void clv(object c, RibbonPage[] f) => ((RibbonPageCollection)c).AddRange(f);
        internal static object clw(object c) => ((RibbonControl)c).RepositoryItems;
        internal static void clx(object c, RepositoryItem[] f) => ((List<RepositoryItem>)c).AddRange(f);
        internal static void cly(object c, RibbonQuickAccessToolbarLocation f) => ((RibbonControl)c).ToolbarLocation = f;
        internal static object clz(object c) => ((BarLinkContainerItem)c).ItemLinks;
        internal static void cma(object c, object f, object k) => ((BarItemLinkCollection)c).Add((BarItem)f, (string)k);
        internal static void cmb(object c, object f) => ((BarItem)c).Tag = f;
        internal static void cmc(object c, object f) => ((BarEditItem)c).Edit = (RepositoryItem)f;
        internal static void cmd(object c, bool f) => ((RepositoryItem)c).AutoHeight = f;
        internal static void cme(object c, object f) => ((RepositoryItem)c).Name = (string)f;
        internal static void cmf(object c, object f) => ((DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit)c).Control = (RichEditControl)f;
        internal static void cmg(object c, object f) => ((RichEditControl)c).MenuManager = (DevExpress.Utils.Menu.IDXMenuManager)f;
        internal static object cmh(object c) => ((RichEditControl)c).Options;
        internal static object cmi(object c) => ((RichEditControlOptions)c).HorizontalRuler;
        internal static void cmj(object c, RichEditRulerVisibility f) => ((RulerOptions)c).Visibility = f;
        internal static object cmk(object c) => ((RichEditControlOptions)c).VerticalRuler;
        internal static object cml(object c) => ((BarLinkContainerItem)c).LinksPersistInfo;
        internal static void cmm(object c, LinkPersistInfo[] f) => ((LinksInfo)c).AddRange(f);
        internal static void cmn(object c, object f) => ((BarItem)c).Caption = (string)f;
        internal static object cmo(object c) => ((BarItem)c).ImageOptions;
        internal static void cmp(object c, object f) => ((ImageOptions)c).LargeImage = (Image)f;
        internal static void cmq(object c, RibbonItemStyles f) => ((BarItem)c).RibbonStyle = f;
        internal static void cmr(object c, object f) => ((BarItem)c).ItemClick += (ItemClickEventHandler)f;
        internal static object cms(object c) => ((RibbonPage)c).Groups;
        internal static void cmt(object c, RibbonPageGroup[] f) => ((RibbonPageGroupCollection)c).AddRange(f);
        internal static void cmu(object c, ReduceOperationBehavior f) => ((ReduceOperation)c).Behavior = f;
        internal static void cmv(object c, object f) => ((ReduceOperation)c).GroupName = (string)f;
        internal static void cmw(object c, int f) => ((ReduceOperation)c).ItemLinkIndex = f;
        internal static void cmx(object c, int f) => ((ReduceOperation)c).ItemLinksCount = f;
        internal static void cmy(object c, ReduceOperationType f) => ((ReduceOperation)c).Operation = f;
        internal static object cmz(object c) => ((RibbonPage)c).ReduceOperations;
        internal static void cna(object c, object f) => ((List<ReduceOperation>)c).Add((ReduceOperation)f);
        internal static void cnb(object c, object f) => ((RibbonPageGroup)c).Text = (string)f;
        internal static void cnc(object c, SizeF f) => ((ContainerControl)c).AutoScaleDimensions = f;
        internal static void cnd(object c, AutoScaleMode f) => ((ContainerControl)c).AutoScaleMode = f;
        internal static void cne(object c, Size f) => ((Form)c).ClientSize = f;
        internal static object cnf(object c) => ((Control)c).Controls;
        internal static object cng(object c) => ((XtraForm)c).IconOptions;
        internal static void cnh(object c, object f) => ((FormIconOptions)c).Icon = (Icon)f;
        internal static void cni(object c, object f) => ((Control)c).Name = (string)f;
        internal static void cnj(object c, object f) => ((RibbonForm)c).Ribbon = (RibbonControl)f;
        internal static void cnk(object c, FormStartPosition f) => ((Form)c).StartPosition = f;
        internal static void cnl(object c, object f) => ((Form)c).FormClosing += (FormClosingEventHandler)f;
        internal static void cnm(object c, object f) => ((Form)c).Load += (EventHandler)f;
        internal static void cnn(object c) => ((ISupportInitialize)c).EndInit();
        internal static void cno(object c, bool f) => ((Control)c).ResumeLayout(f);
        internal static void cnp(object c) => ((Control)c).PerformLayout();
        internal static void cnq(object c, bool f) => ((Control)c).ResumeLayout(f);
        internal static void cnr(object c) => ((Control)c).PerformLayout();
    }
}
