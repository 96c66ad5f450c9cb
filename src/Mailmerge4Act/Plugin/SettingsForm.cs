/*
 * Builds the settings dialog's entire control tree in one pass. It first creates every control and
 * component, then freezes layout on each container and begins initialisation on each DevExpress
 * editor and tab control. Next it sets geometry, captions, limits and defaults, nests the controls
 * into seven WinForms tab pages and into two XtraTabControls holding three and two pages, and
 * subscribes click, change and load events to handlers defined elsewhere in the class. One
 * ComponentResourceManager supplies two long strings and the window icon from the form's embedded
 * resources. The closing block ends every initialisation and resumes every suspended layout, so
 * the form lays out once before SettingsForm_Load runs.
 */
using DevExpress.XtraBars.Ribbon;

namespace Mailmerge4Act.Plugin
{
    public partial class SettingsForm : RibbonForm
    {
#region designer

        /// <summary>
        /// Assigns every control field and subscribes every event handler of the form. Running it a
        /// second time on the same instance would build a second, separate set of controls and
        /// subscribe the handlers again. Each handler named below must exist as a method of
        /// SettingsForm with the matching delegate signature, or the class does not compile.
        /// </summary>
        private void InitializeComponent ()
        {
            // Container for components that are not child controls. The rich-edit bar controller
            // is created with this container as its owner, so the controller's lifetime follows
            // the container's rather than any control's.
            this.components = new System.ComponentModel.Container();
            // Reads the form's embedded resource set, keyed by the SettingsForm type. Three
            // lookups use it here: the tooltip of infoSmtpConnections, the text of
            // labelPermissionDescription and the window icon. ResourceManager returns null for a
            // key it cannot find, so a renamed key silently yields an empty tooltip or label, or
            // no icon, rather than an exception.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.formAssistant = new DevExpress.XtraBars.FormAssistant();
            this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            // The outer tab strip is a plain WinForms TabControl, while the two inner strips on
            // the email account page are DevExpress XtraTabControls. For that reason the outer
            // pages carry explicit Location, Size and TabIndex values, and the inner pages carry
            // only Size and Appearance settings.
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabEmailAccount = new System.Windows.Forms.TabPage();
            this.buttonTestAccount = new DevExpress.XtraEditors.SimpleButton();
            // cwy is a DevExpress combo whose list is not filled in this method, so it starts with
            // no items. Any entries it shows must be added by other code of the form before the
            // user opens it.
            this.cwy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cwz = new DevExpress.XtraEditors.LabelControl();
            // This inner tab control holds the three pages that match the three radio buttons
            // radioSmtp, radioMicrosoft and radioGoogle. Those buttons share one CheckedChanged
            // handler, and that handler is the code outside this method that can react when the
            // user switches between them.
            this.tabControlEmailType = new DevExpress.XtraTab.XtraTabControl();
            this.tabSmtp = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlServer = new DevExpress.XtraTab.XtraTabControl();
            this.tabSmtpServer = new DevExpress.XtraTab.XtraTabPage();
            this.buttonCopyLoginToImap = new DevExpress.XtraEditors.SimpleButton();
            this.infoSmtpConnections = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.buttonTestSmtp = new DevExpress.XtraEditors.SimpleButton();
            this.labelSmtpPort = new DevExpress.XtraEditors.LabelControl();
            this.checkSmtpSsl = new DevExpress.XtraEditors.CheckEdit();
            this.checkSmtpTls = new DevExpress.XtraEditors.CheckEdit();
            this.csq = new DevExpress.XtraEditors.CheckEdit();
            this.spinSmtpConnections = new DevExpress.XtraEditors.SpinEdit();
            this.spinSmtpPort = new DevExpress.XtraEditors.SpinEdit();
            this.textSmtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelSmtpConnections = new DevExpress.XtraEditors.LabelControl();
            this.cst = new DevExpress.XtraEditors.LabelControl();
            this.labelSmtpPassword = new DevExpress.XtraEditors.LabelControl();
            this.textSmtpUser = new DevExpress.XtraEditors.TextEdit();
            this.labelSmtpUser = new DevExpress.XtraEditors.LabelControl();
            this.textSmtpServer = new DevExpress.XtraEditors.TextEdit();
            this.labelSmtpServer = new DevExpress.XtraEditors.LabelControl();
            this.tabImapServer = new DevExpress.XtraTab.XtraTabPage();
            this.infoRecordSentMessages = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.buttonTestImap = new DevExpress.XtraEditors.SimpleButton();
            this.csz = new DevExpress.XtraEditors.LabelControl();
            this.checkImapSsl = new DevExpress.XtraEditors.CheckEdit();
            this.checkImapTls = new DevExpress.XtraEditors.CheckEdit();
            this.checkRecordSentMessages = new DevExpress.XtraEditors.CheckEdit();
            this.csk = new DevExpress.XtraEditors.CheckEdit();
            this.spinImapPort = new DevExpress.XtraEditors.SpinEdit();
            this.textImapPassword = new DevExpress.XtraEditors.TextEdit();
            this.csl = new DevExpress.XtraEditors.LabelControl();
            this.labelImapPort = new DevExpress.XtraEditors.LabelControl();
            this.labelImapPassword = new DevExpress.XtraEditors.LabelControl();
            this.textImapUser = new DevExpress.XtraEditors.TextEdit();
            this.labelImapUser = new DevExpress.XtraEditors.LabelControl();
            this.textImapServer = new DevExpress.XtraEditors.TextEdit();
            this.labelImapServer = new DevExpress.XtraEditors.LabelControl();
            this.comboSmtpPreset = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelSmtpPreset = new DevExpress.XtraEditors.LabelControl();
            this.buttonAddSmtpPreset = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeleteSmtpPreset = new DevExpress.XtraEditors.SimpleButton();
            this.tabMicrosoft = new DevExpress.XtraTab.XtraTabPage();
            this.buttonTestMicrosoft = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancelMicrosoftSignIn = new System.Windows.Forms.Button();
            this.buttonMicrosoftSignIn = new DevExpress.XtraEditors.SimpleButton();
            this.progressMicrosoftSignIn = new DevExpress.XtraWaitForm.ProgressPanel();
            this.tabGoogle = new DevExpress.XtraTab.XtraTabPage();
            this.buttonTestGoogle = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancelGoogleSignIn = new System.Windows.Forms.Button();
            this.buttonGoogleSignIn = new DevExpress.XtraEditors.SimpleButton();
            this.progressGoogleSignIn = new DevExpress.XtraWaitForm.ProgressPanel();
            this.labelEmailType = new System.Windows.Forms.Label();
            this.radioGoogle = new System.Windows.Forms.RadioButton();
            this.radioMicrosoft = new System.Windows.Forms.RadioButton();
            this.radioSmtp = new System.Windows.Forms.RadioButton();
            this.textDisplayName = new DevExpress.XtraEditors.TextEdit();
            this.labelDisplayName = new DevExpress.XtraEditors.LabelControl();
            this.textEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelEmailAddress = new DevExpress.XtraEditors.LabelControl();
            this.tabFooter = new System.Windows.Forms.TabPage();
            this.buttonDeleteFooterPreset = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddFooterPreset = new DevExpress.XtraEditors.SimpleButton();
            this.comboFooterPreset = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelFooterPreset = new DevExpress.XtraEditors.LabelControl();
            this.checkHideFooter = new DevExpress.XtraEditors.CheckEdit();
            this.memoFooterAddress = new DevExpress.XtraEditors.MemoEdit();
            this.labelFooterAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelFooterPhone = new DevExpress.XtraEditors.LabelControl();
            this.labelFooterCompany = new DevExpress.XtraEditors.LabelControl();
            this.labelFooterName = new DevExpress.XtraEditors.LabelControl();
            this.textFooterPhone = new DevExpress.XtraEditors.TextEdit();
            this.textFooterCompany = new DevExpress.XtraEditors.TextEdit();
            this.textFooterName = new DevExpress.XtraEditors.TextEdit();
            this.labelFooterDescription = new DevExpress.XtraEditors.LabelControl();
            this.tabEmailFields = new System.Windows.Forms.TabPage();
            this.checkedListEmailFields = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.radioChosenEmailFields = new System.Windows.Forms.RadioButton();
            this.radioAllEmailFields = new System.Windows.Forms.RadioButton();
            this.radioDefaultEmailField = new System.Windows.Forms.RadioButton();
            this.tabFavourites = new System.Windows.Forms.TabPage();
            this.labelFavouritesDescription = new DevExpress.XtraEditors.LabelControl();
            this.buttonRemoveFavourite = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddFavourite = new DevExpress.XtraEditors.SimpleButton();
            this.listFavourites = new DevExpress.XtraEditors.ListBoxControl();
            this.labelFavouritesHeading = new DevExpress.XtraEditors.LabelControl();
            this.tabStationery = new System.Windows.Forms.TabPage();
            this.comboLogoAlign = new DevExpress.XtraEditors.ComboBoxEdit();
            this.linkClearLogo = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkBrowseLogo = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.pictureLogo = new DevExpress.XtraEditors.PictureEdit();
            this.labelLogoAlign = new DevExpress.XtraEditors.LabelControl();
            this.labelLogo = new DevExpress.XtraEditors.LabelControl();
            this.panelStationeryWidth = new System.Windows.Forms.Panel();
            this.spinStationeryWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelStationeryWidthUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelStationeryWidth = new DevExpress.XtraEditors.LabelControl();
            this.checkAutoCenter = new DevExpress.XtraEditors.CheckEdit();
            this.richEditClosingText = new DevExpress.XtraRichEdit.RichEditControl();
            this.textGreeting = new DevExpress.XtraEditors.TextEdit();
            this.labelClosingText = new DevExpress.XtraEditors.LabelControl();
            this.labelAutoCenter = new DevExpress.XtraEditors.LabelControl();
            this.labelGreeting = new DevExpress.XtraEditors.LabelControl();
            this.buttonDefaultGreeting = new DevExpress.XtraEditors.SimpleButton();
            this.tabAutoSync = new System.Windows.Forms.TabPage();
            this.labelAutoSyncDescription = new System.Windows.Forms.Label();
            this.groupSyncFrequency = new System.Windows.Forms.GroupBox();
            this.numericSyncFrequency = new System.Windows.Forms.NumericUpDown();
            this.labelSyncFrequencyUnit = new System.Windows.Forms.Label();
            this.labelSyncFrequency = new System.Windows.Forms.Label();
            this.checkDownloadContactPermissions = new DevExpress.XtraEditors.CheckEdit();
            this.checkDownloadWebforms = new DevExpress.XtraEditors.CheckEdit();
            this.tabOptIn = new System.Windows.Forms.TabPage();
            this.groupPermissionField = new DevExpress.XtraEditors.GroupControl();
            this.buttonCreatePermissionField = new DevExpress.XtraEditors.SimpleButton();
            this.textPermissionValue = new DevExpress.XtraEditors.TextEdit();
            this.labelPermissionDescription = new DevExpress.XtraEditors.LabelControl();
            this.labelPermissionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelPermissionField = new DevExpress.XtraEditors.LabelControl();
            this.comboPermissionField = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupOptInAccount = new DevExpress.XtraEditors.GroupControl();
            this.labelOptInPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelOptInUser = new DevExpress.XtraEditors.LabelControl();
            this.textOptInPassword = new DevExpress.XtraEditors.TextEdit();
            this.textOptInUser = new DevExpress.XtraEditors.TextEdit();
            this.cvx = new System.Windows.Forms.Label();
            this.cvy = new System.Windows.Forms.Label();
            this.linkWebsiteAddress = new System.Windows.Forms.LinkLabel();
            this.linkTestOptInLogin = new System.Windows.Forms.LinkLabel();
            this.linkWebsite = new System.Windows.Forms.LinkLabel();
            this.textAccountId = new System.Windows.Forms.TextBox();
            this.labelAccountId = new System.Windows.Forms.Label();
            this.groupOptInValues = new DevExpress.XtraEditors.GroupControl();
            this.labelOptInValuesDescription = new System.Windows.Forms.Label();
            this.textOptOutValue = new System.Windows.Forms.TextBox();
            this.labelOptInValue = new System.Windows.Forms.Label();
            this.labelOptOutValue = new System.Windows.Forms.Label();
            this.textOptInValue = new System.Windows.Forms.TextBox();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            // The bar controller is owned by the components container and is tied to
            // richEditClosingText further down through its Control property. That link lets
            // rich-edit commands act on that editor. No bar items are added for it in this method.
            this.richEditBarController = new DevExpress.XtraRichEdit.UI.RichEditBarController(this.components);
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.buttonEditClosingText = new DevExpress.XtraEditors.SimpleButton();
            // Every container that receives children is told to suspend layout, and every
            // DevExpress editor's Properties object (or the control itself, for tab and list
            // controls) gets BeginInit. The dozens of property assignments that follow therefore
            // do not each trigger a layout pass or an editor refresh. Each call here has a
            // matching ResumeLayout or EndInit in the closing block. Adding a new editor without
            // adding both halves of its pair leaves it either never initialised or never laid out.
            this.tabControlSettings.SuspendLayout();
            this.tabEmailAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEmailType)).BeginInit();
            // XtraTabControl needs both calls: BeginInit through ISupportInitialize for its own
            // state, and SuspendLayout as a WinForms control. The same double treatment is applied
            // to tabControlServer and to the three GroupControls on the opt-in page.
            this.tabControlEmailType.SuspendLayout();
            this.tabSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlServer)).BeginInit();
            this.tabControlServer.SuspendLayout();
            this.tabSmtpServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSmtpSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSmtpTls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSmtpConnections.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSmtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSmtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSmtpUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSmtpServer.Properties)).BeginInit();
            this.tabImapServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkImapSsl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkImapTls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRecordSentMessages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImapPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImapPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImapUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImapServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSmtpPreset.Properties)).BeginInit();
            this.tabMicrosoft.SuspendLayout();
            this.tabGoogle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDisplayName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).BeginInit();
            this.tabFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFooterPreset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkHideFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFooterAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFooterPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFooterCompany.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFooterName.Properties)).BeginInit();
            this.tabEmailFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListEmailFields)).BeginInit();
            this.tabFavourites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listFavourites)).BeginInit();
            this.tabStationery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLogoAlign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo.Properties)).BeginInit();
            this.panelStationeryWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinStationeryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGreeting.Properties)).BeginInit();
            this.tabAutoSync.SuspendLayout();
            this.groupSyncFrequency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSyncFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDownloadContactPermissions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDownloadWebforms.Properties)).BeginInit();
            this.tabOptIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPermissionField)).BeginInit();
            this.groupPermissionField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPermissionValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPermissionField.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptInAccount)).BeginInit();
            this.groupOptInAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textOptInPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOptInUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptInValues)).BeginInit();
            this.groupOptInValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.richEditBarController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            // The form itself is suspended last, after all of its descendants. Its ResumeLayout
            // and PerformLayout at the very end then run a single layout pass over the finished
            // tree.
            this.SuspendLayout();
            // 
            // ribbonPage
            // 
            this.ribbonPage.Name = "ribbonPage";
            this.ribbonPage.Text = "ribbonPage";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(522, 666);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            // Top-level tab order comes from these TabIndex values: labelTitle 2, buttonSave 3,
            // tabControlSettings 5, buttonOk 9, buttonCancel 10. Labels cannot take focus, so
            // keyboard focus moves from buttonSave into the tab pages and then to OK and Cancel.
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "";
            // No DialogResult is assigned to either bottom button here, so closing the dialog and
            // reporting a result is entirely up to buttonOk_Click and buttonCancel_Click.
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(603, 666);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabEmailAccount);
            this.tabControlSettings.Controls.Add(this.tabFooter);
            this.tabControlSettings.Controls.Add(this.tabEmailFields);
            this.tabControlSettings.Controls.Add(this.tabFavourites);
            this.tabControlSettings.Controls.Add(this.tabStationery);
            this.tabControlSettings.Controls.Add(this.tabAutoSync);
            this.tabControlSettings.Controls.Add(this.tabOptIn);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 76);
            this.tabControlSettings.Name = "tabControlSettings";
            // Index 0 is the first page added, tabEmailAccount, so the dialog opens on that page.
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(670, 584);
            this.tabControlSettings.TabIndex = 5;
            // 
            // tabEmailAccount
            // 
            this.tabEmailAccount.BackColor = System.Drawing.Color.White;
            this.tabEmailAccount.Controls.Add(this.buttonTestAccount);
            this.tabEmailAccount.Controls.Add(this.cwy);
            this.tabEmailAccount.Controls.Add(this.cwz);
            this.tabEmailAccount.Controls.Add(this.tabControlEmailType);
            this.tabEmailAccount.Controls.Add(this.labelEmailType);
            this.tabEmailAccount.Controls.Add(this.radioGoogle);
            this.tabEmailAccount.Controls.Add(this.radioMicrosoft);
            this.tabEmailAccount.Controls.Add(this.radioSmtp);
            this.tabEmailAccount.Controls.Add(this.textDisplayName);
            this.tabEmailAccount.Controls.Add(this.labelDisplayName);
            this.tabEmailAccount.Controls.Add(this.textEmailAddress);
            this.tabEmailAccount.Controls.Add(this.labelEmailAddress);
            // Page geometry is derived from the tab control's size. The control is 670 by 584; the
            // pages start at (4, 22) and are 662 by 558, which is 670 - 2×4 wide and 584 - 22 - 4
            // high. Every outer page below uses the same numbers, so resizing tabControlSettings
            // means changing all seven pages.
            this.tabEmailAccount.Location = new System.Drawing.Point(4, 22);
            this.tabEmailAccount.Name = "tabEmailAccount";
            this.tabEmailAccount.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmailAccount.Size = new System.Drawing.Size(662, 558);
            this.tabEmailAccount.TabIndex = 2;
            this.tabEmailAccount.Text = "Settings";
            // 
            // buttonTestAccount
            // 
            this.buttonTestAccount.Location = new System.Drawing.Point(440, 27);
            this.buttonTestAccount.Name = "buttonTestAccount";
            this.buttonTestAccount.Size = new System.Drawing.Size(150, 23);
            this.buttonTestAccount.TabIndex = 47;
            this.buttonTestAccount.Text = "Test";
            this.buttonTestAccount.Click += new System.EventHandler(this.buttonTestAccount_Click);
            // 
            // cwy
            // 
            this.cwy.Location = new System.Drawing.Point(144, 29);
            this.cwy.Name = "cwy";
            this.cwy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cwy.Properties.ImmediatePopup = true;
            // With DisableTextEditor the combo's text box behaves like a button that opens the
            // list. The value can only be one of the list's items and cannot be typed in freely.
            // The same style is used on comboSmtpPreset, comboFooterPreset, comboLogoAlign and
            // comboPermissionField.
            this.cwy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cwy.Size = new System.Drawing.Size(290, 20);
            this.cwy.TabIndex = 46;
            // 
            // cwz
            // 
            this.cwz.Location = new System.Drawing.Point(23, 32);
            this.cwz.Name = "cwz";
            this.cwz.Size = new System.Drawing.Size(61, 13);
            this.cwz.TabIndex = 45;
            this.cwz.Text = "";
            // 
            // tabControlEmailType
            // 
            this.tabControlEmailType.Appearance.BackColor = System.Drawing.Color.White;
            this.tabControlEmailType.Appearance.Options.UseBackColor = true;
            this.tabControlEmailType.Location = new System.Drawing.Point(22, 147);
            this.tabControlEmailType.Name = "tabControlEmailType";
            // The inner tab control starts on tabSmtp, and radioSmtp starts checked further down.
            // These two defaults must be changed together, or the page shown will not match the
            // selected radio button.
            this.tabControlEmailType.SelectedTabPage = this.tabSmtp;
            this.tabControlEmailType.Size = new System.Drawing.Size(634, 351);
            this.tabControlEmailType.TabIndex = 44;
            // Pages appear in AddRange order: tabSmtp, tabMicrosoft, tabGoogle. This matches the
            // left-to-right order of the radio buttons at x 24, 83 and 161.
            this.tabControlEmailType.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSmtp,
            this.tabMicrosoft,
            this.tabGoogle});
            // 
            // tabSmtp
            // 
            this.tabSmtp.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabSmtp.Appearance.PageClient.Options.UseBackColor = true;
            // tabSmtp has two levels: a preset row at the top (combo at y 17, add and delete
            // buttons at y 14) and below it, at y 43, the nested tabControlServer with its two
            // server pages. Preset changes reach the server fields only through the
            // comboSmtpPreset handler.
            this.tabSmtp.Controls.Add(this.tabControlServer);
            this.tabSmtp.Controls.Add(this.comboSmtpPreset);
            this.tabSmtp.Controls.Add(this.labelSmtpPreset);
            this.tabSmtp.Controls.Add(this.buttonAddSmtpPreset);
            this.tabSmtp.Controls.Add(this.buttonDeleteSmtpPreset);
            this.tabSmtp.Name = "tabSmtp";
            this.tabSmtp.Size = new System.Drawing.Size(632, 326);
            this.tabSmtp.Text = "Sample";
            // 
            // tabControlServer
            // 
            this.tabControlServer.Location = new System.Drawing.Point(3, 43);
            this.tabControlServer.Name = "tabControlServer";
            this.tabControlServer.SelectedTabPage = this.tabSmtpServer;
            this.tabControlServer.Size = new System.Drawing.Size(626, 280);
            this.tabControlServer.TabIndex = 0;
            this.tabControlServer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSmtpServer,
            this.tabImapServer});
            // 
            // tabSmtpServer
            // 
            this.tabSmtpServer.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Window;
            this.tabSmtpServer.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSmtpServer.Controls.Add(this.buttonCopyLoginToImap);
            this.tabSmtpServer.Controls.Add(this.infoSmtpConnections);
            this.tabSmtpServer.Controls.Add(this.buttonTestSmtp);
            this.tabSmtpServer.Controls.Add(this.labelSmtpPort);
            this.tabSmtpServer.Controls.Add(this.checkSmtpSsl);
            this.tabSmtpServer.Controls.Add(this.checkSmtpTls);
            this.tabSmtpServer.Controls.Add(this.csq);
            this.tabSmtpServer.Controls.Add(this.spinSmtpConnections);
            this.tabSmtpServer.Controls.Add(this.spinSmtpPort);
            this.tabSmtpServer.Controls.Add(this.textSmtpPassword);
            this.tabSmtpServer.Controls.Add(this.labelSmtpConnections);
            this.tabSmtpServer.Controls.Add(this.cst);
            this.tabSmtpServer.Controls.Add(this.labelSmtpPassword);
            this.tabSmtpServer.Controls.Add(this.textSmtpUser);
            this.tabSmtpServer.Controls.Add(this.labelSmtpUser);
            this.tabSmtpServer.Controls.Add(this.textSmtpServer);
            this.tabSmtpServer.Controls.Add(this.labelSmtpServer);
            this.tabSmtpServer.Name = "tabSmtpServer";
            this.tabSmtpServer.Size = new System.Drawing.Size(624, 255);
            this.tabSmtpServer.Text = "General";
            // 
            // buttonCopyLoginToImap
            // 
            this.buttonCopyLoginToImap.Location = new System.Drawing.Point(376, 41);
            this.buttonCopyLoginToImap.Name = "buttonCopyLoginToImap";
            this.buttonCopyLoginToImap.Size = new System.Drawing.Size(152, 23);
            this.buttonCopyLoginToImap.TabIndex = 18;
            this.buttonCopyLoginToImap.Text = "";
            this.buttonCopyLoginToImap.Click += new System.EventHandler(this.buttonCopyLoginToImap_Click);
            // 
            // infoSmtpConnections
            // 
            this.infoSmtpConnections.AllowHtmlString = DevExpress.Utils.DefaultBoolean.True;
            this.infoSmtpConnections.Location = new System.Drawing.Point(243, 202);
            this.infoSmtpConnections.Name = "infoSmtpConnections";
            this.infoSmtpConnections.Size = new System.Drawing.Size(5, 13);
            this.infoSmtpConnections.TabIndex = 17;
            this.infoSmtpConnections.Text = "";
            // The tooltip text is loaded from the form's resources, so the resource key
            // "infoSmtpConnections.ToolTip" must stay in sync with this line.
            this.infoSmtpConnections.ToolTip = resources.GetString("infoSmtpConnections.ToolTip");
            this.infoSmtpConnections.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // buttonTestSmtp
            // 
            this.buttonTestSmtp.Location = new System.Drawing.Point(376, 13);
            this.buttonTestSmtp.Name = "buttonTestSmtp";
            this.buttonTestSmtp.Size = new System.Drawing.Size(153, 23);
            this.buttonTestSmtp.TabIndex = 16;
            this.buttonTestSmtp.Text = "Check for updates";
            this.buttonTestSmtp.Click += new System.EventHandler(this.buttonTestSmtp_Click);
            // 
            // labelSmtpPort
            // 
            this.labelSmtpPort.Location = new System.Drawing.Point(19, 96);
            this.labelSmtpPort.Name = "labelSmtpPort";
            this.labelSmtpPort.Size = new System.Drawing.Size(20, 13);
            this.labelSmtpPort.TabIndex = 15;
            this.labelSmtpPort.Text = "Data";
            // 
            // checkSmtpSsl
            // 
            this.checkSmtpSsl.Location = new System.Drawing.Point(137, 169);
            this.checkSmtpSsl.Name = "checkSmtpSsl";
            this.checkSmtpSsl.Properties.Caption = "Include signature";
            this.checkSmtpSsl.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkSmtpSsl.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkSmtpSsl.Size = new System.Drawing.Size(75, 20);
            this.checkSmtpSsl.TabIndex = 8;
            // TabStop false keeps checkSmtpSsl and checkSmtpTls out of the Tab key order, so they
            // can be reached only by mouse or by an access key. csq keeps the default TabStop and
            // is reached by Tab.
            this.checkSmtpSsl.TabStop = false;
            // 
            // checkSmtpTls
            // 
            this.checkSmtpTls.Location = new System.Drawing.Point(137, 144);
            this.checkSmtpTls.Name = "checkSmtpTls";
            this.checkSmtpTls.Properties.Caption = "Display office and company salutation";
            this.checkSmtpTls.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkSmtpTls.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkSmtpTls.Size = new System.Drawing.Size(75, 20);
            this.checkSmtpTls.TabIndex = 7;
            this.checkSmtpTls.TabStop = false;
            // 
            // csq
            // 
            this.csq.EditValue = true;
            this.csq.Location = new System.Drawing.Point(137, 119);
            this.csq.Name = "csq";
            this.csq.Properties.Caption = "Gelten für";
            this.csq.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csq.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csq.Size = new System.Drawing.Size(54, 20);
            this.csq.TabIndex = 6;
            // 
            // spinSmtpConnections
            // 
            this.spinSmtpConnections.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinSmtpConnections.Location = new System.Drawing.Point(137, 199);
            this.spinSmtpConnections.Name = "spinSmtpConnections";
            this.spinSmtpConnections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // IsFloatValue false restricts the spinner to whole numbers. Combined with the 1 to
            // 65535 limits, the spinner can never hold 0, a negative value or a fraction.
            // spinSmtpPort and spinImapPort use the same settings.
            this.spinSmtpConnections.Properties.IsFloatValue = false;
            this.spinSmtpConnections.Properties.Mask.EditMask = "";
            this.spinSmtpConnections.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinSmtpConnections.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinSmtpConnections.Size = new System.Drawing.Size(100, 20);
            this.spinSmtpConnections.TabIndex = 9;
            // 
            // spinSmtpPort
            // 
            this.spinSmtpPort.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinSmtpPort.Location = new System.Drawing.Point(137, 93);
            this.spinSmtpPort.Name = "spinSmtpPort";
            this.spinSmtpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinSmtpPort.Properties.IsFloatValue = false;
            this.spinSmtpPort.Properties.Mask.EditMask = "";
            this.spinSmtpPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinSmtpPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinSmtpPort.Size = new System.Drawing.Size(100, 20);
            this.spinSmtpPort.TabIndex = 5;
            // 
            // textSmtpPassword
            // 
            this.textSmtpPassword.Location = new System.Drawing.Point(137, 67);
            this.textSmtpPassword.Name = "textSmtpPassword";
            this.textSmtpPassword.Properties.ReadOnly = true;
            this.textSmtpPassword.Size = new System.Drawing.Size(233, 20);
            this.textSmtpPassword.TabIndex = 4;
            // 
            // labelSmtpConnections
            // 
            this.labelSmtpConnections.Location = new System.Drawing.Point(16, 202);
            this.labelSmtpConnections.Name = "labelSmtpConnections";
            this.labelSmtpConnections.Size = new System.Drawing.Size(83, 13);
            // Several labels on this page share TabIndex values with editors, for example 4 with
            // textSmtpPassword. LabelControl never takes focus, so the duplicates do not affect
            // the Tab order.
            this.labelSmtpConnections.TabIndex = 4;
            this.labelSmtpConnections.Text = "";
            // 
            // cst
            // 
            this.cst.Location = new System.Drawing.Point(19, 122);
            this.cst.Name = "cst";
            this.cst.Size = new System.Drawing.Size(51, 13);
            this.cst.TabIndex = 4;
            this.cst.Text = "Reference";
            // 
            // labelSmtpPassword
            // 
            this.labelSmtpPassword.Location = new System.Drawing.Point(19, 70);
            this.labelSmtpPassword.Name = "labelSmtpPassword";
            this.labelSmtpPassword.Size = new System.Drawing.Size(46, 13);
            this.labelSmtpPassword.TabIndex = 5;
            this.labelSmtpPassword.Text = "Distances";
            // 
            // textSmtpUser
            // 
            this.textSmtpUser.Location = new System.Drawing.Point(137, 41);
            this.textSmtpUser.Name = "textSmtpUser";
            this.textSmtpUser.Size = new System.Drawing.Size(233, 20);
            this.textSmtpUser.TabIndex = 3;
            // 
            // labelSmtpUser
            // 
            this.labelSmtpUser.Location = new System.Drawing.Point(19, 44);
            this.labelSmtpUser.Name = "labelSmtpUser";
            this.labelSmtpUser.Size = new System.Drawing.Size(48, 13);
            this.labelSmtpUser.TabIndex = 6;
            this.labelSmtpUser.Text = "Dates";
            // 
            // textSmtpServer
            // 
            this.textSmtpServer.Location = new System.Drawing.Point(137, 15);
            this.textSmtpServer.Name = "textSmtpServer";
            this.textSmtpServer.Size = new System.Drawing.Size(233, 20);
            // Tab order on the SMTP server page runs textSmtpServer 2, textSmtpUser 3,
            // textSmtpPassword 4, spinSmtpPort 5, csq 6, spinSmtpConnections 9, buttonTestSmtp 16,
            // buttonCopyLoginToImap 18. checkSmtpTls (7) and checkSmtpSsl (8) are skipped because
            // their TabStop is false.
            this.textSmtpServer.TabIndex = 2;
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.Location = new System.Drawing.Point(19, 18);
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Size = new System.Drawing.Size(74, 13);
            this.labelSmtpServer.TabIndex = 7;
            this.labelSmtpServer.Text = "";
            // 
            // tabImapServer
            // 
            this.tabImapServer.Controls.Add(this.infoRecordSentMessages);
            this.tabImapServer.Controls.Add(this.buttonTestImap);
            this.tabImapServer.Controls.Add(this.csz);
            this.tabImapServer.Controls.Add(this.checkImapSsl);
            this.tabImapServer.Controls.Add(this.checkImapTls);
            this.tabImapServer.Controls.Add(this.checkRecordSentMessages);
            this.tabImapServer.Controls.Add(this.csk);
            this.tabImapServer.Controls.Add(this.spinImapPort);
            this.tabImapServer.Controls.Add(this.textImapPassword);
            this.tabImapServer.Controls.Add(this.csl);
            this.tabImapServer.Controls.Add(this.labelImapPort);
            this.tabImapServer.Controls.Add(this.labelImapPassword);
            this.tabImapServer.Controls.Add(this.textImapUser);
            this.tabImapServer.Controls.Add(this.labelImapUser);
            this.tabImapServer.Controls.Add(this.textImapServer);
            this.tabImapServer.Controls.Add(this.labelImapServer);
            // Every IMAP row repeats an SMTP row 21 pixels lower, to make room for
            // checkRecordSentMessages at y 10. The server box moves from y 15 to 36, the port from
            // 93 to 114, and the check boxes from 119/144/169 to 140/165/190. Moving one set
            // without the other breaks the side-by-side alignment of the two pages.
            this.tabImapServer.Name = "tabImapServer";
            this.tabImapServer.Size = new System.Drawing.Size(624, 255);
            this.tabImapServer.Text = "";
            // 
            // infoRecordSentMessages
            // 
            this.infoRecordSentMessages.AllowHtmlString = DevExpress.Utils.DefaultBoolean.True;
            this.infoRecordSentMessages.Location = new System.Drawing.Point(130, 12);
            this.infoRecordSentMessages.Name = "infoRecordSentMessages";
            this.infoRecordSentMessages.Size = new System.Drawing.Size(5, 13);
            this.infoRecordSentMessages.TabIndex = 17;
            this.infoRecordSentMessages.Text = "";
            this.infoRecordSentMessages.ToolTip = "";
            this.infoRecordSentMessages.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            // 
            // buttonTestImap
            // 
            this.buttonTestImap.Location = new System.Drawing.Point(376, 34);
            this.buttonTestImap.Name = "buttonTestImap";
            this.buttonTestImap.Size = new System.Drawing.Size(153, 23);
            this.buttonTestImap.TabIndex = 92;
            this.buttonTestImap.Text = "Check for updates";
            this.buttonTestImap.Click += new System.EventHandler(this.buttonTestImap_Click);
            // 
            // csz
            // 
            this.csz.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.csz.Location = new System.Drawing.Point(3, 215);
            this.csz.Name = "csz";
            this.csz.Size = new System.Drawing.Size(526, 13);
            this.csz.TabIndex = 4;
            this.csz.Text = "";
            // 
            // checkImapSsl
            // 
            this.checkImapSsl.Location = new System.Drawing.Point(137, 190);
            this.checkImapSsl.Name = "checkImapSsl";
            this.checkImapSsl.Properties.Caption = "Include signature";
            this.checkImapSsl.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkImapSsl.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkImapSsl.Size = new System.Drawing.Size(75, 20);
            this.checkImapSsl.TabIndex = 82;
            this.checkImapSsl.TabStop = false;
            // 
            // checkImapTls
            // 
            this.checkImapTls.Location = new System.Drawing.Point(137, 165);
            this.checkImapTls.Name = "checkImapTls";
            this.checkImapTls.Properties.Caption = "Display office and company salutation";
            this.checkImapTls.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.checkImapTls.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkImapTls.Size = new System.Drawing.Size(75, 20);
            this.checkImapTls.TabIndex = 72;
            this.checkImapTls.TabStop = false;
            // 
            // checkRecordSentMessages
            // 
            this.checkRecordSentMessages.Location = new System.Drawing.Point(141, 10);
            this.checkRecordSentMessages.Name = "checkRecordSentMessages";
            this.checkRecordSentMessages.Properties.Caption = "";
            this.checkRecordSentMessages.Size = new System.Drawing.Size(392, 20);
            this.checkRecordSentMessages.TabIndex = 2;
            // On the IMAP page only this check box and buttonTestImap have handlers. Any enabling
            // or disabling of the other IMAP fields in response to this check box is therefore
            // done in checkRecordSentMessages_CheckedChanged.
            this.checkRecordSentMessages.CheckedChanged += new System.EventHandler(this.checkRecordSentMessages_CheckedChanged);
            // 
            // csk
            // 
            this.csk.EditValue = true;
            this.csk.Location = new System.Drawing.Point(137, 140);
            this.csk.Name = "csk";
            this.csk.Properties.Caption = "Gelten für";
            this.csk.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.csk.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.csk.Size = new System.Drawing.Size(54, 20);
            this.csk.TabIndex = 62;
            // 
            // spinImapPort
            // 
            this.spinImapPort.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinImapPort.Location = new System.Drawing.Point(137, 114);
            this.spinImapPort.Name = "spinImapPort";
            this.spinImapPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinImapPort.Properties.IsFloatValue = false;
            this.spinImapPort.Properties.Mask.EditMask = "";
            this.spinImapPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinImapPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinImapPort.Size = new System.Drawing.Size(100, 20);
            this.spinImapPort.TabIndex = 52;
            // 
            // textImapPassword
            // 
            this.textImapPassword.Location = new System.Drawing.Point(137, 88);
            this.textImapPassword.Name = "textImapPassword";
            this.textImapPassword.Properties.ReadOnly = true;
            this.textImapPassword.Size = new System.Drawing.Size(233, 20);
            this.textImapPassword.TabIndex = 42;
            // 
            // csl
            // 
            this.csl.Location = new System.Drawing.Point(19, 143);
            this.csl.Name = "csl";
            this.csl.Size = new System.Drawing.Size(51, 13);
            this.csl.TabIndex = 0;
            this.csl.Text = "Reference";
            // 
            // labelImapPort
            // 
            this.labelImapPort.Location = new System.Drawing.Point(19, 117);
            this.labelImapPort.Name = "labelImapPort";
            this.labelImapPort.Size = new System.Drawing.Size(20, 13);
            this.labelImapPort.TabIndex = 0;
            this.labelImapPort.Text = "Data";
            // 
            // labelImapPassword
            // 
            this.labelImapPassword.Location = new System.Drawing.Point(19, 91);
            this.labelImapPassword.Name = "labelImapPassword";
            this.labelImapPassword.Size = new System.Drawing.Size(46, 13);
            this.labelImapPassword.TabIndex = 0;
            this.labelImapPassword.Text = "Distances";
            // 
            // textImapUser
            // 
            this.textImapUser.Location = new System.Drawing.Point(137, 62);
            this.textImapUser.Name = "textImapUser";
            this.textImapUser.Size = new System.Drawing.Size(233, 20);
            this.textImapUser.TabIndex = 32;
            // 
            // labelImapUser
            // 
            this.labelImapUser.Location = new System.Drawing.Point(19, 65);
            this.labelImapUser.Name = "labelImapUser";
            this.labelImapUser.Size = new System.Drawing.Size(48, 13);
            this.labelImapUser.TabIndex = 0;
            this.labelImapUser.Text = "Dates";
            // 
            // textImapServer
            // 
            this.textImapServer.Location = new System.Drawing.Point(137, 36);
            this.textImapServer.Name = "textImapServer";
            this.textImapServer.Size = new System.Drawing.Size(233, 20);
            // IMAP tab indices step by 10: checkRecordSentMessages 2, then textImapServer 22,
            // textImapUser 32, textImapPassword 42, spinImapPort 52, csk 62, buttonTestImap 92.
            // The gaps leave room to insert controls without renumbering. checkImapTls (72) and
            // checkImapSsl (82) have TabStop false and are skipped.
            this.textImapServer.TabIndex = 22;
            // 
            // labelImapServer
            // 
            this.labelImapServer.Location = new System.Drawing.Point(19, 39);
            this.labelImapServer.Name = "labelImapServer";
            this.labelImapServer.Size = new System.Drawing.Size(74, 13);
            this.labelImapServer.TabIndex = 0;
            this.labelImapServer.Text = "";
            // 
            // comboSmtpPreset
            // 
            this.comboSmtpPreset.Location = new System.Drawing.Point(121, 17);
            this.comboSmtpPreset.Name = "comboSmtpPreset";
            this.comboSmtpPreset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboSmtpPreset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSmtpPreset.Size = new System.Drawing.Size(241, 20);
            this.comboSmtpPreset.TabIndex = 17;
            // The handler runs on every change of SelectedIndex, including changes made from code
            // while the list is being filled. Code that repopulates the preset list should expect
            // this handler to fire during that work.
            this.comboSmtpPreset.SelectedIndexChanged += new System.EventHandler(this.comboSmtpPreset_SelectedIndexChanged);
            // 
            // labelSmtpPreset
            // 
            this.labelSmtpPreset.Location = new System.Drawing.Point(3, 19);
            this.labelSmtpPreset.Name = "labelSmtpPreset";
            this.labelSmtpPreset.Size = new System.Drawing.Size(100, 13);
            this.labelSmtpPreset.TabIndex = 7;
            this.labelSmtpPreset.Text = "";
            // 
            // buttonAddSmtpPreset
            // 
            this.buttonAddSmtpPreset.Location = new System.Drawing.Point(368, 14);
            this.buttonAddSmtpPreset.Name = "buttonAddSmtpPreset";
            this.buttonAddSmtpPreset.Size = new System.Drawing.Size(75, 23);
            this.buttonAddSmtpPreset.TabIndex = 18;
            this.buttonAddSmtpPreset.Text = "";
            this.buttonAddSmtpPreset.Click += new System.EventHandler(this.buttonAddSmtpPreset_Click);
            // 
            // buttonDeleteSmtpPreset
            // 
            this.buttonDeleteSmtpPreset.Location = new System.Drawing.Point(446, 14);
            this.buttonDeleteSmtpPreset.Name = "buttonDeleteSmtpPreset";
            this.buttonDeleteSmtpPreset.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteSmtpPreset.TabIndex = 19;
            this.buttonDeleteSmtpPreset.Text = "Donate...";
            this.buttonDeleteSmtpPreset.Click += new System.EventHandler(this.buttonDeleteSmtpPreset_Click);
            // 
            // tabMicrosoft
            // 
            this.tabMicrosoft.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabMicrosoft.Appearance.PageClient.Options.UseBackColor = true;
            this.tabMicrosoft.Controls.Add(this.buttonTestMicrosoft);
            this.tabMicrosoft.Controls.Add(this.buttonCancelMicrosoftSignIn);
            this.tabMicrosoft.Controls.Add(this.buttonMicrosoftSignIn);
            // The progress panel is added after the buttons, and a WinForms control added later
            // sits lower in z-order. Where the panel overlaps the sign-in and test buttons, the
            // buttons are therefore drawn on top of it.
            this.tabMicrosoft.Controls.Add(this.progressMicrosoftSignIn);
            this.tabMicrosoft.Name = "tabMicrosoft";
            this.tabMicrosoft.Size = new System.Drawing.Size(632, 326);
            this.tabMicrosoft.Text = "Legal";
            // 
            // buttonTestMicrosoft
            // 
            this.buttonTestMicrosoft.Location = new System.Drawing.Point(49, 46);
            this.buttonTestMicrosoft.Name = "buttonTestMicrosoft";
            this.buttonTestMicrosoft.Size = new System.Drawing.Size(265, 23);
            this.buttonTestMicrosoft.TabIndex = 22;
            this.buttonTestMicrosoft.Text = "Check for updates";
            this.buttonTestMicrosoft.Click += new System.EventHandler(this.buttonTestMicrosoft_Click);
            // 
            // buttonCancelMicrosoftSignIn
            // 
            this.buttonCancelMicrosoftSignIn.Location = new System.Drawing.Point(138, 105);
            this.buttonCancelMicrosoftSignIn.Name = "buttonCancelMicrosoftSignIn";
            this.buttonCancelMicrosoftSignIn.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelMicrosoftSignIn.TabIndex = 21;
            this.buttonCancelMicrosoftSignIn.Text = "";
            this.buttonCancelMicrosoftSignIn.UseVisualStyleBackColor = true;
            // Both the progress panel and this cancel button start hidden. Nothing in this method
            // makes them visible, so showing them is left to the handlers wired to this page.
            this.buttonCancelMicrosoftSignIn.Visible = false;
            this.buttonCancelMicrosoftSignIn.Click += new System.EventHandler(this.buttonCancelMicrosoftSignIn_Click);
            // 
            // buttonMicrosoftSignIn
            // 
            this.buttonMicrosoftSignIn.Location = new System.Drawing.Point(49, 17);
            this.buttonMicrosoftSignIn.Name = "buttonMicrosoftSignIn";
            this.buttonMicrosoftSignIn.Size = new System.Drawing.Size(265, 23);
            this.buttonMicrosoftSignIn.TabIndex = 17;
            this.buttonMicrosoftSignIn.Text = "";
            this.buttonMicrosoftSignIn.Click += new System.EventHandler(this.buttonMicrosoftSignIn_Click);
            // 
            // progressMicrosoftSignIn
            // 
            this.progressMicrosoftSignIn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressMicrosoftSignIn.Appearance.Options.UseBackColor = true;
            this.progressMicrosoftSignIn.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressMicrosoftSignIn.Description = "";
            this.progressMicrosoftSignIn.Location = new System.Drawing.Point(6, 5);
            this.progressMicrosoftSignIn.Name = "progressMicrosoftSignIn";
            this.progressMicrosoftSignIn.Size = new System.Drawing.Size(465, 94);
            this.progressMicrosoftSignIn.TabIndex = 20;
            this.progressMicrosoftSignIn.Text = "";
            this.progressMicrosoftSignIn.Visible = false;
            this.progressMicrosoftSignIn.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            this.progressMicrosoftSignIn.Click += new System.EventHandler(this.progressMicrosoftSignIn_Click);
            // 
            // tabGoogle
            // 
            this.tabGoogle.Controls.Add(this.buttonTestGoogle);
            this.tabGoogle.Controls.Add(this.buttonCancelGoogleSignIn);
            this.tabGoogle.Controls.Add(this.buttonGoogleSignIn);
            this.tabGoogle.Controls.Add(this.progressGoogleSignIn);
            this.tabGoogle.Name = "tabGoogle";
            this.tabGoogle.Size = new System.Drawing.Size(632, 326);
            this.tabGoogle.Text = "Custom";
            // 
            // buttonTestGoogle
            // 
            this.buttonTestGoogle.Location = new System.Drawing.Point(50, 47);
            this.buttonTestGoogle.Name = "buttonTestGoogle";
            this.buttonTestGoogle.Size = new System.Drawing.Size(265, 23);
            this.buttonTestGoogle.TabIndex = 23;
            this.buttonTestGoogle.Text = "Check for updates";
            this.buttonTestGoogle.Click += new System.EventHandler(this.buttonTestGoogle_Click);
            // 
            // buttonCancelGoogleSignIn
            // 
            this.buttonCancelGoogleSignIn.Location = new System.Drawing.Point(138, 117);
            this.buttonCancelGoogleSignIn.Name = "buttonCancelGoogleSignIn";
            this.buttonCancelGoogleSignIn.Size = new System.Drawing.Size(75, 23);
            this.buttonCancelGoogleSignIn.TabIndex = 22;
            this.buttonCancelGoogleSignIn.Text = "";
            this.buttonCancelGoogleSignIn.UseVisualStyleBackColor = true;
            this.buttonCancelGoogleSignIn.Visible = false;
            this.buttonCancelGoogleSignIn.Click += new System.EventHandler(this.buttonCancelGoogleSignIn_Click);
            // 
            // buttonGoogleSignIn
            // 
            this.buttonGoogleSignIn.Location = new System.Drawing.Point(50, 18);
            this.buttonGoogleSignIn.Name = "buttonGoogleSignIn";
            this.buttonGoogleSignIn.Size = new System.Drawing.Size(265, 23);
            this.buttonGoogleSignIn.TabIndex = 18;
            this.buttonGoogleSignIn.Text = "";
            this.buttonGoogleSignIn.Click += new System.EventHandler(this.buttonGoogleSignIn_Click);
            // 
            // progressGoogleSignIn
            // 
            this.progressGoogleSignIn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressGoogleSignIn.Appearance.Options.UseBackColor = true;
            this.progressGoogleSignIn.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressGoogleSignIn.Description = "";
            // The same layout on the Google page: the panel ends at 3 + 108 = 111 and the cancel
            // button starts at 117, again 6 pixels below. The buttons start at x 50 here instead
            // of 49.
            this.progressGoogleSignIn.Location = new System.Drawing.Point(5, 3);
            this.progressGoogleSignIn.Name = "progressGoogleSignIn";
            this.progressGoogleSignIn.Size = new System.Drawing.Size(465, 108);
            this.progressGoogleSignIn.TabIndex = 21;
            this.progressGoogleSignIn.Text = "";
            this.progressGoogleSignIn.Visible = false;
            this.progressGoogleSignIn.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            // 
            // labelEmailType
            // 
            this.labelEmailType.AutoSize = true;
            this.labelEmailType.Location = new System.Drawing.Point(24, 105);
            this.labelEmailType.Name = "labelEmailType";
            this.labelEmailType.Size = new System.Drawing.Size(227, 13);
            this.labelEmailType.TabIndex = 43;
            this.labelEmailType.Text = "Wait for X merges before requesting opt-in status";
            // 
            // radioGoogle
            // 
            this.radioGoogle.AutoSize = true;
            this.radioGoogle.Location = new System.Drawing.Point(161, 124);
            this.radioGoogle.Name = "radioGoogle";
            this.radioGoogle.Size = new System.Drawing.Size(58, 17);
            this.radioGoogle.TabIndex = 42;
            this.radioGoogle.Text = "Custom";
            this.radioGoogle.UseVisualStyleBackColor = true;
            this.radioGoogle.CheckedChanged += new System.EventHandler(this.radioEmailType_CheckedChanged);
            // 
            // radioMicrosoft
            // 
            this.radioMicrosoft.AutoSize = true;
            this.radioMicrosoft.Location = new System.Drawing.Point(83, 124);
            this.radioMicrosoft.Name = "radioMicrosoft";
            this.radioMicrosoft.Size = new System.Drawing.Size(69, 17);
            this.radioMicrosoft.TabIndex = 41;
            this.radioMicrosoft.Text = "Legal";
            this.radioMicrosoft.UseVisualStyleBackColor = true;
            this.radioMicrosoft.CheckedChanged += new System.EventHandler(this.radioEmailType_CheckedChanged);
            // 
            // radioSmtp
            // 
            this.radioSmtp.AutoSize = true;
            // Checked is set here before radioSmtp's own handler is subscribed, and the two
            // sibling buttons are already unchecked, so no state changes for them. The shared
            // handler therefore does not run for this initial selection, and the page shown at
            // start-up comes from SelectedTabPage instead.
            this.radioSmtp.Checked = true;
            this.radioSmtp.Location = new System.Drawing.Point(24, 124);
            this.radioSmtp.Name = "radioSmtp";
            this.radioSmtp.Size = new System.Drawing.Size(51, 17);
            this.radioSmtp.TabIndex = 40;
            // In a WinForms radio group only the checked button takes a tab stop. Tab lands on
            // radioSmtp, and the arrow keys move between the three buttons.
            this.radioSmtp.TabStop = true;
            this.radioSmtp.Text = "Sample";
            this.radioSmtp.UseVisualStyleBackColor = true;
            this.radioSmtp.CheckedChanged += new System.EventHandler(this.radioEmailType_CheckedChanged);
            // 
            // textDisplayName
            // 
            this.textDisplayName.Location = new System.Drawing.Point(144, 57);
            this.textDisplayName.Name = "textDisplayName";
            this.textDisplayName.Size = new System.Drawing.Size(233, 20);
            // Tab order on the email account page starts at textDisplayName 0 and textEmailAddress
            // 1. It continues through the radio buttons (40 to 42) and the type tab control (44),
            // and ends at cwy 46 and buttonTestAccount 47, even though cwy and the test button sit
            // at the top of the page.
            this.textDisplayName.TabIndex = 0;
            // 
            // labelDisplayName
            // 
            this.labelDisplayName.Location = new System.Drawing.Point(26, 60);
            this.labelDisplayName.Name = "labelDisplayName";
            this.labelDisplayName.Size = new System.Drawing.Size(64, 13);
            this.labelDisplayName.TabIndex = 0;
            this.labelDisplayName.Text = "Phrases";
            // 
            // textEmailAddress
            // 
            this.textEmailAddress.Location = new System.Drawing.Point(144, 82);
            this.textEmailAddress.Name = "textEmailAddress";
            this.textEmailAddress.Size = new System.Drawing.Size(233, 20);
            this.textEmailAddress.TabIndex = 1;
            // 
            // labelEmailAddress
            // 
            this.labelEmailAddress.Location = new System.Drawing.Point(26, 85);
            this.labelEmailAddress.Name = "labelEmailAddress";
            this.labelEmailAddress.Size = new System.Drawing.Size(66, 13);
            this.labelEmailAddress.TabIndex = 0;
            this.labelEmailAddress.Text = "";
            // 
            // tabFooter
            // 
            this.tabFooter.BackColor = System.Drawing.Color.White;
            this.tabFooter.Controls.Add(this.buttonDeleteFooterPreset);
            this.tabFooter.Controls.Add(this.buttonAddFooterPreset);
            this.tabFooter.Controls.Add(this.comboFooterPreset);
            this.tabFooter.Controls.Add(this.labelFooterPreset);
            this.tabFooter.Controls.Add(this.checkHideFooter);
            this.tabFooter.Controls.Add(this.memoFooterAddress);
            this.tabFooter.Controls.Add(this.labelFooterAddress);
            this.tabFooter.Controls.Add(this.labelFooterPhone);
            this.tabFooter.Controls.Add(this.labelFooterCompany);
            this.tabFooter.Controls.Add(this.labelFooterName);
            this.tabFooter.Controls.Add(this.textFooterPhone);
            this.tabFooter.Controls.Add(this.textFooterCompany);
            this.tabFooter.Controls.Add(this.textFooterName);
            this.tabFooter.Controls.Add(this.labelFooterDescription);
            this.tabFooter.Location = new System.Drawing.Point(4, 22);
            this.tabFooter.Name = "tabFooter";
            this.tabFooter.Padding = new System.Windows.Forms.Padding(3);
            this.tabFooter.Size = new System.Drawing.Size(662, 558);
            this.tabFooter.TabIndex = 3;
            this.tabFooter.Text = "";
            // A TabPage raises Click only when its own background is clicked, not when one of its
            // child controls is clicked.
            this.tabFooter.Click += new System.EventHandler(this.tabFooter_Click);
            // 
            // buttonDeleteFooterPreset
            // 
            this.buttonDeleteFooterPreset.Location = new System.Drawing.Point(430, 33);
            this.buttonDeleteFooterPreset.Name = "buttonDeleteFooterPreset";
            this.buttonDeleteFooterPreset.Size = new System.Drawing.Size(75, 23);
            this.buttonDeleteFooterPreset.TabIndex = 23;
            this.buttonDeleteFooterPreset.Text = "Donate...";
            this.buttonDeleteFooterPreset.Click += new System.EventHandler(this.buttonDeleteFooterPreset_Click);
            // 
            // buttonAddFooterPreset
            // 
            this.buttonAddFooterPreset.Location = new System.Drawing.Point(352, 33);
            this.buttonAddFooterPreset.Name = "buttonAddFooterPreset";
            this.buttonAddFooterPreset.Size = new System.Drawing.Size(75, 23);
            this.buttonAddFooterPreset.TabIndex = 22;
            this.buttonAddFooterPreset.Text = "";
            this.buttonAddFooterPreset.Click += new System.EventHandler(this.buttonAddFooterPreset_Click);
            // 
            // comboFooterPreset
            // 
            this.comboFooterPreset.Location = new System.Drawing.Point(105, 36);
            this.comboFooterPreset.Name = "comboFooterPreset";
            this.comboFooterPreset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFooterPreset.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboFooterPreset.Size = new System.Drawing.Size(241, 20);
            this.comboFooterPreset.TabIndex = 21;
            this.comboFooterPreset.SelectedIndexChanged += new System.EventHandler(this.comboFooterPreset_SelectedIndexChanged);
            // 
            // labelFooterPreset
            // 
            this.labelFooterPreset.Location = new System.Drawing.Point(8, 38);
            this.labelFooterPreset.Name = "labelFooterPreset";
            this.labelFooterPreset.Size = new System.Drawing.Size(66, 13);
            this.labelFooterPreset.TabIndex = 20;
            this.labelFooterPreset.Text = "";
            // 
            // checkHideFooter
            // 
            this.checkHideFooter.Location = new System.Drawing.Point(7, 6);
            this.checkHideFooter.Name = "checkHideFooter";
            this.checkHideFooter.Properties.Caption = "Lock sample";
            this.checkHideFooter.Size = new System.Drawing.Size(225, 20);
            // checkHideFooter is first on screen (y 6) but has TabIndex 5. Focus therefore visits
            // textFooterName 1, textFooterCompany 2, textFooterPhone 3 and memoFooterAddress 4
            // before it, then the preset combo 21 and its add 22 and delete 23 buttons. No handler
            // is attached to it here.
            this.checkHideFooter.TabIndex = 5;
            // 
            // memoFooterAddress
            // 
            this.memoFooterAddress.Location = new System.Drawing.Point(105, 177);
            this.memoFooterAddress.Name = "memoFooterAddress";
            // memoFooterAddress is the only multi-line editor on the footer page. At 454 by 96
            // pixels it is about twice the width of the single-line fields above it (216 pixels).
            this.memoFooterAddress.Size = new System.Drawing.Size(454, 96);
            this.memoFooterAddress.TabIndex = 4;
            // 
            // labelFooterAddress
            // 
            this.labelFooterAddress.Location = new System.Drawing.Point(8, 179);
            this.labelFooterAddress.Name = "labelFooterAddress";
            this.labelFooterAddress.Size = new System.Drawing.Size(39, 13);
            this.labelFooterAddress.TabIndex = 2;
            this.labelFooterAddress.Text = "";
            // 
            // labelFooterPhone
            // 
            this.labelFooterPhone.Location = new System.Drawing.Point(8, 153);
            this.labelFooterPhone.Name = "labelFooterPhone";
            this.labelFooterPhone.Size = new System.Drawing.Size(30, 13);
            this.labelFooterPhone.TabIndex = 2;
            this.labelFooterPhone.Text = "";
            // 
            // labelFooterCompany
            // 
            this.labelFooterCompany.Location = new System.Drawing.Point(8, 127);
            this.labelFooterCompany.Name = "labelFooterCompany";
            this.labelFooterCompany.Size = new System.Drawing.Size(45, 13);
            this.labelFooterCompany.TabIndex = 2;
            this.labelFooterCompany.Text = "";
            // 
            // labelFooterName
            // 
            this.labelFooterName.Location = new System.Drawing.Point(8, 102);
            this.labelFooterName.Name = "labelFooterName";
            this.labelFooterName.Size = new System.Drawing.Size(27, 13);
            this.labelFooterName.TabIndex = 2;
            this.labelFooterName.Text = "";
            // 
            // textFooterPhone
            // 
            this.textFooterPhone.Location = new System.Drawing.Point(105, 151);
            this.textFooterPhone.Name = "textFooterPhone";
            this.textFooterPhone.Size = new System.Drawing.Size(216, 20);
            this.textFooterPhone.TabIndex = 3;
            // 
            // textFooterCompany
            // 
            this.textFooterCompany.Location = new System.Drawing.Point(105, 125);
            this.textFooterCompany.Name = "textFooterCompany";
            this.textFooterCompany.Size = new System.Drawing.Size(216, 20);
            this.textFooterCompany.TabIndex = 2;
            // 
            // textFooterName
            // 
            this.textFooterName.Location = new System.Drawing.Point(105, 99);
            this.textFooterName.Name = "textFooterName";
            this.textFooterName.Size = new System.Drawing.Size(216, 20);
            this.textFooterName.TabIndex = 1;
            // 
            // labelFooterDescription
            // 
            this.labelFooterDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelFooterDescription.Location = new System.Drawing.Point(7, 68);
            this.labelFooterDescription.Name = "labelFooterDescription";
            this.labelFooterDescription.Size = new System.Drawing.Size(552, 26);
            this.labelFooterDescription.TabIndex = 0;
            this.labelFooterDescription.Text = "";
            // 
            // tabEmailFields
            // 
            this.tabEmailFields.BackColor = System.Drawing.Color.White;
            this.tabEmailFields.Controls.Add(this.checkedListEmailFields);
            this.tabEmailFields.Controls.Add(this.radioChosenEmailFields);
            this.tabEmailFields.Controls.Add(this.radioAllEmailFields);
            this.tabEmailFields.Controls.Add(this.radioDefaultEmailField);
            this.tabEmailFields.Location = new System.Drawing.Point(4, 22);
            this.tabEmailFields.Name = "tabEmailFields";
            this.tabEmailFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmailFields.Size = new System.Drawing.Size(662, 558);
            this.tabEmailFields.TabIndex = 1;
            this.tabEmailFields.Text = "";
            // 
            // checkedListEmailFields
            // 
            this.checkedListEmailFields.CheckOnClick = true;
            this.checkedListEmailFields.Location = new System.Drawing.Point(11, 84);
            this.checkedListEmailFields.Name = "checkedListEmailFields";
            this.checkedListEmailFields.Size = new System.Drawing.Size(319, 221);
            this.checkedListEmailFields.TabIndex = 5;
            // 
            // radioChosenEmailFields
            // 
            this.radioChosenEmailFields.AutoSize = true;
            this.radioChosenEmailFields.Location = new System.Drawing.Point(11, 61);
            this.radioChosenEmailFields.Name = "radioChosenEmailFields";
            this.radioChosenEmailFields.Size = new System.Drawing.Size(136, 17);
            this.radioChosenEmailFields.TabIndex = 3;
            this.radioChosenEmailFields.Text = "Custom path and options";
            this.radioChosenEmailFields.UseVisualStyleBackColor = true;
            // Only radioChosenEmailFields has a handler, yet it covers every switch. The three
            // buttons share tabEmailFields, so choosing either of the other two unchecks this one,
            // and that change still raises this handler.
            this.radioChosenEmailFields.CheckedChanged += new System.EventHandler(this.radioChosenEmailFields_CheckedChanged);
            // 
            // radioAllEmailFields
            // 
            this.radioAllEmailFields.AutoSize = true;
            this.radioAllEmailFields.Location = new System.Drawing.Point(11, 38);
            this.radioAllEmailFields.Name = "radioAllEmailFields";
            this.radioAllEmailFields.Size = new System.Drawing.Size(152, 17);
            this.radioAllEmailFields.TabIndex = 2;
            this.radioAllEmailFields.Text = "";
            this.radioAllEmailFields.UseVisualStyleBackColor = true;
            // 
            // radioDefaultEmailField
            // 
            this.radioDefaultEmailField.AutoSize = true;
            // The default choice is set after radioChosenEmailFields' handler is subscribed, but
            // radioChosenEmailFields is already unchecked and stays so. The handler does not run
            // during construction, so the state of checkedListEmailFields at start-up is whatever
            // other code of the form sets.
            this.radioDefaultEmailField.Checked = true;
            this.radioDefaultEmailField.Location = new System.Drawing.Point(11, 15);
            this.radioDefaultEmailField.Name = "radioDefaultEmailField";
            this.radioDefaultEmailField.Size = new System.Drawing.Size(189, 17);
            this.radioDefaultEmailField.TabIndex = 1;
            this.radioDefaultEmailField.TabStop = true;
            this.radioDefaultEmailField.Text = "Default path and options";
            this.radioDefaultEmailField.UseVisualStyleBackColor = true;
            // 
            // tabFavourites
            // 
            this.tabFavourites.BackColor = System.Drawing.Color.White;
            this.tabFavourites.Controls.Add(this.labelFavouritesDescription);
            this.tabFavourites.Controls.Add(this.buttonRemoveFavourite);
            this.tabFavourites.Controls.Add(this.buttonAddFavourite);
            this.tabFavourites.Controls.Add(this.listFavourites);
            this.tabFavourites.Controls.Add(this.labelFavouritesHeading);
            // The favourites list spans x 13 to 13 + 643 = 656 and y 104 to 104 + 448 = 552. That
            // fills the 662-by-558 page except for small margins. The add button spans 13 to 88
            // and the remove button starts at 94, 6 pixels further.
            this.tabFavourites.Location = new System.Drawing.Point(4, 22);
            this.tabFavourites.Name = "tabFavourites";
            this.tabFavourites.Padding = new System.Windows.Forms.Padding(3);
            this.tabFavourites.Size = new System.Drawing.Size(662, 558);
            this.tabFavourites.TabIndex = 8;
            this.tabFavourites.Text = "Licensing";
            // 
            // labelFavouritesDescription
            // 
            this.labelFavouritesDescription.Location = new System.Drawing.Point(13, 31);
            this.labelFavouritesDescription.Name = "labelFavouritesDescription";
            this.labelFavouritesDescription.Size = new System.Drawing.Size(396, 13);
            this.labelFavouritesDescription.TabIndex = 4;
            this.labelFavouritesDescription.Text = "When using Mailmerge4Act manually, don\'t use HTML when...";
            // 
            // buttonRemoveFavourite
            // 
            this.buttonRemoveFavourite.Location = new System.Drawing.Point(94, 75);
            this.buttonRemoveFavourite.Name = "buttonRemoveFavourite";
            this.buttonRemoveFavourite.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveFavourite.TabIndex = 3;
            this.buttonRemoveFavourite.Text = "Donate...";
            this.buttonRemoveFavourite.Click += new System.EventHandler(this.buttonRemoveFavourite_Click);
            // 
            // buttonAddFavourite
            // 
            this.buttonAddFavourite.Location = new System.Drawing.Point(13, 75);
            this.buttonAddFavourite.Name = "buttonAddFavourite";
            this.buttonAddFavourite.Size = new System.Drawing.Size(75, 23);
            this.buttonAddFavourite.TabIndex = 2;
            this.buttonAddFavourite.Text = "Unlock...";
            this.buttonAddFavourite.Click += new System.EventHandler(this.buttonAddFavourite_Click);
            // 
            // listFavourites
            // 
            this.listFavourites.Location = new System.Drawing.Point(13, 104);
            this.listFavourites.Name = "listFavourites";
            this.listFavourites.Size = new System.Drawing.Size(643, 448);
            this.listFavourites.TabIndex = 1;
            // 
            // labelFavouritesHeading
            // 
            this.labelFavouritesHeading.Location = new System.Drawing.Point(13, 12);
            this.labelFavouritesHeading.Name = "labelFavouritesHeading";
            this.labelFavouritesHeading.Size = new System.Drawing.Size(450, 13);
            this.labelFavouritesHeading.TabIndex = 0;
            this.labelFavouritesHeading.Text = "Status";
            // 
            // tabStationery
            // 
            this.tabStationery.BackColor = System.Drawing.Color.White;
            // buttonEditClosingText is added first and so is topmost in z-order on this page. It
            // is positioned beside, not over, richEditClosingText (x 490 against the editor's
            // right edge at 84 + 400 = 484), so the order has no visible effect here.
            this.tabStationery.Controls.Add(this.buttonEditClosingText);
            this.tabStationery.Controls.Add(this.comboLogoAlign);
            this.tabStationery.Controls.Add(this.linkClearLogo);
            this.tabStationery.Controls.Add(this.linkBrowseLogo);
            this.tabStationery.Controls.Add(this.pictureLogo);
            this.tabStationery.Controls.Add(this.labelLogoAlign);
            this.tabStationery.Controls.Add(this.labelLogo);
            this.tabStationery.Controls.Add(this.panelStationeryWidth);
            this.tabStationery.Controls.Add(this.checkAutoCenter);
            this.tabStationery.Controls.Add(this.richEditClosingText);
            this.tabStationery.Controls.Add(this.textGreeting);
            this.tabStationery.Controls.Add(this.labelClosingText);
            this.tabStationery.Controls.Add(this.labelAutoCenter);
            this.tabStationery.Controls.Add(this.labelGreeting);
            this.tabStationery.Controls.Add(this.buttonDefaultGreeting);
            this.tabStationery.Location = new System.Drawing.Point(4, 22);
            this.tabStationery.Name = "tabStationery";
            this.tabStationery.Size = new System.Drawing.Size(662, 558);
            this.tabStationery.TabIndex = 5;
            this.tabStationery.Text = "Content";
            // 
            // comboLogoAlign
            // 
            this.comboLogoAlign.EditValue = "";
            // comboLogoAlign receives its three list items at design time and cannot be typed
            // into. Code that reads it can rely on SelectedIndex being -1 or a value from 0 to 2.
            this.comboLogoAlign.Location = new System.Drawing.Point(490, 69);
            this.comboLogoAlign.Name = "comboLogoAlign";
            this.comboLogoAlign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboLogoAlign.Properties.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.comboLogoAlign.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboLogoAlign.Size = new System.Drawing.Size(121, 20);
            this.comboLogoAlign.TabIndex = 13;
            // 
            // linkClearLogo
            // 
            this.linkClearLogo.Location = new System.Drawing.Point(359, 72);
            this.linkClearLogo.Name = "linkClearLogo";
            this.linkClearLogo.Size = new System.Drawing.Size(25, 13);
            this.linkClearLogo.TabIndex = 12;
            this.linkClearLogo.Text = "Mode";
            this.linkClearLogo.Click += new System.EventHandler(this.linkClearLogo_Click);
            // 
            // linkBrowseLogo
            // 
            this.linkBrowseLogo.Location = new System.Drawing.Point(318, 72);
            this.linkBrowseLogo.Name = "linkBrowseLogo";
            this.linkBrowseLogo.Size = new System.Drawing.Size(35, 13);
            this.linkBrowseLogo.TabIndex = 11;
            this.linkBrowseLogo.Text = "Browse";
            this.linkBrowseLogo.Click += new System.EventHandler(this.linkBrowseLogo_Click);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Location = new System.Drawing.Point(84, 69);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            // Stretch scales any image to fill exactly 228 by 116 pixels without keeping its
            // aspect ratio, so the preview can look distorted even when the stored image is not.
            this.pictureLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureLogo.Size = new System.Drawing.Size(228, 116);
            this.pictureLogo.TabIndex = 10;
            // 
            // labelLogoAlign
            // 
            this.labelLogoAlign.Location = new System.Drawing.Point(411, 72);
            this.labelLogoAlign.Name = "labelLogoAlign";
            this.labelLogoAlign.Size = new System.Drawing.Size(73, 13);
            this.labelLogoAlign.TabIndex = 9;
            this.labelLogoAlign.Text = "Rich text editor";
            // 
            // labelLogo
            // 
            this.labelLogo.Location = new System.Drawing.Point(6, 69);
            this.labelLogo.Name = "labelLogo";
            this.labelLogo.Size = new System.Drawing.Size(23, 13);
            this.labelLogo.TabIndex = 9;
            this.labelLogo.Text = "Text";
            // 
            // panelStationeryWidth
            // 
            this.panelStationeryWidth.Controls.Add(this.spinStationeryWidth);
            this.panelStationeryWidth.Controls.Add(this.labelStationeryWidthUnit);
            this.panelStationeryWidth.Controls.Add(this.labelStationeryWidth);
            // Disabling the panel also disables the three controls inside it (the width spinner
            // and its two labels), because a WinForms child is enabled only when its parent is
            // enabled. The panel starts disabled, and checkAutoCenter, the check box just above
            // it, has a CheckedChanged handler. Re-enabling the width spinner is left to code
            // outside this method.
            this.panelStationeryWidth.Enabled = false;
            this.panelStationeryWidth.Location = new System.Drawing.Point(3, 34);
            this.panelStationeryWidth.Name = "panelStationeryWidth";
            this.panelStationeryWidth.Size = new System.Drawing.Size(608, 29);
            this.panelStationeryWidth.TabIndex = 8;
            // 
            // spinStationeryWidth
            // 
            this.spinStationeryWidth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinStationeryWidth.Location = new System.Drawing.Point(81, 3);
            this.spinStationeryWidth.Name = "spinStationeryWidth";
            this.spinStationeryWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The width spinner accepts 1 to 100 and starts at 1. It is also inside the disabled
            // panel, so the user cannot change it until the panel is enabled.
            this.spinStationeryWidth.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinStationeryWidth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinStationeryWidth.Size = new System.Drawing.Size(100, 20);
            this.spinStationeryWidth.TabIndex = 0;
            // 
            // labelStationeryWidthUnit
            // 
            this.labelStationeryWidthUnit.Location = new System.Drawing.Point(187, 6);
            this.labelStationeryWidthUnit.Name = "labelStationeryWidthUnit";
            this.labelStationeryWidthUnit.Size = new System.Drawing.Size(30, 13);
            this.labelStationeryWidthUnit.TabIndex = 2;
            this.labelStationeryWidthUnit.Text = "";
            // 
            // labelStationeryWidth
            // 
            this.labelStationeryWidth.Location = new System.Drawing.Point(3, 7);
            this.labelStationeryWidth.Name = "labelStationeryWidth";
            this.labelStationeryWidth.Size = new System.Drawing.Size(28, 13);
            this.labelStationeryWidth.TabIndex = 2;
            this.labelStationeryWidth.Text = "";
            // 
            // checkAutoCenter
            // 
            this.checkAutoCenter.Location = new System.Drawing.Point(161, 9);
            this.checkAutoCenter.Name = "checkAutoCenter";
            this.checkAutoCenter.Properties.Caption = "";
            this.checkAutoCenter.Size = new System.Drawing.Size(30, 20);
            this.checkAutoCenter.TabIndex = 7;
            this.checkAutoCenter.CheckedChanged += new System.EventHandler(this.checkAutoCenter_CheckedChanged);
            // 
            // richEditClosingText
            // 
            this.richEditClosingText.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditClosingText.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
            this.richEditClosingText.Location = new System.Drawing.Point(84, 221);
            // MenuManager points at ribbonControl before that ribbon's own properties are set
            // further down. This works because every control object was created at the top of the
            // method, and later steps only configure the objects that already exist.
            this.richEditClosingText.MenuManager = this.ribbonControl;
            this.richEditClosingText.Name = "richEditClosingText";
            this.richEditClosingText.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.richEditClosingText.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            // The closing-text editor is read-only, shown in Simple view with both rulers hidden
            // and measured in pixels. Changes to its content go through code, such as the handler
            // of buttonEditClosingText placed at the same height to its right.
            this.richEditClosingText.ReadOnly = true;
            this.richEditClosingText.Size = new System.Drawing.Size(400, 210);
            this.richEditClosingText.TabIndex = 6;
            // 
            // textGreeting
            // 
            this.textGreeting.Location = new System.Drawing.Point(84, 191);
            this.textGreeting.Name = "textGreeting";
            this.textGreeting.Size = new System.Drawing.Size(400, 20);
            this.textGreeting.TabIndex = 4;
            // 
            // labelClosingText
            // 
            this.labelClosingText.Location = new System.Drawing.Point(3, 221);
            this.labelClosingText.Name = "labelClosingText";
            this.labelClosingText.Size = new System.Drawing.Size(59, 13);
            this.labelClosingText.TabIndex = 2;
            this.labelClosingText.Text = "";
            // 
            // labelAutoCenter
            // 
            this.labelAutoCenter.Location = new System.Drawing.Point(3, 12);
            this.labelAutoCenter.Name = "labelAutoCenter";
            this.labelAutoCenter.Size = new System.Drawing.Size(152, 13);
            this.labelAutoCenter.TabIndex = 2;
            this.labelAutoCenter.Text = "";
            // 
            // labelGreeting
            // 
            this.labelGreeting.Location = new System.Drawing.Point(3, 194);
            this.labelGreeting.Name = "labelGreeting";
            this.labelGreeting.Size = new System.Drawing.Size(66, 13);
            this.labelGreeting.TabIndex = 2;
            this.labelGreeting.Text = "Anonymity get\'s you less?";
            // 
            // buttonDefaultGreeting
            // 
            this.buttonDefaultGreeting.Location = new System.Drawing.Point(490, 190);
            this.buttonDefaultGreeting.Name = "buttonDefaultGreeting";
            this.buttonDefaultGreeting.Size = new System.Drawing.Size(121, 23);
            this.buttonDefaultGreeting.TabIndex = 1;
            this.buttonDefaultGreeting.Text = "";
            this.buttonDefaultGreeting.Click += new System.EventHandler(this.buttonDefaultGreeting_Click);
            // 
            // tabAutoSync
            // 
            this.tabAutoSync.BackColor = System.Drawing.Color.White;
            this.tabAutoSync.Controls.Add(this.labelAutoSyncDescription);
            this.tabAutoSync.Controls.Add(this.groupSyncFrequency);
            this.tabAutoSync.Controls.Add(this.checkDownloadContactPermissions);
            this.tabAutoSync.Controls.Add(this.checkDownloadWebforms);
            this.tabAutoSync.Location = new System.Drawing.Point(4, 22);
            this.tabAutoSync.Name = "tabAutoSync";
            this.tabAutoSync.Padding = new System.Windows.Forms.Padding(3);
            this.tabAutoSync.Size = new System.Drawing.Size(662, 558);
            this.tabAutoSync.TabIndex = 7;
            this.tabAutoSync.Text = "Sample";
            // 
            // labelAutoSyncDescription
            // 
            this.labelAutoSyncDescription.AutoSize = true;
            this.labelAutoSyncDescription.Location = new System.Drawing.Point(20, 11);
            this.labelAutoSyncDescription.Name = "labelAutoSyncDescription";
            this.labelAutoSyncDescription.Size = new System.Drawing.Size(299, 13);
            this.labelAutoSyncDescription.TabIndex = 3;
            this.labelAutoSyncDescription.Text = "When using Mailmerge4Act manually, don\'t use HTML when...";
            // 
            // groupSyncFrequency
            // 
            this.groupSyncFrequency.Controls.Add(this.numericSyncFrequency);
            this.groupSyncFrequency.Controls.Add(this.labelSyncFrequencyUnit);
            this.groupSyncFrequency.Controls.Add(this.labelSyncFrequency);
            // The group is a plain WinForms GroupBox with TabStop false, so Tab passes straight
            // into numericSyncFrequency inside it.
            this.groupSyncFrequency.Location = new System.Drawing.Point(6, 96);
            this.groupSyncFrequency.Name = "groupSyncFrequency";
            this.groupSyncFrequency.Size = new System.Drawing.Size(637, 60);
            this.groupSyncFrequency.TabIndex = 2;
            this.groupSyncFrequency.TabStop = false;
            this.groupSyncFrequency.Text = "Forename and surname";
            // 
            // numericSyncFrequency
            // 
            this.numericSyncFrequency.DecimalPlaces = 2;
            this.numericSyncFrequency.Location = new System.Drawing.Point(77, 21);
            this.numericSyncFrequency.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericSyncFrequency.Name = "numericSyncFrequency";
            this.numericSyncFrequency.Size = new System.Drawing.Size(100, 21);
            this.numericSyncFrequency.TabIndex = 3;
            this.numericSyncFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // Value is set equal to Maximum, so the field opens at 3.00 and the up arrow has no
            // effect until the value is lowered. The NumericUpDown is in BeginInit at this point,
            // which defers its range check until EndInit.
            this.numericSyncFrequency.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // labelSyncFrequencyUnit
            // 
            this.labelSyncFrequencyUnit.AutoSize = true;
            this.labelSyncFrequencyUnit.Location = new System.Drawing.Point(183, 23);
            this.labelSyncFrequencyUnit.Name = "labelSyncFrequencyUnit";
            this.labelSyncFrequencyUnit.Size = new System.Drawing.Size(34, 13);
            this.labelSyncFrequencyUnit.TabIndex = 2;
            this.labelSyncFrequencyUnit.Text = "";
            // 
            // labelSyncFrequency
            // 
            this.labelSyncFrequency.AutoSize = true;
            this.labelSyncFrequency.Location = new System.Drawing.Point(14, 23);
            this.labelSyncFrequency.Name = "labelSyncFrequency";
            this.labelSyncFrequency.Size = new System.Drawing.Size(57, 13);
            this.labelSyncFrequency.TabIndex = 1;
            this.labelSyncFrequency.Text = "";
            // 
            // checkDownloadContactPermissions
            // 
            this.checkDownloadContactPermissions.Location = new System.Drawing.Point(6, 61);
            this.checkDownloadContactPermissions.Name = "checkDownloadContactPermissions";
            this.checkDownloadContactPermissions.Properties.Caption = "Create sample data when no active p/o is selected";
            this.checkDownloadContactPermissions.Size = new System.Drawing.Size(333, 20);
            // The two check boxes are stacked 25 pixels apart, checkDownloadWebforms at y 36
            // (TabIndex 0) and checkDownloadContactPermissions at y 61 (TabIndex 1). Neither has a
            // handler, so their values are only read by other code.
            this.checkDownloadContactPermissions.TabIndex = 1;
            // 
            // checkDownloadWebforms
            // 
            this.checkDownloadWebforms.Location = new System.Drawing.Point(6, 36);
            this.checkDownloadWebforms.Name = "checkDownloadWebforms";
            this.checkDownloadWebforms.Properties.Caption = "";
            this.checkDownloadWebforms.Size = new System.Drawing.Size(333, 20);
            this.checkDownloadWebforms.TabIndex = 0;
            // 
            // tabOptIn
            // 
            this.tabOptIn.BackColor = System.Drawing.Color.White;
            this.tabOptIn.Controls.Add(this.groupPermissionField);
            this.tabOptIn.Controls.Add(this.groupOptInAccount);
            this.tabOptIn.Controls.Add(this.groupOptInValues);
            this.tabOptIn.Location = new System.Drawing.Point(4, 22);
            this.tabOptIn.Name = "tabOptIn";
            this.tabOptIn.Padding = new System.Windows.Forms.Padding(3);
            this.tabOptIn.Size = new System.Drawing.Size(662, 558);
            this.tabOptIn.TabIndex = 6;
            this.tabOptIn.Text = "Working Mode";
            // 
            // groupPermissionField
            // 
            this.groupPermissionField.Controls.Add(this.buttonCreatePermissionField);
            this.groupPermissionField.Controls.Add(this.textPermissionValue);
            this.groupPermissionField.Controls.Add(this.labelPermissionDescription);
            this.groupPermissionField.Controls.Add(this.labelPermissionValue);
            this.groupPermissionField.Controls.Add(this.labelPermissionField);
            this.groupPermissionField.Controls.Add(this.comboPermissionField);
            this.groupPermissionField.Location = new System.Drawing.Point(6, 343);
            this.groupPermissionField.Name = "groupPermissionField";
            this.groupPermissionField.Size = new System.Drawing.Size(650, 182);
            this.groupPermissionField.TabIndex = 5;
            this.groupPermissionField.Text = "";
            // 
            // buttonCreatePermissionField
            // 
            this.buttonCreatePermissionField.Location = new System.Drawing.Point(268, 97);
            this.buttonCreatePermissionField.Name = "buttonCreatePermissionField";
            this.buttonCreatePermissionField.Size = new System.Drawing.Size(151, 23);
            this.buttonCreatePermissionField.TabIndex = 11;
            this.buttonCreatePermissionField.Text = "";
            // buttonCreatePermissionField is placed beside comboPermissionField, which ends at 8 +
            // 254 = 262, with a 6-pixel gap at x 268. It is the only control in its group with a
            // handler.
            this.buttonCreatePermissionField.Click += new System.EventHandler(this.buttonCreatePermissionField_Click);
            // 
            // textPermissionValue
            // 
            this.textPermissionValue.Location = new System.Drawing.Point(8, 149);
            this.textPermissionValue.Name = "textPermissionValue";
            this.textPermissionValue.Size = new System.Drawing.Size(254, 20);
            this.textPermissionValue.TabIndex = 10;
            // 
            // labelPermissionDescription
            // 
            this.labelPermissionDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelPermissionDescription.Location = new System.Drawing.Point(8, 32);
            this.labelPermissionDescription.Name = "labelPermissionDescription";
            this.labelPermissionDescription.Size = new System.Drawing.Size(574, 39);
            this.labelPermissionDescription.TabIndex = 9;
            // The text comes from the form's resources under "labelPermissionDescription.Text". Renaming the control
            // without updating the resource key loses the text.
            this.labelPermissionDescription.Text = resources.GetString("labelPermissionDescription.Text");
            // 
            // labelPermissionValue
            // 
            this.labelPermissionValue.Location = new System.Drawing.Point(8, 130);
            this.labelPermissionValue.Name = "labelPermissionValue";
            this.labelPermissionValue.Size = new System.Drawing.Size(26, 13);
            this.labelPermissionValue.TabIndex = 7;
            this.labelPermissionValue.Text = "";
            // 
            // labelPermissionField
            // 
            this.labelPermissionField.Location = new System.Drawing.Point(8, 82);
            this.labelPermissionField.Name = "labelPermissionField";
            this.labelPermissionField.Size = new System.Drawing.Size(52, 13);
            this.labelPermissionField.TabIndex = 8;
            this.labelPermissionField.Text = "Program Mode";
            // 
            // comboPermissionField
            // 
            this.comboPermissionField.Location = new System.Drawing.Point(8, 99);
            this.comboPermissionField.Name = "comboPermissionField";
            this.comboPermissionField.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Like cwy, comboPermissionField gets no items in this method and cannot be typed
            // into, so its list must be filled by other code before a field can be chosen.
            this.comboPermissionField.Properties.ImmediatePopup = true;
            this.comboPermissionField.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboPermissionField.Size = new System.Drawing.Size(254, 20);
            this.comboPermissionField.TabIndex = 6;
            // 
            // groupOptInAccount
            // 
            this.groupOptInAccount.Controls.Add(this.labelOptInPassword);
            this.groupOptInAccount.Controls.Add(this.labelOptInUser);
            this.groupOptInAccount.Controls.Add(this.textOptInPassword);
            this.groupOptInAccount.Controls.Add(this.textOptInUser);
            this.groupOptInAccount.Controls.Add(this.cvx);
            this.groupOptInAccount.Controls.Add(this.cvy);
            this.groupOptInAccount.Controls.Add(this.linkWebsiteAddress);
            this.groupOptInAccount.Controls.Add(this.linkTestOptInLogin);
            this.groupOptInAccount.Controls.Add(this.linkWebsite);
            this.groupOptInAccount.Controls.Add(this.textAccountId);
            this.groupOptInAccount.Controls.Add(this.labelAccountId);
            this.groupOptInAccount.Location = new System.Drawing.Point(6, 6);
            this.groupOptInAccount.Name = "groupOptInAccount";
            this.groupOptInAccount.Size = new System.Drawing.Size(650, 193);
            this.groupOptInAccount.TabIndex = 3;
            this.groupOptInAccount.Text = "";
            // 
            // labelOptInPassword
            // 
            this.labelOptInPassword.Location = new System.Drawing.Point(10, 54);
            this.labelOptInPassword.Name = "labelOptInPassword";
            this.labelOptInPassword.Size = new System.Drawing.Size(46, 13);
            this.labelOptInPassword.TabIndex = 18;
            this.labelOptInPassword.Text = "Distances";
            // 
            // labelOptInUser
            // 
            this.labelOptInUser.Location = new System.Drawing.Point(10, 28);
            this.labelOptInUser.Name = "labelOptInUser";
            this.labelOptInUser.Size = new System.Drawing.Size(48, 13);
            this.labelOptInUser.TabIndex = 17;
            this.labelOptInUser.Text = "Dates";
            // 
            // textOptInPassword
            // 
            this.textOptInPassword.Location = new System.Drawing.Point(97, 51);
            this.textOptInPassword.Name = "textOptInPassword";
            this.textOptInPassword.Properties.ReadOnly = true;
            this.textOptInPassword.Size = new System.Drawing.Size(380, 20);
            this.textOptInPassword.TabIndex = 16;
            // 
            // textOptInUser
            // 
            this.textOptInUser.Location = new System.Drawing.Point(97, 25);
            this.textOptInUser.Name = "textOptInUser";
            this.textOptInUser.Size = new System.Drawing.Size(380, 20);
            this.textOptInUser.TabIndex = 15;
            // 
            // cvx
            // 
            this.cvx.Location = new System.Drawing.Point(5, 150);
            this.cvx.Name = "cvx";
            this.cvx.Size = new System.Drawing.Size(625, 29);
            this.cvx.TabIndex = 13;
            this.cvx.Text = "Update";
            // 
            // cvy
            // 
            this.cvy.Location = new System.Drawing.Point(5, 121);
            this.cvy.Name = "cvy";
            this.cvy.Size = new System.Drawing.Size(625, 29);
            this.cvy.TabIndex = 14;
            this.cvy.Text = "Send license billing email";
            // 
            // linkWebsiteAddress
            // 
            this.linkWebsiteAddress.AutoSize = true;
            this.linkWebsiteAddress.Location = new System.Drawing.Point(190, 100);
            this.linkWebsiteAddress.Name = "linkWebsiteAddress";
            this.linkWebsiteAddress.Size = new System.Drawing.Size(118, 13);
            this.linkWebsiteAddress.TabIndex = 12;
            this.linkWebsiteAddress.TabStop = true;
            this.linkWebsiteAddress.Text = "https://shop.vendor.example/addons/plugin";
            // A LinkLabel does nothing on its own when clicked. Each of the three links on this
            // page acts only through its LinkClicked handler, which decides what happens.
            this.linkWebsiteAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebsiteAddress_LinkClicked);
            // 
            // linkTestOptInLogin
            // 
            this.linkTestOptInLogin.AutoSize = true;
            this.linkTestOptInLogin.Location = new System.Drawing.Point(480, 28);
            this.linkTestOptInLogin.Name = "linkTestOptInLogin";
            this.linkTestOptInLogin.Size = new System.Drawing.Size(45, 13);
            this.linkTestOptInLogin.TabIndex = 11;
            this.linkTestOptInLogin.TabStop = true;
            this.linkTestOptInLogin.Text = "Edit sample texts";
            this.linkTestOptInLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTestOptInLogin_LinkClicked);
            // 
            // linkWebsite
            // 
            this.linkWebsite.AutoSize = true;
            this.linkWebsite.Location = new System.Drawing.Point(94, 100);
            this.linkWebsite.Name = "linkWebsite";
            this.linkWebsite.Size = new System.Drawing.Size(82, 13);
            this.linkWebsite.TabIndex = 10;
            this.linkWebsite.TabStop = true;
            this.linkWebsite.Text = "Lorem ipsum but";
            this.linkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebsite_LinkClicked);
            // 
            // textAccountId
            // 
            this.textAccountId.Location = new System.Drawing.Point(97, 77);
            this.textAccountId.Name = "textAccountId";
            this.textAccountId.Size = new System.Drawing.Size(380, 21);
            // textAccountId takes TabIndex 9, after textOptInUser 15 and textOptInPassword 16 in
            // numbers but not in position. Tab therefore reaches the account id box before the
            // user and password boxes, even though it sits below them.
            this.textAccountId.TabIndex = 9;
            // 
            // labelAccountId
            // 
            this.labelAccountId.AutoSize = true;
            this.labelAccountId.Location = new System.Drawing.Point(7, 80);
            this.labelAccountId.Name = "labelAccountId";
            this.labelAccountId.Size = new System.Drawing.Size(64, 13);
            this.labelAccountId.TabIndex = 8;
            this.labelAccountId.Text = "Autoformat?";
            // 
            // groupOptInValues
            // 
            this.groupOptInValues.Controls.Add(this.labelOptInValuesDescription);
            this.groupOptInValues.Controls.Add(this.textOptOutValue);
            this.groupOptInValues.Controls.Add(this.labelOptInValue);
            this.groupOptInValues.Controls.Add(this.labelOptOutValue);
            this.groupOptInValues.Controls.Add(this.textOptInValue);
            this.groupOptInValues.Location = new System.Drawing.Point(6, 205);
            this.groupOptInValues.Name = "groupOptInValues";
            this.groupOptInValues.Size = new System.Drawing.Size(650, 133);
            this.groupOptInValues.TabIndex = 4;
            this.groupOptInValues.Text = "";
            // 
            // labelOptInValuesDescription
            // 
            this.labelOptInValuesDescription.Location = new System.Drawing.Point(5, 29);
            this.labelOptInValuesDescription.Name = "labelOptInValuesDescription";
            this.labelOptInValuesDescription.Size = new System.Drawing.Size(517, 33);
            this.labelOptInValuesDescription.TabIndex = 4;
            this.labelOptInValuesDescription.Text = "Settings";
            // 
            // textOptOutValue
            // 
            this.textOptOutValue.Location = new System.Drawing.Point(122, 94);
            this.textOptOutValue.Name = "textOptOutValue";
            this.textOptOutValue.Size = new System.Drawing.Size(273, 21);
            // textOptInValue has TabIndex 7 and textOptOutValue TabIndex 8, matching their
            // vertical order at y 67 and 94. Both are plain WinForms TextBoxes with no handlers.
            this.textOptOutValue.TabIndex = 8;
            // 
            // labelOptInValue
            // 
            this.labelOptInValue.AutoSize = true;
            this.labelOptInValue.Location = new System.Drawing.Point(8, 70);
            this.labelOptInValue.Name = "labelOptInValue";
            this.labelOptInValue.Size = new System.Drawing.Size(107, 13);
            this.labelOptInValue.TabIndex = 6;
            this.labelOptInValue.Text = "";
            // 
            // labelOptOutValue
            // 
            this.labelOptOutValue.AutoSize = true;
            this.labelOptOutValue.Location = new System.Drawing.Point(8, 97);
            this.labelOptOutValue.Name = "labelOptOutValue";
            this.labelOptOutValue.Size = new System.Drawing.Size(115, 13);
            this.labelOptOutValue.TabIndex = 5;
            this.labelOptOutValue.Text = "Applicable to";
            // 
            // textOptInValue
            // 
            this.textOptInValue.Location = new System.Drawing.Point(122, 67);
            this.textOptInValue.Name = "textOptInValue";
            this.textOptInValue.Size = new System.Drawing.Size(273, 21);
            this.textOptInValue.TabIndex = 7;
            // 
            // buttonSave
            // 
            this.buttonSave.Appearance.BackColor = System.Drawing.Color.LightGreen;
            this.buttonSave.Appearance.Options.UseBackColor = true;
            this.buttonSave.Location = new System.Drawing.Point(468, 47);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 3;
            // buttonSave has its own handler, separate from buttonOk_Click, so saving and closing
            // through this button and through OK are two independent code paths.
            this.buttonSave.Text = "Save and Close...";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(15, 52);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(444, 13);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "Pathing";
            // 
            // richEditBarController
            // 
            this.richEditBarController.Control = this.richEditClosingText;
            // 
            // ribbonControl
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            // The ribbon's item list holds its built-in expand/collapse and search items plus
            // barStaticItem. ExpandCollapseItem has Id 0 and barStaticItem Id 1, and MaxItemId 2
            // is the next id the designer would hand to a new item. Adding items by hand without
            // raising MaxItemId risks duplicate ids.
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.ribbonControl.SearchEditItem,
            this.barStaticItem});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 2;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.OptionsPageCategories.ShowCaptions = false;
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            // Page headers, application button, display-options button, expand/collapse button and
            // customize items are all hidden. The ribbon is 694 by 32 pixels, the full client
            // width, so it draws only a thin strip across the top of the form.
            this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl.ShowQatLocationSelector = false;
            this.ribbonControl.ShowToolbarCustomizeItem = false;
            this.ribbonControl.Size = new System.Drawing.Size(694, 32);
            this.ribbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // barStaticItem
            // 
            this.barStaticItem.Caption = "barStaticItem";
            this.barStaticItem.Id = 1;
            this.barStaticItem.Name = "barStaticItem";
            // 
            // buttonEditClosingText
            // 
            this.buttonEditClosingText.Location = new System.Drawing.Point(490, 221);
            this.buttonEditClosingText.Name = "buttonEditClosingText";
            this.buttonEditClosingText.Size = new System.Drawing.Size(121, 23);
            this.buttonEditClosingText.TabIndex = 14;
            this.buttonEditClosingText.Text = "Send for evaluation";
            this.buttonEditClosingText.Click += new System.EventHandler(this.buttonEditClosingText_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 701);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.ribbonControl);
            // A fixed single border with no maximize or minimize box keeps the dialog at its
            // designed size, which the absolute coordinates used throughout this method depend on.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // The window icon is read from the resources under this key. If the key is missing,
            // GetObject returns null and the cast passes null through, so the form keeps no custom
            // icon.
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SettingsForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            // Assigning Ribbon makes this RibbonForm draw its title area together with
            // ribbonControl. This is why the ribbon is added to Controls and then assigned here.
            this.Ribbon = this.ribbonControl;
            // CenterParent centres the dialog over its owner when it is shown modally with an
            // owner. Without an owner, the window manager decides the position.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SettingsForm";
            // SettingsForm_Load runs when the form is first loaded, after this whole method has
            // finished, so every control, limit and default set here already exists by the time
            // the handler reads or fills them.
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            // Layout is resumed with false on each container so that no layout pass runs on its
            // own. The containers holding AutoSize children then call PerformLayout once. Every
            // EndInit in this block pairs with a BeginInit at the start, and a pair left open
            // keeps that editor in its initialising state.
            this.tabControlSettings.ResumeLayout(false);
            this.tabEmailAccount.ResumeLayout(false);
            this.tabEmailAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cwy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlEmailType)).EndInit();
            // The inner tab controls end their initialisation before resuming layout, the reverse
            // of the order used when they were frozen at the start.
            this.tabControlEmailType.ResumeLayout(false);
            this.tabSmtp.ResumeLayout(false);
            this.tabSmtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlServer)).EndInit();
            this.tabControlServer.ResumeLayout(false);
            this.tabSmtpServer.ResumeLayout(false);
            this.tabSmtpServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSmtpSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSmtpTls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSmtpConnections.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSmtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSmtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSmtpUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textSmtpServer.Properties)).EndInit();
            this.tabImapServer.ResumeLayout(false);
            this.tabImapServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkImapSsl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkImapTls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRecordSentMessages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinImapPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImapPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImapUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textImapServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSmtpPreset.Properties)).EndInit();
            this.tabMicrosoft.ResumeLayout(false);
            this.tabGoogle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textDisplayName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEmailAddress.Properties)).EndInit();
            this.tabFooter.ResumeLayout(false);
            this.tabFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFooterPreset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkHideFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoFooterAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFooterPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFooterCompany.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFooterName.Properties)).EndInit();
            this.tabEmailFields.ResumeLayout(false);
            this.tabEmailFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListEmailFields)).EndInit();
            this.tabFavourites.ResumeLayout(false);
            this.tabFavourites.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listFavourites)).EndInit();
            this.tabStationery.ResumeLayout(false);
            this.tabStationery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLogoAlign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo.Properties)).EndInit();
            this.panelStationeryWidth.ResumeLayout(false);
            this.panelStationeryWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinStationeryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textGreeting.Properties)).EndInit();
            this.tabAutoSync.ResumeLayout(false);
            this.tabAutoSync.PerformLayout();
            this.groupSyncFrequency.ResumeLayout(false);
            this.groupSyncFrequency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericSyncFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDownloadContactPermissions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDownloadWebforms.Properties)).EndInit();
            this.tabOptIn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPermissionField)).EndInit();
            this.groupPermissionField.ResumeLayout(false);
            this.groupPermissionField.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPermissionValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPermissionField.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptInAccount)).EndInit();
            this.groupOptInAccount.ResumeLayout(false);
            this.groupOptInAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textOptInPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOptInUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptInValues)).EndInit();
            this.groupOptInValues.ResumeLayout(false);
            this.groupOptInValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.richEditBarController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            // The form resumes last and runs one layout pass over the whole finished tree, which
            // gives the AutoSize labels and radio buttons their final run-time sizes.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion

    }
}
