using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using System.IO;
using System.Windows.Forms;
using Mailmerge4Act.Plugin.Lang;

namespace Mailmerge4Act.Plugin
{
    public partial class CustomSaveAsDocumentAsCommand : SaveDocumentAsCommand
    {
        #region Save As Document using RichEdit SaveFileDialog
        // Override the default save as document command with a DevExpress RichEdit specific customised SaveFileDialog.
        protected override void ExecuteCore()
        {
            // Save As always asks for a path, even when the document already has one, and writes
            // the format that the chosen name's extension names.
            using var saveFile = new SaveFileDialog();
            {
                saveFile.Filter = Lng.ConfigGrpTemplateFilter;
                saveFile.FileName = "output";
                saveFile.CheckFileExists = false;
                saveFile.CheckPathExists = true;
                // The dialog asks before overwriting here, unlike plain Save, which overwrites the
                // current file silently.
                saveFile.OverwritePrompt = true;
                saveFile.DereferenceLinks = true;
                saveFile.ValidateNames = true;
                saveFile.AddExtension = true;
            };
            // InitialFolder is applied after the dialog settings, so each save starts in that
            // folder rather than the last one used.
            saveFile.InitialDirectory = InitialFolder;

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                ((RichEditControl)Control).SaveDocument(saveFile.FileName, DocumentFormat.Undefined);
            }
        }
        #endregion
    }
    // Override the default save command with a DevExpress RichEdit specific customised SaveFileDialog.
    public partial class CustomSaveDocumentCommand : SaveDocumentCommand
    {
        #region Save Document using RichEdit SaveFileDialog
        protected override void ExecuteCore()
        {
            var richEditor = ((RichEditControl)Control);
            string currentPath = richEditor.Options.DocumentSaveOptions.CurrentFileName;
            // Only a path that still exists on disk is reused; a blank path or a deleted file
            // falls through to the dialog below.
            if (File.Exists(currentPath))
            {
                ((RichEditControl)Control).SaveDocument(currentPath, DocumentFormat.Undefined);
                // Clearing Modified marks the document as saved so no unsaved-changes prompt
                // follows.
                richEditor.Modified = false;
                return;
            }

            using var saveFile = new SaveFileDialog();
            {
                saveFile.Filter = Lng.ConfigGrpTemplateFilter;
                saveFile.FileName = "output";
                saveFile.CheckFileExists = false;
                saveFile.CheckPathExists = true;
                saveFile.OverwritePrompt = true;
                saveFile.DereferenceLinks = true;
                saveFile.ValidateNames = true;
                saveFile.AddExtension = true;
            }
            saveFile.InitialDirectory = InitialFolder;

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                ((RichEditControl)Control).SaveDocument(saveFile.FileName, DocumentFormat.Undefined);
                // Modified is only cleared when the user confirms; cancelling leaves the document
                // marked as changed.
                richEditor.Modified = false;
            }                
        }
        #endregion
    }
    // Override the default open documet command with a DevExpress RichEdit specific customised OpenFileDialog.
    public partial class CustomOpenDocumentCommand : LoadDocumentCommand
    {
        #region Open Document using RichEdit OpenFileDialog
        // Override the default open documet command with a DevExpress RichEdit specific customised OpenFileDialog.
        protected override void ExecuteCore()
        {
            using var openFile = new OpenFileDialog();
            {
                openFile.Filter = Lng.ConfigGrpTemplateFilter;
                // CheckFileExists keeps the dialog open on a typed name that does not exist, so
                // only a present file reaches LoadDocumentTemplate.
                openFile.CheckFileExists = true;
                openFile.CheckPathExists = true;
                openFile.DereferenceLinks = true;
                openFile.ValidateNames = true;
                openFile.AddExtension = true;
            }
            openFile.InitialDirectory = InitialFolder;

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                ((RichEditControl)Control).LoadDocumentTemplate(openFile.FileName, DocumentFormat.Undefined);
                {
                    RichEditControl richEditor = ((RichEditControl)Control);
                    // Loading as a template does not set the current file name, so the path is
                    // stored here to let Save overwrite this file later.
                    richEditor.Options.DocumentSaveOptions.CurrentFileName = openFile.FileName;
                    richEditor.Modified = false;
                    // Field codes are shown so the merge fields appear as codes rather than
                    // results after loading.
                    var showFieldCodesCommand= new ShowAllFieldCodesCommand(Control);
                    showFieldCodesCommand.Execute(); 
                }
            }
        }
        #endregion
    }
}
