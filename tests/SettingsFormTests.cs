/*
 * Tests the settings form and the favourite commands against a host from Behind.Host. The form is
 * opened by calling its private load handler through reflection, and its private controls are
 * reached by field name. Its button handlers are invoked the same way, so no clicks or real window
 * interaction are involved. The round-trip test reads the saved configuration through a
 * ConfigurationManager for the same database and user. The SMTP test runs a minimal loopback
 * server, and a timer records and dismisses the message boxes that report the results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Act.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using MailManager4Act.Config;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes;
using Xunit;

namespace Mailmerge4Act.Tests
{
    public class SettingsFormTests
    {
        [Fact]
        public void SettingsSavedWithOkLoadBackAndCancelKeepsThem()
        {
            ActApplication app = Behind.Host();
            var manager = new ConfigurationManager(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn);
            // Removes any settings file stored for this database and user, so the form starts from
            // a new item.
            File.Delete((string)Behind.Get(manager, "_configFile"));
            string closing;

            using (var form = Open())
            {
                // Nothing stored yet: a new item with its default preset.
                Assert.Equal(1, Control<ComboBoxEdit>(form, "comboSmtpPreset").Properties.Items.Count);
                Control<TextEdit>(form, "textSmtpServer").Text = "smtp.example.test";
                Control<TextEdit>(form, "textSmtpPassword").Text = "secret";
                Control<System.Windows.Forms.TextBox>(form, "textAccountId").Text = "acc-42";
                Control<ComboBoxEdit>(form, "comboPermissionField").EditValue = "Opt-in Status";
                Control<ListBoxControl>(form, "listFavourites").Items.Add(new Favourite { Name = "Welcome", Template = "welcome.tpl" });
                var editor = Control<RichEditControl>(form, "richEditClosingText");
                editor.HtmlText = "<p>Kind regards</p>";
                // The control's own HTML is read back, because it may differ from the literal that
                // was set; the saved value is compared with it.
                closing = editor.HtmlText;
                Handle(form, "buttonOk_Click");
            }

            ConfigurationItem saved = manager.LoadConfig();
            Assert.Equal("smtp.example.test", saved.EmailSettings.SMTPSettings.ServerAddress);
            // The password is stored encrypted: the saved value differs from the typed text, but
            // AESHelper decrypts it back.
            Assert.NotEqual("secret", saved.EmailSettings.SMTPSettings.Password);
            Assert.Equal("secret", new AESHelper().Decrypt(saved.EmailSettings.SMTPSettings.Password));
            Assert.Equal("acc-42", saved.AccountID);
            Assert.Equal("Opt-in Status", saved.FieldName);
            Assert.Equal("welcome.tpl", Assert.Single(saved.Favourites).Template);
            Assert.Equal(closing, saved.ClosingTextStationery);

            // A second form loads the saved values back into its controls, with the password shown
            // decrypted.
            using (var form = Open())
            {
                Assert.Equal("smtp.example.test", Control<TextEdit>(form, "textSmtpServer").Text);
                Assert.Equal("secret", Control<TextEdit>(form, "textSmtpPassword").Text);
                Assert.Equal("Opt-in Status", Control<ComboBoxEdit>(form, "comboPermissionField").EditValue);
                Control<System.Windows.Forms.TextBox>(form, "textAccountId").Text = "changed";
                // Cancel keeps the stored account as acc-42, even though the text box showed
                // "changed".
                Handle(form, "buttonCancel_Click");
            }
            Assert.Equal("acc-42", manager.LoadConfig().AccountID);
            File.Delete((string)Behind.Get(manager, "_configFile"));
            app.Dispose();
        }

        [Fact]
        public void SmtpTestSaysTheServerAnsweredAndSignInSaysNobodySignedIn()
        {
            ActApplication app = Behind.Host();
            // Port 0 takes a free loopback port, which is read back from LocalEndpoint for the
            // form.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Serves a single connection. It greets with 220, then answers "250 ok" to every line
            // until QUIT or the end of the stream, and sends no reply to QUIT itself.
            Task server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // SMTP lines end in CR LF, and AutoFlush sends each reply at once.
                    var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    var reader = new StreamReader(client.GetStream());
                    writer.WriteLine("220 test server");
                    for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                    {
                        writer.WriteLine("250 ok");
                    }
                }
            });
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            using (var form = Open())
            {
                // Mono's message boxes are managed forms: keep their texts and close them.
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        texts.Add((string)Behind.Get(box, "msgbox_text"));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                Control<TextEdit>(form, "textSmtpServer").Text = "127.0.0.1";
                Control<SpinEdit>(form, "spinSmtpPort").EditValue = ((IPEndPoint)listener.LocalEndpoint).Port;
                Control<TextEdit>(form, "textSmtpUser").Text = "";
                Handle(form, "buttonTestSmtp_Click");
                Handle(form, "buttonMicrosoftSignIn_Click");
            }
            // Waits up to five seconds for the server task, and carries on without failing if it
            // has not ended.
            server.Wait(5000);
            listener.Stop();
            // Each handler's boxes are closed before the next handler runs, so the first text
            // comes from the SMTP test and the second from the sign-in.
            Assert.Equal("127.0.0.1 answered.", texts[0]);
            Assert.Contains("nobody was signed in", texts[1]);
            app.Dispose();
        }

        [Fact]
        public void AFavouriteBecomesACommandAndHandsItsTemplateToTheEmailMerge()
        {
            ActApplication app = Behind.Host();
            // The template path need not exist, because the merge form is closed as soon as it
            // opens.
            var favourite = new Favourite { Name = "Welcome", Template = Path.Combine(Path.GetTempPath(), "welcome.doc") };
            var item = new ConfigurationItem();
            item.Favourites.Add(favourite);
            // Saved before the view load, so the favourite is there to become a command.
            new ConfigurationManager(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn).SaveConfig(item);
            MM4APlugin plugin = Behind.Plugin(app);

            // The view load after logon adds a command per favourite, named by the favourite (its prefix is hidden).
            typeof(MM4APlugin).GetMethod("OnCurrentViewLoaded", Behind.Private).Invoke(plugin, new object[] { app, EventArgs.Empty });
            Assert.True(app.IsCommandRegistered("Welcome"));

            // The command strips that hidden, empty prefix from its name, which string.Replace refuses.
            var command = (Act.UI.Core.CommandHandler)((System.Collections.IDictionary)Behind.Get(app, "commands"))["Welcome"];
            Assert.Throws<ArgumentException>(() => command("Welcome"));

            // Past the name, the favourite's template goes to the email merge.
            string opened = null;
            using (var timer = new Timer { Interval = 100 })
            {
                // Each tick records the template of any open MergeForm and closes that form.
                timer.Tick += (sender, e) => Application.OpenForms.OfType<MergeForm>().ToList().ForEach(f => { opened = f.TemplateFile; f.Close(); });
                timer.Start();
                typeof(MM4APlugin).GetMethod("OnMergeClick", Behind.Private).Invoke(plugin, new object[] { MergeType.Email, favourite });
            }
            Assert.Equal(favourite.Template, opened);
        }

        private static SettingsForm Open()
        {
            // Opens a form licensed at the MailManager tier; its load handler fills the controls
            // from the stored settings.
            var form = new SettingsForm(Behind.Licence(LicTier.MailManager));
            Handle(form, "SettingsForm_Load");
            return form;
        }

        private static T Control<T>(SettingsForm form, string name)
        {
            // Reads a private control field by name; the cast throws if the control is of another
            // type.
            return (T)Behind.Get(form, name);
        }

        private static void Handle(SettingsForm form, string handler)
        {
            // Passes the form itself as the sender and empty event arguments, the shape every
            // handler used here accepts.
            typeof(SettingsForm).GetMethod(handler, Behind.Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }
    }
}
