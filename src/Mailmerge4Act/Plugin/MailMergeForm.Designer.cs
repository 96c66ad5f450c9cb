#region [ Using ]

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.UI;

using Mailmerge4Act.Plugin.Forms;

#endregion

namespace Mailmerge4Act.Plugin
{
	partial class MailMergeForm
	{
		#region [ Fields ]

		private IContainer components;
		private RichEditControl richEditControl;
		private RibbonControl ribbonControl;
		private RibbonPage toplevelpage1;
		private RibbonPageGroup fileGroup;
		private RibbonPageGroup mergeGroup;
		private FileOpenItem fileOpenItem;
		private FileSaveItem fileSaveItem;
		private FileSaveAsItem fileSaveAsItem;
		private BarButtonItem insertFieldItem;
		private BarButtonItem importHtmlItem;
		private RichEditBarController richEditBarController;

		/// <summary>The templates folder the open and save dialogs start in.</summary>
		private string templatesFolder;

		/// <summary>The merge-field picker shown beside the editor.</summary>
		private MergeFieldForm mergeFieldForm;

		#endregion

		#region [ Properties ]

		/// <summary>The merge data the editor's fields are bound to (a table with one column per field).</summary>
		public object DataSource { get; set; }

		/// <summary>The tables and their fields that the picker offers.</summary>
		public Dictionary<string, List<string>> TablesAndFields { get; set; }

		/// <summary>Whether the form asks for a template to open when it loads.</summary>
		public bool Open { get; set; }

		/// <summary>The document's file when the form was last closed.</summary>
		public string FileName { get; set; }

		#endregion

		#region [ InitializeComponent ]

		private void InitializeComponent()
		{
			this.components = new Container();
			this.ribbonControl = new RibbonControl();
			this.toplevelpage1 = new RibbonPage();
			this.fileGroup = new RibbonPageGroup();
			this.mergeGroup = new RibbonPageGroup();
			this.fileOpenItem = new FileOpenItem();
			this.fileSaveItem = new FileSaveItem();
			this.fileSaveAsItem = new FileSaveAsItem();
			this.insertFieldItem = new BarButtonItem();
			this.importHtmlItem = new BarButtonItem();
			this.richEditBarController = new RichEditBarController(this.components);
			this.richEditControl = new RichEditControl();
			((ISupportInitialize) this.ribbonControl).BeginInit();
			((ISupportInitialize) this.richEditBarController).BeginInit();
			this.SuspendLayout();
			//
			// ribbonControl
			//
			this.ribbonControl.Items.AddRange(new BarItem[] { this.fileOpenItem, this.fileSaveItem, this.fileSaveAsItem, this.insertFieldItem, this.importHtmlItem });
			this.ribbonControl.Pages.Add(this.toplevelpage1);
			this.ribbonControl.ShowApplicationButton = DefaultBoolean.False;
			SetControlName(this.ribbonControl, "ribbonControl");
			//
			// toplevelpage1
			//
			this.toplevelpage1.Groups.AddRange(new RibbonPageGroup[] { this.fileGroup, this.mergeGroup });
			this.toplevelpage1.Name = "toplevelpage1";
			//
			// fileGroup, mergeGroup
			//
			this.fileGroup.ItemLinks.AddRange(new BarItem[] { this.fileOpenItem, this.fileSaveItem, this.fileSaveAsItem });
			this.fileGroup.Name = "fileGroup";
			this.mergeGroup.ItemLinks.AddRange(new BarItem[] { this.insertFieldItem, this.importHtmlItem });
			this.mergeGroup.Name = "mergeGroup";
			//
			// insertFieldItem
			//
			this.insertFieldItem.Caption = "Insert Field";
			this.insertFieldItem.Name = "insertFieldItem";
			this.insertFieldItem.ItemClick += new ItemClickEventHandler(this.OnInsertFieldClick);
			//
			// importHtmlItem
			//
			this.importHtmlItem.Caption = "Import HTML";
			this.importHtmlItem.Name = "importHtmlItem";
			this.importHtmlItem.ItemClick += new ItemClickEventHandler(this.OnImportHtmlClick);
			//
			// richEditBarController: runs the file items' commands through the control's current command factory.
			//
			this.richEditBarController.BarItems.Add(this.fileOpenItem);
			this.richEditBarController.BarItems.Add(this.fileSaveItem);
			this.richEditBarController.BarItems.Add(this.fileSaveAsItem);
			this.richEditBarController.Control = this.richEditControl;
			//
			// richEditControl
			//
			this.richEditControl.Dock = DockStyle.Fill;
			this.richEditControl.MenuManager = this.ribbonControl;
			SetControlName(this.richEditControl, "richEditControl");
			//
			// MailMergeForm
			//
			this.ClientSize = new Size(900, 640);
			AddControl(GetControlCollection(this), this.richEditControl);
			AddControl(GetControlCollection(this), this.ribbonControl);
			SetRibbonControl(this, this.ribbonControl);
			SetStartPosition(this, FormStartPosition.CenterScreen);
			SetControlName(this, "MailMergeForm");
			SetControlText(this, Translations.English.MarkForm);
			AttachLoad(this, new EventHandler(this.PrepareMergeForm));
			AttachFormClosing(this, new FormClosingEventHandler(this.ConfirmAndSaveOnClose));
			EndInitialization(this.ribbonControl);
			EndInitialization(this.richEditBarController);
			ResumeFormLayout(this, false);
			PerformControlLayout(this);
		}

		#endregion

		#region [ File items ]

		// The editor's file items; the DevExpress stand-in has none, so they are declared here with their command ids.
		private sealed class FileOpenItem : RichEditButtonItem { public FileOpenItem() : base(RichEditCommandId.FileOpen) { } }

		private sealed class FileSaveItem : RichEditButtonItem { public FileSaveItem() : base(RichEditCommandId.FileSave) { } }

		private sealed class FileSaveAsItem : RichEditButtonItem { public FileSaveAsItem() : base(RichEditCommandId.FileSaveAs) { } }

		#endregion
	}
}
