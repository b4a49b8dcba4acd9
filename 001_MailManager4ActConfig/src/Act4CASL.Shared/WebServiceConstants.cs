namespace Act4CASL.Shared.Config
{
    public static class WebServiceConstants
    {
        /// <summary>
        /// The Optin web service's address, from the appSettings key WebServiceBaseURL.
        /// </summary>
        public static string BaseURL => System.Configuration.ConfigurationManager.AppSettings["WebServiceBaseURL"];

        /// <summary>
        /// Account details: {0} session guid, {1} account ID.
        /// </summary>
        public const string GetAccountDetails = "api/account/{0}/{1}";
    }
}
