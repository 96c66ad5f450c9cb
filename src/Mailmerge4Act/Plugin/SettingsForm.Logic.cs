using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Act.Framework.Database;
using Act.UI;
using DevExpress.XtraEditors;
using MailManager4Act.API;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using MailManager4Act.Lic;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin.Classes;
using Mailmerge4Act.Plugin.Forms;

namespace Mailmerge4Act.Plugin
{
    // The rest of SettingsForm: its fields, constructor and handlers. The dialog edits the user's
    // ConfigurationItem: Load shows it, OK (crp) and the button beside the title (cwk) write it back.
    public partial class SettingsForm
    {
        private System.ComponentModel.IContainer crm;
        private DevExpress.XtraBars.FormAssistant crn;
        private DevExpress.XtraBars.Ribbon.RibbonPage cro;
        private SimpleButton crp, crq, cwx, cuo, ctc, ctb, ctd, ctg, cvf, cvh, cvk, cvm, cuy, cuz, cxb, cxc, ctx, cwr, cwk, cxj;
        private System.Windows.Forms.TabControl crr;
        private System.Windows.Forms.TabPage crt, ctl, crs, cxa, ctv, cuq, cup;
        private ComboBoxEdit cwy, cte, cva, cum, cww;
        private LabelControl cwz, csn, ctj, cst, csu, csw, csy, csz, csl, csm, csa, csc, cry, ctf, cse, csg, cvb, ctn, cto, ctp, ctq, ctu, cxf, cxe, cun, cul, cud, cue, ctz, cug, ctw, cwt, cwu, cwv, cvt, cvu, cwl;
        private DevExpress.XtraTab.XtraTabControl cvc, cru;
        private DevExpress.XtraTab.XtraTabPage cvd, crw, crv, cve, cvj;
        private HyperlinkLabelControl cth, ctk, cui, cuj;
        private CheckEdit cso, csp, csq, csi, csj, cta, csk, cuh, cuf, cuu, cuv;
        private SpinEdit cti, csr, csh, cuc;
        private TextEdit css, csv, csx, crz, csb, crx, csd, csf, ctr, cts, ctt, cty, cws, cvv, cvw;
        private System.Windows.Forms.Button cvg, cvl;
        private DevExpress.XtraWaitForm.ProgressPanel cvi, cvn;
        private System.Windows.Forms.Label cvo, cux, cus, cut, cvx, cvy, cwd, cwf, cwh, cwi;
        private System.Windows.Forms.RadioButton cvp, cvq, cvr, cwm, cwn, cwo;
        private MemoEdit ctm;
        private CheckedListBoxControl cwp;
        private ListBoxControl cxd;
        private PictureEdit cuk;
        private System.Windows.Forms.Panel cub;
        private DevExpress.XtraRichEdit.RichEditControl cua;
        private System.Windows.Forms.GroupBox cur;
        private System.Windows.Forms.NumericUpDown cuw;
        private GroupControl cwq, cvs, cwe;
        private System.Windows.Forms.LinkLabel cvz, cwa, cwb;
        private System.Windows.Forms.TextBox cwc, cwg, cwj;
        private DevExpress.XtraRichEdit.UI.RichEditBarController cxg;
        private DevExpress.XtraBars.Ribbon.RibbonControl cxh;
        private DevExpress.XtraBars.BarStaticItem cxi;

        private readonly MLicenseManager licenseManager;
        private ConfigurationManager configManager;
        private ConfigurationItem config;
        private string logoPath;
        private bool loading;

        public SettingsForm(MLicenseManager licenseManager)
        {
            this.licenseManager = licenseManager;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && crm != null)
            {
                crm.Dispose();
            }
            base.Dispose(disposing);
        }

        private void cxl(object sender, EventArgs e)
        {
            var framework = ActApplication.Instance.ActFramework;
            configManager = new ConfigurationManager(framework.CurrentDatabase, framework.CurrentUser.UserLogOn);
            config = configManager.LoadConfig() ?? new ConfigurationItem();
            config.SchemaUpgrade();
            if (config.PresetSettings.Count == 0)
            {
                config.Seed();
            }
            // The password boxes are read-only in the layout; here they take the (masked) password.
            foreach (TextEdit box in new[] { css, crz, cvv })
            {
                box.Properties.ReadOnly = false;
                box.Properties.PasswordChar = '*';
            }

            loading = true;
            EmailSettings mail = config.EmailSettings;
            csd.Text = mail.DisplayName;
            csf.Text = mail.EmailAddress;
            (mail.EmailType == EmailType.Google ? cvp : mail.EmailType == EmailType.Microsoft ? cvq : cvr).Checked = true;
            ShowServer(mail.SMTPSettings, csx, csv, css, csr, cso, csp);
            cti.EditValue = mail.SMTPSettings.NumberOfConnections;
            ShowServer(mail.IMAPSettings, crx, csb, crz, csh, csi, csj);
            cta.Checked = mail.RecordSentMessages;
            FillPresets(-1);

            FooterSettings footer = config.FooterSettings;
            cuh.Checked = footer.HideFooter;
            ShowFooter(footer);
            FillFooterPresets(-1);

            var contactFields = ActHelper.GetContactFieldDescriptors();
            cwn.Checked = config.UseAllEmailFields;
            cwm.Checked = config.UseSpecifiEmailFields;
            cwo.Checked = !cwn.Checked && !cwm.Checked;
            foreach (var field in contactFields.Where(f => f.ACTFieldType == FieldDataType.Email))
            {
                cwp.Items.Add(field.DisplayName, config.EmailFieldsList.Contains(field.DisplayName));
            }
            cwp.Enabled = cwm.Checked;

            cxd.Items.AddRange(config.Favourites.ToArray());

            cuf.Checked = config.AutoCenterStationeryEmail;
            cub.Enabled = cuf.Checked;
            cuc.EditValue = config.StationeryEmailWidth;
            ShowLogo(config.StationeryLogo);
            cum.SelectedIndex = (int)config.StationeryLogoAlign;
            cty.Text = config.GreetingText;
            cua.HtmlText = config.ClosingTextStationery ?? string.Empty;

            cuv.Checked = config.AutoSyncSettings.DownloadWebforms;
            cuu.Checked = config.AutoSyncSettings.DownloadContactPermissions;
            cuw.Value = Math.Min(cuw.Maximum, Math.Max(cuw.Minimum, config.AutoSyncSettings.SyncFrequency));

            cvw.Text = config.OptinUsername;
            cvv.Text = new AESHelper().Decrypt(config.OptinPassword);
            cwc.Text = config.AccountID;
            cwj.Text = config.OptinValue;
            cwg.Text = config.OptOutValue;
            cww.Properties.Items.AddRange(contactFields.Select(f => (object)f.DisplayName).ToArray());
            cww.EditValue = config.FieldName;
            cws.Text = config.FieldValue;
            loading = false;
        }

        // OK: checks the entries, writes them back and saves; the dialog stays open when one is wrong.
        private void cxt(object sender, EventArgs e)
        {
            if (Save())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void cxw(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // Saves without closing.
        private void czf(object sender, EventArgs e)
        {
            Save();
        }

        private bool Save()
        {
            string error = null;
            if (csf.Text.Trim().Length > 0 && !IsAddress(csf.Text.Trim()))
            {
                error = "The email address is not valid.";
            }
            else if (cwm.Checked && cwp.CheckedItems.Count == 0)
            {
                error = "Choose at least one email field.";
            }
            if (error != null)
            {
                MessageBox.Show(this, error, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            EmailSettings mail = config.EmailSettings;
            mail.DisplayName = csd.Text;
            mail.EmailAddress = csf.Text.Trim();
            mail.EmailType = cvp.Checked ? EmailType.Google : cvq.Checked ? EmailType.Microsoft : EmailType.SMTP;
            mail.SMTPSettings = ReadServer(csx, csv, css, csr, cso, csp);
            mail.SMTPSettings.NumberOfConnections = cti.Value;
            mail.IMAPSettings = ReadServer(crx, csb, crz, csh, csi, csj);
            mail.RecordSentMessages = cta.Checked;

            FooterSettings footer = config.FooterSettings;
            footer.HideFooter = cuh.Checked;
            footer.Name = ctt.Text;
            footer.Company = cts.Text;
            footer.Phone = ctr.Text;
            footer.Address = ctm.Text;

            config.UseAllEmailFields = cwn.Checked;
            config.UseSpecifiEmailFields = cwm.Checked;
            config.EmailFieldsList = cwp.CheckedItems.Cast<object>().Select(o => o.ToString()).ToList();
            config.Favourites = cxd.Items.Cast<Favourite>().ToList();

            config.AutoCenterStationeryEmail = cuf.Checked;
            config.StationeryEmailWidth = cuc.Value;
            config.StationeryLogo = logoPath;
            config.StationeryLogoAlign = (DocumentAlign)Math.Max(0, cum.SelectedIndex);
            config.GreetingText = cty.Text;
            config.ClosingTextStationery = cua.HtmlText;

            config.AutoSyncSettings.DownloadWebforms = cuv.Checked;
            config.AutoSyncSettings.DownloadContactPermissions = cuu.Checked;
            config.AutoSyncSettings.SyncFrequency = cuw.Value;

            config.OptinUsername = cvw.Text.Trim();
            config.OptinPassword = new AESHelper().Encrypt(cvv.Text);
            config.AccountID = cwc.Text.Trim();
            config.OptinValue = cwj.Text;
            config.OptOutValue = cwg.Text;
            config.FieldName = cww.EditValue as string;
            config.FieldValue = cws.Text;
            return configManager.SaveConfig(config);
        }

        private static bool IsAddress(string text)
        {
            try
            {
                return new MailAddress(text).Address == text;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static void ShowServer(EmailServerSettings server, TextEdit host, TextEdit user, TextEdit password, SpinEdit port, CheckEdit ssl, CheckEdit tls)
        {
            host.Text = server.ServerAddress;
            user.Text = server.Username;
            password.Text = new AESHelper().Decrypt(server.Password);
            port.EditValue = server.Port;
            ssl.Checked = server.UseSSL;
            tls.Checked = server.UseTLS;
        }

        private static EmailServerSettings ReadServer(TextEdit host, TextEdit user, TextEdit password, SpinEdit port, CheckEdit ssl, CheckEdit tls)
        {
            return new EmailServerSettings
            {
                ServerAddress = host.Text.Trim(),
                Username = user.Text.Trim(),
                Password = new AESHelper().Encrypt(password.Text),
                Port = port.Value,
                UseSSL = ssl.Checked,
                UseTLS = tls.Checked,
            };
        }

        // The account kind (radios cvr/cvq/cvp) chooses the page of cvc: SMTP, Microsoft, Google.
        private void cze(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                cvc.SelectedTabPage = sender == cvp ? cvj : sender == cvq ? cve : cvd;
            }
        }

        // SMTP presets: choosing one fills the SMTP rows; add stores the rows as a preset.
        private void FillPresets(int select)
        {
            bool was = loading;
            loading = true;
            cte.Properties.Items.Clear();
            cte.Properties.Items.AddRange(config.PresetSettings.Select(p => (object)p.SMTPSettings.ServerAddress).ToArray());
            cte.SelectedIndex = select;
            loading = was;
        }

        private void cyd(object sender, EventArgs e)
        {
            if (!loading && cte.SelectedIndex >= 0)
            {
                EmailServerSettings preset = config.PresetSettings[cte.SelectedIndex].SMTPSettings;
                ShowServer(preset, csx, csv, css, csr, cso, csp);
                cti.EditValue = preset.NumberOfConnections;
            }
        }

        private void cye(object sender, EventArgs e)
        {
            EmailServerSettings server = ReadServer(csx, csv, css, csr, cso, csp);
            server.NumberOfConnections = cti.Value;
            config.PresetSettings.Add(new EmailSettings { SMTPSettings = server });
            FillPresets(config.PresetSettings.Count - 1);
        }

        private void cyg(object sender, EventArgs e)
        {
            if (cte.SelectedIndex >= 0)
            {
                config.PresetSettings.RemoveAt(cte.SelectedIndex);
                FillPresets(-1);
            }
        }

        // Tests the SMTP rows: the server must answer, and take the login when a user is given.
        private void cxz(object sender, EventArgs e)
        {
            var smtp = new Chilkat.MailMan
            {
                SmtpHost = csx.Text.Trim(),
                SmtpPort = (int)csr.Value,
                SmtpUsername = csv.Text.Trim(),
                SmtpPassword = css.Text,
                SmtpSsl = cso.Checked,
                StartTLS = csp.Checked,
            };
            bool ok = smtp.VerifySmtpConnection() && (smtp.SmtpUsername.Length == 0 || smtp.VerifySmtpLogin());
            Report(ok, smtp.SmtpHost, smtp.LastErrorText);
        }

        // Tests the IMAP rows the same way.
        private void cxy(object sender, EventArgs e)
        {
            using (var imap = new Chilkat.Imap { Port = (int)csh.Value, Ssl = csi.Checked })
            {
                string user = csb.Text.Trim();
                bool ok = imap.Connect(crx.Text.Trim()) && (user.Length == 0 || imap.Login(user, crz.Text));
                Report(ok, crx.Text.Trim(), imap.LastErrorText);
                imap.Disconnect();
            }
        }

        private void Report(bool ok, string host, string error)
        {
            MessageBox.Show(this, ok ? host + " answered." : host + " did not answer as expected." + Environment.NewLine + error,
                Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }

        // The button at the top tests the account of the chosen kind.
        private void cyh(object sender, EventArgs e)
        {
            if (cvq.Checked || cvp.Checked)
            {
                SignIn(cvq.Checked);
            }
            else
            {
                cxz(sender, e);
            }
        }

        // Copies the SMTP login to the IMAP rows, where it is usually the same.
        private void cym(object sender, EventArgs e)
        {
            csb.Text = csv.Text;
            crz.Text = css.Text;
        }

        // Recording sent messages is read on OK; nothing else depends on it here.
        private void cxx(object sender, EventArgs e)
        {
        }

        // Microsoft (cve) and Google (cvj) accounts: sign-in and test both go through the sign-in
        // service, which shows the progress panel and its cancel button while it runs.
        private void cys(object sender, EventArgs e) => SignIn(true);
        private void cyz(object sender, EventArgs e) => SignIn(true);
        private void czb(object sender, EventArgs e) => SignIn(false);
        private void czd(object sender, EventArgs e) => SignIn(false);
        private void cyx(object sender, EventArgs e) => ShowProgress(cvi, cvg, false);
        private void cza(object sender, EventArgs e) => ShowProgress(cvi, cvg, false);
        private void czc(object sender, EventArgs e) => ShowProgress(cvn, cvl, false);

        private void SignIn(bool microsoft)
        {
            var panel = microsoft ? cvi : cvn;
            var cancel = microsoft ? cvg : cvl;
            ShowProgress(panel, cancel, true);
            string token = global::SignIn.OAuthSignIn.SignIn((microsoft ? OAuthType.Office365 : OAuthType.Google).ToString(), out string reason);
            ShowProgress(panel, cancel, false);
            if (token == null)
            {
                MessageBox.Show(this, reason, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private static void ShowProgress(Control panel, Control cancel, bool show)
        {
            panel.Visible = show;
            cancel.Visible = show;
            panel.Update();
        }

        // Footer presets, kept in FooterSettings.Presets under their label.
        private void ShowFooter(FooterSettings footer)
        {
            ctt.Text = footer.Name;
            cts.Text = footer.Company;
            ctr.Text = footer.Phone;
            ctm.Text = footer.Address;
        }

        private void FillFooterPresets(int select)
        {
            bool was = loading;
            loading = true;
            cva.Properties.Items.Clear();
            cva.Properties.Items.AddRange(config.FooterSettings.Presets.Select(p => (object)p.Label).ToArray());
            cva.SelectedIndex = select;
            loading = was;
        }

        private void cyp(object sender, EventArgs e)
        {
            if (!loading && cva.SelectedIndex >= 0)
            {
                ShowFooter(config.FooterSettings.Presets[cva.SelectedIndex]);
            }
        }

        private void cyn(object sender, EventArgs e)
        {
            string label = Ask(ctt.Text);
            if (label != null)
            {
                config.FooterSettings.Presets.Add(new FooterSettings { Label = label, Name = ctt.Text, Company = cts.Text, Phone = ctr.Text, Address = ctm.Text });
                FillFooterPresets(config.FooterSettings.Presets.Count - 1);
            }
        }

        private void cyq(object sender, EventArgs e)
        {
            if (cva.SelectedIndex >= 0)
            {
                config.FooterSettings.Presets.RemoveAt(cva.SelectedIndex);
                FillFooterPresets(-1);
            }
        }

        // A click on the footer page's empty area changes nothing.
        private void cyr(object sender, EventArgs e)
        {
        }

        // Only "chosen fields" (cwm) uses the list of email fields.
        private void czg(object sender, EventArgs e)
        {
            cwp.Enabled = cwm.Checked;
        }

        // Favourites: a template file from the templates folder under a name.
        private void czh(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { InitialDirectory = ActHelper.GetTemplatesFolder() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string name = Ask(Path.GetFileNameWithoutExtension(dialog.FileName));
                    if (name != null)
                    {
                        cxd.Items.Add(new Favourite { Name = name, Template = dialog.FileName });
                    }
                }
            }
        }

        private void czi(object sender, EventArgs e)
        {
            if (cxd.SelectedIndex >= 0)
            {
                cxd.Items.RemoveAt(cxd.SelectedIndex);
            }
        }

        // Stationery: auto-centring uses the width in cub.
        private void cyj(object sender, EventArgs e)
        {
            cub.Enabled = cuf.Checked;
        }

        private void cyk(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ShowLogo(dialog.FileName);
                }
            }
        }

        private void cyl(object sender, EventArgs e)
        {
            ShowLogo(null);
        }

        private void ShowLogo(string path)
        {
            logoPath = path;
            // Read through a copy so the file is not kept open.
            cuk.Image = File.Exists(path) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(path))) : null;
        }

        // Puts the default greeting back.
        private void cyi(object sender, EventArgs e)
        {
            cty.Text = Constants.C_Default_Greeting;
        }

        // The closing text is read-only here and edited in EditSignatureForm.
        private void czj(object sender, EventArgs e)
        {
            using (var editor = new EditSignatureForm { ClosingText = cua.HtmlText })
            {
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    cua.HtmlText = editor.ClosingText;
                }
            }
        }

        // Opt-in account: tries the login with the account ID, user and password as entered.
        private void cya(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool ok;
            try
            {
                ok = new WebApiHelper(cwc.Text.Trim(), cvw.Text.Trim(), cvv.Text, licenseManager).Login();
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.Message, LogLevel.Error);
                ok = false;
            }
            Report(ok, Act4CASL.Shared.Config.WebServiceConstants.BaseURL, string.Empty);
        }

        // Both links on the account ID's row open the address cvz shows.
        private void cyb(object sender, LinkLabelLinkClickedEventArgs e) => OpenLink();
        private void cyc(object sender, LinkLabelLinkClickedEventArgs e) => OpenLink();

        private void OpenLink()
        {
            try
            {
                System.Diagnostics.Process.Start(cvz.Text);
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.Message, LogLevel.Error);
            }
        }

        // The permission field: a new name is offered in the list and chosen. The stand-in host
        // has no schema calls, so the field itself is not added to the database here.
        private void cxs(object sender, EventArgs e)
        {
            string name = Ask(string.Empty);
            if (name != null)
            {
                if (!cww.Properties.Items.Contains(name))
                {
                    cww.Properties.Items.Add(name);
                }
                cww.EditValue = name;
            }
        }

        // Asks for a name; null when none is given.
        private string Ask(string value)
        {
            using (var form = new Form { ClientSize = new Size(300, 64), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var box = new TextBox { Text = value, Location = new Point(8, 8), Width = 284 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(217, 34) };
                form.Controls.AddRange(new Control[] { box, ok });
                form.AcceptButton = ok;
                return form.ShowDialog(this) == DialogResult.OK && box.Text.Trim().Length > 0 ? box.Text.Trim() : null;
            }
        }
    }
}
