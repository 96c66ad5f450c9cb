using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using System.Windows.Forms;
using System.IO;

namespace Mailmerge4Act.Plugin
{
    /// <summary>
    /// Custom SaveCommand, that lets you to save the working file in a different place that it actually is. Normally, the RichEditorControl, 
    /// doesn't allow to save the Template file when it has ReadOnly attribute.
    /// </summary>
    public partial class CustomSaveDocumentCommand : SaveDocumentCommand
    {
        protected override void ExecuteCore()
        {
            RichEditControl richEditor = (RichEditControl)Control;
            // This name is set when a template is opened, so a plain save writes back to the
            // template's own file.
            string fileName = richEditor.Options.DocumentSaveOptions.CurrentFileName;

            // Only an existing file is overwritten silently. A new or deleted path falls through
            // to the dialog, so a save never creates a file the user did not pick.
            if (File.Exists(fileName))
            {
                richEditor.SaveDocument(fileName, DevExpress.XtraRichEdit.DocumentFormat.Doc);
                // Clears the unsaved-changes flag only after a write. A cancelled dialog leaves it
                // set.
                richEditor.Modified = false;
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "";
            saveFileDialog.FileName = "";
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.DereferenceLinks = true;
            saveFileDialog.ValidateNames = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.InitialDirectory = DefaultDirectory;

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            ((RichEditControl)Control).SaveDocument(saveFileDialog.FileName, DevExpress.XtraRichEdit.DocumentFormat.Doc);
            // The chosen path is not stored, so the next save still targets the original file
            // name.
            richEditor.Modified = false;
        }
    }
}
