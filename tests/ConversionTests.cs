/*
 * Exercises template conversion. WordManager.MigrateFile rewrites a native template so that its
 * known contact fields merge through MailMergeHelper's table and its unknown ones drop out.
 * ConvertTemplateForm's folder wizard converts only the files whose extension is .rtf, in any
 * letter case. Each test writes into its own temp folder over a fresh copy of the host's contacts,
 * and it reaches the form's private controls through Behind's reflection helpers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using DevExpress.XtraRichEdit;
using Mailmerge4Act.Conversion;
using Mailmerge4Act.Merge;
using Mailmerge4Act.Plugin;
using Xunit;

namespace Mailmerge4Act.Tests
{
    public class ConversionTests
    {
        // A native template in the DevExpress stand-in's format: two contact fields and one unknown.
        const string Template = "Dear { «First Name» },\r\n{ «LINKED.Company» } { «Shoe Size» }\r\n";

        /// <summary>
        /// Each call gives a new folder named by a GUID, so the file count asserted later sees only
        /// the files this test wrote.
        /// </summary>
        static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "mm4a-conv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void MigrateFileTurnsKnownFieldsIntoFieldsThatMergeAndDropsUnknownOnes()
        {
            var app = Behind.Host();
            string folder = Folder();
            string source = Path.Combine(folder, "Letter.docx");
            File.WriteAllText(source, Template);
            var licence = Behind.Licence();

            using (var manager = new WordManager(licence))
            {
                // The first run writes Letter.bak into the source's own folder. The second run
                // passes another folder, and the assert shows that the target argument decides
                // where the .bak goes.
                Assert.True(manager.MigrateFile(source, folder));
                // The output goes into the folder it is given.
                string elsewhere = Folder();
                Assert.True(manager.MigrateFile(source, elsewhere));
                Assert.True(File.Exists(Path.Combine(elsewhere, "Letter.bak")));
            }

            // The converted template merges as MergeForm merges it.
            using (var converted = new RichEditDocumentServer())
            using (var merged = new RichEditDocumentServer())
            {
                // This is the Letter.bak from the first run, which stays in the first folder.
                converted.LoadDocument(Path.Combine(folder, "Letter.bak"));
                // The table holds one contact taken from the copied contacts file. The "Shoe Size"
                // field has no column and merges to nothing, so the only trace it leaves is the
                // space before it, which is the trailing space after "Miller Consulting" in the
                // expected text.
                converted.Options.MailMerge.DataSource = new MailMergeHelper(app.ActFramework, licence).CreateMergeTable(app.ActFramework.Contacts.GetContactsByID(null, new[] { new Guid("00000000-0000-0000-0000-000000000001") }));
                converted.MailMerge(merged);
                Assert.Equal("Dear Chris,\nMiller Consulting \n", merged.Text);
            }
            // Conversion reads the source but leaves its text unchanged.
            Assert.Equal(Template, File.ReadAllText(source));

            // Without a licence nothing is loaded or written.
            var manager2 = new WordManager(licence);
            // manager2 was built while the licence was valid, and clearing the flag afterwards
            // still makes MigrateFile refuse. So the licence is consulted when the call is made,
            // not when the manager is constructed.
            Behind.Set(licence, "_isTrialRegistered", false);
            // The .bak from the first run is removed so that the File.Exists check below reflects
            // only this refused call.
            File.Delete(Path.Combine(folder, "Letter.bak"));
            Assert.False(manager2.MigrateFile(source, folder));
            Assert.False(File.Exists(Path.Combine(folder, "Letter.bak")));
        }

        [Fact]
        public void FolderConversionConvertsRtfFilesOnly()
        {
            Behind.Host();
            string folder = Folder();
            // "Invoice.RTF" checks that the extension match ignores case, and Notes.docx checks
            // that other extensions are passed over.
            File.WriteAllText(Path.Combine(folder, "Letter.rtf"), Template);
            File.WriteAllText(Path.Combine(folder, "Invoice.RTF"), Template);
            File.WriteAllText(Path.Combine(folder, "Notes.docx"), Template);

            using (var form = new ConvertTemplateForm(Behind.Licence()))
            {
                ((RadioButton)Behind.Get(form, "rbRtfDocxConversion")).Checked = true;
                ((Control)Behind.Get(form, "txtFolder")).Text = folder;
                // The first Next leaves the options page, and the second Next runs the conversion
                // and should land on the Completion page.
                var wizard = (WizardControl)Behind.Get(form, "wizardControl");
                wizard.ClickNext();
                wizard.ClickNext();
                Assert.Same(Behind.Get(form, "Completion"), wizard.SelectedPage);
            }

            Assert.True(File.Exists(Path.Combine(folder, "Letter.bak")));
            Assert.True(File.Exists(Path.Combine(folder, "Invoice.bak")));
            Assert.False(File.Exists(Path.Combine(folder, "Notes.bak")));
            // Five files means the three sources plus the two .bak files, so the folder conversion
            // writes nothing else into the folder.
            Assert.Equal(5, Directory.GetFiles(folder).Length);
        }
    }
}
