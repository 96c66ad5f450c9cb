/*
 * Hosts a rich edit control for editing mail merge templates, with a separate merge-field form
 * that inserts fields into its document. The constructor swaps in a custom command factory that is
 * rooted at the templates folder. PrepareMergeForm binds the data source, optionally runs the
 * custom open command, and shows a new field form bound to the document. OnInsertFieldClick closes
 * that form and rebuilds it. On closing, a modified document prompts a save through the custom
 * save command, and the field form is closed.
 */
#pragma warning disable SMT0032
#region [ Using ]

using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;

using Mailmerge4Act.Conversion;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin.Forms;

using MailManager4Act.API;
using MailManager4Act.Config;
using MailManager4Act.Lang;

#endregion

namespace Mailmerge4Act.Plugin
{
	public partial class MailMergeForm : RibbonForm
	{
		#region [ Class .cstor ]

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MailMergeForm(string templatesFolder)
		{
			this.mergeFieldForm = new();

			this.InitializeComponent();

			this.templatesFolder = templatesFolder;

			// This must follow InitializeComponent, which creates richEditControl. The custom
			// factory receives the control's existing factory service, and from then on the
			// control uses it for its commands.
			CustomRichEditCommandFactoryService customCommandFactory = new(this.richEditControl, this.richEditControl.GetService<IRichEditCommandFactoryService>(), initialFolder: templatesFolder);
			this.richEditControl.ReplaceService<IRichEditCommandFactoryService>(customCommandFactory);
		}

		#endregion

		#region [ Event Handlers ]

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleReset(object sender, EventArgs e) => this.ResetState();

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IgnoreEvent(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfirmAndSaveOnClose(object? sender, FormClosingEventArgs e)
		{
			// FileName is read before the save prompt, so it holds the name in effect before any
			// save made in that prompt.
			this.FileName = this.richEditControl.Options.DocumentSaveOptions.CurrentFileName;

			if(this.richEditControl.Modified)
			{
				// Yes saves through the custom save command; a save that is cancelled leaves the
				// document modified and cancels the close, so it is never dropped. No closes
				// without saving.
				if(MessageBox.Show(text: Translations.English.xtraMessageBoxSaveTemplate, caption: Translations.English.MarkForm, buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question) == DialogResult.Yes)
				{
					new CustomSaveDocumentCommand(this.richEditControl, this.templatesFolder).Execute();
					e.Cancel = this.richEditControl.Modified;
				}
			}

			// The field form is closed together with the editor, whether or not the close was
			// cancelled above.
			if(this.mergeFieldForm is not null)
			{
				this.mergeFieldForm.Close();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PrepareMergeForm(object sender, EventArgs e)
		{
			// The control's mail merge options take whatever DataSource holds at this point; a
			// later change to DataSource is not copied over.
			this.richEditControl.Options.MailMerge.DataSource = this.DataSource;

			// The Open flag decides whether the custom open command runs before the field form
			// appears.
			if(this.Open)
			{
				new CustomOpenDocumentCommand(this.richEditControl, this.templatesFolder).Execute();
			}

			this.mergeFieldForm = new();
			this.mergeFieldForm.TablesAndFields = this.TablesAndFields;
			this.mergeFieldForm.Document = this.richEditControl.Document;
			this.mergeFieldForm.Show();

			// The ribbon page is looked up by the name "toplevelpage1".
			this.ribbonControl.SelectedPage = this.ribbonControl.Pages["toplevelpage1"];
		}

		#endregion

		#region [ Ribbon Control Handlers ]

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInsertFieldClick(object sender, ItemClickEventArgs e)
		{
			// The current field form is closed before a new one is built, so this handler keeps
			// only one field form open.
			if(this.mergeFieldForm is not null)
			{
				this.mergeFieldForm.Close();
			}

			this.mergeFieldForm = new();

			this.mergeFieldForm.TablesAndFields = this.TablesAndFields;
			this.mergeFieldForm.Document = this.richEditControl.Document;
			this.mergeFieldForm.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnImportHtmlClick(object sender, ItemClickEventArgs e)
		{
			string? htmlFile = null;

			using Mailmerge4Act.Plugin.Forms.HTMLInputForm inputForm = new Mailmerge4Act.Plugin.Forms.HTMLInputForm();
			if(inputForm.ShowDialog() is DialogResult.OK)
			{
				this.richEditControl.CreateNewDocument(true);
				// The temp path is the same fixed name on every import, so each import overwrites
				// the previous file.
				htmlFile = Path.Combine(Path.GetTempPath(), "Rich Text Format");

				File.WriteAllText(htmlFile, inputForm.HtmlTextBox.Text);
				// The new document is loaded from that file as HTML, replacing the blank one
				// created above.
				this.richEditControl.LoadDocument(htmlFile, DocumentFormat.Html);
			}
		}

		#endregion

		#region [ Dispose ]

		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only when disposing is true, then
			// the base class cleans up.
			if(this.components is not null && disposing)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
