using System;

namespace MailManager4Act.Lic
{
    /// <summary>
    /// A class for encapsulating all license management code.
    /// </summary>
    /// <remarks>
    /// For an example of how to use this class, consult its source code.
    /// </remarks>
    public sealed partial class MLicenseManager : IDisposable
    {
        #region Event Declarations

        /// <summary>
        /// Raised when a floating license has been deleted by an administrator
        /// </summary>
        public delegate void LicenseDeletedEventHandler(object sender, EventArgs e);

        public event LicenseDeletedEventHandler LicenseDeleted;

        #endregion Event Declarations

        bool _isInitialized = false;
        public bool IsInitialized
        {
            get { return _isInitialized; }
            private set { _isInitialized = value; }
        }

        DeployLX.Licensing.v5.SecureLicense _settings = null;
        /// <summary>
        /// The m_license object for serial number-based licensing.
        /// </summary>
        public DeployLX.Licensing.v5.SecureLicense _license
        {
            get { return _settings; }
            private set { _settings = value; }
        }

        #region Public Properties

        /// <summary>
        /// The license key, such as XXXXX-XXXXX-XXXXX-XXXXX-XXXXX.
        /// </summary>
        public string LicenseKey
        {
            get
            {
                if (_license == null)
                    return null;
                return _license.SerialNumber;
            }
        }

        /// <summary>
        /// Returns true if there is no license or the license is a trial license.
        /// </summary>
        public bool IsTrial
        {
            get
            {
                // No license at all counts as a trial.
                if (_license == null)
                    return true;
                return _license.IsTrial;
            }
        }


        LicTier _licenseTier;
        /// <summary>
        /// Returns the level of licensing that's allowed
        /// </summary>
        public LicTier LicenseTier
        {
            get { return _licenseTier; }
            private set { _licenseTier = value; }
        }


        DateTime _licenseExpirationDate = DateTime.MinValue;
        /// <summary>
        /// The expiry date (if any) of the current license.
        /// </summary>
        public DateTime LicenseExpirationDate
        {
            get { return _licenseExpirationDate; }
            private set { _licenseExpirationDate = value; }
        }

        bool _isLicenseExpirationDateValid = false;
        /// <summary>
        /// Returns true if the license carries a valid expiry date.
        /// </summary>
        public bool IsLicenseExpirationDateValid
        {
            get { return _isLicenseExpirationDateValid; }
            private set { _isLicenseExpirationDateValid = value; }
        }

        /// <summary>
        /// The prefix to the license key, if any.
        /// </summary>
        public string LicensePrefix
        {
            get
            {
                if (_license == null)
                    return null;
                DeployLX.Licensing.v5.SerialNumberInfo serialNumberInfo = _license.SerialNumberInfo;
                if (serialNumberInfo == null)
                    return null;
                string prefix = serialNumberInfo.Prefix;
                if (prefix == null)
                    return null;
                // One stored string is removed from the prefix, so the result can differ from the
                // raw prefix that ValidateLicense compares against.
                return prefix.Replace(GetResourceString(0), "");
            }
        }

        #endregion Public Properties

        /// <summary>
        /// A flag that returns true if the trial registration of the license has been completed.
        /// </summary>
        bool _isTrialRegistered = false;

        /// <summary>
        /// The result of the last evaluation of the license settings.
        /// </summary>
        bool _isLicenseValid = false;

        /// <summary>
        /// Creates the license manager.
        /// </summary>
        public MLicenseManager()
        {
            // Preload runs before registration so that the later licensing calls find what they
            // depend on.
            Bootstrap.Bootstrapper.Preload();
            RegisterInstance(this);
        }

        /// <summary>
        /// Marks the manager as initialized and evaluates the license.
        /// </summary>
        public void Initialize()
        {
            // The flag is set before validation, so it stays true even when the license turns out
            // to be invalid.
            IsInitialized = true;
            ReloadSettings();
        }

        /// <summary>
        /// Deactivate the license and remove its activation data
        /// </summary>
        public void Unregister()
        {
            // The serial number is read before Deactivate because the activation record is removed
            // by serial number after deactivation succeeds. This throws if Initialize has not
            // loaded a license.
            string serialNumber = _license.SerialNumber;

            if (DeployLX.Licensing.v5.SecureLicenseManager.Deactivate(
                    _license,
                    this,
                    typeof(MLicenseManager),
                    null))
            {
                // Local activation data is removed only when Deactivate reports success, so a
                // failed deactivation leaves both records in place.
                KQC.Licensing.SerialInfo.RemoveActivation(
                    GetResourceString(6),
                    GetResourceString(82),
                    GetResourceString(100),
                    serialNumber);
                // Listeners get null EventArgs, not EventArgs.Empty.
                OnLicenseDeleted(null);
            }
        }

        /// <summary>
        /// Evaluate settings and set a flag indicating whether or not the software is licensed to 100%
        /// </summary>
        bool ReloadSettings()
        {
            try
            {
                // A NoLicenseException raised by ValidateLicense is caught there, so this handler
                // only sees one thrown from outside its try block.
                _isLicenseValid = ValidateLicense();
                if (_isLicenseValid)
                    return true;
            }
            catch (DeployLX.Licensing.v5.NoLicenseException nle)
            {
                HandleNoLicenseException(nle);
                _isLicenseValid = false;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Validate the license, check its trial registration and expiry date and set the license tier.
        /// </summary>
        bool ValidateLicense()
        {
            bool returnValue;
            try
            {
                _license = (DeployLX.Licensing.v5.SecureLicense)DeployLX.Licensing.v5.SecureLicenseManager.Validate(
                    this,
                    typeof(MLicenseManager),
                    KQC.Licensing.Requests.GetLicenseRequestInfo(
                        GetResourceString(136),
                        MachineIdentity.cs()));

                KQC.Licensing.SerialInfoData sid =
                    KQC.Licensing.SerialInfo.GetSerialInfo(_license.SerialNumber);
                LicenseExpirationDate = sid.ExpirationDate;
                IsLicenseExpirationDateValid = sid.IsExpirationDateValid;

                if (_license.IsTrial)
                {
                    KQC.Licensing.TrialRegistration reg =
                        new KQC.Licensing.TrialRegistration(_license);
                    KQC.Licensing.RegResult res =
                        reg.GetTrialRegistrationStatus(GetResourceString(178));
                    // The status is asked for a second time only when the first call neither
                    // completed nor was cancelled; a cancelled form is not shown again.
                    if (!res.IsTrialFormCancelled && !res.IsCompleted)
                        res = reg.GetTrialRegistrationStatus(GetResourceString(178));
                    _isTrialRegistered = res.IsCompleted;

                    // IsTrial is read again here because _license was just replaced by Validate,
                    // so a trial license always starts at the MailMerge tier.
                    if (IsTrial)
                        LicenseTier = LicTier.MailMerge;
                }
                else if (sid.IsExpirationDateValid &&
                    sid.ExpirationDate < DateTime.Now.Date)
                {
                    //  the license has expired
                    _license.ClearSerialNumbersAndActivationData(true);
                    System.Windows.Forms.MessageBox.Show(
                        GetResourceString(212),
                        "",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    // After the serial number and activation data are cleared, validating again no
                    // longer finds the expired key, so the recursion takes the no-license or trial
                    // path instead of looping.
                    return ValidateLicense();
                }

                // A trial license counts as valid only once trial registration completes; a full
                // license counts only when activated.
                returnValue = _license.IsActivated || _isTrialRegistered;

                // Only an unlocked license sets the tier from its prefix. A prefix that matches
                // none of the three leaves the tier as it was, which is the default value unless a
                // trial set it earlier.
                if (_license.IsUnlocked)
                {
                    string prefix = _license.SerialNumberInfo.Prefix;
                    if (prefix == GetResourceString(368))
                        LicenseTier = LicTier.Lite;
                    else if (prefix == GetResourceString(384))
                        LicenseTier = LicTier.MailMerge;
                    else if (prefix == GetResourceString(400))
                        LicenseTier = LicTier.MailManager;
                }
            }
            catch (DeployLX.Licensing.v5.NoLicenseException)
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Show a message about the given license tier.
        /// </summary>
        /// <param name="currentTier"></param>
        public static void ShowTierMessage(LicTier currentTier)
        {
            string extra = "";
            // The default tier gets its own message. Any tier other than the default, MailMerge or
            // MailManager adds no extra text.
            if (currentTier == default(LicTier))
                extra = GetResourceString(416);
            else if (currentTier == LicTier.MailMerge)
                extra = GetResourceString(456);
            else if (currentTier == LicTier.MailManager)
                extra = GetResourceString(486);

            System.Windows.Forms.MessageBox.Show(
                GetResourceString(520) +
                extra +
                GetResourceString(716),
                "",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Show an exception message and other details.
        /// </summary>
        /// <param name="e"></param>
        void HandleNoLicenseException(DeployLX.Licensing.v5.NoLicenseException e)
        {
            // The validation records and one fixed string are removed from the exception text, so
            // the user sees only the summary, trimmed of the whitespace left behind.
            string validationRecords = e.ValidationRecords.ToString();
            System.Windows.Forms.MessageBox.Show(
                e.ToString().Replace(validationRecords, string.Empty).Replace(GetResourceString(742), string.Empty).Trim(),
                "",
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Raise the LicenseDeleted event that is handled by the main app.
        /// </summary>
        /// <param name="e"></param>
        void OnLicenseDeleted(EventArgs e)
        {
            // A null check guards against the case where no handler is attached.
            if (LicenseDeleted != null)
                LicenseDeleted(this, e);
        }

        /// <summary>
        /// Returns true if this installation of the software is activated
        /// </summary>
        /// <returns></returns>
        public bool IsLicenseActivated()
        {
            // Having any registration info counts as activated even when IsActivated is false.
            // With no license, only a completed trial registration makes this true.
            return
                (
                    _license != null &&
                    _license.IsActivated) ||
                    _isTrialRegistered ||
                    (_license != null &&
                    _license.RegistrationInfo.Count > 0)
                ;
        }

        /// <summary>
        /// Refresh the license expiry date.
        /// </summary>
        public void RefreshExpiryDate()
        {
            //  update the expiry date
            try
            {
                KQC.Licensing.SerialInfoData sid =
                    null;
                sid = KQC.Licensing.SerialInfo.GetSerialInfo(
                    _license.SerialNumber);
                LicenseExpirationDate = sid.ExpirationDate;
                IsLicenseExpirationDateValid = sid.IsExpirationDateValid;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Release the license.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Both the null check and the swallowed exceptions let Dispose be called more than
                // once or before Initialize.
                if (_license == null) return;
                _license.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Returns the stored text with the given index.
        /// </summary>
        static string GetResourceString(int index)
        {
            return (string)ResourceStrings.fd(index);
        }
    }
}
