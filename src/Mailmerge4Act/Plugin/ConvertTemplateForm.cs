/*
 * Runs a DevExpress wizard that converts Word templates, either one chosen .docx file or every
 * .rtf file in a chosen folder, through a WordManager. On ConversionPage, the radio buttons pick
 * the mode and enable the matching panel, and SelectedPageChanging blocks Next while that mode's
 * path box is empty. Arriving forward on ProcessingDataSource creates a fresh WordManager and runs
 * ConvertFiles. It then steps to the next page, or back one page on an exception, and disposes the
 * manager either way.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Act.UI;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Conversion;
using MailManager4Act.Lic;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using MailManager4Act.Lang;

namespace Mailmerge4Act.Plugin
{
	public class ConvertTemplateForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private ActApplication m_EntryPoint;
		/// <summary>
		/// Created anew for each run in ConvertTemplate_SelectedPageChanged and disposed in its
		/// finally block; ConvertFiles and MigrateFile rely on it being set.
		/// </summary>
		private WordManager mWordManager;
		private MLicenseManager mLicenseManager = null;

		public ConvertTemplateForm(MLicenseManager licenseManager)
		{
			InitializeComponent();

			mLicenseManager = licenseManager;
			m_EntryPoint = ActApplication.Instance;
		}

		private void rbRtfDocxConversion_CheckedChanged(object sender, EventArgs e)
		{
			panelRtfDocxConversion.Enabled = rbRtfDocxConversion.Checked;
		}

		private void rbDocxDocmConversion_CheckedChanged(object sender, EventArgs e)
		{
			panelDocxDocmConversion.Enabled = rbDocxDocmConversion.Checked;
		}

		private void btnBrowseTemplate_Click(object sender, EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			
            fileDialog.Filter = "Microsoft Word 2007 (*.docx)|*.docx";

			fileDialog.InitialDirectory = ActHelper.GetTemplatesFolder();

			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				txtTemplate.Text = fileDialog.FileName;
			}
		}

		private void btnBrowseFolder_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			
			folderBrowserDialog.SelectedPath = ActHelper.GetTemplatesFolder();

			// The keystrokes are queued before ShowDialog blocks, so they are processed once the
			// folder dialog is showing.
			SendKeys.Send("{TAB}{TAB}{RIGHT}");

			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				txtFolder.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Only forward moves that leave ConversionPage are checked; setting Cancel keeps the user
		/// on that page until the selected mode has its path.
		/// </summary>
		private void ConvertTemplate_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
		{
			if (e.PrevPage != ConversionPage)
				return;

			if (e.Direction != Direction.Forward)
				return;

			if (rbDocxDocmConversion.Checked)
			{
				if (string.IsNullOrEmpty(txtTemplate.Text))
				{
					e.Cancel = true;
					return;
				}
			}

			if (rbRtfDocxConversion.Checked)
			{
				if (string.IsNullOrEmpty(txtFolder.Text))
				{
					e.Cancel = true;
				}
			}
		}

		private void ConvertTemplate_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
		{
			// Conversion starts only when ProcessingDataSource is entered going forward, so moving
			// backward onto it does not rerun the conversion.
			if (e.Page != ProcessingDataSource)
				return;

			if (e.Direction != Direction.Forward)
				return;

			if (mWordManager != null)
				mWordManager.Dispose();

			mWordManager = new WordManager(mLicenseManager);

			lblFileName.Text = "";

			try
			{
				ConvertFiles();
				// Pages are ordered Introduction 0, ConversionPage 1, InformationPage 2,
				// ProcessingDataSource 3, Completion 4, so success moves from 3 to Completion at
				// 4, and the catch below returns to InformationPage at 2.
				++wizardControl.SelectedPageIndex;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Error);
				--wizardControl.SelectedPageIndex;
			}
			finally
			{
				if (mWordManager != null)
					mWordManager.Dispose();
			}
		}

		private void ConvertFiles()
		{
			string outFolder = "";
			bool success;
			string[] files = null;
			int count = 0;

			// In folder mode the chosen folder is both where .rtf files are read and where output
			// goes; otherwise output goes beside the chosen template.
			if (rbRtfDocxConversion.Checked)
				outFolder = txtFolder.Text;
			else
				outFolder = Path.GetDirectoryName(txtTemplate.Text);

			success = true;

			if (rbDocxDocmConversion.Checked)
			{
				// The single-file mode shows a full bar (1 of 1) before the one conversion runs.
				progressControl.Properties.Maximum = 1;
				progressControl.EditValue = 1;

				// Conversion runs on the UI thread, so DoEvents lets the bar and label repaint
				// between steps.
				Application.DoEvents();

				success = MigrateFile(txtTemplate.Text, outFolder);
			}
			else
			{
				// Directory.GetFiles with no pattern lists only the folder's top level. With 3
				// files of which 2 are .rtf, Maximum is 3 and the bar reaches 3 while MigrateFile
				// is called twice.
				files = Directory.GetFiles(outFolder);
				count = 0;

				progressControl.Properties.Maximum = files.Length;
				progressControl.EditValue = count;

				Application.DoEvents();

				foreach (string file in files)
				{
					try
					{
						count++;

						progressControl.EditValue = count;
						Application.DoEvents();

						string lowerCaseFile = file.ToLower();

						// The folder mode converts only files ending in .rtf, compared in lower
						// case; every other file still advances the progress bar, so Maximum
						// equals the total file count.
						if (!lowerCaseFile.EndsWith(".rtf"))
							continue;

						lblFileName.Text = file;
						Application.DoEvents();

						if (!MigrateFile(file, outFolder))
							success = false;
					}
					catch (Exception ex)
					{
                        // An exception here is logged and the loop moves on; success is cleared,
                        // so the verify note is added as for a false result from MigrateFile.
                        success = false;
                        Logger.GetInstance.Log("Could not convert " + file, LogLevel.Error);
                        Logger.GetInstance.Log(ex.Message, LogLevel.Error);
					}
				}
			}

			// The note is appended only after a false result or a caught exception in folder mode;
			// in single-file mode an exception from MigrateFile propagates to the page-changed
			// handler instead.
			if (!success)
				Completion.Text = String.Concat(Completion.Text, " Please verify all converted templates.");
		}

		/// <summary>
		/// Delegates to the WordManager created for the current run; calling it outside that run
		/// has no manager to use.
		/// </summary>
		private bool MigrateFile(string file, string outFolder)
		{
			return mWordManager.MigrateFile(file, outFolder);
		}

		private void ConvertTemplateForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Releases only the designer container; mWordManager is disposed by the page-changed
		/// handler.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertTemplateForm));
			this.ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.mainRibbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
			this.wizardControl = new DevExpress.XtraWizard.WizardControl();
			this.Introduction = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.Completion = new DevExpress.XtraWizard.CompletionWizardPage();
			this.InformationPage = new DevExpress.XtraWizard.WizardPage();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.ProcessingDataSource = new DevExpress.XtraWizard.WizardPage();
			this.lblFileName = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.progressControl = new DevExpress.XtraEditors.ProgressBarControl();
			this.ConversionPage = new DevExpress.XtraWizard.WizardPage();
			this.panelRtfDocxConversion = new System.Windows.Forms.Panel();
			this.btnBrowseFolder = new DevExpress.XtraEditors.SimpleButton();
			this.txtFolder = new DevExpress.XtraEditors.TextEdit();
			this.panelDocxDocmConversion = new System.Windows.Forms.Panel();
			this.btnBrowseTemplate = new DevExpress.XtraEditors.SimpleButton();
			this.txtTemplate = new DevExpress.XtraEditors.TextEdit();
			this.rbRtfDocxConversion = new System.Windows.Forms.RadioButton();
			this.rbDocxDocmConversion = new System.Windows.Forms.RadioButton();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.mainRibbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
			this.wizardControl.SuspendLayout();
			this.InformationPage.SuspendLayout();
			this.ProcessingDataSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressControl.Properties)).BeginInit();
			this.ConversionPage.SuspendLayout();
			this.panelRtfDocxConversion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).BeginInit();
			this.panelDocxDocmConversion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbonPage
			// 
			this.ribbonPage.Name = "ribbonPage";
			this.ribbonPage.Text = "ribbonPage";
			// 
			// mainRibbon
			// 
			this.mainRibbon.ExpandCollapseItem.Id = 0;
			this.mainRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mainRibbon.ExpandCollapseItem,
            this.barStaticItem2});
			this.mainRibbon.Location = new System.Drawing.Point(0, 0);
			this.mainRibbon.MaxItemId = 2;
			this.mainRibbon.Name = "mainRibbon";
			this.mainRibbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
			this.mainRibbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.mainRibbon.ShowCategoryInCaption = false;
			this.mainRibbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.mainRibbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.mainRibbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.mainRibbon.ShowQatLocationSelector = false;
			this.mainRibbon.ShowToolbarCustomizeItem = false;
			this.mainRibbon.Size = new System.Drawing.Size(612, 27);
			this.mainRibbon.Toolbar.ShowCustomizeItem = false;
			// 
			// barStaticItem2
			// 
			this.barStaticItem2.Caption = "barStaticItem2";
			this.barStaticItem2.Id = 1;
			this.barStaticItem2.Name = "barStaticItem2";
			// 
			// wizardControl
			// 
			this.wizardControl.Controls.Add(this.Introduction);
			this.wizardControl.Controls.Add(this.Completion);
			this.wizardControl.Controls.Add(this.InformationPage);
			this.wizardControl.Controls.Add(this.ProcessingDataSource);
			this.wizardControl.Controls.Add(this.ConversionPage);
			this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl.Location = new System.Drawing.Point(0, 27);
			this.wizardControl.Name = "wizardControl";
			this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.Introduction,
            this.ConversionPage,
            this.InformationPage,
            this.ProcessingDataSource,
            this.Completion});
			this.wizardControl.Size = new System.Drawing.Size(612, 482);
			this.wizardControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.ConvertTemplate_SelectedPageChanged);
			this.wizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.ConvertTemplate_SelectedPageChanging);
			// 
			// Introduction
			// 
			this.Introduction.Name = "Introduction";
			this.Introduction.Size = new System.Drawing.Size(395, 349);
			this.Introduction.Visible = false;
			// 
			// Completion
			// 
			this.Completion.AllowBack = false;
			this.Completion.FinishText = "To finish conversion click finish";
			this.Completion.Name = "Completion";
			this.Completion.ProceedText = "";
			this.Completion.Size = new System.Drawing.Size(395, 349);
			this.Completion.Text = "Caption?";
			// 
			// InformationPage
			// 
			this.InformationPage.Controls.Add(this.labelControl2);
			this.InformationPage.DescriptionText = "";
			this.InformationPage.Name = "InformationPage";
			this.InformationPage.Size = new System.Drawing.Size(580, 337);
			this.InformationPage.Text = "Information";
			// 
			// labelControl2
			// 
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl2.Location = new System.Drawing.Point(16, 18);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(547, 39);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "Once you upgrade to a newer version of Word, your original template will work fin" +
    "e as a document template, but you will not be able to take advantage of the new " +
    "Word 2007 auto recovery features. This part will convert your templates to the n" +
    "ewer Word 2007 format.";
			// 
			// ProcessingDataSource
			// 
			this.ProcessingDataSource.AllowBack = false;
			this.ProcessingDataSource.AllowCancel = false;
			this.ProcessingDataSource.AllowFinish = false;
			this.ProcessingDataSource.AllowNext = false;
			this.ProcessingDataSource.Controls.Add(this.lblFileName);
			this.ProcessingDataSource.Controls.Add(this.labelControl1);
			this.ProcessingDataSource.Controls.Add(this.progressControl);
			this.ProcessingDataSource.DescriptionText = "Current progress:";
			this.ProcessingDataSource.Name = "ProcessingDataSource";
			this.ProcessingDataSource.Size = new System.Drawing.Size(580, 337);
			this.ProcessingDataSource.Text = "Please wait while converting, press cancel to cancel conversion";
			// 
			// lblFileName
			// 
			this.lblFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblFileName.Location = new System.Drawing.Point(13, 61);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(564, 0);
			this.lblFileName.TabIndex = 2;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(13, 17);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(172, 13);
			this.labelControl1.TabIndex = 1;
			this.labelControl1.Text = "Template (files) to be converted:";
			// 
			// progressControl
			// 
			this.progressControl.Location = new System.Drawing.Point(13, 36);
			this.progressControl.MenuManager = this.mainRibbon;
			this.progressControl.Name = "progressControl";
			this.progressControl.Size = new System.Drawing.Size(484, 15);
			this.progressControl.TabIndex = 0;
			// 
			// ConversionPage
			// 
			this.ConversionPage.AllowBack = false;
			this.ConversionPage.Controls.Add(this.panelRtfDocxConversion);
			this.ConversionPage.Controls.Add(this.panelDocxDocmConversion);
			this.ConversionPage.Controls.Add(this.rbRtfDocxConversion);
			this.ConversionPage.Controls.Add(this.rbDocxDocmConversion);
			this.ConversionPage.Controls.Add(this.labelControl3);
			this.ConversionPage.DescriptionText = "Here you can convert older templates to more suitable versions";
			this.ConversionPage.Name = "ConversionPage";
			this.ConversionPage.Size = new System.Drawing.Size(580, 337);
			this.ConversionPage.Text = "Convert templates";
			// 
			// panelRtfDocxConversion
			// 
			this.panelRtfDocxConversion.Controls.Add(this.btnBrowseFolder);
			this.panelRtfDocxConversion.Controls.Add(this.txtFolder);
			this.panelRtfDocxConversion.Enabled = false;
			this.panelRtfDocxConversion.Location = new System.Drawing.Point(3, 139);
			this.panelRtfDocxConversion.Name = "panelRtfDocxConversion";
			this.panelRtfDocxConversion.Size = new System.Drawing.Size(574, 40);
			this.panelRtfDocxConversion.TabIndex = 3;
			// 
			// btnBrowseFolder
			// 
			this.btnBrowseFolder.Location = new System.Drawing.Point(538, 8);
			this.btnBrowseFolder.Name = "btnBrowseFolder";
			this.btnBrowseFolder.Size = new System.Drawing.Size(33, 23);
			this.btnBrowseFolder.TabIndex = 1;
			this.btnBrowseFolder.Text = "...";
			this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
			// 
			// txtFolder
			// 
			this.txtFolder.Location = new System.Drawing.Point(3, 10);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Properties.ReadOnly = true;
			this.txtFolder.Size = new System.Drawing.Size(529, 20);
			this.txtFolder.TabIndex = 0;
			// 
			// panelDocxDocmConversion
			// 
			this.panelDocxDocmConversion.Controls.Add(this.btnBrowseTemplate);
			this.panelDocxDocmConversion.Controls.Add(this.txtTemplate);
			this.panelDocxDocmConversion.Location = new System.Drawing.Point(3, 68);
			this.panelDocxDocmConversion.Name = "panelDocxDocmConversion";
			this.panelDocxDocmConversion.Size = new System.Drawing.Size(574, 40);
			this.panelDocxDocmConversion.TabIndex = 3;
			// 
			// btnBrowseTemplate
			// 
			this.btnBrowseTemplate.Location = new System.Drawing.Point(538, 8);
			this.btnBrowseTemplate.Name = "btnBrowseTemplate";
			this.btnBrowseTemplate.Size = new System.Drawing.Size(33, 23);
			this.btnBrowseTemplate.TabIndex = 1;
			this.btnBrowseTemplate.Text = "...";
			this.btnBrowseTemplate.Click += new System.EventHandler(this.btnBrowseTemplate_Click);
			// 
			// txtTemplate
			// 
			this.txtTemplate.Location = new System.Drawing.Point(3, 10);
			this.txtTemplate.MenuManager = this.mainRibbon;
			this.txtTemplate.Name = "txtTemplate";
			this.txtTemplate.Properties.ReadOnly = true;
			this.txtTemplate.Size = new System.Drawing.Size(529, 20);
			this.txtTemplate.TabIndex = 0;
			// 
			// rbRtfDocxConversion
			// 
			this.rbRtfDocxConversion.AutoSize = true;
			this.rbRtfDocxConversion.Location = new System.Drawing.Point(3, 116);
			this.rbRtfDocxConversion.Name = "rbRtfDocxConversion";
			this.rbRtfDocxConversion.Size = new System.Drawing.Size(147, 17);
			this.rbRtfDocxConversion.TabIndex = 2;
			this.rbRtfDocxConversion.Text = "RTF => DOCX";
			this.rbRtfDocxConversion.UseVisualStyleBackColor = true;
			this.rbRtfDocxConversion.CheckedChanged += new System.EventHandler(this.rbRtfDocxConversion_CheckedChanged);
			// 
			// rbDocxDocmConversion
			// 
			this.rbDocxDocmConversion.AutoSize = true;
			this.rbDocxDocmConversion.Checked = true;
			this.rbDocxDocmConversion.Location = new System.Drawing.Point(3, 45);
			this.rbDocxDocmConversion.Name = "rbDocxDocmConversion";
			this.rbDocxDocmConversion.Size = new System.Drawing.Size(115, 17);
			this.rbDocxDocmConversion.TabIndex = 1;
			this.rbDocxDocmConversion.TabStop = true;
			this.rbDocxDocmConversion.Text = "DOCX => DOCM";
			this.rbDocxDocmConversion.UseVisualStyleBackColor = true;
			this.rbDocxDocmConversion.CheckedChanged += new System.EventHandler(this.rbDocxDocmConversion_CheckedChanged);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(3, 12);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(155, 13);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Folder where RTF templates are:";
			// 
			// ConvertTemplateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 509);
			this.Controls.Add(this.wizardControl);
			this.Controls.Add(this.mainRibbon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConvertTemplateForm";
			this.Ribbon = this.mainRibbon;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Mailmerge4Act";
			this.Load += new System.EventHandler(this.ConvertTemplateForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.mainRibbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
			this.wizardControl.ResumeLayout(false);
			this.InformationPage.ResumeLayout(false);
			this.ProcessingDataSource.ResumeLayout(false);
			this.ProcessingDataSource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressControl.Properties)).EndInit();
			this.ConversionPage.ResumeLayout(false);
			this.ConversionPage.PerformLayout();
			this.panelRtfDocxConversion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFolder.Properties)).EndInit();
			this.panelDocxDocmConversion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplate.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage;
		private DevExpress.XtraBars.Ribbon.RibbonControl mainRibbon;
		private DevExpress.XtraBars.BarStaticItem barStaticItem2;
		private DevExpress.XtraWizard.WizardControl wizardControl;
		private DevExpress.XtraWizard.WelcomeWizardPage Introduction;
		private DevExpress.XtraWizard.CompletionWizardPage Completion;
		private DevExpress.XtraWizard.WizardPage InformationPage;
		private DevExpress.XtraWizard.WizardPage ConversionPage;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton btnBrowseTemplate;
		private System.Windows.Forms.RadioButton rbDocxDocmConversion;
		private System.Windows.Forms.RadioButton rbRtfDocxConversion;
		private DevExpress.XtraEditors.TextEdit txtFolder;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtTemplate;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.Panel panelRtfDocxConversion;
		private System.Windows.Forms.Panel panelDocxDocmConversion;
		private DevExpress.XtraEditors.SimpleButton btnBrowseFolder;
		/// <summary>
		/// In the designer this page disallows Back, Next, Cancel and Finish, so leaving it happens
		/// only through the index changes in ConvertTemplate_SelectedPageChanged.
		/// </summary>
		private DevExpress.XtraWizard.WizardPage ProcessingDataSource;
		private DevExpress.XtraEditors.ProgressBarControl progressControl;
		private DevExpress.XtraEditors.LabelControl lblFileName;
	}
}
