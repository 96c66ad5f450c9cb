// Stand-in for DevExpress XtraRichEdit's document API (DevExpress.XtraRichEdit.API.Native): one small
// document model shared by RichEditControl and RichEditDocumentServer. It is plain text in which a field
// is kept inline as "{ CODE }"; that text (UTF-8, CRLF lines) is the stand-in's file format for every
// DocumentFormat but Html. A brace always opens or closes a field. A document loaded or set as HTML also
// keeps that HTML, fields and all (braces in styles, scripts and comments aside), until its text is changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum MergeMode { NewParagraph, NewSection, JoinTables }

    public class MailMergeOptions
    {
        public object DataSource { get; set; }
        public MergeMode MergeMode { get; set; } = MergeMode.NewSection;
    }

    public class DocumentPosition
    {
        internal DocumentPosition(int offset)
        {
            Offset = offset;
        }

        internal int Offset { get; }

        public int ToInt() => Offset;
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            Start = new DocumentPosition(start);
            End = new DocumentPosition(start + length);
            Length = length;
        }

        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
    }

    public class Field
    {
        // open and close are the offsets of the field's two braces.
        internal Field(int open, int close)
        {
            Range = new DocumentRange(open, close - open + 1);
            CodeRange = new DocumentRange(open + 1, close - open - 1);
        }

        public DocumentRange Range { get; }
        public DocumentRange CodeRange { get; }
    }

    public class FieldCollection
    {
        private readonly Document document;

        internal FieldCollection(Document document)
        {
            this.document = document;
        }

        public int Count => document.FindFields().Count;

        public Field this[int index] => document.FindFields()[index];

        public Field Create(DocumentPosition start, string code)
        {
            var range = document.InsertText(start, "{ " + (code ?? string.Empty).Trim() + " }");
            return new Field(range.Start.Offset, range.End.Offset - 1);
        }
    }

    public class Document
    {
        private const string WinAnsi80 = "\u20ac\u0081\u201a\u0192\u201e\u2026\u2020\u2021\u02c6\u2030\u0160\u2039\u0152\u008d\u017d\u008f\u0090\u2018\u2019\u201c\u201d\u2022\u2013\u2014\u02dc\u2122\u0161\u203a\u0153\u009d\u017e\u0178";
        private string text = string.Empty;
        private string html;

        internal Document()
        {
            Fields = new FieldCollection(this);
        }

        // Raised on every change made through the API or a load, with the selection to show after it.
        internal event Action<int, int> Changed;

        // The control reports its caret (a model offset) through this.
        internal Func<int> Caret;

        internal bool Modified { get; set; }

        internal string Content => text;

        public FieldCollection Fields { get; }

        public DocumentRange Range => new DocumentRange(0, text.Length);

        public DocumentPosition CaretPosition => new DocumentPosition(Math.Max(0, Math.Min(Caret?.Invoke() ?? text.Length, text.Length)));

        public string GetText(DocumentRange range) => text.Substring(range.Start.Offset, range.Length);

        public void Delete(DocumentRange range)
        {
            Replace(range.Start.Offset, range.Length, string.Empty, false);
        }

        public DocumentRange InsertText(DocumentPosition position, string value)
        {
            value = Normalize(value);
            Replace(position.Offset, 0, value, false);
            return new DocumentRange(position.Offset, value.Length);
        }

        public DocumentRange AppendText(string value) => InsertText(Range.End, value);

        internal void Replace(int start, int length, string value, bool select)
        {
            text = text.Substring(0, start) + value + text.Substring(start + length);
            html = null;
            Modified = true;
            Changed?.Invoke(select ? start : start + value.Length, select ? value.Length : 0);
        }

        internal void SetContent(string value, bool modified)
        {
            text = Normalize(value);
            html = null;
            Modified = modified;
            Changed?.Invoke(0, 0);
        }

        // A change typed into the control's box: the box already shows it.
        internal void SetTypedContent(string value)
        {
            text = Normalize(value);
            html = null;
            Modified = true;
        }

        internal static string Normalize(string value) => (value ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');

        internal List<Field> FindFields() => FindFields(text);

        /// <summary>
        /// Here every matched brace pair counts as a field, nested ones included, and a '}' with no
        /// open brace before it is skipped. In DevExpress, Document.Fields holds only fields
        /// inserted as fields, and braces typed as text stay plain characters.
        /// </summary>
        private static List<Field> FindFields(string text)
        {
            var fields = new List<Field>();
            var open = new Stack<int>();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '{')
                {
                    open.Push(i);
                }
                else if (text[i] == '}' && open.Count > 0)
                {
                    fields.Add(new Field(open.Pop(), i));
                }
            }
            return fields.OrderBy(f => f.Range.Start.Offset).ToList();
        }

        internal void Load(Stream stream, DocumentFormat format)
        {
            string content = new StreamReader(stream, Encoding.UTF8, true).ReadToEnd();
            // Rtf, OpenXml, Doc and PlainText all read the file as text here: UTF-8 unless a byte
            // order mark names another encoding. So a real RTF, DOCX or DOC file comes in as its
            // raw markup or bytes, whereas DevExpress parses each of those formats.
            bool html = format == DocumentFormat.Html || format == DocumentFormat.Undefined && content.TrimStart().StartsWith("<");
            if (html)
            {
                SetHtml(content, false);
            }
            else
            {
                SetContent(content, false);
            }
        }

        internal void Save(Stream stream, DocumentFormat format)
        {
            // An Rtf, OpenXml or Doc save writes the same CRLF text as PlainText, so the file
            // lacks that format's structure. DevExpress writes each format's own layout.
            string content = format == DocumentFormat.Html ? Html : text.Replace("\n", "\r\n");
            byte[] bytes = new UTF8Encoding(false).GetBytes(content);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        internal static DocumentFormat FormatOf(string path)
        {
            string ext = Path.GetExtension(path ?? string.Empty).ToLowerInvariant();
            return ext == ".htm" || ext == ".html" ? DocumentFormat.Html : ext == ".txt" ? DocumentFormat.PlainText : DocumentFormat.Undefined;
        }

        internal string Html
        {
            // Without kept HTML, the result is one <p> per line, each line HTML-encoded and with
            // no styles. For example, text "a<b\nc" gives
            // <html><body><p>a&lt;b</p><p>c</p></body></html>. DevExpress's HTML export carries
            // the document's formatting as CSS.
            get => html ?? "<html><body>" + string.Concat(text.Split('\n').Select(l => "<p>" + WebUtility.HtmlEncode(l) + "</p>")) + "</body></html>";
            set => SetHtml(value ?? string.Empty, true);
        }

        private void SetHtml(string value, bool modified)
        {
            SetContent(FromHtml(value), modified);
            html = value;
        }

        private static string FromHtml(string html)
        {
            html = Regex.Replace(html, @"<!--.*?-->|<(head|script|style)\b.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"\s+", " ");
            html = Regex.Replace(html, @"<br\b[^>]*>|</(p|div|h[1-6]|li|tr|table|ul|ol)\s*>", "\u0001", RegexOptions.IgnoreCase);
            html = WebUtility.HtmlDecode(Regex.Replace(html, @"<[^>]*>", string.Empty));
            var lines = html.Split('\u0001').Select(l => l.Trim(' ').Replace('\u00a0', ' ')).ToList();
            if (lines.Count > 1 && lines[lines.Count - 1].Length == 0)
            {
                lines.RemoveAt(lines.Count - 1);
            }
            return string.Join("\n", lines);
        }

        // The target gets the document once per record of the data source, each MERGEFIELD replaced by the
        // record's value (HTML-encoded in an HTML document).
        internal void MergeInto(Document target, MailMergeOptions options, object defaultSource)
        {
            object source = options?.DataSource ?? defaultSource;
            if (source is IListSource listSource)
            {
                source = listSource.GetList();
            }
            IEnumerable records = source == null ? new object[0] : source as IEnumerable ?? new[] { source };
            string content = html ?? text;
            // Styles, scripts and comments are blanked out where fields are looked for, so their braces are none.
            var all = FindFields(html == null ? text : Regex.Replace(html, @"<!--.*?-->|<(style|script)\b.*?</\1\s*>", m => new string(' ', m.Length), RegexOptions.Singleline | RegexOptions.IgnoreCase));
            var fields = all.Where(f => !all.Any(o => o.Range.Start.Offset < f.Range.Start.Offset && o.Range.End.Offset >= f.Range.End.Offset)).ToList();
            var parts = new List<string>();
            foreach (object record in records)
            {
                var sb = new StringBuilder();
                int at = 0;
                foreach (var field in fields)
                {
                    sb.Append(content, at, field.Range.Start.Offset - at);
                    string code = content.Substring(field.CodeRange.Start.Offset, field.CodeRange.Length);
                    string value = FieldResult(html == null ? code : WebUtility.HtmlDecode(code), record);
                    sb.Append(value == null ? content.Substring(field.Range.Start.Offset, field.Range.Length) : html == null ? value : WebUtility.HtmlEncode(value));
                    at = field.Range.End.Offset;
                }
                parts.Add(sb.Append(content.Substring(at)).ToString());
            }
            string merged = string.Join(options?.MergeMode == MergeMode.NewSection || options == null ? "\f" : "\n", parts);
            if (html == null)
            {
                target.SetContent(merged, true);
            }
            else
            {
                target.SetHtml(merged, true);
            }
        }

        private static string FieldResult(string code, object record)
        {
            var m = Regex.Match(code, @"^\s*MERGEFIELD\s+(?:""([^""]*)""|([^\s\\]+))", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                return null;
            }
            string name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
            var property = TypeDescriptor.GetProperties(record).Find(name.Trim(), true);
            return Convert.ToString(property?.GetValue(record)) ?? string.Empty;
        }

        // A PDF of the text in Helvetica 10pt on Letter pages; a form feed starts a new page.
        internal void ExportToPdf(Stream stream)
        {
            const double width = 468, size = 10;
            var pages = new List<List<string>> { new List<string>() };
            foreach (string paragraph in text.Split('\n'))
            {
                string[] parts = paragraph.Split('\f');
                for (int p = 0; p < parts.Length; p++)
                {
                    if (p > 0)
                    {
                        pages.Add(new List<string>());
                        if (parts[p].Length == 0)
                        {
                            continue;
                        }
                    }
                    foreach (string line in Wrap(parts[p].Replace('\t', ' '), width / size))
                    {
                        if (pages[pages.Count - 1].Count == 54)
                        {
                            pages.Add(new List<string>());
                        }
                        pages[pages.Count - 1].Add(line);
                    }
                }
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            void Obj(string body)
            {
                offsets.Add(pdf.Length);
                pdf.Append(offsets.Count).Append(" 0 obj\n").Append(body).Append("\nendobj\n");
            }
            Obj("<< /Type /Catalog /Pages 2 0 R >>");
            Obj("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((_, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>");
            Obj("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            foreach (var page in pages)
            {
                Obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (offsets.Count + 2) + " 0 R >>");
                string content = "BT /F1 10 Tf 12 TL 72 732 Td\n" + string.Concat(page.Select(l => "(" + PdfString(l) + ") '\n")) + "ET";
                Obj("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(offsets.Count + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(offsets.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            byte[] bytes = Encoding.ASCII.GetBytes(pdf.ToString());
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        // Breaks a paragraph into lines no wider than the given width in ems (Helvetica widths, roughly).
        private static IEnumerable<string> Wrap(string paragraph, double ems)
        {
            do
            {
                int end = 0, space = -1;
                double used = 0;
                while (end < paragraph.Length && (used += CharWidth(paragraph[end])) <= ems)
                {
                    if (paragraph[end++] == ' ')
                    {
                        space = end;
                    }
                }
                if (end < paragraph.Length && space > 0)
                {
                    end = space;
                }
                end = Math.Max(end, Math.Min(1, paragraph.Length));
                yield return paragraph.Substring(0, end).TrimEnd(' ');
                paragraph = paragraph.Substring(end);
            }
            while (paragraph.Length > 0);
        }

        private static double CharWidth(char c) => c == ' ' || c == 'i' || c == 'l' || c == '.' || c == ',' ? 0.28 : char.IsUpper(c) || c == 'm' || c == 'w' ? 0.72 : 0.56;

        private static string PdfString(string line)
        {
            var sb = new StringBuilder();
            foreach (char c in line)
            {
                // A character that WinAnsiEncoding has no code for comes out as '?', and a control
                // character below 32 comes out as a space. This is because the pages use only the
                // standard Helvetica font, with no font embedded. DevExpress's PDF export draws
                // text with the document's own fonts.
                int code = c >= 0x80 && c < 0xa0 ? '?' : WinAnsi80.IndexOf(c) is int i && i >= 0 ? 0x80 + i : c <= 0xff ? c : '?';
                if (code == '(' || code == ')' || code == '\\')
                {
                    sb.Append('\\').Append((char)code);
                }
                else if (code < 32 || code > 126)
                {
                    sb.Append('\\').Append(Convert.ToString(code < 32 ? 32 : code, 8).PadLeft(3, '0'));
                }
                else
                {
                    sb.Append((char)code);
                }
            }
            return sb.ToString();
        }
    }
}
