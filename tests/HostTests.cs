/*
 * Checks the host-facing helpers on a fresh copy of the contacts file. ActHelper and
 * FieldDescriptorCollection look fields up by display name regardless of letter case. A logon
 * without a licence registers a single command, and logoff removes it again.
 */
using System.Collections;
using System.Linq;
using Act.Framework;
using Act.UI;
using Act.UI.Core;
using Keystroke.Utilities;
using Mailmerge4Act.Plugin;
using OptinManager.ActPlugin;
using Xunit;

namespace Mailmerge4Act.Tests
{
    public class HostTests
    {
        [Fact]
        public void ActHelperFindsFieldsByDisplayNameAndGivesEmptyValues()
        {
            ActApplication app = Behind.Host();
            var helper = new ActHelper(app.ActFramework);
            var contacts = app.ActFramework.Contacts.GetContacts(null);

            // "e-MAIL" finds the field shown as "E-mail". A contact without an e-mail yields ""
            // rather than null, and an unknown name yields null.
            var email = helper.GetFD("e-MAIL", RecordType.Contact);
            Assert.Equal("E-mail", email.DisplayName);
            Assert.Equal("anna.berg@acme.example", helper.GetFDValue(email, contacts[1]));
            Assert.Equal("", helper.GetFDValue(email, contacts[3]));
            Assert.Null(helper.GetFD("No such field", RecordType.Person));

            var collection = new FieldDescriptorCollection(app.ActFramework);
            collection.AddFieldDescriptor("Opt-in Status");
            Assert.Equal("Yes", collection.GetFieldDescriptor("opt-in status").GetValue(contacts[1]));
        }

        [Fact]
        public void LogonWithoutLicenceAddsOnlyTheRootCommandAndLogoffRevokesIt()
        {
            ActApplication app = Behind.Host();
            new MM4APlugin().OnLoad(app);
            // The host's private command table is read by reflection so its count can be checked
            // after logon and logoff.
            var commands = (IDictionary)Behind.Get(app, "commands");

            app.Logon();
            Assert.Equal(1, commands.Count);
            // ShowCommand registers a handler wrapping the plug-in's own.
            var handler = (CommandHandler)((CommandHandler)commands.Values.Cast<object>().Single()).Target;
            Assert.Equal("IgnoreCommand", handler.Method.Name);

            app.Logoff();
            Assert.Equal(0, commands.Count);
        }
    }
}
