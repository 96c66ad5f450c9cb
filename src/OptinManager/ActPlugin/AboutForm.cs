/*
 * Shows an About dialog with the plugin's file version, the current license key, a button that
 * opens the log folder and a button that deactivates the license. The constructor reads the key
 * and activation state from the passed license manager, and the version is filled in when the form
 * loads. Names, captions and the icon key are looked up by numeric id through GetStringById.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Mailmerge4Act.Plugin;
using MailManager4Act.Lic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace OptinManager.ActPlugin
{
    /// <summary>
    /// AboutForm
    /// </summary>
    public partial class AboutForm : RibbonForm
    {
        // Member variables
        private MLicenseManager licenseManager;

        private IContainer components = null;
        private RibbonPage ribbonPage1;
        private RibbonControl ribbonControl1;
        private TextEdit lbPluginVersion;
        private LabelControl lblVersion;
        private MemoEdit memoInfo;
        private LabelControl lblInfo;
        private SimpleButton btnClose;
        private SimpleButton btnOpenLogFolder;
        private LabelControl lblLicenseKey;
        private TextEdit txtLicenseKey;
        private SimpleButton btnDeactivate;

        /// <summary>
        /// MLicenseManager 
        /// </summary>
        /// <param name="license"></param>
        public AboutForm(MLicenseManager license)
        {
            PrepareForm(this);
            // Must run before the next lines, since it creates the text box and button they use.
            InitializeComponent();
            licenseManager = license;
            txtLicenseKey.Text = license.LicenseKey;
            // The deactivate button shows only if the license reports it is activated, checked
            // once here.
            btnDeactivate.Visible = license.IsLicenseActivated();
        }

        private void LabelControl_Click(object sender, System.EventArgs e)
        {

        }

        private void BtnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void AboutForm_Load(object sender, System.EventArgs e)
        {
            // Set on Load rather than in the constructor.
            lbPluginVersion.Text = $"{Act4CASL.Shared.VersionHelper.GetFileFVersion()}";
        }

        /// <summary>
        /// Opens the "Log" folder
        /// </summary>
        private void BtnOpenLogFolder_Click(object sender, System.EventArgs e)
        {            
            // Hands the log folder path to the shell, so the folder opens in the system's file
            // browser.
            Process.Start(Logger.GetInstance.GetLogFolderPath());
        }                        

        /// <summary>
        /// Deactivate
        /// </summary>
        private void BtnDeactivate_Click(object sender, System.EventArgs e)
        {
            licenseManager.Unregister();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static string GetStringById(int id)
        {
            // Every control name and caption in InitializeComponent comes from here, by numeric
            // id.
            return ResourceLoader.StringResources.GetString(id);
        }

        /// <summary>
        /// BeginInit and SuspendLayout hold back updates until EndInit and ResumeLayout, after
        /// every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.ribbonPage1 = new RibbonPage();
            this.ribbonControl1 = new RibbonControl();
            this.lbPluginVersion = new TextEdit();
            this.lblVersion = new LabelControl();
            this.memoInfo = new MemoEdit();
            this.lblInfo = new LabelControl();
            this.btnClose = new SimpleButton();
            this.btnOpenLogFolder = new SimpleButton();
            this.lblLicenseKey = new LabelControl();
            this.txtLicenseKey = new TextEdit();
            this.btnDeactivate = new SimpleButton();
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.lbPluginVersion.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoInfo.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtLicenseKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Name = GetStringById(22);
            this.ribbonPage1.Text = GetStringById(22);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new BarItem[] {
            this.ribbonControl1.ExpandCollapseItem});
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.MaxItemId = 1;
            this.ribbonControl1.Name = GetStringById(48);
            this.ribbonControl1.RibbonStyle = RibbonControlStyle.Office2013;
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new Size(438, 27);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // lbPluginVersion
            // 
            this.lbPluginVersion.Location = new Point(97, 43);
            this.lbPluginVersion.MenuManager = this.ribbonControl1;
            this.lbPluginVersion.Name = GetStringById(80);
            this.lbPluginVersion.Properties.ReadOnly = true;
            this.lbPluginVersion.Size = new Size(226, 20);
            this.lbPluginVersion.TabIndex = 4;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(14, 46);
            this.lblVersion.Name = GetStringById(102);
            this.lblVersion.Size = new Size(35, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = GetStringById(132);
            this.lblVersion.Click += new System.EventHandler(this.LabelControl_Click);
            // 
            // memoInfo
            // 
            this.memoInfo.EditValue = resources.GetString(GetStringById(150));
            this.memoInfo.Location = new Point(18, 160);
            this.memoInfo.MenuManager = this.ribbonControl1;
            this.memoInfo.Name = GetStringById(192);
            this.memoInfo.Properties.ReadOnly = true;
            this.memoInfo.Size = new Size(408, 138);
            this.memoInfo.TabIndex = 5;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(18, 141);
            this.lblInfo.Name = GetStringById(214);
            this.lblInfo.Size = new Size(88, 13);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = GetStringById(244);
            this.lblInfo.Click += new System.EventHandler(this.LabelControl_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(185, 314);
            this.btnClose.Name = GetStringById(284);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = GetStringById(304);
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnOpenLogFolder
            // 
            this.btnOpenLogFolder.Location = new Point(329, 41);
            this.btnOpenLogFolder.Name = GetStringById(318);
            this.btnOpenLogFolder.Size = new Size(93, 23);
            this.btnOpenLogFolder.TabIndex = 8;
            this.btnOpenLogFolder.Text = GetStringById(344);
            this.btnOpenLogFolder.Click += new System.EventHandler(this.BtnOpenLogFolder_Click);
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Location = new Point(12, 76);
            this.lblLicenseKey.Name = GetStringById(366);
            this.lblLicenseKey.Size = new Size(56, 13);
            this.lblLicenseKey.TabIndex = 2;
            this.lblLicenseKey.Text = GetStringById(396);
            this.lblLicenseKey.Click += new System.EventHandler(this.LabelControl_Click);
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new Point(97, 73);
            this.txtLicenseKey.Name = GetStringById(422);
            this.txtLicenseKey.Properties.ReadOnly = true;
            this.txtLicenseKey.Size = new Size(226, 20);
            this.txtLicenseKey.TabIndex = 4;
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Location = new Point(329, 70);
            this.btnDeactivate.Name = GetStringById(436);
            this.btnDeactivate.Size = new Size(93, 23);
            this.btnDeactivate.TabIndex = 8;
            this.btnDeactivate.Text = GetStringById(466);
            this.btnDeactivate.Click += new System.EventHandler(this.BtnDeactivate_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(438, 350);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnOpenLogFolder);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.memoInfo);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lbPluginVersion);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.ribbonControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject(GetStringById(490))));
            this.MaximizeBox = false;
            this.Name = GetStringById(514);
            this.Ribbon = this.ribbonControl1;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = GetStringById(536);
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.lbPluginVersion.Properties)).EndInit();
            ((ISupportInitialize)(this.memoInfo.Properties)).EndInit();
            ((ISupportInitialize)(this.txtLicenseKey.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
