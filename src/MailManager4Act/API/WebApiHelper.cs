/*
 * Talks to a web service over one HttpClient on behalf of a licensed account. Login scrapes a
 * nonce from the login page and posts the credentials with it; the read methods then fetch form
 * submissions and form settings using the license key. Form settings travel encrypted: reads
 * decrypt the service's Data field with RijndaelStringCipher, and SaveFormConfig encrypts before
 * posting. Every data method first checks the license through MLicenseManager, and the read
 * methods also need a prior successful Login, because IsLoggedIn is only set there. Calls block on
 * each task's Result.
 */
using Mailmerge4Act.Plugin;
using MailManager4Act.Lang;
using MailManager4Act.Lic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using TextSecurity;

namespace MailManager4Act.API
{

    public sealed partial class WebApiHelper
    {
        private readonly string _LicenseKey;
        private readonly string _Email;
        private readonly string _Password;
        /// <summary>
        /// Set by Login from the login page and sent back by BuildLoginContent; cleared at the
        /// start of every Login attempt.
        /// </summary>
        private string _Nonce;
        private HttpClient _HttpClient;
        private string _AccountId;
        /// <summary>
        /// Changed only by Login; three of the four data methods refuse to run while it is false.
        /// </summary>
        private bool _IsLoggedIn;
        private string _OIMGetFormAddress;
        private MLicenseManager _MLicenseManager;

        public string AccountId
        {
            get
            {
                return _AccountId;
            }
            private set
            {
                _AccountId = value;
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                return _IsLoggedIn;
            }
            private set
            {
                _IsLoggedIn = value;
            }
        }

        /// <summary>
        /// Relative paths passed to GetAsync and PostAsync later resolve against the base URL set
        /// here; the credentials are kept for Login and the license key for every data request.
        /// </summary>
        public WebApiHelper(string licenseKey, string email, string password, MLicenseManager licenseManager)
        {
            Core.Bootstrap.Warmup();
            _OIMGetFormAddress = Act4CASL.Shared.Config.WebServiceConstants.BaseURL;
            InitializeInstance(this);
            _MLicenseManager = licenseManager;
            _LicenseKey = licenseKey;
            _Email = email;
            _Password = password;
            _HttpClient = new HttpClient();
            _HttpClient.BaseAddress = new Uri(_OIMGetFormAddress);
        }

        /// <summary>
        /// Builds four form fields (email, password, a fixed value and the nonce), so it must be
        /// called after Login has filled _Nonce.
        /// </summary>
        private FormUrlEncodedContent BuildLoginContent()
        {
            return new FormUrlEncodedContent(new KeyValuePair<string, string>[4]
            {
                new KeyValuePair<string, string>(LookupString(0), _Email),
                new KeyValuePair<string, string>(LookupString(14), _Password),
                new KeyValuePair<string, string>(LookupString(34), LookupString(58)),
                new KeyValuePair<string, string>(LookupString(72), _Nonce)
            });
        }

        /// <summary>
        /// Returns false rather than throwing on any failure, including network errors and a
        /// missing nonce, and logs the exception.
        /// </summary>
        public bool Login()
        {
            try
            {
                Logger.GetInstance.Log(LookupString(128));
                // Cleared so that a nonce from an earlier attempt is never reused when this page
                // yields none.
                _Nonce = "";
                string loginPage = _HttpClient.GetAsync(LookupString(158)).Result.Content.ReadAsStringAsync().Result;
                Regex nonceRegex = new Regex(LookupString(190), RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                // Only the first match is used; the loop breaks after reading its named group.
                foreach (Match match in nonceRegex.Matches(loginPage))
                {
                    _Nonce = match.Groups[LookupString(396)].Value;
                    Logger.GetInstance.Log(LookupString(410));
                    break;
                }

                if (string.IsNullOrEmpty(_Nonce))
                {
                    // Thrown into the catch below, which turns it into a false result.
                    throw new Exception(LookupString(444));
                }

                Logger.GetInstance.Log(LookupString(486));
                // Posts to the same path the login page was fetched from.
                string loginResult = _HttpClient.PostAsync(LookupString(158), BuildLoginContent()).Result.Content.ReadAsStringAsync().Result;
                // Bad credentials are reported inside the page body, so success is judged by the
                // absence of that marker text rather than by the status code.
                if (loginResult.Contains(LookupString(510)))
                {
                    Logger.GetInstance.Log(LookupString(562));
                    IsLoggedIn = false;
                }
                else
                {
                    Logger.GetInstance.Log(LookupString(592));
                    IsLoggedIn = true;
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance.Log(ex.ToString(), LogLevel.Error);
                IsLoggedIn = false;
            }

            return IsLoggedIn;
        }

        /// <summary>
        /// Runs before the login check in each data method, so an inactive license is reported
        /// first.
        /// </summary>
        private void EnsureLicenseActivated()
        {
            if (!_MLicenseManager.IsLicenseActivated())
            {
                throw new Exception(LookupString(614));
            }
        }

        /// <summary>
        /// A non-success status throws, and a body starting with the marker string is treated as a
        /// rejected-account reply rather than as JSON.
        /// </summary>
        public IEnumerable<Guid> GetFormSubmissions()
        {
            EnsureLicenseActivated();
            IEnumerable<Guid> submissions = new List<Guid>();
            if (!IsLoggedIn)
            {
                throw new Exception(Strings.WebApiHelper_GetFormConfig_Not_logged_to_optinmanagement_com);
            }

            // The license key is appended directly to the request path.
            var response = _HttpClient.GetAsync(LookupString(662) + _LicenseKey).Result;
            if (response.IsSuccessStatusCode)
            {
                var data = response.Content.ReadAsStringAsync().Result;
                if (data.StartsWith(LookupString(736)))
                {
                    throw new Exception(Strings.WebApiHelper_GetFormConfig_Invalid_response_received__Please_ensure_the_correct_username__password__and_account_ID_are_entered_in_MailManager4Act_Settings_);
                }

                submissions = JsonConvert.DeserializeObject<Act4CASL.Shared.APIResults.FormSubmissionsAPIResult>(data).Submissions;
            }
            else
            {
                throw new Exception(LookupString(742));
            }

            return submissions;
        }

        /// <summary>
        /// When the service holds no settings yet, returns a new FormConfig that carries only
        /// AccountId instead of returning null.
        /// </summary>
        public Act4CASL.Shared.FormSettings.FormConfig GetFormConfig()
        {
            EnsureLicenseActivated();
            Act4CASL.Shared.FormSettings.FormConfig formConfig = null;
            Act4CASL.Shared.FormSettingAPIResult result = null;
            if (!IsLoggedIn)
            {
                throw new Exception(Strings.WebApiHelper_GetFormConfig_Not_logged_to_optinmanagement_com);
            }

            HttpResponseMessage response = _HttpClient.GetAsync(LookupString(796) + _LicenseKey).Result;
            if (response.IsSuccessStatusCode)
            {
                var data = response.Content.ReadAsStringAsync().Result;
                if (data.StartsWith(LookupString(736)))
                {
                    throw new Exception(Strings.WebApiHelper_GetFormConfig_Invalid_response_received__Please_ensure_the_correct_username__password__and_account_ID_are_entered_in_MailManager4Act_Settings_);
                }

                result = JsonConvert.DeserializeObject<Act4CASL.Shared.FormSettingAPIResult>(data);
                if (string.IsNullOrEmpty(result.Data))
                {
                    Act4CASL.Shared.FormSettings.FormConfig emptyConfig = new Act4CASL.Shared.FormSettings.FormConfig();
                    emptyConfig.AccountID = AccountId;
                    return emptyConfig;
                }

                // Data holds Base64 ciphertext, which is decrypted to JSON before the second
                // deserialization.
                formConfig = JsonConvert.DeserializeObject<Act4CASL.Shared.FormSettings.FormConfig>(new RijndaelStringCipher().Decrypt(result.Data));
            }
            else
            {
                throw new Exception(LookupString(742));
            }

            return formConfig;
        }

        /// <summary>
        /// Throws with the HTTP reason phrase on a failed status, or with the service's Data text
        /// when the reply is marked invalid.
        /// </summary>
        public void SaveFormConfig(Act4CASL.Shared.FormSettings.FormConfig formConfig)
        {
            EnsureLicenseActivated();
            Act4CASL.Shared.FormSettingAPIResult result = null;
            string data = JsonConvert.SerializeObject(formConfig);
            // The request body is the Base64 ciphertext of the JSON, the same form that
            // GetFormConfig decrypts.
            data = new RijndaelStringCipher().Encrypt(data);
            StringContent content = new StringContent(data, Encoding.UTF8);
            // Here the license key goes in a header instead of in the path.
            content.Headers.Add(LookupString(874), _LicenseKey);
            HttpResponseMessage response = _HttpClient.PostAsync(LookupString(900), content).Result;
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(response.ReasonPhrase);
            }

            result = JsonConvert.DeserializeObject<Act4CASL.Shared.FormSettingAPIResult>(response.Content.ReadAsStringAsync().Result);
            if (!result.IsValid)
            {
                throw new Exception(result.Data);
            }
        }

        /// <summary>
        /// Uses the same path as GetFormSubmissions, with a separator and the form id appended; the
        /// Guid is written in its default hyphenated form.
        /// </summary>
        public Act4CASL.Shared.FormSettings.FormConfig GetFormDataById(Guid formId)
        {
            EnsureLicenseActivated();
            if (!IsLoggedIn)
            {
                throw new Exception(Strings.WebApiHelper_GetFormConfig_Not_logged_to_optinmanagement_com);
            }

            HttpResponseMessage response = _HttpClient.GetAsync(LookupString(662) + _LicenseKey + LookupString(948) + formId.ToString()).Result;
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(LookupString(742));
            }

            var data = response.Content.ReadAsStringAsync().Result;
            if (data.StartsWith(LookupString(736)))
            {
                throw new Exception(Strings.WebApiHelper_GetFormConfig_Invalid_response_received__Please_ensure_the_correct_username__password__and_account_ID_are_entered_in_MailManager4Act_Settings_);
            }

            Act4CASL.Shared.FormSettingAPIResult result = JsonConvert.DeserializeObject<Act4CASL.Shared.FormSettingAPIResult>(data);
            // When Data is empty, Decrypt returns an empty string, which is then passed to the
            // deserializer.
            return JsonConvert.DeserializeObject<Act4CASL.Shared.FormSettings.FormConfig>(new RijndaelStringCipher().Decrypt(result.Data));
        }

        /// <summary>
        /// Resolves a numeric id to a stored string; these strings serve as paths, form field
        /// names, markers and log text.
        /// </summary>
        internal static string LookupString(int id)
        {
            return d.ResourceLookup.ff(id);
        }
    }
}
