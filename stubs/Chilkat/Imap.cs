// Stands in for Chilkat.Imap (with its Mailboxes and EmailBundle results), handing on to MailKit's ImapClient:
// connect, log in, list and select folders, fetch messages as Email.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;

namespace Chilkat
{
    public class Imap : IDisposable
    {
        private readonly ImapClient _client = new ImapClient();
        private IMailFolder _selected;

        public int Port { get; set; } = 143;
        public bool Ssl { get; set; }
        public string LastErrorText { get; private set; } = "";
        public int NumMessages => _selected?.Count ?? 0;

        /// <summary>
        /// With Ssl false, the connection switches to TLS whenever the server offers STARTTLS,
        /// where Chilkat stays unencrypted unless its StartTls property is true.
        /// </summary>
        public bool Connect(string host) => Try(() => _client.Connect(host, Port, Ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable));
        public bool Login(string user, string password) => Try(() => _client.Authenticate(user, password));
        public bool IsConnected() => _client.IsConnected;
        public bool IsLoggedIn() => _client.IsAuthenticated;
        public bool Disconnect() => Try(() => _client.Disconnect(true));

        // Folders whose full name matches reference + wildcard ('*' any text, '%' any text but the delimiter).
        public Mailboxes ListMailboxes(string reference, string wildcard)
        {
            List<string> names = null;
            Try(() =>
            {
                var all = _client.GetFolders(_client.PersonalNamespaces[0]);
                string sep = Regex.Escape(all.Select(f => f.DirectorySeparator.ToString()).FirstOrDefault() ?? "/");
                Regex match = new Regex("^" + Regex.Escape((reference ?? "") + (wildcard ?? "*")).Replace(@"\*", ".*").Replace("%", "(?:(?!" + sep + ").)*") + "$", RegexOptions.IgnoreCase);
                names = all.Select(f => f.FullName).Where(n => match.IsMatch(n)).ToList();
            });
            return names == null ? null : new Mailboxes(names);
        }

        public bool SelectMailbox(string name) => Try(() =>
        {
            IMailFolder folder = _client.GetFolder(name);
            folder.Open(FolderAccess.ReadWrite);
            _selected = folder;
        });

        // Messages start .. start + count - 1 of the selected folder, by 1-based sequence number.
        public EmailBundle FetchSequence(int start, int count)
        {
            EmailBundle bundle = new EmailBundle();
            bool ok = Try(() =>
            {
                for (int i = start; i < start + count && i <= NumMessages; i++)
                {
                    bundle.Add(new Email(_selected.GetMessage(i - 1)));
                }
            });
            return ok ? bundle : null;
        }

        public void Dispose() => _client.Dispose();

        private bool Try(Action action)
        {
            try
            {
                action();
                LastErrorText = "";
                return true;
            }
            catch (Exception e)
            {
                LastErrorText = e.Message;
                return false;
            }
        }
    }

    public class Mailboxes
    {
        private readonly List<string> _names;

        internal Mailboxes(List<string> names)
        {
            _names = names;
        }

        public int Count => _names.Count;
        public string GetName(int index) => _names[index];
    }

    public class EmailBundle
    {
        private readonly List<Email> _emails = new List<Email>();

        internal void Add(Email email) => _emails.Add(email);

        public int MessageCount => _emails.Count;
        public Email GetEmail(int index) => _emails[index];
    }
}
