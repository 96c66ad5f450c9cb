// Stand-in for DevExpress XtraRichEdit's editor and document server (RichEditControl, RichEditDocumentServer):
// both hold the plain-text-with-fields Document of API.Native; the control shows it in a TextBox, field codes
// and all, and keeps the two in step. Loading, saving, mail merge and PDF export are shared extension methods.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Doc }

    public enum RichEditRulerVisibility { Auto, Visible, Hidden }

    public enum RichEditViewType { Simple, Draft, PrintLayout }

    public enum DocumentLayoutUnit { Document, Pixel }

    public class DocumentSaveOptions
    {
        public string CurrentFileName { get; set; } = string.Empty;
    }

    public class RichEditMailMergeOptions
    {
        public object DataSource { get; set; }
    }

    public class RulerOptions
    {
        /// <summary>
        /// Nothing reads Visibility here, so no ruler is ever shown. In DevExpress, this setting
        /// decides whether the control's rulers appear.
        /// </summary>
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class RichEditControlOptions
    {
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
        public RichEditMailMergeOptions MailMerge { get; } = new RichEditMailMergeOptions();
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
    }

    public interface IRichEditDocumentServer
    {
        Document Document { get; }
        RichEditControlOptions Options { get; }
        bool Modified { get; set; }
        string Text { get; set; }
        string HtmlText { get; set; }
    }

    public static class RichEditDocumentServerExtensions
    {
        public static void LoadDocument(this IRichEditDocumentServer server, string fileName) => server.LoadDocument(fileName, DocumentFormat.Undefined);

        public static void LoadDocument(this IRichEditDocumentServer server, string fileName, DocumentFormat format)
        {
            server.LoadDocumentTemplate(fileName, format);
            server.Options.DocumentSaveOptions.CurrentFileName = fileName;
        }

        // Like LoadDocument, but the file does not become the document's current file.
        public static void LoadDocumentTemplate(this IRichEditDocumentServer server, string fileName, DocumentFormat format)
        {
            using (var file = File.OpenRead(fileName))
            {
                server.Document.Load(file, format == DocumentFormat.Undefined ? Document.FormatOf(fileName) : format);
            }
        }

        public static void LoadDocument(this IRichEditDocumentServer server, Stream stream, DocumentFormat format) => server.Document.Load(stream, format);

        public static void SaveDocument(this IRichEditDocumentServer server, string fileName, DocumentFormat format)
        {
            using (var file = File.Create(fileName))
            {
                server.Document.Save(file, format == DocumentFormat.Undefined ? Document.FormatOf(fileName) : format);
            }
            server.Options.DocumentSaveOptions.CurrentFileName = fileName;
            server.Modified = false;
        }

        public static void SaveDocument(this IRichEditDocumentServer server, Stream stream, DocumentFormat format) => server.Document.Save(stream, format);

        /// <summary>
        /// Here raiseInvalidOperation is ignored and the result is always true. DevExpress's method
        /// returns false when no new document was created.
        /// </summary>
        public static bool CreateNewDocument(this IRichEditDocumentServer server, bool raiseInvalidOperation = false)
        {
            server.Document.SetContent(string.Empty, false);
            server.Options.DocumentSaveOptions.CurrentFileName = string.Empty;
            return true;
        }

        public static MailMergeOptions CreateMailMergeOptions(this IRichEditDocumentServer server) => new MailMergeOptions();

        // Options may be null: then each record starts a new page and Options.MailMerge.DataSource is used.
        public static void MailMerge(this IRichEditDocumentServer server, MailMergeOptions options, IRichEditDocumentServer target) => server.Document.MergeInto(target.Document, options, server.Options.MailMerge.DataSource);

        public static void MailMerge(this IRichEditDocumentServer server, IRichEditDocumentServer target) => server.MailMerge(null, target);

        public static void MailMerge(this IRichEditDocumentServer server, MailMergeOptions options, Stream stream, DocumentFormat format)
        {
            var target = new RichEditDocumentServer();
            server.MailMerge(options, target);
            target.Document.Save(stream, format);
        }

        public static void MailMerge(this IRichEditDocumentServer server, MailMergeOptions options, string fileName, DocumentFormat format)
        {
            using (var file = File.Create(fileName))
            {
                server.MailMerge(options, file, format);
            }
        }

        public static void MailMerge(this IRichEditDocumentServer server, Stream stream, DocumentFormat format) => server.MailMerge((MailMergeOptions)null, stream, format);

        public static void MailMerge(this IRichEditDocumentServer server, string fileName, DocumentFormat format) => server.MailMerge((MailMergeOptions)null, fileName, format);

        public static void ExportToPdf(this IRichEditDocumentServer server, Stream stream) => server.Document.ExportToPdf(stream);

        public static void ExportToPdf(this IRichEditDocumentServer server, string fileName)
        {
            using (var file = File.Create(fileName))
            {
                server.Document.ExportToPdf(file);
            }
        }
    }

    public class RichEditDocumentServer : IRichEditDocumentServer, IDisposable
    {
        public Document Document { get; } = new Document();
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public bool Modified { get => Document.Modified; set => Document.Modified = value; }
        public string Text { get => Document.Content; set => Document.SetContent(value, true); }
        public string HtmlText { get => Document.Html; set => Document.Html = value; }

        public void Dispose()
        {
        }
    }

    public class RichEditControl : UserControl, IRichEditDocumentServer
    {
        private readonly TextBox box = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
        private bool showing;

        public RichEditControl()
        {
            Controls.Add(box);
            Document.Caret = () => ToModel(box.SelectionStart);
            Document.Changed += Show;
            box.TextChanged += (s, e) =>
            {
                if (!showing)
                {
                    Document.SetTypedContent(box.Text);
                }
            };
            services[typeof(IRichEditCommandFactoryService)] = new RichEditCommandFactoryService(this);
        }

        public Document Document { get; } = new Document();
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public bool Modified { get => Document.Modified; set => Document.Modified = value; }
        public override string Text { get => Document.Content; set => Document.SetContent(value, true); }
        public string HtmlText { get => Document.Html; set => Document.Html = value; }
        public bool ReadOnly { get => box.ReadOnly; set => box.ReadOnly = value; }
        /// <summary>
        /// ActiveViewType, LayoutUnit and MenuManager are only stored, and the TextBox looks the
        /// same for every value. In DevExpress, the view type switches the control between its
        /// Simple, Draft and Print Layout views.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public T GetService<T>() where T : class => services.TryGetValue(typeof(T), out object service) ? (T)service : null;

        public void ReplaceService<T>(T service) where T : class
        {
            services[typeof(T)] = service;
        }

        internal TextBox Box => box;

        // Mono gives the box its first, one-line height back when the box's window is made; fill again.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        // Replaces the selected text with change(selected text), selected after or with the caret after it.
        internal void ChangeSelection(Func<string, string> change, bool select = true)
        {
            int start = ToModel(box.SelectionStart), end = ToModel(box.SelectionStart + box.SelectionLength);
            Document.Replace(start, end - start, change(Document.Content.Substring(start, end - start)), select);
        }

        internal void Zoom(float factor)
        {
            box.Font = new Font(box.Font.FontFamily, Math.Max(4f, Math.Min(72f, box.Font.Size * factor)));
        }

        private void Show(int start, int length)
        {
            showing = true;
            box.Text = Document.Content.Replace("\n", "\r\n");
            showing = false;
            box.Select(ToBox(start), ToBox(start + length) - ToBox(start));
        }

        // The box may show a line break as CR LF where the document has LF alone.
        private int ToModel(int index)
        {
            string shown = box.Text;
            int offset = 0;
            for (int i = 0; i < Math.Min(index, shown.Length); i++)
            {
                offset += shown[i] == '\r' ? 0 : 1;
            }
            return offset;
        }

        private int ToBox(int offset)
        {
            string shown = box.Text;
            int i = 0;
            for (int n = 0; i < shown.Length && n < offset; i++)
            {
                n += shown[i] == '\r' ? 0 : 1;
            }
            return i;
        }
    }
}
