// Stands in for KQC.Licensing, the vendor's licence helpers over DeployLX. It always refuses:
// serial info carries no valid date and trial registration never completes.
using System;
using DeployLX.Licensing.v5;

namespace KQC.Licensing
{
    public static class Requests
    {
        public static LicenseValidationRequestInfo GetLicenseRequestInfo(string product, string machine)
        {
            return new LicenseValidationRequestInfo(product, machine);
        }
    }

    public sealed class SerialInfoData
    {
        public DateTime ExpirationDate { get; } = DateTime.MinValue;
        public bool IsExpirationDateValid => false;
    }

    public static class SerialInfo
    {
        public static SerialInfoData GetSerialInfo(string serialNumber)
        {
            return new SerialInfoData();
        }

        public static void RemoveActivation(string a, string b, string c, string serialNumber)
        {
        }
    }

    public sealed class RegResult
    {
        public bool IsCompleted => false;
        public bool IsTrialFormCancelled => false;
    }

    public sealed class TrialRegistration
    {
        public TrialRegistration(SecureLicense license)
        {
        }

        public RegResult GetTrialRegistrationStatus(string product)
        {
            return new RegResult();
        }
    }
}
