/*
 * Holds one settings object covering opt-in credentials and captions, email, footer and auto-sync
 * settings, stationery layout and favourites, and brings copies made under an older schema up to
 * date. The constructor fills every default. Seed adds a default SMTP preset. SchemaUpgrade
 * replays the per-version steps from the stored SchemaVersion up to CurrentSchemaVersion.
 */
using System;
using System.Collections.Generic;
using MailManager4Act.Lang;
using Mailmerge4Act.Plugin.Classes;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace MailManager4Act.Config
{
    public partial class ConfigurationItem
    {
        #region Members

        /// <summary>
        /// This is static and not const, so it is one shared value. New instances copy it into
        /// SchemaVersion, and SchemaUpgrade uses it as the target version.
        /// </summary>
        public static int CurrentSchemaVersion = 2;
        /// <summary>
        /// The schema version this instance's data matches. A value below CurrentSchemaVersion
        /// means SchemaUpgrade still has defaults to fill in.
        /// </summary>
        public int SchemaVersion { get; set; }
        public string OptinUsername { get; set; }
        public string OptinPassword { get; set; }
        public string FieldName { get; set; }
        public string FieldValue { get; set; }

        public bool UseAllEmailFields { get; set; }
        public string AccountID;
        public string OptinValue { get; set; }
        public string OptOutValue { get; set; }
        public List<EmailSettings> PresetSettings { get; set; }
        public EmailSettings EmailSettings { get; set; }
        public DateTime LastImport { get; set; }
        public FooterSettings FooterSettings { get; set; }
        public AutoSyncSettings AutoSyncSettings { get; set; }
        public string HyperlinkText { get; set; }
        public string ClosingText { get; set; }
        public string Subject { get; set; }
        public int HistoryTypeId { get; set; }
        public string GreetingText { get; set; }
        public string ClosingTextStationery { get; set; }
        public bool AutoCenterStationeryEmail { get; set; }
        public decimal StationeryEmailWidth { get; set; }
        public string StationeryLogo { get; set; }
        public DocumentAlign StationeryLogoAlign { get; set; }

        public bool UseSpecifiEmailFields { get; set; }
        public List<string> EmailFieldsList { get; set; }
        public List<Favourite> Favourites { get; set; }

        #endregion

        #region Constructor

        public ConfigurationItem()
        {
            InitializeInstance(this);
            OptinValue = Strings.CAPTION_Accepted;
            OptOutValue = Strings.CAPTION_Denied;
            HyperlinkText = Strings.ConfigurationItem_ConfigurationItem_Please_click_here_to_Accept_or_Deny;
            // Starts one day before construction time, so the last import always begins in the
            // past.
            LastImport = DateTime.Now - TimeSpan.FromDays(1);
            EmailSettings = new EmailSettings();
            FooterSettings = new FooterSettings();
            AutoSyncSettings = new AutoSyncSettings();
            HyperlinkText = (string)d.StringTable.jo(62);
            PresetSettings = new List<EmailSettings>();
            EmailFieldsList = new List<string>();
            // A freshly built instance is already current, so SchemaUpgrade returns at once for
            // it.
            SchemaVersion = CurrentSchemaVersion;
            HistoryTypeId = -99;
            GreetingText = Constants.C_Default_Greeting;
            Favourites = new List<Favourite>();
            SetDefaultStationeryValues();
        }

        /// <summary>
        /// UpgradeToVersion(2) calls this too, so upgraded and new instances end up with the same
        /// stationery defaults.
        /// </summary>
        private void SetDefaultStationeryValues()
        {
            AutoCenterStationeryEmail = false;
            StationeryEmailWidth = 6.75m;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Appends rather than replacing, so each call adds another copy of the port 465 SSL
        /// preset.
        /// </summary>
        public void Seed()
        {
            // default preset settings.
            PresetSettings.Add(new EmailSettings
            {
                SMTPSettings = new EmailServerSettings
                {
                    ServerAddress = Constants.C_Default_DefaultSmtpServerAddress,
                    Username = Constants.C_Default_DefaultSmtpServerUsername,
                    Port = 465,
                    UseSSL = true
                }
            });
        }

        public void SchemaUpgrade()
        {
            if (CurrentSchemaVersion == SchemaVersion)
            {
                return;
            }

            // Starts one past the stored version so steps already applied are not repeated. For
            // example, stored 0 with current 2 runs step 1 and then step 2. A stored version above
            // current runs nothing.
            int increment = SchemaVersion + 1;
            while (increment <= CurrentSchemaVersion)
            {
                UpgradeToVersion(increment);
                increment++;
            }
        }

        private void UpgradeToVersion(int increment)
        {
            // Each step only resets the fields introduced at that version, and a number with no
            // matching branch changes nothing.
            if (increment == 1)
            {
                GreetingText = Constants.C_Default_Greeting;
            }
            if (increment == 2)
            {
                SetDefaultStationeryValues();
            }
        }
        #endregion
    }
}
