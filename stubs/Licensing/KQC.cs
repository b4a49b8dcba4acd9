// Stand-in for KQC.Licensing (the maker's licence helpers, not served here).
// It never grants anything: there is no licence server and no serial data.
using System;
using DeployLX.Licensing.v5;

namespace KQC.Licensing
{
    public static class Requests
    {
        public static object GetLicenseRequestInfo(string serverUrl, byte[] validationKey)
        {
            return null;
        }
    }

    public class SerialInfoData
    {
        public DateTime ExpirationDate { get; set; }
        public bool IsExpirationDateValid { get; set; }
    }

    public static class SerialInfo
    {
        public static object GetSerialInfo(string serialNumber)
        {
            return new SerialInfoData();
        }
    }

    public class RegResult
    {
        public bool IsTrialFormCancelled { get; set; }
        public bool IsCompleted { get; set; }
    }

    public class TrialRegistration
    {
        public TrialRegistration(SecureLicense license)
        {
        }

        public RegResult GetTrialRegistrationStatus()
        {
            return new RegResult();
        }
    }
}
