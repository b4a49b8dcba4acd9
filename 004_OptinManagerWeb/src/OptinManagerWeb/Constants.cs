/*
 * Holds read-only settings, filled once by a static constructor that first runs a startup call,
 * then reads two strings from a resource table by integer id; the remaining values are fixed
 * literals.
 */
namespace OptinManagerWeb
{
    public static class Constants
    {
        public static readonly string Title;
        public static readonly int RecordsPerPage;
        public static readonly string BaseURL;
        public static readonly string VerifyCampaign;
        public static readonly string Email;
        public static readonly string FirstName;
        public static readonly string LastName;
        public static readonly string Id;
        /// <summary>
        /// Runs on first access to the class, so the startup call always precedes both resource
        /// lookups.
        /// </summary>
        static Constants()
        {
            RunStartupTasks();
            Title = (string) GetResourceValue(0x2054);
            // 0x19 is 25.
            RecordsPerPage = 0x19;
            BaseURL = (string) GetResourceValue(0x207A);
            VerifyCampaign = "Optin Verify";
            Email = "EmailAddress";
            FirstName = "FirstName";
            LastName = "LastName";
            Id = "ID";
        }

        internal static void RunStartupTasks()
        {
            Runtime.Bootstrap.Bootstrapper.Placeholder();
        }

        /// <summary>
        /// Returns object, so callers cast the result back to string.
        /// </summary>
        internal static object GetResourceValue(int id)
        {
            return StringTable.StringResources.GetString(id);
        }

        internal static bool IsEnabled()
        {
            return true;
        }

        internal static bool IsDisabled()
        {
            return false;
        }
    }
}
