/*
 * Replaces the rich-edit control's save-as, save and open commands so that each one works with a
 * Word .doc file picked in a standard file dialog. Save writes straight to the document's current
 * file name when that file exists, and shows the dialog otherwise. Open stores the chosen path as
 * that current file name, which is what lets a later save skip the dialog. Both save and open
 * clear the control's modified flag.
 */
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

namespace Mailmerge4Act.Plugin
{
    public partial class CustomSaveAsDocumentAsCommand : SaveDocumentAsCommand
    {
        protected override void ExecuteCore()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Word Documents(*.doc)|*.doc";
            dialog.FileName = "Document.doc";
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = true;
            dialog.OverwritePrompt = true;
            dialog.DereferenceLinks = true;
            dialog.ValidateNames = true;
            dialog.AddExtension = true;
            dialog.InitialDirectory = DefaultDirectory;
            // Cancelling the dialog returns without saving or touching the document.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            ((RichEditControl)base.Control).SaveDocument(dialog.FileName, DocumentFormat.Doc);
        }
    }

    public partial class CustomSaveDocumentCommand : SaveDocumentCommand
    {

        protected override void ExecuteCore()
        {
            RichEditControl richEditor = (RichEditControl)base.Control;
            string currentFileName = richEditor.Options.DocumentSaveOptions.CurrentFileName;
            // The current name is set by the open command after a load; when it is null, empty or
            // names a deleted file, File.Exists returns false and the dialog below is used
            // instead.
            if (File.Exists(currentFileName))
            {
                richEditor.SaveDocument(currentFileName, DocumentFormat.Doc);
                richEditor.Modified = false;
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Word Documents(*.doc)|*.doc";
            dialog.FileName = "Document.doc";
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = true;
            dialog.OverwritePrompt = true;
            dialog.DereferenceLinks = true;
            dialog.ValidateNames = true;
            dialog.AddExtension = true;
            dialog.InitialDirectory = DefaultDirectory;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            ((RichEditControl)base.Control).SaveDocument(dialog.FileName, DocumentFormat.Doc);
            richEditor.Modified = false;
        }
    }

    public partial class CustomOpenDocumentCommand : LoadDocumentCommand
    {

        protected override void ExecuteCore()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Word Documents(*.DOC)|*.doc";
            // CheckFileExists keeps the dialog open on a typed name for a missing file, so only a
            // present file reaches LoadDocumentTemplate.
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.DereferenceLinks = true;
            dialog.ValidateNames = true;
            dialog.AddExtension = true;
            dialog.InitialDirectory = DefaultDirectory;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ((RichEditControl)base.Control).LoadDocumentTemplate(dialog.FileName, DocumentFormat.Doc);
                RichEditControl control = (RichEditControl)base.Control;
                control.Options.DocumentSaveOptions.CurrentFileName = dialog.FileName;
                // A document that has just been loaded starts out unmodified.
                control.Modified = false;
                // Field codes are shown rather than their results, so merge fields appear as codes
                // after opening.
                new ShowAllFieldCodesCommand(base.Control).Execute();
            }
        }
    }
}
