// Stands in for the DeployLX.Licensing.v5 licence library. This service always refuses:
// Validate throws NoLicenseException and Deactivate returns false. Nothing can make it pass.
using System;
using System.Collections.Generic;

namespace DeployLX.Licensing.v5
{
    public sealed class LicenseValidationRequestInfo
    {
        internal LicenseValidationRequestInfo(string product, string machine)
        {
            Product = product;
            Machine = machine;
        }

        public string Product { get; }
        public string Machine { get; }
    }

    public sealed class SerialNumberInfo
    {
        internal SerialNumberInfo()
        {
        }

        public string Prefix => null;
    }

    // No instance is ever handed out: Validate never returns one.
    public sealed class SecureLicense : IDisposable
    {
        internal SecureLicense()
        {
        }

        public string SerialNumber => null;
        public bool IsTrial => true;
        public bool IsActivated => false;
        public bool IsUnlocked => false;
        public SerialNumberInfo SerialNumberInfo => null;
        public IList<string> RegistrationInfo { get; } = new List<string>();

        public void ClearSerialNumbersAndActivationData(bool includeActivation)
        {
        }

        public void Dispose()
        {
        }
    }

    public sealed class ValidationRecordCollection : List<string>
    {
        public override string ToString()
        {
            return string.Join(Environment.NewLine, this);
        }
    }

    public sealed class NoLicenseException : Exception
    {
        internal NoLicenseException(Type type, string reason)
            : base("No valid license was found for " + type?.FullName + ".")
        {
            ValidationRecords.Add(reason);
        }

        public ValidationRecordCollection ValidationRecords { get; } = new ValidationRecordCollection();

        public override string ToString()
        {
            return base.ToString() + Environment.NewLine + ValidationRecords;
        }
    }

    public static class SecureLicenseManager
    {
        public static SecureLicense Validate(object instance, Type type, LicenseValidationRequestInfo info)
        {
            throw new NoLicenseException(type, "The licence service is not available: every licence is refused.");
        }

        public static bool Deactivate(SecureLicense license, object instance, Type type, LicenseValidationRequestInfo info)
        {
            return false;
        }
    }
}
