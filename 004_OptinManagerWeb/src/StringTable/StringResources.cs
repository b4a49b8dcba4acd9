using Act4CASL.Shared.Config;

namespace StringTable
{
    /// <summary>
    /// The program's string table, by id.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// Ids are sparse, and some are written in hex (0x2054 is 8276). C# rejects a repeated case
        /// label, so a new id that clashes in either form fails to compile. An unknown id gives an
        /// empty string, never null.
        /// </summary>
        public static string GetString(int id)
        {
            switch (id)
            {
                case 0: return "The 'Email Permission' field already exists. Do you want to use it?";
                case 168: return "Email Permission";
                case 204: return "The settings have been saved.";
                case 264: return WebServiceConstants.GetAccountDetails;
                case 326: return "The login to the Optin web service failed.";
                case 356: return "help";
                case 394: return "support";
                case 476: return "MailManager4Act will now create a new field called 'BriteVerify Status' for your database. Do you wish to lock the database temporarily and create this field?";
                case 800: return "The 'BriteVerify Status' field already exists. Do you want to use it?";
                case 976: return "BriteVerify Status";
                case 1020: return "'BriteVerify Status' field has been created successfully. Please add this field to your Contact layout.";
                case 0x2054: return "Optin Manager Web";
                case 0x207A: return WebServiceConstants.BaseURL;
                case 10316: return "Optin Manager Web is already running.";
                case 10458: return "Office 2019 Colorful";
                case 16338: return "TBL_CONTACT.";
                case 16368: return "_STRING";
                default: return string.Empty;
            }
        }
    }
}
