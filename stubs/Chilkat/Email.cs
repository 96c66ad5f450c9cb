// Stands in for Chilkat.Email: a message built for MailMan (turned into a MimeKit message)
// or one fetched by Imap (read from a MimeKit message).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using MimeKit;

namespace Chilkat
{
    public class Email
    {
        private readonly List<MailAddress> _to = new List<MailAddress>();
        private readonly List<MailAddress> _cc = new List<MailAddress>();
        private readonly List<MailAddress> _bcc = new List<MailAddress>();
        private readonly List<string> _attachments = new List<string>();
        private readonly HeaderList _headers;
        private bool _isHtml;

        public Email()
        {
        }

        /// <summary>
        /// A message read from MIME keeps only its headers, subject, first sender and text. NumTo,
        /// NumCC, NumBcc and NumAttachments stay 0 and ReplyTo stays null for it, where Chilkat
        /// fills them from the fetched message.
        /// </summary>
        internal Email(MimeMessage message)
        {
            _headers = message.Headers;
            Subject = message.Subject;
            MailboxAddress from = message.From.Mailboxes.FirstOrDefault();
            FromName = from?.Name;
            FromAddress = from?.Address;
            StringBuilder text = new StringBuilder();
            AppendText(message.Body, text);
            Body = text.ToString();
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public string FromName { get; set; }
        public string FromAddress { get; set; }
        public string ReplyTo { get; set; }
        public int NumTo => _to.Count;
        public int NumCC => _cc.Count;
        public int NumBcc => _bcc.Count;
        public int NumAttachments => _attachments.Count;

        // The full From header; setting it parses "Name <address>" or a bare address.
        public string From
        {
            get
            {
                return string.IsNullOrEmpty(FromName) ? FromAddress : FromName + " <" + FromAddress + ">";
            }
            set
            {
                try
                {
                    MailAddress a = new MailAddress(value);
                    FromName = a.DisplayName;
                    FromAddress = a.Address;
                }
                catch (FormatException)
                {
                    FromName = value;
                }
            }
        }

        public void SetHtmlBody(string html)
        {
            Body = html;
            _isHtml = true;
        }

        public bool AddTo(string name, string address) => Add(_to, name, address);
        public bool AddCC(string name, string address) => Add(_cc, name, address);
        public bool AddBcc(string name, string address) => Add(_bcc, name, address);

        // Returns the attachment's content type, or null when the file doesn't exist.
        public string AddFileAttachment(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            _attachments.Add(path);
            return MimeTypes.GetMimeType(path);
        }

        public string GetHeaderField(string name)
        {
            if (_headers != null)
            {
                return _headers[name];
            }
            switch (name.ToLowerInvariant())
            {
                case "subject": return Subject;
                case "from": return From;
                case "reply-to": return ReplyTo;
                case "to": return string.Join(", ", _to);
                case "cc": return string.Join(", ", _cc);
                default: return null;
            }
        }

        internal MimeMessage ToMimeMessage()
        {
            if (string.IsNullOrEmpty(FromAddress))
            {
                throw new InvalidOperationException("The email has no From address.");
            }
            MimeMessage m = new MimeMessage { Subject = Subject ?? "" };
            m.From.Add(new MailboxAddress(FromName ?? "", FromAddress));
            m.To.AddRange(_to.Select(Mailbox));
            m.Cc.AddRange(_cc.Select(Mailbox));
            m.Bcc.AddRange(_bcc.Select(Mailbox));
            if (!string.IsNullOrEmpty(ReplyTo))
            {
                m.ReplyTo.Add(MailboxAddress.Parse(ReplyTo));
            }
            BodyBuilder body = new BodyBuilder();
            if (_isHtml)
            {
                body.HtmlBody = Body ?? "";
            }
            else
            {
                body.TextBody = Body ?? "";
            }
            _attachments.ForEach(path => body.Attachments.Add(path));
            m.Body = body.ToMessageBody();
            return m;
        }

        private static MailboxAddress Mailbox(MailAddress a) => new MailboxAddress(a.DisplayName, a.Address);

        private static bool Add(List<MailAddress> list, string name, string address)
        {
            try
            {
                list.Add(new MailAddress(address, name ?? ""));
                return true;
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException)
            {
                return false;
            }
        }

        // The readable text of a MIME tree: text parts (the plain one of alternatives), delivery
        // status reports and attached messages with their headers.
        private static void AppendText(MimeEntity entity, StringBuilder sb)
        {
            switch (entity)
            {
                case MultipartAlternative alt:
                    AppendText(alt.OfType<TextPart>().FirstOrDefault(t => t.IsPlain) ?? alt.FirstOrDefault(), sb);
                    break;
                case Multipart multi:
                    foreach (MimeEntity child in multi)
                    {
                        AppendText(child, sb);
                    }
                    break;
                case MessagePart part when part.Message != null:
                    foreach (Header h in part.Message.Headers)
                    {
                        sb.Append(h.Field).Append(": ").AppendLine(h.Value);
                    }
                    sb.AppendLine();
                    AppendText(part.Message.Body, sb);
                    break;
                case TextPart text:
                    sb.AppendLine(text.Text);
                    break;
                case MessageDeliveryStatus status:
                    using (MemoryStream ms = new MemoryStream())
                    {
                        status.Content?.DecodeTo(ms);
                        sb.AppendLine(Encoding.UTF8.GetString(ms.ToArray()));
                    }
                    break;
            }
        }
    }
}
