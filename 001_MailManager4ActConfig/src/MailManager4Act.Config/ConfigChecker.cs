namespace MailManager4Act.Config
{
    using System;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using Act4CASL.Shared.Config;
    using MailManager4Act.Lang;

    /// <summary>
    /// Checks the settings a mail merge needs before it starts, and uses message boxes to tell the
    /// user why a check failed.
    /// </summary>
    public static class ConfigChecker
    {
        /// <summary>
        /// Returns true only when the configuration loads, the account lookup succeeds or is
        /// skipped because footers are hidden, and the permission field name and value are both
        /// non-empty. Every failure path shows a message box before returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckMailMergePrereqs()
        {
            IWebProxy proxy = null;

            try
            {
                var config = new ConfigurationManager().LoadConfig();
                // A null configuration is turned into an exception so the outer catch reports it
                // as a prerequisite failure, with this text appended.
                if (config == null)
                    throw new InvalidOperationException(Strings.ConfigChecker_CheckMailMergePrereqs_The_configuration_could_not_be_loaded_);

                try
                {
                    // If the admin has requested we don't check for footers don't bother downloading stuff from the webserverr
                    if (!config.FooterSettings.HideFooter)
                    {
                        // The reply is not inspected; only whether the request throws matters. Any
                        // exception from proxy setup or the download lands in the catch below and
                        // is reported as an invalid Account ID.
                        using (WebClient wc = new WebClient())
                        {
                            wc.BaseAddress = WebServiceConstants.BaseURL;

                            // Use the default proxy settings
                            proxy = WebRequest.DefaultWebProxy;
                            // The request goes through the system default proxy, authenticated as
                            // the current Windows user.
                            proxy.Credentials = CredentialCache.DefaultCredentials;

                            wc.Proxy = proxy;

                            // Try and retrieve the validation
                            wc.DownloadString(string.Format(WebServiceConstants.GetAccountDetails, Guid.Empty.ToString(), config.AccountID));
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Strings.OptinManPlugin_GenerateLink_The_Account_ID_doesn_t_appear_to_be_valid__Please_make_sure_a_valid_Account_ID_is_entered_in_MailManager4Act_Settings_before_continuing_, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                // Check Permission field
                var permissionField = config.FieldName;
                var permissionFieldValue = config.FieldValue;
                // A null or empty value in either setting fails the check. For example, a named
                // field with an empty value is rejected.
                if (string.IsNullOrEmpty(permissionField) || string.IsNullOrEmpty(permissionFieldValue))
                {
                    MessageBox.Show(Strings.ConfigChecker_CheckMailMergePrereqs_The_Permission_field_is_not_set_up_correctly__Please_select_or_create_a_valid_permission_field_in_the_MailManager4Act_settings_before_continuing_, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Reached when loading the configuration throws or returns null, and the exception
                // text is appended to the message.
                MessageBox.Show(Strings.ConfigChecker_CheckMailMergePrereqs_Unable_to_verify_MailManager4Act_prerequisites__ + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

        } // End of Method CheckMailMergePrereqs

    } // End of Class ConfigChecker

} // End of Namespace MailManager4Act.Config
