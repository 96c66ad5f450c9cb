using DevExpress.XtraRichEdit;

namespace Mailmerge4Act.Plugin
{
    // The constructor the command factory calls and the folder each dialog starts in (the classes are in CustomCommands.cs).
    public partial class CustomSaveAsDocumentAsCommand
    {
        public CustomSaveAsDocumentAsCommand(RichEditControl control, string initialFolder) : base(control) => InitialFolder = initialFolder;

        public string InitialFolder { get; set; }
    }

    public partial class CustomSaveDocumentCommand
    {
        public CustomSaveDocumentCommand(RichEditControl control, string initialFolder) : base(control) => InitialFolder = initialFolder;

        public string InitialFolder { get; set; }
    }

    public partial class CustomOpenDocumentCommand
    {
        public CustomOpenDocumentCommand(RichEditControl control, string initialFolder) : base(control) => InitialFolder = initialFolder;

        public string InitialFolder { get; set; }
    }
}
