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
            string folder = Path.Combine(Path.GetTempPath(), "Templates" + Guid.NewGuid().ToString("N"));
            string path = Path.Combine(folder, "welcome.doc");
            Directory.CreateDirectory(folder);
            var tables = new Dictionary<string, List<string>> { ["Contact"] = new List<string> { "First Name", "Company" } };

            using (var form = new MailMergeForm(folder) { TablesAndFields = tables })
            {
                form.Show();
                var editor = (RichEditControl)Behind.Get(form, "richEditControl");
                var picker = (MergeFieldForm)Behind.Get(form, "mergeFieldForm");
                editor.Document.AppendText("Dear ");
                picker.InsertField("Contact", "First Name");
                editor.Document.AppendText(", of ");
                picker.InsertField("Contact", "Company");

                // The editor's Save goes through the replaced factory to the custom command, whose dialog is answered.
                var save = editor.GetService<IRichEditCommandFactoryService>().CreateCommand(RichEditCommandId.FileSave);
                Assert.IsType<CustomSaveDocumentCommand>(save);
                using (AnswerFileDialog(path))
                {
                    save.Execute();
                }
                Assert.False(editor.Modified);
                form.Close();
            }

            // Open asks for the template through the custom open command when the form loads.
            using (var form = new MailMergeForm(folder) { TablesAndFields = tables, Open = true })
            using (AnswerFileDialog(path))
            {
                form.Show();
                var document = ((RichEditControl)Behind.Get(form, "richEditControl")).Document;
                var codes = Enumerable.Range(0, document.Fields.Count).Select(i => document.GetText(document.Fields[i].CodeRange).Trim()).ToList();
                Assert.Equal(new[] { "MERGEFIELD \"First Name\"", "MERGEFIELD Company" }, codes);
                Assert.StartsWith("Dear {", document.GetText(document.Range));
                form.Close();
            }
        }

        // Mono's file dialogs are managed forms: a timer types the path into the open one and accepts it.
        private static IDisposable AnswerFileDialog(string path)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.AcceptButton != null && f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (dialog != null)
                {
                    timer.Stop();
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            return timer;
        }
    }
}
