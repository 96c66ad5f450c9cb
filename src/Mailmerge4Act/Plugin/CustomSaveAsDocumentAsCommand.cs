using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit;
using System.Windows.Forms;

namespace Mailmerge4Act.Plugin
{
    /// <summary>
    /// Custom SaveAsCommand, that lets you to save the working file in a different place that it actually is, and doesn't 
    /// change to the new path. Normally, the RichEditorControl, doesn't allow the Template to be saved with ReadOnly acces
    /// </summary>
    public partial class CustomSaveAsDocumentAsCommand : SaveDocumentAsCommand
    {
        /// <summary>
        /// Shows its own dialog and saves through the control directly, so the editor's read-only
        /// check on the template is bypassed.
        /// </summary>
        protected override void ExecuteCore()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "";
            saveFileDialog.FileName = "";
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.DereferenceLinks = true;
            saveFileDialog.ValidateNames = true;
            saveFileDialog.AddExtension = true;
            // The file name is never updated after saving, so later plain saves still go to the
            // template's own file.
            saveFileDialog.InitialDirectory = DefaultDirectory;

            // Cancelling leaves the document and its current file name untouched.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            ((RichEditControl)Control).SaveDocument(saveFileDialog.FileName, DevExpress.XtraRichEdit.DocumentFormat.Doc);
        }
    }
}
