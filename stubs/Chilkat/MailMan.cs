// Stands in for Chilkat.MailMan's SMTP side: sends through MailKit's SmtpClient (TLS on connect for
// SmtpSsl, else STARTTLS when asked) and checks the server by speaking SMTP over a TcpClient (greeting,
// EHLO, STARTTLS, AUTH LOGIN/PLAIN).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using MailKit.Security;

namespace Chilkat
{
    public class MailMan
    {
        public string SmtpHost { get; set; }
        public int SmtpPort { get; set; } = 25;
        public string SmtpUsername { get; set; }
        public string SmtpPassword { get; set; }
        public bool SmtpSsl { get; set; }
        public bool StartTLS { get; set; }
        public int ConnectTimeout { get; set; } = 30;
        public string LastErrorText { get; private set; } = "";

        private int Port => SmtpPort > 0 ? SmtpPort : 25;

        /// <summary>
        /// The code is ignored and true is always returned, where Chilkat checks the unlock code
        /// and can return false.
        /// </summary>
        public bool UnlockComponent(string code)
        {
            return true;
        }

        public bool VerifySmtpConnection()
        {
            return Talk(false);
        }

        public bool VerifySmtpLogin()
        {
            return Talk(true);
        }

        // Each SendEmail uses its own connection, so there is nothing left open to close.
        public bool CloseSmtpConnection()
        {
            return true;
        }

        public bool SendEmail(Email email)
        {
            try
            {
                using (var client = new MailKit.Net.Smtp.SmtpClient { Timeout = ConnectTimeout * 1000 })
                {
                    client.Connect(SmtpHost, Port, SmtpSsl ? SecureSocketOptions.SslOnConnect : StartTLS ? SecureSocketOptions.StartTls : SecureSocketOptions.None);
                    if (!string.IsNullOrEmpty(SmtpUsername))
                    {
                        client.Authenticate(SmtpUsername, SmtpPassword ?? "");
                    }
                    client.Send(email.ToMimeMessage());
                    client.Disconnect(true);
                }
                LastErrorText = "";
                return true;
            }
            catch (Exception e)
            {
                return Fail(e);
            }
        }

        private bool Fail(Exception e)
        {
            LastErrorText = e.Message + (e.InnerException == null ? "" : " " + e.InnerException.Message);
            return false;
        }

        // Connects, reads the 220 greeting and, for a login check, says EHLO, upgrades with STARTTLS
        // when asked and authenticates when a user name is set.
        private bool Talk(bool login)
        {
            try
            {
                using (TcpClient tcp = new TcpClient())
                {
                    if (!tcp.ConnectAsync(SmtpHost, Port).Wait(ConnectTimeout * 1000))
                    {
                        throw new TimeoutException("Timed out connecting to " + SmtpHost + ":" + Port);
                    }
                    tcp.ReceiveTimeout = tcp.SendTimeout = ConnectTimeout * 1000;
                    Stream stream = SmtpSsl ? Secure(tcp.GetStream()) : tcp.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    Expect(reader, 220);
                    if (login)
                    {
                        string[] ehlo = Command(stream, reader, "EHLO " + Dns.GetHostName(), 250);
                        if (StartTLS && !SmtpSsl)
                        {
                            Command(stream, reader, "STARTTLS", 220);
                            stream = Secure(stream);
                            reader = new StreamReader(stream, Encoding.ASCII);
                            ehlo = Command(stream, reader, "EHLO " + Dns.GetHostName(), 250);
                        }
                        if (!string.IsNullOrEmpty(SmtpUsername))
                        {
                            Authenticate(stream, reader, ehlo);
                        }
                    }
                    Write(stream, "QUIT");
                }
                LastErrorText = "";
                return true;
            }
            catch (Exception e)
            {
                return Fail(e);
            }
        }

        private void Authenticate(Stream stream, StreamReader reader, string[] ehlo)
        {
            string auth = ehlo.Select(l => l.Substring(4).ToUpperInvariant()).FirstOrDefault(l => l.StartsWith("AUTH"));
            if (auth == null)
            {
                throw new IOException("The SMTP server offers no authentication.");
            }
            if (auth.Split(' ', '=').Contains("LOGIN"))
            {
                Command(stream, reader, "AUTH LOGIN", 334);
                Command(stream, reader, B64(SmtpUsername), 334);
                Command(stream, reader, B64(SmtpPassword ?? ""), 235);
            }
            else if (auth.Split(' ', '=').Contains("PLAIN"))
            {
                Command(stream, reader, "AUTH PLAIN " + B64("\0" + SmtpUsername + "\0" + SmtpPassword), 235);
            }
            else
            {
                throw new IOException("No supported authentication method in: " + auth);
            }
        }

        private Stream Secure(Stream inner)
        {
            SslStream ssl = new SslStream(inner);
            ssl.AuthenticateAsClient(SmtpHost);
            return ssl;
        }

        private static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        private static void Write(Stream stream, string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private static string[] Command(Stream stream, StreamReader reader, string line, int code)
        {
            Write(stream, line);
            return Expect(reader, code);
        }

        // Reads one (possibly multi-line) reply and throws unless it has the expected code.
        private static string[] Expect(StreamReader reader, int code)
        {
            var lines = new System.Collections.Generic.List<string>();
            string line;
            do
            {
                line = reader.ReadLine() ?? throw new IOException("The SMTP server closed the connection.");
                lines.Add(line);
            }
            while (line.Length > 3 && line[3] == '-');
            if (line.Length < 3 || line.Substring(0, 3) != code.ToString())
            {
                throw new IOException("Unexpected SMTP reply (wanted " + code + "): " + line);
            }
            return lines.ToArray();
        }
    }
}
