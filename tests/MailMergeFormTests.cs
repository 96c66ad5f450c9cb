/*
 * Drives MailMergeForm on Mono's managed dialogs. A template is built by inserting two merge
 * fields, saved through the editor's replaced command factory and reopened by the form's custom
 * open command. HTML files and imported HTML are read and saved with their markup. Each modal
 * dialog would block the test thread, so a WinForms timer is started before the action that shows
 * it. The timer polls the open forms and answers the first visible one of the named type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Forms;
using Xunit;

namespace Mailmerge4Act.Tests
{
    public class MailMergeFormTests
    {
        [Fact]
        public void TemplateWithTwoFieldsIsSavedAndReopenedByTheCustomCommands()
        {
            // A GUID-named folder keeps each run's templates apart.
            string folder = Path.Combine(Path.GetTempPath(), "Templates" + Guid.NewGuid().ToString("N"));
            string path = Path.Combine(folder, "welcome.doc");
            Directory.CreateDirectory(folder);
            var tables = new Dictionary<string, List<string>> { ["Contact"] = new List<string> { "First Name", "Company" } };

            // TablesAndFields gives the field picker its table and field names, and the two fields
            // inserted below come from this list.
            using (var form = new MailMergeForm(folder) { TablesAndFields = tables })
            {
                form.Show();
                var editor = (RichEditControl)Behind.Get(form, "richEditControl");
                var picker = (MergeFieldForm)Behind.Get(form, "mergeFieldForm");
                editor.Document.AppendText("Dear ");
                // The picker inserts each field where the text ends, so the document reads "Dear
                // ", field, ", of ", field.
                picker.InsertField("Contact", "First Name");
                editor.Document.AppendText(", of ");
                picker.InsertField("Contact", "Company");

                // The editor's Save goes through the replaced factory to the custom command, whose dialog is answered.
                var save = editor.GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.FileSave);
                Assert.IsType<CustomSaveDocumentCommand>(save);
                // The answering timer has to be running before Execute, because the save dialog it
                // answers is shown from inside Execute.
                using (AnswerFileDialog(path))
                {
                    save.Execute();
                }
                // A completed save clears the editor's Modified flag, which is also what lets the
                // first form close without asking.
                Assert.False(editor.Modified);
                form.Close();
            }

            // Open asks for the template through the custom open command when the form loads.
            using (var form = new MailMergeForm(folder) { TablesAndFields = tables, Open = true })
            using (AnswerFileDialog(path))
            {
                form.Show();
                var document = ((RichEditControl)Behind.Get(form, "richEditControl")).Document;
                // Each field's code text is read from its CodeRange. "First Name" keeps its quotes
                // because of the space in it, and Company has none.
                var codes = Enumerable.Range(0, document.Fields.Count).Select(i => document.GetText(document.Fields[i].CodeRange).Trim()).ToList();
                Assert.Equal(new[] { "MERGEFIELD \"First Name\"", "MERGEFIELD Company" }, codes);
                // The reopened document shows fields as codes in braces, not as merged values.
                Assert.StartsWith("Dear {", document.GetText(document.Range));

                // Closing with changes asks; Yes saves them in place before the form closes.
                document.AppendText("Regards");
                // The MessageBoxForm answered Yes makes the close save first, and the asserts show
                // the form disposed by the time Close returns.
                using (Answer("MessageBoxForm", box => box.DialogResult = DialogResult.Yes))
                {
                    form.Close();
                    Assert.True(form.IsDisposed);
                }
            }
            // The appended text reached the file at the same path, so Yes saved in place.
            Assert.EndsWith("Regards", File.ReadAllText(path));
        }

        [Fact]
        public void HtmlTemplatesAndImportedHtmlAreReadAsHtml()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Templates" + Guid.NewGuid().ToString("N"));
            string path = Path.Combine(folder, "news.htm");
            Directory.CreateDirectory(folder);
            File.WriteAllText(path, "<html><body><p>Dear <b>friend</b></p></body></html>");

            // A typed name of a missing file keeps the open dialog up, with a message, until it is cancelled.
            using (var form = new MailMergeForm(folder) { TablesAndFields = new Dictionary<string, List<string>>(), Open = true })
            using (AnswerFileDialog(Path.Combine(folder, "missing.htm")))
            using (Answer("MessageBoxForm", box =>
            {
                // The file dialog is still open when the message appears. The box answer is set
                // first, then a Cancel click is posted to the dialog so it runs after the box has
                // closed.
                var dialog = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "DialogForm");
                box.DialogResult = DialogResult.OK;
                dialog.BeginInvoke(new MethodInvoker(((Button)dialog.CancelButton).PerformClick));
            }))
            {
                form.Show();
                // After the cancelled open, the editor stays empty.
                Assert.Equal("", ((RichEditControl)Behind.Get(form, "richEditControl")).Text);
                form.Close();
            }

            using (var form = new MailMergeForm(folder) { TablesAndFields = new Dictionary<string, List<string>>(), Open = true })
            using (AnswerFileDialog(path))
            {
                form.Show();
                var editor = (RichEditControl)Behind.Get(form, "richEditControl");
                // The HTML file loads as formatted text, so the tags are gone from the plain text.
                Assert.Equal("Dear friend", editor.Text);
                // Saving a template that was opened from an .htm file writes HTML back, which
                // keeps the bold tag.
                editor.GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.FileSave).Execute();
                Assert.Contains("<b>friend</b>", File.ReadAllText(path));

                // Imported HTML is read as HTML even when it does not start with a tag.
                using (Answer("HTMLInputForm", input =>
                {
                    ((HTMLInputForm)input).HtmlTextBox.Text = "Hello <b>there</b>";
                    input.DialogResult = DialogResult.OK;
                }))
                {
                    // The import handler is invoked by reflection with null arguments. The timer
                    // answers the HTMLInputForm that it shows.
                    form.GetType().GetMethod("OnImportHtmlClick", Behind.Private).Invoke(form, new object[] { null, null });
                }
                // The imported text replaces the earlier "Dear friend" rather than being appended
                // to it.
                Assert.Equal("Hello there", editor.Text);
                form.Close();
            }
        }

        // Mono's file dialogs are managed forms: a timer types the path into the open one and accepts it.
        private static IDisposable AnswerFileDialog(string path)
        {
            // The editable file-name box is the combo whose style is DropDown, and clicking
            // AcceptButton confirms the typed path.
            return Answer("DialogForm", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
        }

        // A timer answers the first shown form of the named type.
        private static IDisposable Answer(string typeName, Action<Form> answer)
        {
            // A WinForms timer ticks on the UI thread's message loop, which a modal dialog keeps
            // running, so the answer arrives while the test is blocked inside the call that showed
            // the dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The Visible check skips forms that exist but are not yet shown, so the answer
                // goes to a dialog that can take it.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                if (form != null)
                {
                    // The timer stops before answering, so each timer answers exactly one form.
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            // The caller's using disposes the timer, which stops it even if no matching form ever
            // appeared.
            return timer;
        }
    }
}
