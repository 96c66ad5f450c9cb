/*
 * Drives the e-mail lookup dialog and the bounce parser. LookupEmailsListForm matches pasted
 * addresses against contacts regardless of letter case and across more than one e-mail field,
 * lists each contact once, sets the host's current list and switches to the contact list view. A
 * Cancel clicked during a lookup leaves that list as it was. GetBouncedAddresses takes recipients
 * only from report blocks whose action is failed.
 */
using System.Linq;
using System.Windows.Forms;
using Act.UI;
using Mailmerge4Act.Plugin.Forms;
using Xunit;

namespace Mailmerge4Act.Tests
{
    public class LookupTests
    {
        [Fact]
        public void LookupFindsContactsByAnyEmailFieldAndListsEachOnce()
        {
            ActApplication app = Behind.Host();
            using (var form = new LookupEmailsListForm())
            {
                // Anna by her work and her home address, Ben by his second email field.
                ((Control)Behind.Get(form, "txtEmails")).Text = string.Join("\n",
                    "anna.berg@acme.example", "ANNA@home.example", "ben.ortiz@mail.example", "nobody@nowhere.example", "");
                // The click handler is invoked directly by reflection with null arguments, so the
                // form never has to be shown.
                form.GetType().GetMethod("btnLookup_Click", Behind.Private).Invoke(form, new object[] { null, null });
            }

            // Anna is listed once even though two of her addresses matched.
            Assert.Equal(new[] { "Anna Berg", "Ben Ortiz" }, app.ApplicationState.CurrentContactList.Select(c => c.FullName).ToArray());
            Assert.Equal("ContactListView", app.CurrentViewName);

            // Cancel clicked while the lookup runs closes the dialog with no new lookup.
            using (var form = new LookupEmailsListForm())
            {
                ((Control)Behind.Get(form, "txtEmails")).Text = "chris@miller.example";
                // BeginInvoke posts the Cancel click, so it is handled only when the message loop
                // next runs, after the Lookup click has begun.
                form.Shown += (s, e) =>
                {
                    form.BeginInvoke(new MethodInvoker(((Button)Behind.Get(form, "btnCancel")).PerformClick));
                    ((Button)Behind.Get(form, "btnLookup")).PerformClick();
                };
                // The whole sequence runs inside ShowDialog, which returns Cancel once the posted
                // click closes the dialog.
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
            // The current list still holds the result of the first lookup.
            Assert.Equal(new[] { "Anna Berg", "Ben Ortiz" }, app.ApplicationState.CurrentContactList.Select(c => c.FullName).ToArray());
        }

        [Fact]
        public void BouncedAddressesComeFromFailedDeliveryReportsOnly()
        {
            string report = "Your message could not be delivered.\r\n\r\n"
                + "Reporting-MTA: dns; mail.example\r\n\r\n"
                + "Final-Recipient: rfc822; Anna.Berg@acme.example\r\nAction: failed\r\nStatus: 5.1.1\r\n\r\n"
                + "Final-Recipient: rfc822; chris@miller.example\r\nAction: delivered\r\nStatus: 2.0.0\r\n";
            // Only the failed recipient comes back, lower-cased. The delivered recipient is
            // ignored.
            Assert.Equal(new[] { "anna.berg@acme.example" }, BounceFolderSelectorForm.GetBouncedAddresses(report).ToArray());
            // An address in ordinary text, with no failed delivery report around it, is not
            // reported as a bounce.
            Assert.Empty(BounceFolderSelectorForm.GetBouncedAddresses("Hello Anna,\r\nplease write to ben.ortiz@mail.example.\r\n"));
        }
    }
}
