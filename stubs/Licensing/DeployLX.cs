// Stand-in for DeployLX.Licensing.v5 (the licensing library, not served here).
// It always refuses: Validate throws NoLicenseException and Deactivate returns false.
using System;

namespace DeployLX.Licensing.v5
{
    public class SecureLicense
    {
        /// <summary>
        /// These have no setter, so they stay null and false here, unlike the properties of a
        /// validated DeployLX license.
        /// </summary>
        public string SerialNumber { get; }
        public bool IsTrial { get; }
        public bool IsActivated { get; }

        public void ClearSerialNumbersAndActivationData(bool all)
        {
        }
    }

    public class ValidationRecordCollection
    {
        public override string ToString() => "No licence could be validated.";
    }

    public class NoLicenseException : Exception
    {
        public NoLicenseException(string message) : base(message)
        {
        }

        public ValidationRecordCollection ValidationRecords { get; } = new ValidationRecordCollection();
    }

    public static class SecureLicenseManager
    {
        public static object Validate(object instance, Type type, object requestInfo)
        {
            throw new NoLicenseException("Reason: no licence is installed for " + type.Name + ".");
        }

        public static bool Deactivate(SecureLicense license, object instance, Type type, object requestInfo)
        {
            return false;
        }
    }
}
