/*
 * Runs the settings dialog for the user's mail-merge configuration. On Load it gets a
 * ConfigurationManager for the current Act database and user, loads or creates a
 * ConfigurationItem, upgrades it and seeds it when needed, then copies each section into the
 * controls while the loading flag is set. Save checks the address and the email-field choice,
 * copies the controls back into the same ConfigurationItem and hands it to SaveConfig, whose
 * result decides whether OK closes the dialog. Stored passwords are decrypted into the masked
 * boxes and encrypted again when read back. The remaining handlers manage SMTP and footer presets,
 * test servers, run OAuth sign-in, and edit favourites, the logo, the closing text and the
 * permission field.
 */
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
    // ConfigurationItem: Load shows it, OK (buttonOk) and the button beside the title (buttonSave) write it back.
    public partial class SettingsForm
    {
        /// <summary>
        /// Container of designer components; Dispose releases it only when called with disposing
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.FormAssistant formAssistant;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
        private SimpleButton buttonOk, buttonCancel, buttonTestAccount, buttonCopyLoginToImap, buttonTestSmtp, buttonTestImap, buttonAddSmtpPreset, buttonDeleteSmtpPreset, buttonTestMicrosoft, buttonMicrosoftSignIn, buttonTestGoogle, buttonGoogleSignIn, buttonDeleteFooterPreset, buttonAddFooterPreset, buttonRemoveFavourite, buttonAddFavourite, buttonDefaultGreeting, buttonCreatePermissionField, buttonSave, buttonEditClosingText;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabEmailAccount, tabFooter, tabEmailFields, tabFavourites, tabStationery, tabAutoSync, tabOptIn;
        private ComboBoxEdit cwy, comboSmtpPreset, comboFooterPreset, comboLogoAlign, comboPermissionField;
        private LabelControl cwz, labelSmtpPort, labelSmtpConnections, cst, labelSmtpPassword, labelSmtpUser, labelSmtpServer, csz, csl, labelImapPort, labelImapPassword, labelImapUser, labelImapServer, labelSmtpPreset, labelDisplayName, labelEmailAddress, labelFooterPreset, labelFooterAddress, labelFooterPhone, labelFooterCompany, labelFooterName, labelFooterDescription, labelFavouritesDescription, labelFavouritesHeading, labelLogoAlign, labelLogo, labelStationeryWidthUnit, labelStationeryWidth, labelClosingText, labelAutoCenter, labelGreeting, labelPermissionDescription, labelPermissionValue, labelPermissionField, labelOptInPassword, labelOptInUser, labelTitle;
        private DevExpress.XtraTab.XtraTabControl tabControlEmailType, tabControlServer;
        private DevExpress.XtraTab.XtraTabPage tabSmtp, tabSmtpServer, tabImapServer, tabMicrosoft, tabGoogle;
        private HyperlinkLabelControl infoSmtpConnections, infoRecordSentMessages, linkClearLogo, linkBrowseLogo;
        private CheckEdit checkSmtpSsl, checkSmtpTls, csq, checkImapSsl, checkImapTls, checkRecordSentMessages, csk, checkHideFooter, checkAutoCenter, checkDownloadContactPermissions, checkDownloadWebforms;
        private SpinEdit spinSmtpConnections, spinSmtpPort, spinImapPort, spinStationeryWidth;
        private TextEdit textSmtpPassword, textSmtpUser, textSmtpServer, textImapPassword, textImapUser, textImapServer, textDisplayName, textEmailAddress, textFooterPhone, textFooterCompany, textFooterName, textGreeting, textPermissionValue, textOptInPassword, textOptInUser;
        private System.Windows.Forms.Button buttonCancelMicrosoftSignIn, buttonCancelGoogleSignIn;
        private DevExpress.XtraWaitForm.ProgressPanel progressMicrosoftSignIn, progressGoogleSignIn;
        private System.Windows.Forms.Label labelEmailType, labelAutoSyncDescription, labelSyncFrequencyUnit, labelSyncFrequency, cvx, cvy, labelAccountId, labelOptInValuesDescription, labelOptInValue, labelOptOutValue;
        private System.Windows.Forms.RadioButton radioGoogle, radioMicrosoft, radioSmtp, radioChosenEmailFields, radioAllEmailFields, radioDefaultEmailField;
        private MemoEdit memoFooterAddress;
        private CheckedListBoxControl checkedListEmailFields;
        private ListBoxControl listFavourites;
        private PictureEdit pictureLogo;
        private System.Windows.Forms.Panel panelStationeryWidth;
        private DevExpress.XtraRichEdit.RichEditControl richEditClosingText;
        private System.Windows.Forms.GroupBox groupSyncFrequency;
        private System.Windows.Forms.NumericUpDown numericSyncFrequency;
        private GroupControl groupPermissionField, groupOptInAccount, groupOptInValues;
        private System.Windows.Forms.LinkLabel linkWebsiteAddress, linkTestOptInLogin, linkWebsite;
        private System.Windows.Forms.TextBox textAccountId, textOptOutValue, textOptInValue;
        private DevExpress.XtraRichEdit.UI.RichEditBarController richEditBarController;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarStaticItem barStaticItem;

        /// <summary>
        /// Kept from the constructor and used only when the opt-in login is tested.
        /// </summary>
        private readonly MLicenseManager licenseManager;
        /// <summary>
        /// Created in Load, and Save writes through it, so Save must not run before Load.
        /// </summary>
        private ConfigurationManager configManager;
        /// <summary>
        /// The one ConfigurationItem the dialog edits in place. The SMTP and footer preset lists
        /// change in it at once, while other values reach it only through Save.
        /// </summary>
        private ConfigurationItem config;
        /// <summary>
        /// Path of the chosen logo as ShowLogo last received it; Save writes it to StationeryLogo.
        /// </summary>
        private string logoPath;
        /// <summary>
        /// True while controls are being filled from config; the preset combo handlers check it so
        /// that refilling a combo does not copy a preset over the rows.
        /// </summary>
        private bool loading;

        public SettingsForm(MLicenseManager licenseManager)
        {
            this.licenseManager = licenseManager;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            var framework = ActApplication.Instance.ActFramework;
            configManager = new ConfigurationManager(framework.CurrentDatabase, framework.CurrentUser.UserLogOn);
            // When LoadConfig gives null, a new ConfigurationItem is used, so every later line can
            // read config without a null check.
            config = configManager.LoadConfig() ?? new ConfigurationItem();
            // SchemaUpgrade runs on loaded and new items alike, before any section is read and
            // before the preset count is checked.
            config.SchemaUpgrade();
            // Seed is called only when there are no SMTP presets, so an item that already has
            // presets keeps them as they are.
            if (config.PresetSettings.Count == 0)
            {
                config.Seed();
            }
            // The password boxes are read-only in the layout; here they take the (masked) password.
            foreach (TextEdit box in new[] { textSmtpPassword, textImapPassword, textOptInPassword })
            {
                // Read-only is lifted for the SMTP, IMAP and opt-in password boxes, and each shows
                // '*' for every character.
                box.Properties.ReadOnly = false;
                box.Properties.PasswordChar = '*';
            }

            // From here to the end of Load, any SelectedIndexChanged raised by a preset combo is
            // ignored by its handler.
            loading = true;
            EmailSettings mail = config.EmailSettings;
            textDisplayName.Text = mail.DisplayName;
            textEmailAddress.Text = mail.EmailAddress;
            (mail.EmailType == EmailType.Google ? radioGoogle : mail.EmailType == EmailType.Microsoft ? radioMicrosoft : radioSmtp).Checked = true;
            // ShowServer decrypts the stored password into the masked box. The connection count is
            // not part of ShowServer, so it is set on the next line.
            ShowServer(mail.SMTPSettings, textSmtpServer, textSmtpUser, textSmtpPassword, spinSmtpPort, checkSmtpSsl, checkSmtpTls);
            spinSmtpConnections.EditValue = mail.SMTPSettings.NumberOfConnections;
            ShowServer(mail.IMAPSettings, textImapServer, textImapUser, textImapPassword, spinImapPort, checkImapSsl, checkImapTls);
            checkRecordSentMessages.Checked = mail.RecordSentMessages;
            // -1 leaves no preset selected, so the SMTP rows keep the saved values instead of a
            // preset's.
            FillPresets(-1);

            FooterSettings footer = config.FooterSettings;
            checkHideFooter.Checked = footer.HideFooter;
            ShowFooter(footer);
            FillFooterPresets(-1);

            var contactFields = ActHelper.GetContactFieldDescriptors();
            radioAllEmailFields.Checked = config.UseAllEmailFields;
            radioChosenEmailFields.Checked = config.UseSpecifiEmailFields;
            // The default-field radio is the fallback: with UseAllEmailFields false and
            // UseSpecifiEmailFields false, radioDefaultEmailField is checked.
            radioDefaultEmailField.Checked = !radioAllEmailFields.Checked && !radioChosenEmailFields.Checked;
            foreach (var field in contactFields.Where(f => f.ACTFieldType == FieldDataType.Email))
            {
                // Only Email-type fields are listed, each checked when its display name is in
                // EmailFieldsList. Stored names that match no field are not shown, and the next
                // Save drops them.
                checkedListEmailFields.Items.Add(field.DisplayName, config.EmailFieldsList.Contains(field.DisplayName));
            }
            // The list can be edited only while "chosen fields" is selected;
            // radioChosenEmailFields_CheckedChanged keeps this in step afterwards.
            checkedListEmailFields.Enabled = radioChosenEmailFields.Checked;

            // The Favourite objects themselves go into the list, which lets Save cast each item
            // back to Favourite.
            listFavourites.Items.AddRange(config.Favourites.ToArray());

            checkAutoCenter.Checked = config.AutoCenterStationeryEmail;
            panelStationeryWidth.Enabled = checkAutoCenter.Checked;
            spinStationeryWidth.EditValue = config.StationeryEmailWidth;
            // ShowLogo also sets logoPath, so a logo the user does not change is saved back as it
            // was.
            ShowLogo(config.StationeryLogo);
            // The enum value is used as the combo index, so the combo's item order must follow
            // DocumentAlign.
            comboLogoAlign.SelectedIndex = (int)config.StationeryLogoAlign;
            textGreeting.Text = config.GreetingText;
            // A null closing text is shown as an empty document.
            richEditClosingText.HtmlText = config.ClosingTextStationery ?? string.Empty;

            checkDownloadWebforms.Checked = config.AutoSyncSettings.DownloadWebforms;
            checkDownloadContactPermissions.Checked = config.AutoSyncSettings.DownloadContactPermissions;
            // NumericUpDown.Value throws when set outside Minimum..Maximum, so the stored
            // frequency is clamped first. For example, with Minimum 1 and Maximum 60, a stored 0
            // shows as 1 and 90 as 60, and Save then writes the clamped value.
            numericSyncFrequency.Value = Math.Min(numericSyncFrequency.Maximum, Math.Max(numericSyncFrequency.Minimum, config.AutoSyncSettings.SyncFrequency));

            textOptInUser.Text = config.OptinUsername;
            // The opt-in password is decrypted with a new AESHelper, the same way ShowServer
            // treats server passwords.
            textOptInPassword.Text = new AESHelper().Decrypt(config.OptinPassword);
            textAccountId.Text = config.AccountID;
            textOptInValue.Text = config.OptinValue;
            textOptOutValue.Text = config.OptOutValue;
            // Every contact field is offered as the permission field, not just the email fields.
            comboPermissionField.Properties.Items.AddRange(contactFields.Select(f => (object)f.DisplayName).ToArray());
            comboPermissionField.EditValue = config.FieldName;
            textPermissionValue.Text = config.FieldValue;
            // Only from here on does choosing a preset in a combo fill the rows.
            loading = false;
        }

        // OK: checks the entries, writes them back and saves; the dialog stays open when one is wrong.
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Save returns false both when a check fails and when SaveConfig reports failure; in
            // either case the dialog stays open with its edits.
            if (Save())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // Saves without closing.
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The result is ignored: a failed check has already shown its message, and the dialog
            // stays open either way.
            Save();
        }

        /// <summary>
        /// The checks come first and return before anything is written, so a rejected Save leaves
        /// config as it was. Once they pass, the controls are copied into config and the result is
        /// that of SaveConfig.
        /// </summary>
        private bool Save()
        {
            string error = null;
            // An empty address is allowed. Only a non-empty trimmed address must pass IsAddress,
            // which also keeps the empty string away from MailAddress.
            if (textEmailAddress.Text.Trim().Length > 0 && !IsAddress(textEmailAddress.Text.Trim()))
            {
                error = "The email address is not valid.";
            }
            else if (radioChosenEmailFields.Checked && checkedListEmailFields.CheckedItems.Count == 0)
            {
                // The chosen-fields option needs at least one checked field. The address check
                // comes first, so at most one message is shown.
                error = "Choose at least one email field.";
            }
            if (error != null)
            {
                MessageBox.Show(this, error, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // mail and footer are edited in place, while the SMTP and IMAP settings are replaced
            // by new objects from ReadServer.
            EmailSettings mail = config.EmailSettings;
            mail.DisplayName = textDisplayName.Text;
            mail.EmailAddress = textEmailAddress.Text.Trim();
            mail.EmailType = radioGoogle.Checked ? EmailType.Google : radioMicrosoft.Checked ? EmailType.Microsoft : EmailType.SMTP;
            mail.SMTPSettings = ReadServer(textSmtpServer, textSmtpUser, textSmtpPassword, spinSmtpPort, checkSmtpSsl, checkSmtpTls);
            // ReadServer does not set NumberOfConnections, so it is set on the new SMTP object
            // afterwards; the IMAP object gets no connection count from this dialog.
            mail.SMTPSettings.NumberOfConnections = spinSmtpConnections.Value;
            mail.IMAPSettings = ReadServer(textImapServer, textImapUser, textImapPassword, spinImapPort, checkImapSsl, checkImapTls);
            mail.RecordSentMessages = checkRecordSentMessages.Checked;

            FooterSettings footer = config.FooterSettings;
            footer.HideFooter = checkHideFooter.Checked;
            footer.Name = textFooterName.Text;
            footer.Company = textFooterCompany.Text;
            footer.Phone = textFooterPhone.Text;
            footer.Address = memoFooterAddress.Text;

            config.UseAllEmailFields = radioAllEmailFields.Checked;
            config.UseSpecifiEmailFields = radioChosenEmailFields.Checked;
            // The checked display names are stored, matching how Load checks items by display
            // name.
            config.EmailFieldsList = checkedListEmailFields.CheckedItems.Cast<object>().Select(o => o.ToString()).ToList();
            // Cast throws unless every item is a Favourite; the code here adds only Favourite
            // objects to the list.
            config.Favourites = listFavourites.Items.Cast<Favourite>().ToList();

            config.AutoCenterStationeryEmail = checkAutoCenter.Checked;
            config.StationeryEmailWidth = spinStationeryWidth.Value;
            // The path is saved, not the picture: null after the logo is cleared, otherwise the
            // last chosen or loaded path.
            config.StationeryLogo = logoPath;
            // SelectedIndex is -1 when nothing is chosen; Math.Max turns that into 0, the first
            // DocumentAlign value.
            config.StationeryLogoAlign = (DocumentAlign)Math.Max(0, comboLogoAlign.SelectedIndex);
            config.GreetingText = textGreeting.Text;
            config.ClosingTextStationery = richEditClosingText.HtmlText;

            config.AutoSyncSettings.DownloadWebforms = checkDownloadWebforms.Checked;
            config.AutoSyncSettings.DownloadContactPermissions = checkDownloadContactPermissions.Checked;
            config.AutoSyncSettings.SyncFrequency = numericSyncFrequency.Value;

            config.OptinUsername = textOptInUser.Text.Trim();
            // The password is encrypted again on every Save, even when it is unchanged.
            config.OptinPassword = new AESHelper().Encrypt(textOptInPassword.Text);
            config.AccountID = textAccountId.Text.Trim();
            config.OptinValue = textOptInValue.Text;
            config.OptOutValue = textOptOutValue.Text;
            // An EditValue that is not a string, such as null, stores null.
            config.FieldName = comboPermissionField.EditValue as string;
            config.FieldValue = textPermissionValue.Text;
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

        /// <summary>
        /// Copies one server's settings into a row of controls. It is the inverse of ReadServer,
        /// with the password decrypted for display.
        /// </summary>
        private static void ShowServer(EmailServerSettings server, TextEdit host, TextEdit user, TextEdit password, SpinEdit port, CheckEdit ssl, CheckEdit tls)
        {
            host.Text = server.ServerAddress;
            user.Text = server.Username;
            password.Text = new AESHelper().Decrypt(server.Password);
            port.EditValue = server.Port;
            ssl.Checked = server.UseSSL;
            tls.Checked = server.UseTLS;
        }

        /// <summary>
        /// Builds a new settings object from a row of controls: host and user are trimmed, and the
        /// password is taken as typed and encrypted. NumberOfConnections is left to the caller.
        /// </summary>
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

        // The account kind (radios radioSmtp/radioMicrosoft/radioGoogle) chooses the page of tabControlEmailType: SMTP, Microsoft, Google.
        private void radioEmailType_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is raised on the radio being unchecked as well, so only the radio
            // becoming checked switches the page.
            if (((RadioButton)sender).Checked)
            {
                tabControlEmailType.SelectedTabPage = sender == radioGoogle ? tabGoogle : sender == radioMicrosoft ? tabMicrosoft : tabSmtp;
            }
        }

        // SMTP presets: choosing one fills the SMTP rows; add stores the rows as a preset.
        private void FillPresets(int select)
        {
            // The previous flag is restored rather than cleared, so a call made during Load leaves
            // loading true for the rest of Load.
            bool was = loading;
            loading = true;
            comboSmtpPreset.Properties.Items.Clear();
            // Each preset is listed by its server address. Combo index i is preset i in
            // PresetSettings, which the other preset handlers rely on.
            comboSmtpPreset.Properties.Items.AddRange(config.PresetSettings.Select(p => (object)p.SMTPSettings.ServerAddress).ToArray());
            // Setting SelectedIndex raises SelectedIndexChanged while loading is true, so the rows
            // are not refilled. For example, after Add the new last preset is selected, and the
            // rows already show it.
            comboSmtpPreset.SelectedIndex = select;
            loading = was;
        }

        private void comboSmtpPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && comboSmtpPreset.SelectedIndex >= 0)
            {
                // The combo index maps straight into PresetSettings. Choosing a preset overwrites
                // the SMTP rows, password and connection count included.
                EmailServerSettings preset = config.PresetSettings[comboSmtpPreset.SelectedIndex].SMTPSettings;
                ShowServer(preset, textSmtpServer, textSmtpUser, textSmtpPassword, spinSmtpPort, checkSmtpSsl, checkSmtpTls);
                spinSmtpConnections.EditValue = preset.NumberOfConnections;
            }
        }

        private void buttonAddSmtpPreset_Click(object sender, EventArgs e)
        {
            EmailServerSettings server = ReadServer(textSmtpServer, textSmtpUser, textSmtpPassword, spinSmtpPort, checkSmtpSsl, checkSmtpTls);
            // The preset is a copy of the rows as they stand, with its password encrypted by
            // ReadServer and its connection count set separately.
            server.NumberOfConnections = spinSmtpConnections.Value;
            config.PresetSettings.Add(new EmailSettings { SMTPSettings = server });
            FillPresets(config.PresetSettings.Count - 1);
        }

        private void buttonDeleteSmtpPreset_Click(object sender, EventArgs e)
        {
            if (comboSmtpPreset.SelectedIndex >= 0)
            {
                // RemoveAt uses the combo's index. The list is then refilled with nothing
                // selected, and the SMTP rows keep their values.
                config.PresetSettings.RemoveAt(comboSmtpPreset.SelectedIndex);
                FillPresets(-1);
            }
        }

        // Tests the SMTP rows: the server must answer, and take the login when a user is given.
        private void buttonTestSmtp_Click(object sender, EventArgs e)
        {
            // The test uses the rows as typed, not the saved settings, and passes the plain
            // password to Chilkat.
            var smtp = new Chilkat.MailMan
            {
                SmtpHost = textSmtpServer.Text.Trim(),
                SmtpPort = (int)spinSmtpPort.Value,
                SmtpUsername = textSmtpUser.Text.Trim(),
                SmtpPassword = textSmtpPassword.Text,
                SmtpSsl = checkSmtpSsl.Checked,
                StartTLS = checkSmtpTls.Checked,
            };
            // The login is tried only after the connection succeeds and only when a user is given.
            // && stops at the first failure, so LastErrorText describes that step.
            bool ok = smtp.VerifySmtpConnection() && (smtp.SmtpUsername.Length == 0 || smtp.VerifySmtpLogin());
            Report(ok, smtp.SmtpHost, smtp.LastErrorText);
        }

        // Tests the IMAP rows the same way.
        private void buttonTestImap_Click(object sender, EventArgs e)
        {
            // Only the port and the SSL box configure this connection.
            using (var imap = new Chilkat.Imap { Port = (int)spinImapPort.Value, Ssl = checkImapSsl.Checked })
            {
                string user = textImapUser.Text.Trim();
                // Same pattern as the SMTP test: connect, then log in only for a non-empty user.
                bool ok = imap.Connect(textImapServer.Text.Trim()) && (user.Length == 0 || imap.Login(user, textImapPassword.Text));
                // Reported before Disconnect, so LastErrorText still holds the connect or login
                // error.
                Report(ok, textImapServer.Text.Trim(), imap.LastErrorText);
                // Disconnect runs whether or not the connection succeeded.
                imap.Disconnect();
            }
        }

        /// <summary>
        /// On success only the host is named. On failure the error text follows on a new line, with
        /// an exclamation icon.
        /// </summary>
        private void Report(bool ok, string host, string error)
        {
            MessageBox.Show(this, ok ? host + " answered." : host + " did not answer as expected." + Environment.NewLine + error,
                Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
        }

        // The button at the top tests the account of the chosen kind.
        private void buttonTestAccount_Click(object sender, EventArgs e)
        {
            // Either OAuth kind runs the sign-in for that kind; otherwise the SMTP test runs, and
            // IMAP is not tested.
            if (radioMicrosoft.Checked || radioGoogle.Checked)
            {
                SignIn(radioMicrosoft.Checked);
            }
            else
            {
                // buttonTestSmtp_Click does not read its arguments, so these are simply passed on.
                buttonTestSmtp_Click(sender, e);
            }
        }

        // Copies the SMTP login to the IMAP rows, where it is usually the same.
        private void buttonCopyLoginToImap_Click(object sender, EventArgs e)
        {
            // A plain text copy; the passwords stay unencrypted in the boxes until Save or adding
            // a preset encrypts them.
            textImapUser.Text = textSmtpUser.Text;
            textImapPassword.Text = textSmtpPassword.Text;
        }

        // Recording sent messages is read on OK; nothing else depends on it here.
        private void checkRecordSentMessages_CheckedChanged(object sender, EventArgs e)
        {
        }

        // Microsoft (tabMicrosoft) and Google (tabGoogle) accounts: sign-in and test both go through the sign-in
        // service, which shows the progress panel and its cancel button while it runs.
        private void buttonMicrosoftSignIn_Click(object sender, EventArgs e) => SignIn(true);
        /// <summary>
        /// Sign-in and test make the same call for each kind.
        /// </summary>
        private void buttonTestMicrosoft_Click(object sender, EventArgs e) => SignIn(true);
        private void buttonGoogleSignIn_Click(object sender, EventArgs e) => SignIn(false);
        private void buttonTestGoogle_Click(object sender, EventArgs e) => SignIn(false);
        /// <summary>
        /// Cancel and a click on the progress panel only hide the panel and its cancel button.
        /// </summary>
        private void buttonCancelMicrosoftSignIn_Click(object sender, EventArgs e) => ShowProgress(progressMicrosoftSignIn, buttonCancelMicrosoftSignIn, false);
        private void progressMicrosoftSignIn_Click(object sender, EventArgs e) => ShowProgress(progressMicrosoftSignIn, buttonCancelMicrosoftSignIn, false);
        private void buttonCancelGoogleSignIn_Click(object sender, EventArgs e) => ShowProgress(progressGoogleSignIn, buttonCancelGoogleSignIn, false);

        /// <summary>
        /// true selects Microsoft's controls and OAuthType.Office365; false selects Google's. The
        /// call waits for the sign-in to return.
        /// </summary>
        private void SignIn(bool microsoft)
        {
            var panel = microsoft ? progressMicrosoftSignIn : progressGoogleSignIn;
            var cancel = microsoft ? buttonCancelMicrosoftSignIn : buttonCancelGoogleSignIn;
            ShowProgress(panel, cancel, true);
            // global:: is needed because, inside this class, SignIn names this method. The
            // OAuthType name is passed as a string, and a null token means failure, with the cause
            // in reason.
            string token = global::SignIn.OAuthSignIn.SignIn((microsoft ? OAuthType.Office365 : OAuthType.Google).ToString(), out string reason);
            // The panel is hidden whether the sign-in succeeded or not.
            ShowProgress(panel, cancel, false);
            // Success shows no message; only a failure is reported.
            if (token == null)
            {
                MessageBox.Show(this, reason, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Update repaints the panel at once, so it appears before the waiting sign-in call starts
        /// rather than after it.
        /// </summary>
        private static void ShowProgress(Control panel, Control cancel, bool show)
        {
            panel.Visible = show;
            cancel.Visible = show;
            panel.Update();
        }

        // Footer presets, kept in FooterSettings.Presets under their label.
        private void ShowFooter(FooterSettings footer)
        {
            // Only the four footer text fields are shown; HideFooter and Label are not touched.
            textFooterName.Text = footer.Name;
            textFooterCompany.Text = footer.Company;
            textFooterPhone.Text = footer.Phone;
            memoFooterAddress.Text = footer.Address;
        }

        /// <summary>
        /// Same pattern as FillPresets: combo index i is footer preset i, listed by Label, with
        /// loading set so that selecting does not refill the rows.
        /// </summary>
        private void FillFooterPresets(int select)
        {
            bool was = loading;
            loading = true;
            comboFooterPreset.Properties.Items.Clear();
            comboFooterPreset.Properties.Items.AddRange(config.FooterSettings.Presets.Select(p => (object)p.Label).ToArray());
            comboFooterPreset.SelectedIndex = select;
            loading = was;
        }

        private void comboFooterPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && comboFooterPreset.SelectedIndex >= 0)
            {
                // Choosing a preset overwrites the footer rows with its values.
                ShowFooter(config.FooterSettings.Presets[comboFooterPreset.SelectedIndex]);
            }
        }

        private void buttonAddFooterPreset_Click(object sender, EventArgs e)
        {
            // The offered label defaults to the footer name; a cancelled or blank prompt adds
            // nothing.
            string label = Ask(textFooterName.Text);
            if (label != null)
            {
                // The preset is a snapshot of the current rows, kept apart from FooterSettings'
                // own values.
                config.FooterSettings.Presets.Add(new FooterSettings { Label = label, Name = textFooterName.Text, Company = textFooterCompany.Text, Phone = textFooterPhone.Text, Address = memoFooterAddress.Text });
                FillFooterPresets(config.FooterSettings.Presets.Count - 1);
            }
        }

        private void buttonDeleteFooterPreset_Click(object sender, EventArgs e)
        {
            if (comboFooterPreset.SelectedIndex >= 0)
            {
                // The same index is used in the combo and in Presets; the rows keep their values
                // after the removal.
                config.FooterSettings.Presets.RemoveAt(comboFooterPreset.SelectedIndex);
                FillFooterPresets(-1);
            }
        }

        // A click on the footer page's empty area changes nothing.
        private void tabFooter_Click(object sender, EventArgs e)
        {
        }

        // Only "chosen fields" (radioChosenEmailFields) uses the list of email fields.
        private void radioChosenEmailFields_CheckedChanged(object sender, EventArgs e)
        {
            checkedListEmailFields.Enabled = radioChosenEmailFields.Checked;
        }

        // Favourites: a template file from the templates folder under a name.
        private void buttonAddFavourite_Click(object sender, EventArgs e)
        {
            // The dialog starts in the templates folder, but a file from any folder can be chosen.
            using (var dialog = new OpenFileDialog { InitialDirectory = ActHelper.GetTemplatesFolder() })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The name defaults to the file name without extension, so "Offer.docx" offers
                    // "Offer"; a cancelled or blank prompt adds nothing.
                    string name = Ask(Path.GetFileNameWithoutExtension(dialog.FileName));
                    if (name != null)
                    {
                        // Favourites stay only in the list until Save copies them into config.
                        listFavourites.Items.Add(new Favourite { Name = name, Template = dialog.FileName });
                    }
                }
            }
        }

        private void buttonRemoveFavourite_Click(object sender, EventArgs e)
        {
            if (listFavourites.SelectedIndex >= 0)
            {
                // Nothing happens when no item is selected.
                listFavourites.Items.RemoveAt(listFavourites.SelectedIndex);
            }
        }

        // Stationery: auto-centring uses the width in panelStationeryWidth.
        private void checkAutoCenter_CheckedChanged(object sender, EventArgs e)
        {
            panelStationeryWidth.Enabled = checkAutoCenter.Checked;
        }

        private void linkBrowseLogo_Click(object sender, EventArgs e)
        {
            // Only common image types are offered in the dialog.
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.gif;*.bmp" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ShowLogo(dialog.FileName);
                }
            }
        }

        private void linkClearLogo_Click(object sender, EventArgs e)
        {
            // File.Exists(null) returns false, so this empties the picture and sets logoPath to
            // null.
            ShowLogo(null);
        }

        private void ShowLogo(string path)
        {
            // The path is stored before the file is checked, so a missing file leaves an empty
            // picture but keeps the path for Save.
            logoPath = path;
            // Read through a copy so the file is not kept open.
            pictureLogo.Image = File.Exists(path) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(path))) : null;
        }

        // Puts the default greeting back.
        private void buttonDefaultGreeting_Click(object sender, EventArgs e)
        {
            // Only the text box changes; GreetingText is written by Save.
            textGreeting.Text = Constants.C_Default_Greeting;
        }

        // The closing text is read-only here and edited in EditSignatureForm.
        private void buttonEditClosingText_Click(object sender, EventArgs e)
        {
            // The editor starts from the current HTML; any result other than OK leaves the closing
            // text unchanged.
            using (var editor = new EditSignatureForm { ClosingText = richEditClosingText.HtmlText })
            {
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    richEditClosingText.HtmlText = editor.ClosingText;
                }
            }
        }

        // Opt-in account: tries the login with the account ID, user and password as entered.
        private void linkTestOptInLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool ok;
            try
            {
                // The login uses the values as entered, not the saved ones, with the plain
                // password.
                ok = new WebApiHelper(textAccountId.Text.Trim(), textOptInUser.Text.Trim(), textOptInPassword.Text, licenseManager).Login();
            }
            catch (Exception ex)
            {
                // Any exception counts as a failed test; only its message is logged.
                Logger.GetInstance.Log(ex.Message, LogLevel.Error);
                ok = false;
            }
            // The web service's base address is named as the host, and no error text is shown.
            Report(ok, Act4CASL.Shared.Config.WebServiceConstants.BaseURL, string.Empty);
        }

        // Both links on the account ID's row open the address linkWebsiteAddress shows.
        private void linkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => OpenLink();
        private void linkWebsiteAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => OpenLink();

        private void OpenLink()
        {
            try
            {
                // Process.Start is given the label's text; a failure is only logged, with no
                // message to the user.
                System.Diagnostics.Process.Start(linkWebsiteAddress.Text);
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.Message, LogLevel.Error);
            }
        }

        // The permission field: a new name is offered in the list and chosen. The stand-in host
        // has no schema calls, so the field itself is not added to the database here.
        private void buttonCreatePermissionField_Click(object sender, EventArgs e)
        {
            // The prompt starts empty; a cancelled or blank entry changes nothing.
            string name = Ask(string.Empty);
            if (name != null)
            {
                // A name already in the list is not added twice, but it is still chosen.
                if (!comboPermissionField.Properties.Items.Contains(name))
                {
                    comboPermissionField.Properties.Items.Add(name);
                }
                comboPermissionField.EditValue = name;
            }
        }

        // Asks for a name; null when none is given.
        private string Ask(string value)
        {
            // A small fixed dialog centred on the settings form. It has no Cancel button, so
            // closing the window is how the user cancels.
            using (var form = new Form { ClientSize = new Size(300, 64), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var box = new TextBox { Text = value, Location = new Point(8, 8), Width = 284 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(217, 34) };
                form.Controls.AddRange(new Control[] { box, ok });
                // Enter in the text box confirms through AcceptButton.
                form.AcceptButton = ok;
                // Returns the trimmed text only when OK was pressed and the text is not blank. For
                // example, "  Sales " gives "Sales", and "   " gives null.
                return form.ShowDialog(this) == DialogResult.OK && box.Text.Trim().Length > 0 ? box.Text.Trim() : null;
            }
        }
    }
}
