/*
 * Drives MergeForm through its wizard for Word, PDF and e-mail merges against a throwaway host.
 * The host's JSON data holds three contacts and one group of Anna and Dora, and Dora has no e-mail
 * unless asked. Each test sets the form's private controls, then Finish clicks Next until the
 * completion page. Results are read from the output file, from the histories the host writes into
 * the same data file, or from a loopback SMTP server. That server parses each message with MimeKit
 * and keeps its envelope recipients and arrival time. E-mail tests first save a ConfigurationItem
 * that points the sender at that server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Act.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes;
using Mailmerge4Act.Plugin.Classes.ScheduleSend;
using Mailmerge4Act.Plugin.Forms;
using MergeContext;
using ScheduleData;
using MimeKit;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Mailmerge4Act.Tests
{
    // MergeForm driven through its wizard as a user would: Word, PDF and e-mail merges.
    public class MergeFormTests
    {
        /// <summary>
        /// These fixed ids appear in the contact data, in the group's member list and in the
        /// lookups by id, so one constant ties all three together.
        /// </summary>
        private const string Anna = "00000000-0000-0000-0000-000000000001", Ben = "00000000-0000-0000-0000-000000000002", Dora = "00000000-0000-0000-0000-000000000003";

        /// <summary>
        /// xUnit creates a new instance for each test, so this initializer gives every test its own
        /// directory.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mergeform-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// The database name gets a fresh GUID each time, so saved configurations and schedule
        /// stores from other tests never meet. Without doraHasEmail, Dora is the one contact an
        /// e-mail merge must skip.
        /// </summary>
        private ActApplication Host(bool doraHasEmail = false)
        {
            string data = Path.Combine(dir, "data.json");
            File.WriteAllText(data, @"{
  ""database"": ""MergeTest" + Guid.NewGuid().ToString("N") + @""",
  ""currentUser"": { ""id"": """ + Anna + @""", ""userLogOn"": ""tester"" },
  ""fields"": [ { ""name"": ""First Name"", ""type"": ""Character"" }, { ""name"": ""Last Name"", ""type"": ""Character"" }, { ""name"": ""E-mail"", ""type"": ""Email"" } ],
  ""contacts"": [
    { ""id"": """ + Anna + @""", ""fields"": { ""First Name"": ""Anna"", ""Last Name"": ""Berg"", ""E-mail"": ""anna@test.example"" } },
    { ""id"": """ + Ben + @""", ""fields"": { ""First Name"": ""Ben"", ""Last Name"": ""Ortiz"", ""E-mail"": ""ben@test.example"" } },
    { ""id"": """ + Dora + @""", ""fields"": { ""First Name"": ""Dora"", ""Last Name"": ""Lind""" + (doraHasEmail ? @", ""E-mail"": ""dora@test.example""" : "") + @" } } ],
  ""groups"": [ { ""id"": ""20000000-0000-0000-0000-000000000001"", ""name"": ""Newsletter"", ""contactIds"": [ """ + Anna + @""", """ + Dora + @""" ] } ]
}");
            return new ActApplication(data);
        }

        /// <summary>
        /// Templates are written as plain text into the test's directory, and the name decides the
        /// extension the form sees.
        /// </summary>
        private string Template(string text, string name = "letter.doc")
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Reads a private field of the form by name and casts it.
        /// </summary>
        private static T F<T>(MergeForm form, string name) => (T)Behind.Get(form, name);

        /// <summary>
        /// setup runs before Show, for properties such as OpportunityName, FromStationery and
        /// IsHTMLMerge. choose runs after Show, for control values on the shown wizard.
        /// </summary>
        private static MergeForm Open(MergeType type, string template, Action<MergeForm> choose, Action<MergeForm> setup = null)
        {
            var form = new MergeForm(Behind.Licence(), type) { TemplateFile = template };
            setup?.Invoke(form);
            form.Show();
            choose(form);
            return form;
        }

        // Next until the completion page (or until the wizard stops moving).
        private static void Finish(MergeForm form)
        {
            var wizard = F<WizardControl>(form, "wizardControl");
            // The loop also stops when a click leaves the page unchanged. If the wizard refuses to
            // leave page A, the next check finds the page still equal to A and the loop ends
            // instead of spinning forever.
            for (BaseWizardPage page = null; wizard.SelectedPage != page && wizard.SelectedPage != F<BaseWizardPage>(form, "pageCompletion");)
            {
                page = wizard.SelectedPage;
                wizard.ClickNext();
            }
        }

        /// <summary>
        /// When the host has written no histories, the data file has no "histories" key. The cast
        /// then yields null, and the method returns an empty list.
        /// </summary>
        private List<JToken> Histories() => ((JArray)JObject.Parse(File.ReadAllText(Path.Combine(dir, "data.json")))["histories"])?.ToList() ?? new List<JToken>();

        [Fact]
        public void WordMergeHoldsBothContactsAndRecordsHistory()
        {
            ActApplication app = Host();
            // The current list holds Anna and Ben only, and radioCurrentLookup merges exactly that
            // list, leaving Dora out.
            app.ApplicationState.CurrentContactList = app.ActFramework.Contacts.GetContactsByID(null, new[] { new Guid(Anna), new Guid(Ben) });
            string output = Path.Combine(dir, "out.doc");
            MergeForm form = Open(MergeType.Word, Template("Hello { MERGEFIELD \"First Name\" } { MERGEFIELD \"Last Name\" }"), f =>
            {
                F<RadioButton>(f, "radioCurrentLookup").Checked = true;
                F<TextEdit>(f, "textOutputPath").Text = output;
                F<CheckEdit>(f, "checkRecordHistory").Checked = true;
                F<ComboBoxEdit>(f, "comboHistoryType").SelectedIndex = 2;
            });
            Finish(form);

            string text = File.ReadAllText(output);
            Assert.Contains("Hello Anna Berg", text);
            Assert.Contains("Hello Ben Ortiz", text);
            Assert.DoesNotContain("Dora", text);
            List<JToken> histories = Histories();
            // One history is recorded per merged contact, and its details carry that contact's
            // merged text.
            Assert.Equal(2, histories.Count);
            Assert.Contains(histories, h => (string)h["details"] == "Hello Ben Ortiz");
            form.Close();
        }

        [Fact]
        public void WordMergeForAnOpportunityCarriesItsValues()
        {
            // This test uses the example contacts file, which supplies the opportunity values
            // expected below.
            Behind.Host();
            string output = Path.Combine(dir, "opportunity.doc");
            // OpportunityName is set in setup, before the form is shown.
            MergeForm form = Open(MergeType.Word, Template("Stage: { MERGEFIELD Stage } for { MERGEFIELD \"First Name\" }"), f => F<TextEdit>(f, "textOutputPath").Text = output, f => f.OpportunityName = "Acme renewal");
            Finish(form);

            // The output equals one merged record exactly.
            Assert.Equal("Stage: Proposal for Anna", File.ReadAllText(output));
            form.Close();
        }

        [Fact]
        public void PdfOfAGroupHoldsOnlyItsMembers()
        {
            Host();
            string output = Path.Combine(dir, "out.pdf");
            MergeForm form = Open(MergeType.PDF, Template("Hello { MERGEFIELD \"First Name\" } { MERGEFIELD \"Last Name\" }"), f =>
            {
                // The group is chosen by its name in the combo, and only its members, Anna and
                // Dora, are merged.
                F<RadioButton>(f, "radioGroup").Checked = true;
                F<ComboBoxEdit>(f, "comboGroup").EditValue = "Newsletter";
                F<TextEdit>(f, "textOutputPath").Text = output;
            });
            Finish(form);

            // Each match is a PDF text string followed by the ' operator, which moves to the next
            // line and shows the string. Joining the captures gives the visible lines.
            string text = string.Join("\n", Regex.Matches(File.ReadAllText(output), @"\((.*)\) '").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("Hello Anna Berg", text);
            Assert.Contains("Hello Dora Lind", text);
            Assert.DoesNotContain("Ben", text);
            // The history box was left unchecked, so the PDF merge records nothing.
            Assert.Empty(Histories());
            form.Close();
        }

        [Fact]
        public void AnEmptySelectionIsToldAndNotMerged()
        {
            ActApplication app = Host();
            // With no current contact there is nothing to merge.
            app.ApplicationState.CurrentContact = null;
            string output = Path.Combine(dir, "out.doc");
            MergeForm form = Open(MergeType.Word, Template("Hello"), f => F<TextEdit>(f, "textOutputPath").Text = output);
            bool told = false;
            // The message box is modal, so this timer closes any form whose type name contains
            // "MessageBox" and notes that one appeared.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(o => o.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        told = true;
                        box.Close();
                    }
                };
                timer.Start();
                F<WizardControl>(form, "wizardControl").ClickNext();
            }
            Assert.True(told);
            // The wizard stays on the contacts page, and no output file is written.
            Assert.Same(F<BaseWizardPage>(form, "pageContacts"), F<WizardControl>(form, "wizardControl").SelectedPage);
            Assert.False(File.Exists(output));
            form.Close();
        }

        [Fact]
        public void EmailMergeSendsMergedMessagesAndSkipsContactsWithoutAddress()
        {
            ActApplication app = Host();
            using (var smtp = new Smtp())
            {
                // The configuration is saved before the form opens, with the port of this test's
                // server.
                Configure(app, smtp.Port);
                string attachment = Template("attached", "notes.txt");
                MergeForm form = Open(MergeType.Email, Template("Dear { MERGEFIELD \"First Name\" }"), f =>
                {
                    F<RadioButton>(f, "radioAllContacts").Checked = true;
                    F<TextEdit>(f, "textSubject").Text = "Hi { MERGEFIELD \"First Name\" }";
                    F<TextEdit>(f, "textCc").Text = "cc@test.example";
                    F<TextEdit>(f, "textBcc").Text = "bcc@test.example";
                    F<CheckEdit>(f, "checkBccInitial").Checked = true;
                    F<CheckEdit>(f, "checkReplyTo").Checked = true;
                    F<TextEdit>(f, "textReplyTo").Text = "reply@test.example";
                    F<ListBoxControl>(f, "listAttachments").Items.Add(attachment);
                    F<CheckEdit>(f, "checkRecordHistory").Checked = true;
                });
                Finish(form);

                // Only two messages arrive, because Dora has no address.
                Assert.Equal(2, smtp.Got.Count);
                // The list keeps arrival order, which follows the send order: Anna, then Ben.
                MimeMessage anna = smtp.Got[0].Message, ben = smtp.Got[1].Message;
                Assert.Equal("Hi Anna", anna.Subject);
                Assert.Contains("Dear Anna", anna.HtmlBody);
                Assert.Equal("Hi Ben", ben.Subject);
                Assert.Contains("Dear Ben", ben.HtmlBody);
                Assert.Equal("anna@test.example", anna.To.Mailboxes.Single().Address);
                Assert.Equal("cc@test.example", anna.Cc.Mailboxes.Single().Address);
                Assert.Equal("cc@test.example", ben.Cc.Mailboxes.Single().Address);
                // The BCC box is checked as "initial": only the first message is copied.
                Assert.Contains("bcc@test.example", smtp.Got[0].Recipients);
                Assert.DoesNotContain("bcc@test.example", smtp.Got[1].Recipients);
                Assert.Equal("reply@test.example", anna.ReplyTo.Mailboxes.Single().Address);
                Assert.Equal("notes.txt", anna.Attachments.Single().ContentDisposition.FileName);
                Assert.Equal("sender@test.example", anna.From.Mailboxes.Single().Address);

                // The private skipped counter and the finish text both report Dora as the one
                // skipped contact.
                Assert.Equal(1, F<int>(form, "skipped"));
                Assert.Contains("2 sent, 1 skipped", F<CompletionWizardPage>(form, "pageCompletion").FinishText);
                // Each history's "regarding" holds that message's merged subject, in send order.
                Assert.Equal(new[] { "Hi Anna", "Hi Ben" }, Histories().Select(h => (string)h["regarding"]).ToArray());
                form.Close();
            }
        }

        [Fact]
        public void EmailInBatchesWaitsBetweenThem()
        {
            ActApplication app = Host(doraHasEmail: true);
            using (var smtp = new Smtp())
            {
                Configure(app, smtp.Port);
                MergeForm form = Open(MergeType.Email, Template("Dear { MERGEFIELD \"First Name\" }"), f =>
                {
                    F<RadioButton>(f, "radioAllContacts").Checked = true;
                    F<CheckEdit>(f, "checkSplitInBatches").Checked = true;
                    // Batches of two put Anna and Ben in the first batch and Dora alone in the
                    // second.
                    F<SpinEdit>(f, "spinBatchSize").Value = 2;
                    F<SpinEdit>(f, "spinBatchDelay").Value = 0.02m;
                });
                Finish(form);

                // The two messages within a batch arrive under a second apart, while the gap
                // before the second batch is at least 1.1 seconds.
                Assert.Equal(3, smtp.Got.Count);
                Assert.True((smtp.Got[1].At - smtp.Got[0].At).TotalSeconds < 1);
                Assert.True((smtp.Got[2].At - smtp.Got[1].At).TotalSeconds >= 1.1);
                form.Close();
            }
        }

        [Fact]
        public void SendLaterKeepsTheBlastWhichThenSendsUnattended()
        {
            ActApplication app = Host();
            app.ApplicationState.CurrentContactList = app.ActFramework.Contacts.GetContactsByID(null, new[] { new Guid(Anna), new Guid(Ben) });
            using (var smtp = new Smtp())
            {
                Configure(app, smtp.Port);
                // Tomorrow at 10:30 is always in the future, so Finish stores the blast instead of
                // sending it.
                DateTime start = DateTime.Today.AddDays(1).AddHours(10).AddMinutes(30);
                MergeForm form = Open(MergeType.Email, Template("Dear { MERGEFIELD \"First Name\" }"), f =>
                {
                    F<RadioButton>(f, "radioCurrentLookup").Checked = true;
                    F<TextEdit>(f, "textSubject").Text = "Hi { MERGEFIELD \"First Name\" }";
                    F<CheckEdit>(f, "checkSendLater").Checked = true;
                    // The date editor supplies the day and the time editor supplies the time of
                    // day, and together they must give back exactly start.
                    F<DateEdit>(f, "dateStart").EditValue = start.Date;
                    F<TimeEdit>(f, "timeStart").EditValue = start;
                });
                Finish(form);
                form.Close();
                // Finish scheduled the blast but sent nothing.
                Assert.Empty(smtp.Got);

                ScheduleConfigItem item = ScheduleConfigRegistry.GetInstance().GetCurrentItem();
                Assert.Equal(start, item.StartTime);
                Assert.Equal(ContactsToInclude.CurrentLookup, item.ContactsToInclude);
                // The scheduled contact ids are stored under the item's ID, for the host's
                // database and user.
                HashSet<Guid> ids = new ScheduleFileStore(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn).LoadIds(item.ID.ToString());
                Assert.Equal(new HashSet<Guid> { new Guid(Anna), new Guid(Ben) }, ids);

                // The editor moves the blast to a minute ago, as when a tick comes late; the plug-in's schedule timer then sends it unattended.
                DateTime now = DateTime.Now.AddMinutes(-1);
                using (var editor = new ScheduleSendEditorForm(Behind.Licence()))
                {
                    editor.Show();
                    editor.startDate.Value = now.Date;
                    editor.startTime.Value = now;
                    editor.buttonSave.PerformClick();
                }
                // The comparison uses the "g" format, which stops at the minute, so the seconds in
                // now do not have to survive the editor.
                Assert.Equal(now.ToString("g"), ScheduleConfigRegistry.GetInstance().GetCurrentItem().StartTime.ToString("g"));
                // The plug-in gets the licence, configuration and helper that OnActLogon would
                // normally fill in.
                MM4APlugin plugin = Behind.Plugin(app);
                // The discard reads app.Handle only so that the handle exists before the tick
                // runs.
                _ = app.Handle;
                // The tick handler is invoked directly instead of waiting for the plug-in's timer.
                typeof(MM4APlugin).GetMethod("ScheduleTimer_Tick", Behind.Private).Invoke(plugin, new object[] { null, EventArgs.Empty });
                // The loop polls up to 250 times at 20 ms, about five seconds. It pumps messages
                // so that work posted to the UI thread can finish, and it stops once both messages
                // have arrived.
                for (int i = 0; i < 250 && smtp.Got.Count < 2; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // Once the blast is sent, no current schedule item remains.
                Assert.Null(ScheduleConfigRegistry.GetInstance().GetCurrentItem());
                Assert.Equal(new[] { "Hi Anna", "Hi Ben" }, smtp.Got.Select(g => g.Message.Subject).ToArray());
            }
        }

        [Fact]
        public void StationeryAndHtmlMergesFrameAndMergeTheMessage()
        {
            ActApplication app = Host();
            app.ApplicationState.CurrentContact = app.ActFramework.Contacts.GetContactsByID(null, new[] { new Guid(Anna) })[0];
            using (var smtp = new Smtp())
            {
                // The closing text and footer company go into the saved configuration, where the
                // stationery framing picks them up.
                Configure(app, smtp.Port, item =>
                {
                    item.ClosingTextStationery = "<p>Kind regards</p>";
                    item.FooterSettings.Company = "Acme Ltd";
                });
                // There is no template file: the message is typed into the editor, and
                // FromStationery is set before Show.
                MergeForm form = Open(MergeType.Email, null, f => F<DevExpress.XtraRichEdit.RichEditControl>(f, "richEditMessage").Text = "News for { MERGEFIELD \"First Name\" }", f => f.FromStationery = true);
                Finish(form);
                form.Close();
                // The HTML merge puts the field inside a bold tag, next to a style block and a
                // link, all of which must survive the merge.
                form = Open(MergeType.Email, Template("<html><head><style>p { color: navy; }</style></head><body><p>Dear <b>{ MERGEFIELD \"Last Name\" }</b>, see <a href=\"https://example.com/news\">the news</a></p></body></html>", "letter.htm"), f => { }, f => f.IsHTMLMerge = true);
                Finish(form);
                form.Close();

                Assert.Equal(2, smtp.Got.Count);
                string stationery = smtp.Got[0].Message.HtmlBody;
                // The typed text has no greeting, so "Dear Anna Berg" has to come from the
                // stationery framing.
                Assert.Contains("Dear Anna Berg", stationery);
                Assert.Contains("News for Anna", stationery);
                Assert.Contains("Kind regards", stationery);
                Assert.Contains("Acme Ltd", stationery);
                string html = smtp.Got[1].Message.HtmlBody;
                // The field is replaced inside its tag, and the surrounding markup, the link and
                // the style rule are kept.
                Assert.Contains("Dear <b>Berg</b>", html);
                Assert.Contains("<a href=\"https://example.com/news\">the news</a>", html);
                Assert.Contains("p { color: navy; }", html);
            }
        }

        [Fact]
        public void EmailReachesAServerThatExpectsTlsOnConnect()
        {
            ActApplication app = Host();
            app.ApplicationState.CurrentContact = app.ActFramework.Contacts.GetContactsByID(null, new[] { new Guid(Ben) })[0];
            using (X509Certificate2 certificate = ThrowAwayCertificate())
            using (var smtp = new Smtp(certificate))
            {
                // UseSSL is set to match this server, which starts TLS on connect before any SMTP
                // greeting.
                Configure(app, smtp.Port, item => item.EmailSettings.SMTPSettings.UseSSL = true);
                // The process-wide callback is saved here and restored in finally, so that other
                // tests keep the validation they had.
                RemoteCertificateValidationCallback trusted = ServicePointManager.ServerCertificateValidationCallback;
                // Only the throwaway certificate is accepted, matched by its hash.
                ServicePointManager.ServerCertificateValidationCallback = (s, c, chain, errors) => c.GetCertHashString() == certificate.GetCertHashString();
                try
                {
                    MergeForm form = Open(MergeType.Email, Template("Dear { MERGEFIELD \"First Name\" }"), f => F<TextEdit>(f, "textSubject").Text = "Hello");
                    Finish(form);
                    form.Close();
                }
                finally
                {
                    ServicePointManager.ServerCertificateValidationCallback = trusted;
                }

                // Single checks that exactly one message arrived, the one for Ben, the current
                // contact.
                Assert.Equal("Hello", smtp.Got.Single().Message.Subject);
                Assert.Contains("Dear Ben", smtp.Got.Single().Message.HtmlBody);
            }
        }

        // A self-signed certificate for 127.0.0.1 with its key, valid today.
        private static X509Certificate2 ThrowAwayCertificate()
        {
            // The generator builds a 2048-bit RSA key pair for the certificate.
            var keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair pair = keys.GenerateKeyPair();
            var generator = new X509V3CertificateGenerator();
            var name = new X509Name("CN=127.0.0.1");
            // The issuer and subject are the same name, so the certificate is self-signed. Its
            // serial number is 1.
            generator.SetSerialNumber(BigInteger.One);
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            // Validity runs one day either side of now in UTC, so the certificate is valid
            // whatever the local time zone.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(pair.Public);
            var store = new Pkcs12StoreBuilder().Build();
            // The key entry pairs the private key with the certificate, so the X509Certificate2
            // loaded from the PKCS#12 bytes can authenticate a server.
            store.SetKeyEntry("test", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private))) });
            var pfx = new MemoryStream();
            store.Save(pfx, "test".ToCharArray(), new SecureRandom());
            // The password given here must match the one used to save the store.
            return new X509Certificate2(pfx.ToArray(), "test", X509KeyStorageFlags.Exportable);
        }

        /// <summary>
        /// The configuration is saved under the host's database and user, so the form's
        /// ConfigurationManager finds the sender and server.
        /// </summary>
        private static void Configure(ActApplication app, int port, Action<ConfigurationItem> more = null)
        {
            var item = new ConfigurationItem();
            item.EmailSettings.DisplayName = "Sender";
            item.EmailSettings.EmailAddress = "sender@test.example";
            item.EmailSettings.SMTPSettings = new EmailServerSettings { ServerAddress = "127.0.0.1", Port = port };
            more?.Invoke(item);
            Assert.True(new ConfigurationManager(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn).SaveConfig(item));
        }

        /// <summary>
        /// Holds one received message: its arrival time, its RCPT addresses in order and its parsed
        /// message.
        /// </summary>
        private sealed class Received
        {
            public DateTime At;
            public List<string> Recipients;
            public MimeMessage Message;
        }

        // A few lines of SMTP on 127.0.0.1 that keep what they receive.
        private sealed class Smtp : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free loopback port, which the Port property reads
            /// back after Start.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly X509Certificate2 certificate;

            // With a certificate the server expects TLS from the first byte.
            public Smtp(X509Certificate2 certificate = null)
            {
                this.certificate = certificate;
                listener.Start();
                // The server thread is a background thread, so it cannot keep the process alive.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// The server thread adds to this list and the test reads from it.
            /// </summary>
            public List<Received> Got { get; } = new List<Received>();

            public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

            private void Serve()
            {
                // Dispose stops the listener. The blocked accept or stream then throws one of the
                // caught exceptions, and the thread ends quietly.
                try
                {
                    while (true)
                    {
                        // Clients are served one at a time, each connection to its end before the
                        // next accept.
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            Stream stream = client.GetStream();
                            if (certificate != null)
                            {
                                var ssl = new SslStream(stream);
                                // The TLS handshake happens before the greeting is written, which
                                // is implicit TLS.
                                ssl.AuthenticateAsServer(certificate);
                                stream = ssl;
                            }
                            Talk(stream);
                        }
                    }
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is IOException)
                {
                }
            }

            private void Talk(Stream stream)
            {
                // Commands and the message text are read and written as ASCII.
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 test");
                var recipients = new List<string>();
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    // Commands are matched after upper-casing, while addresses are taken from the
                    // original line so their case is kept.
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("RCPT"))
                    {
                        recipients.Add(line.Substring(line.IndexOf('<') + 1).TrimEnd('>'));
                    }
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        var data = new StringBuilder();
                        // Reads until the lone "." that ends the data. A leading ".." loses one
                        // dot, and each line is rejoined with CRLF so MimeKit can parse the
                        // result.
                        for (line = reader.ReadLine(); line != "."; line = reader.ReadLine())
                        {
                            data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                        }
                        // The lock guards additions from the server thread.
                        lock (Got)
                        {
                            Got.Add(new Received { At = DateTime.Now, Recipients = recipients, Message = MimeMessage.Load(new MemoryStream(Encoding.ASCII.GetBytes(data.ToString()))) });
                        }
                        // A new list starts for the next message, so each message keeps its own
                        // envelope recipients.
                        recipients = new List<string>();
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        return;
                    }
                    // Every other command gets a one-line "250 ok", and DATA ends with "250
                    // queued". A client greeted this way sees no extensions offered.
                    writer.WriteLine(command == "DATA" ? "250 queued" : "250 ok");
                }
            }

            /// <summary>
            /// Stopping the listener makes the serving thread's blocked accept fail, which ends the
            /// thread.
            /// </summary>
            public void Dispose() => listener.Stop();
        }
    }
}
