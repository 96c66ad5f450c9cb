/*
 * Replaces the editor's open command: the user picks an existing file, which is loaded as a
 * Doc-format template, recorded as the control's current file name, marked unmodified, and shown
 * with its field codes.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using System.Windows.Forms;

namespace Mailmerge4Act.Plugin
{
    public partial class CustomOpenDocumentCommand : LoadDocumentCommand
    {
        protected override void ExecuteCore()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DereferenceLinks = true;
            openFileDialog.ValidateNames = true;
            openFileDialog.AddExtension = true;
            openFileDialog.InitialDirectory = DefaultDirectory;

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // If loading fails, the current file name and modified flag keep their earlier values.
            if (!((RichEditControl)Control).LoadDocumentTemplate(openFileDialog.FileName, DevExpress.XtraRichEdit.DocumentFormat.Doc))
                return;

            RichEditControl richEditor = (RichEditControl)Control;
            // The save command writes straight back to this path when the file still exists,
            // instead of prompting.
            richEditor.Options.DocumentSaveOptions.CurrentFileName = openFileDialog.FileName;
            richEditor.Modified = false;

            // Runs only after a successful load, so the new document shows its field codes.
            new ShowAllFieldCodesCommand(Control).Execute();
        }
    }
}
