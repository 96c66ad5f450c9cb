/*
 * Static checks run before mail-merge and paid features. One loads the per-database, per-user
 * configuration, validates the account ID against the web service and checks that the permission
 * field is set. Another confirms license activation, offering to initialize the license manager. A
 * third reports whether an IMAP username is configured. The first two checks catch exceptions,
 * show a message box and return false; the IMAP check has no handler.
 */
using System;
using System.Net;
using System.Windows.Forms;
using MailManager4Act.Config;
using MailManager4Act.Lic;
using Mailmerge4Act.Plugin.Classes;

namespace MailManager4Act.Config
{
    public static class ConfigChecker
    {
        /// <summary>
        /// Base address for the account check; the relative request path built from the string
        /// table is resolved against it.
        /// </summary>
        private static string webserviceUrl = Act4CASL.Shared.Config.WebServiceConstants.BaseURL;

        /// <summary>
        /// Returns true only when the account check passes (or is skipped because the footer is
        /// hidden) and both permission field name and value are non-empty.
        /// </summary>
        public static bool CheckMailMergePrereqs(string databaseName, string userLogOn)
        {
            IWebProxy proxy = default(IWebProxy);

            try
            {
                // A failure while loading the configuration reaches the outer handler, which
                // appends the exception message.
                ConfigurationItem configItem = new ConfigurationManager(databaseName, userLogOn).LoadConfig();

                try
                {
                    // The account is verified only while the footer is shown; with HideFooter set,
                    // no request is made.
                    if (!configItem.FooterSettings.HideFooter)
                    {
                        using (WebClient webClient = new WebClient())
                        {
                            webClient.BaseAddress = webserviceUrl;
                            // Uses the system default proxy with the current Windows user's
                            // credentials, letting an authenticating proxy accept the request.
                            proxy = WebRequest.DefaultWebProxy;
                            proxy.Credentials = CredentialCache.DefaultCredentials;
                            webClient.Proxy = proxy;
                            // The response body is ignored; only whether the download throws, as
                            // on a network error or HTTP error status, decides validity.
                            webClient.DownloadString(string.Format(StringTable.Get(0), Guid.Empty, configItem.AccountID));
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure in the footer check, including connectivity problems, is
                    // reported as an invalid account ID.
                    MessageBox.Show(Lang.Strings.OptinManPlugin_GenerateLink_The_Account_ID_doesn_t_appear_to_be_valid__Please_make_sure_a_valid_Account_ID_is_entered_in_MailManager4Act_Settings_before_continuing_, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                if (string.IsNullOrEmpty(configItem.FieldName) || string.IsNullOrEmpty(configItem.FieldValue))
                {
                    MessageBox.Show(Lang.Strings.ConfigChecker_CheckMailMergePrereqs_The_Permission_field_is_not_set_up_correctly__Please_select_or_create_a_valid_permission_field_in_the_MailManager4Act_settings_before_continuing_, Lang.Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(Lang.Strings.ConfigChecker_CheckMailMergePrereqs_Unable_to_verify_MailManager4Act_prerequisites__ + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }


        /// <summary>
        /// Returns true at once when already activated; otherwise asks the user, initializes if
        /// needed and re-checks, so declining or a still-inactive license yields false.
        /// </summary>
        public static bool ProLicenseActivated(bool Free, MLicenseManager lman)
        {
            bool proActivated = false;

            try
            {
                if (!lman.IsLicenseActivated())
                {
                    if (MessageBox.Show(Lang.Strings.ConfigChecker_ProLicenseActivated_You_will_need_to_upgrade_your_edition_of_MailManager4Act_in_order_to_access_this_feature__Do_you_wish_to_enter_a_MailManager4Act_key_in_order_to_proceed_with_the_update_, Lang.Strings.CAPTION_MailManager4Act, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Initialization is skipped when already done, so only the activation
                        // re-check decides the result.
                        if (!lman.IsInitialized)
                            lman.Initialize();

                        if (lman.IsLicenseActivated())
                            proActivated = true;
                    }
                }
                else
                {
                    proActivated = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(Lang.Strings.ConfigChecker_ProLicenseActivated_Error_validating_license__ + e.Message, Lang.Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return proActivated;
        }

        public static bool CheckImapMailType(string databaseName, string userLogOn)
        {
            ConfigurationManager configManager = new ConfigurationManager(databaseName, userLogOn);
            ConfigurationItem configItem = configManager.LoadConfig();
            // A null load result is replaced with a fresh item, which yields false unless its
            // defaults supply an IMAP username.
            if (configItem == null)
                configItem = new ConfigurationItem();

            // Only the username's presence is tested; no connection is attempted here.
            if (string.IsNullOrEmpty(configItem.EmailSettings.IMAPSettings.Username))
                return false;

            return true;
        }
    }
}
