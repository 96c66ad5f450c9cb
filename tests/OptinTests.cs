/*
 * Tests the plug-in's opt-in jobs end to end. Each test builds a fresh host over its own copy of
 * the sample contacts and saves a configuration for it. Where the job needs the service, the test
 * starts a local Python opt-in service fed with its own subscriber rows. The plug-in's private
 * handlers are invoked by reflection, and the Windows Forms message loop is pumped until the
 * background work is done. A timer answers every message box and keeps its text, so the assertions
 * cover the dialogs shown and the field values, history entries and saved settings left behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Act.Framework.Contacts;
using Act.UI;
using Act4CASL.Shared.Config;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using OptinManager.ActPlugin;
using Xunit;

namespace Mailmerge4Act.Tests
{
    /// <summary>
    /// The opt-in jobs against the opt-in service stand-in (stubs/optin-service), started here on a free
    /// 127.0.0.1 port with a data file of the test's own.
    /// </summary>
    public class OptinTests
    {
        /// <summary>
        /// Fixed contact IDs from the sample contacts; the same value names a contact in the host
        /// and a subscriber in the service rows.
        /// </summary>
        const string Chris = "00000000-0000-0000-0000-000000000001", Anna = "00000000-0000-0000-0000-000000000002",
            Ben = "00000000-0000-0000-0000-000000000003", Dora = "00000000-0000-0000-0000-000000000004";

        [Fact]
        public void PermissionUpdateChangesOnlyDifferingContactsAndCounts()
        {
            // Four rows name sample contacts and one names a random ID that no contact has. Dora's
            // row is the only refusal, which matches the single opt-out counted below.
            using (var service = new OptinService(("acc-1", Chris, true), ("acc-1", Anna, true), ("acc-1", Ben, true), ("acc-1", Dora, false), ("acc-1", Guid.NewGuid().ToString(), true)))
            using (var boxes = new MessageBoxes())
            {
                var app = Host();
                // Chris starts at the opt-out value and Anna at a lower-case form of the opt-in
                // value. This way both a real change and a case-only difference are covered.
                Field(app).SetValue(Contact(app, Chris), "No");
                Field(app).SetValue(Contact(app, Anna), "yes");
                Contact(app, Chris).Update();
                Contact(app, Anna).Update();
                // The manager is kept so that the saved LastImport can be read back after the run.
                var manager = Configure(app, "acc-1");
                var plugin = Behind.Plugin(app);

                // The handler opens frmUpdate, which does its work in the background and disposes
                // itself when finished. That is why the test pumps messages until the form is
                // disposed.
                Behind.Run(plugin, "OMPermissionUpdateClick");
                var form = (frmUpdate)Behind.Get(plugin, "updateForm");
                Pump(() => form.IsDisposed);

                // Chris (No -> Yes), Ben (empty -> Yes) and Dora (empty -> No) change; Anna's "yes" counts as set.
                Assert.Equal("3 subscribers updated. 3 subscribers Opted In. 1 subscribers Opted Out.", boxes.Texts.Single());
                // Anna keeps her lower-case value because the job left her unchanged.
                Assert.Equal(new[] { "Yes", "yes", "Yes", "No" }, new[] { Chris, Anna, Ben, Dora }.Select(id => Value(app, id)));
                // Four entries, one for each contact named in the service rows, while only three
                // contacts were changed.
                Assert.Equal(4, CountHistories(app, "ContactValidation"));
                // A finished run stores today's date as LastImport in the saved configuration.
                Assert.Equal(DateTime.Now.Date, manager.LoadConfig().LastImport);

                // Closed while it runs, the form waits for the run to end, then closes.
                Behind.Run(plugin, "OMPermissionUpdateClick");
                // A second run creates a new updateForm, so the field is read again instead of
                // reusing the disposed one.
                form = (frmUpdate)Behind.Get(plugin, "updateForm");
                form.Close();
                // Checked straight after Close, before any messages are pumped, so the form is
                // still waiting on its run.
                Assert.False(form.IsDisposed);
                Pump(() => form.IsDisposed);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void BackgroundSyncRunsThePermissionUpdateWhenItsHoursHavePassed()
        {
            // A single row refusing Ben on acc-2, so a completed update sets Ben to No.
            using (var service = new OptinService(("acc-2", Ben, false)))
            using (var boxes = new MessageBoxes())
            {
                var app = Host();
                // Turns on both downloads with a frequency of one hour, so a tick starts them only
                // once an hour has passed since lastSyncCheck.
                Configure(app, "acc-2", c => { c.AutoSyncSettings.DownloadContactPermissions = c.AutoSyncSettings.DownloadWebforms = true; c.AutoSyncSettings.SyncFrequency = 1; });
                var plugin = Behind.Plugin(app);
                // The timer handler is private, so the test invokes it directly rather than
                // waiting for the plug-in's own timer.
                var tick = typeof(MM4APlugin).GetMethod("BackgroundSyncTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);

                // The first tick comes before an hour has passed, so after a one-second pump Ben
                // is still empty.
                tick.Invoke(plugin, new object[] { null, EventArgs.Empty });
                Pump(() => false, 1);
                Assert.Equal("", Value(app, Ben));

                // Moving lastSyncCheck two hours back puts it past the one-hour frequency, so the
                // next tick starts both downloads.
                Behind.Set(plugin, "lastSyncCheck", DateTime.Now.AddHours(-2));
                tick.Invoke(plugin, new object[] { null, EventArgs.Empty });
                // Waits until a box text has been recorded and no frfUpdate form is still open.
                Pump(() => boxes.Texts.Count > 0 && !Application.OpenForms.OfType<frmUpdate>().Any());

                // The webform download stops at its login: the login page's nonce pattern is a hidden
                // string, so no nonce is found and the account is reported invalid.
                Assert.Equal(new[] { MailManager4Act.Lang.Strings.OptinManPlugin_IsAccountIDValid_The_Account_ID_doesn_t_appear_to_be_valid__Please_make_sure_a_valid_Account_ID_is_entered_before_continuing_by_clicking_MailManager4Act_Settings,
                    "1 subscribers updated. 0 subscribers Opted In. 1 subscribers Opted Out." }, boxes.Texts);
                // The refused webform login did not stop the permission update: Ben still ends at
                // the opt-out value.
                Assert.Equal("No", Value(app, Ben));
            }
        }

        [Fact]
        public void GeneratedLinkHoldsTheContactAndAccount()
        {
            using (var service = new OptinService())
            using (var boxes = new MessageBoxes())
            {
                var app = Host();
                Configure(app, "acc-3");
                var plugin = Behind.Plugin(app);
                // The link is made for the current contact, so Ben is selected first.
                app.ApplicationState.CurrentContact = Contact(app, Ben);
                // Seeds the clipboard so that the check below shows the handler replaced its text.
                Clipboard.SetText("before");

                // The confirmation's text is a hidden resource key: LanguageSelector finds no text for it
                // and string.Format refuses the null, after the link is on the clipboard.
                var stop = Assert.Throws<TargetInvocationException>(() => Behind.Run(plugin, "OMCommandGenLinkClick"));
                Assert.IsType<ArgumentNullException>(stop.InnerException);

                // The link's address parts are hidden strings (empty), so what is left is the contact's ID
                // followed by the account ID.
                Assert.Equal(Ben + "acc-3", Clipboard.GetText());
                // No box was shown, because the handler stopped on the exception.
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void OptinEmailOpensAndStopsAtItsHiddenConfirmation()
        {
            using (var boxes = new MessageBoxes())
            {
                var app = Host();
                // The SMTP server is the loopback address on port 25; no server is started,
                // because the send stops before any connection.
                var manager = Configure(app, "acc-5", c => { c.Subject = "Please confirm"; c.EmailSettings.EmailAddress = "me@example.test"; c.EmailSettings.SMTPSettings.ServerAddress = "127.0.0.1"; c.EmailSettings.SMTPSettings.Port = 25; });
                app.Logon();
                using (var form = new frmEmail(manager, Behind.Licence()))
                using (var chooser = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    form.Show();
                    // Every 100 ms, any open ListSelector is closed with OK, which accepts the
                    // contact choice the send asks for.
                    chooser.Tick += (s, e) => Application.OpenForms.OfType<ListSelector>().ToList().ForEach(l => l.DialogResult = DialogResult.OK);
                    chooser.Start();

                    // After the contacts are chosen, the question "send to N contacts?" is a hidden resource
                    // key: LanguageSelector has no text for it and string.Format refuses the null.
                    var stop = Assert.Throws<TargetInvocationException>(() => typeof(frmEmail).GetMethod("buttonSend_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
                    Assert.IsType<ArgumentNullException>(stop.InnerException);
                    // No EmailSent history entry was written, so no message was recorded as sent.
                    Assert.Equal(0, CountHistories(app, "EmailSent"));
                }
            }
        }

        [Fact]
        public void PrerequisiteCheckRefusesAnEmptyPermissionField()
        {
            using (var service = new OptinService())
            using (var boxes = new MessageBoxes())
            {
                var app = Host();
                var db = app.ActFramework.CurrentDatabase;
                var user = app.ActFramework.CurrentUser.UserLogOn;
                // Configure applies the change after the defaults, so only the empty field name
                // differs from a valid setup.
                Configure(app, "acc-4", c => c.FieldName = "");
                var plugin = Behind.Plugin(app);

                // The check fails and shows one box, whose text the timer records.
                Assert.False(ConfigChecker.CheckMailMergePrereqs(db, user));
                Assert.Equal(MailManager4Act.Lang.Strings.ConfigChecker_CheckMailMergePrereqs_The_Permission_field_is_not_set_up_correctly__Please_select_or_create_a_valid_permission_field_in_the_MailManager4Act_settings_before_continuing_, boxes.Texts.Single());
                Assert.False((bool)typeof(MM4APlugin).GetMethod("IsPermissionFieldValid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plugin, null));

                // Saving the defaults again restores the Opt-in Status field, so the same check
                // now passes.
                Configure(app, "acc-4");
                Assert.True(ConfigChecker.CheckMailMergePrereqs(db, user));
                // Two texts in all: the refusal above and one further box shown after it.
                Assert.Equal(2, boxes.Texts.Count);
            }
        }

        // The host over a copy of the example's contacts under a database name of its own, so its
        // settings file is the test's alone.
        static ActApplication Host()
        {
            // A new folder for each call, so two hosts never share a data file.
            string folder = Path.Combine(Path.GetTempPath(), "mm4a-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string data = Path.Combine(folder, "contacts.json");
            // The replacement matches only the exact text "database": "Sample"; any other
            // formatting leaves the name as it is.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(Here, "contacts.json"))
                .Replace("\"database\": \"Sample\"", "\"database\": \"Optin" + Guid.NewGuid().ToString("N") + "\""));
            return new ActApplication(data);
        }

        /// <summary>
        /// The test assembly's folder, where contacts.json is read and where the search for the
        /// service folder starts.
        /// </summary>
        static string Here => Path.GetDirectoryName(typeof(OptinTests).Assembly.Location);

        static ConfigurationManager Configure(ActApplication app, string account, Action<ConfigurationItem> change = null)
        {
            var manager = new ConfigurationManager(app.ActFramework.CurrentDatabase, app.ActFramework.CurrentUser.UserLogOn);
            // Defaults that every test relies on: Opt-in Status as the field, Yes as both the
            // field value and the opt-in value, and No as the opt-out value. The change runs after
            // them, so a test overrides only what it sets.
            var item = new ConfigurationItem { AccountID = account, FieldName = "Opt-in Status", FieldValue = "Yes", OptinValue = "Yes", OptOutValue = "No" };
            change?.Invoke(item);
            // Saved at once, so any handler that later loads the configuration sees it.
            manager.SaveConfig(item);
            return manager;
        }

        static Contact Contact(ActApplication app, string id) => app.ActFramework.Contacts.GetContactsByID(null, new[] { new Guid(id) })[0];

        static ContactFieldDescriptor Field(ActApplication app) => app.ActFramework.Contacts.GetContactFieldDescriptor("Opt-in Status", true);

        /// <summary>
        /// A null field value reads as an empty string, which is how an unset value is asserted as
        /// "".
        /// </summary>
        static string Value(ActApplication app, string id) => (string)Field(app).GetValue(Contact(app, id)) ?? "";

        static int CountHistories(ActApplication app, string type)
        {
            // Reads the host's private dataFile path and counts the raw text "type": "<type>".
            // Splitting yields one more piece than there are matches, hence the minus one: two
            // matches give three pieces, so the result is 2.
            string file = File.ReadAllText((string)typeof(Act.Framework.ActFramework).GetField("dataFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.ActFramework));
            return file.Split(new[] { "\"type\": \"" + type + "\"" }, StringSplitOptions.None).Length - 1;
        }

        // Runs the window's messages until done (or the time is up).
        static void Pump(Func<bool> done, int seconds = 20)
        {
            // The condition is checked before each pass, so one that is already true returns at
            // once. The deadline ends the loop without failing, and Pump(() => false, 1) always
            // waits the full second.
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers Mono's message boxes (managed forms) from a timer and keeps their texts.
        /// </summary>
        sealed class MessageBoxes : IDisposable
        {
            /// <summary>
            /// Filled on the UI thread by the timer, in the order the boxes were found.
            /// </summary>
            public readonly List<string> Texts = new List<string>();
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public MessageBoxes()
            {
                timer.Tick += (s, e) =>
                {
                    // Forms are matched by a type name containing MessageBox. ToList copies the
                    // list first, because setting DialogResult closes the box and changes
                    // OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // Mono keeps the message in a private msgbox_text field; where that field
                        // is missing, the box's caption is recorded instead.
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
            }

            public void Dispose() => timer.Dispose();
        }

        /// <summary>
        /// The opt-in service stand-in on a free port, serving the given (account, subscriber, accepted)
        /// rows; the plug-in's base address points at it while it runs.
        /// </summary>
        sealed class OptinService : IDisposable
        {
            readonly Process process;
            /// <summary>
            /// Temporary file that holds the rows as JSON; Dispose deletes it.
            /// </summary>
            readonly string data = Path.GetTempFileName();

            public OptinService(params (string Account, string Id, bool Accepted)[] rows)
            {
                string folder = Here;
                // Walks up from the test assembly folder until a stubs/optin-service folder is
                // found.
                while (!Directory.Exists(Path.Combine(folder, "stubs", "optin-service")))
                {
                    folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
                }
                // Rows are grouped by account into accounts.<id>.subscribers, each with id,
                // accepted and one fixed submission time. No rows at all give an empty accounts
                // object.
                File.WriteAllText(data, Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    accounts = rows.GroupBy(r => r.Account).ToDictionary(g => g.Key, g => new
                    {
                        subscribers = g.Select(r => new { id = r.Id, accepted = r.Accepted, dateSubmitted = "2024-03-01T09:30:00" })
                    })
                }));
                // Port 0 leaves the choice of port to the service. Its lifetime is tied to the
                // redirected standard input, which Dispose closes.
                process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(folder, "stubs", "optin-service", "optin_service.py") + "\" --port 0 --until-stdin-closes --data \"" + data + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                });
                // The first output line gives the address after the "listening on " prefix.
                // Reading it blocks until the service is ready.
                string url = process.StandardOutput.ReadLine().Substring("listening on ".Length);
                // Drains the rest of the output on a background thread, so the service never
                // blocks on a full pipe.
                new Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
                // Both addresses are static, so they keep pointing at this service until another
                // OptinService replaces them.
                WebServiceConstants.BaseURL = url;
                typeof(ConfigChecker).GetField("webserviceUrl", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, url);
            }

            public void Dispose()
            {
                // Closing standard input tells the service to stop. Waiting for it to exit before
                // deleting the data file keeps the file in place while the process may still read
                // it.
                process.StandardInput.Close();
                process.WaitForExit();
                process.Dispose();
                File.Delete(data);
            }
        }
    }
}
