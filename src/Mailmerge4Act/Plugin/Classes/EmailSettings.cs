/*
 * Holds a sender's display name and address with separate IMAP and SMTP server settings;
 * constructors fill defaults so both server objects exist and connections start at one.
 */
using System;

namespace Mailmerge4Act.Plugin.Classes
{
    public class EmailServerSettings
    {
        public string ServerAddress { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public decimal Port { get; set; }

        public bool UseSSL { get; set; }

        public bool UseTLS { get; set; }

        public decimal NumberOfConnections { get; set; }

        public EmailServerSettings()
        {
            // Starts at one connection, while Port stays at the decimal default of zero until set.
            NumberOfConnections = Decimal.One;
        }
    }

    public class EmailSettings
    {
        public string DisplayName { get; set; }

        public string EmailAddress { get; set; }

        public EmailServerSettings IMAPSettings { get; set; }

        public EmailServerSettings SMTPSettings { get; set; }

        public bool RecordSentMessages { get; set; }

        public EmailType EmailType { get; set; }

        public EmailSettings()
        {
            // Both server objects are created up front, so their fields can be set right after
            // construction without null checks.
            IMAPSettings = new EmailServerSettings();
            SMTPSettings = new EmailServerSettings();
        }
    }
}
