// Stand-in for DevExpress XtraRichEdit's commands and command factory service: the commands a
// RichEditControl runs for its ribbon items, made by the control's current IRichEditCommandFactoryService.
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Commands
{
    // None: the item's action changes formatting, which the plain-text model does not hold.
    public enum RichEditCommandId
    {
        None, FileOpen, FileSave, FileSaveAs, CutSelection, CopySelection, PasteSelection, MakeTextUpperCase,
        MakeTextLowerCase, CapitalizeEachWordTextCase, ToggleTextCase, InsertPageBreak, ZoomIn, ZoomOut, ShowAllFieldCodes
    }

    public abstract class RichEditCommand
    {
        protected RichEditCommand(RichEditControl control)
        {
            Control = control;
        }

        public RichEditControl Control { get; }

        public virtual void Execute()
        {
            ExecuteCore();
        }

        protected abstract void ExecuteCore();

        internal const string Filter = "Documents (*.doc;*.docx;*.rtf;*.txt)|*.doc;*.docx;*.rtf;*.txt|Web pages (*.htm;*.html)|*.htm;*.html|All files (*.*)|*.*";
    }

    public class LoadDocumentCommand : RichEditCommand
    {
        public LoadDocumentCommand(RichEditControl control)
            : base(control)
        {
        }

        protected override void ExecuteCore()
        {
            using (var dialog = new OpenFileDialog { Filter = Filter })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Control.LoadDocument(dialog.FileName);
                }
            }
        }
    }

    public class SaveDocumentAsCommand : RichEditCommand
    {
        public SaveDocumentAsCommand(RichEditControl control)
            : base(control)
        {
        }

        protected override void ExecuteCore()
        {
            using (var dialog = new SaveFileDialog { Filter = Filter })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Control.SaveDocument(dialog.FileName, Document.FormatOf(dialog.FileName));
                }
            }
        }
    }

    // Saves to the current file; a document without one is saved through the factory's Save As command.
    public class SaveDocumentCommand : RichEditCommand
    {
        public SaveDocumentCommand(RichEditControl control)
            : base(control)
        {
        }

        protected override void ExecuteCore()
        {
            string path = Control.Options.DocumentSaveOptions.CurrentFileName;
            if (string.IsNullOrEmpty(path))
            {
                Control.GetService<Services.IRichEditCommandFactoryService>()?.CreateCommand(RichEditCommandId.FileSaveAs)?.Execute();
            }
            else
            {
                Control.SaveDocument(path, Document.FormatOf(path));
            }
        }
    }

    // The control always shows field codes, so there is nothing left to switch.
    public class ShowAllFieldCodesCommand : RichEditCommand
    {
        public ShowAllFieldCodesCommand(RichEditControl control)
            : base(control)
        {
        }

        /// <summary>
        /// Does nothing here. In DevExpress, this command switches every field in the document to
        /// show its code instead of its result.
        /// </summary>
        protected override void ExecuteCore()
        {
        }
    }

    internal class ActionCommand : RichEditCommand
    {
        private readonly Action<RichEditControl> action;

        internal ActionCommand(RichEditControl control, Action<RichEditControl> action)
            : base(control)
        {
            this.action = action;
        }

        protected override void ExecuteCore()
        {
            action(Control);
        }
    }
}

namespace DevExpress.XtraRichEdit.Services
{
    public interface IRichEditCommandFactoryService
    {
        RichEditCommand CreateCommand(RichEditCommandId id);
    }

    // The control's own factory; null for an id it has no command for.
    internal class RichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        private readonly RichEditControl control;

        internal RichEditCommandFactoryService(RichEditControl control)
        {
            this.control = control;
        }

        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            switch (id)
            {
                case RichEditCommandId.FileOpen: return new LoadDocumentCommand(control);
                case RichEditCommandId.FileSave: return new SaveDocumentCommand(control);
                case RichEditCommandId.FileSaveAs: return new SaveDocumentAsCommand(control);
                case RichEditCommandId.ShowAllFieldCodes: return new ShowAllFieldCodesCommand(control);
                case RichEditCommandId.CutSelection: return Run(c => c.Box.Cut());
                case RichEditCommandId.CopySelection: return Run(c => c.Box.Copy());
                case RichEditCommandId.PasteSelection: return Run(c => c.Box.Paste());
                case RichEditCommandId.MakeTextUpperCase: return Run(c => c.ChangeSelection(s => s.ToUpper()));
                case RichEditCommandId.MakeTextLowerCase: return Run(c => c.ChangeSelection(s => s.ToLower()));
                case RichEditCommandId.CapitalizeEachWordTextCase: return Run(c => c.ChangeSelection(s => CultureInfo.CurrentCulture.TextInfo.ToTitleCase(s.ToLower())));
                case RichEditCommandId.ToggleTextCase: return Run(c => c.ChangeSelection(s => new string(s.Select(ch => char.IsUpper(ch) ? char.ToLower(ch) : char.ToUpper(ch)).ToArray())));
                case RichEditCommandId.InsertPageBreak: return Run(c => c.ChangeSelection(s => "\f", false));
                case RichEditCommandId.ZoomIn: return Run(c => c.Zoom(1.1f));
                case RichEditCommandId.ZoomOut: return Run(c => c.Zoom(1 / 1.1f));
                default: return null;
            }
        }

        private RichEditCommand Run(Action<RichEditControl> action) => new ActionCommand(control, action);
    }
}
