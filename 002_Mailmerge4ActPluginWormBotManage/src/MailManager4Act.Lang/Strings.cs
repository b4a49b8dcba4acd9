namespace MailManager4Act.Lang
{
    /// <summary>
    /// The program's text table; each text is taken from its member's name.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Used as the message box caption and inside log file names. Changing it renames new log
        /// files, and Logger's cleanup then stops matching the older ones.
        /// </summary>
        public const string CAPTION_MailManager4Act = "MailManager4Act";
        /// <summary>
        /// Default OptinValue. frmUpdate compares it with stored contact values without regard to
        /// case. Saved configs keep their own copy, so editing it does not change them.
        /// </summary>
        public const string CAPTION_Accepted = "Accepted";
        /// <summary>
        /// Default OptOutValue. Like OptinValue, saved configs keep their own copy of the text.
        /// </summary>
        public const string CAPTION_Denied = "Denied";
        /// <summary>
        /// Used as a prefix with the exception message appended directly, so the trailing space
        /// separates the two.
        /// </summary>
        public const string Global_Error_Title = "Error: ";
        public const string ConfigChecker_CheckMailMergePrereqs_The_Permission_field_is_not_set_up_correctly__Please_select_or_create_a_valid_permission_field_in_the_MailManager4Act_settings_before_continuing_ = "The Permission field is not set up correctly. Please select or create a valid permission field in the MailManager4Act settings before continuing.";
        /// <summary>
        /// Ends with a space so an appended message reads naturally.
        /// </summary>
        public const string ConfigChecker_CheckMailMergePrereqs_Unable_to_verify_MailManager4Act_prerequisites__ = "Unable to verify MailManager4Act prerequisites: ";
        public const string ConfigChecker_CheckMailMergePrereqs_The_configuration_could_not_be_loaded_ = "The configuration could not be loaded.";
        public const string ConfigurationItem_ConfigurationItem_Dear = "Dear";
        public const string ConfigurationItem_ConfigurationItem_Please_click_here_to_Accept_or_Deny = "Please click here to Accept or Deny";
        public const string ConfigurationItem_ConfigurationItem_smtp_server_address_example_com = "smtp.server-address.example.com";
        public const string ConfigurationItem_ConfigurationItem_username_example_com = "username@example.com";
        public const string ERROR_BriteVerifyAPIKeyBlank = "The BriteVerify field or API key is blank. Please set both in the API Connection Settings.";
        /// <summary>
        /// Contains CRLF line breaks. The text in angle brackets is kept literally in this table.
        /// </summary>
        public const string EmailTemplateText = "Dear <First Name>,\r\n\r\nWe would like to keep sending you e-mail. Please let us know whether you accept.";
        public const string INFO_RefreshingAPIConnectionSettings = "Refreshing API connection settings";
        public const string INFO_DefaultAPIConnectionSettingsRefreshed = "Default API connection settings refreshed";
        public const string OptinManPlugin_GenerateLink_The_Account_ID_doesn_t_appear_to_be_valid__Please_make_sure_a_valid_Account_ID_is_entered_in_MailManager4Act_Settings_before_continuing_ = "The Account ID doesn't appear to be valid. Please make sure a valid Account ID is entered in MailManager4Act Settings before continuing.";
        /// <summary>
        /// {0} is a string.Format slot for the number of contacts.
        /// </summary>
        public const string SendEmailWizard_wizardControl1_SelectedPageChanged_The_emails_will_be_sent_out_to_all__0__Contacts_in_the_database_ = "The emails will be sent out to all {0} Contacts in the database.";
        /// <summary>
        /// {0} is a string.Format slot for the group name, shown in quotes.
        /// </summary>
        public const string SendEmailWizard_wizardControl1_SelectedPageChanged_The_emails_will_be_sent_out_to_the_Contacts_in_the___0___group_ = "The emails will be sent out to the Contacts in the '{0}' group.";
        public const string SendEmailWizard_wizardControl1_SelectedPageChanged_The_emails_will_be_sent_out_to_the_following_Contacts__ = "The emails will be sent out to the following Contacts:";
        public const string SendEmailWizard_wizardControl1_SelectedPageChanging_Please_select_a_valid_group_before_proceeding_ = "Please select a valid group before proceeding.";
        public const string SettingsForm_btnCreateField_Click_Email_Permission = "Email Permission";
        /// <summary>
        /// The quoted field name must match SettingsForm_btnCreateField_Click_Email_Permission.
        /// </summary>
        public const string SettingsForm_btnCreateField_Click_MailManager4Act_will_now_create_a_new_field_called__Email_Permission__for_your_database__Do_you_wish_to_lock_the_database_temporarily_and_create_this_field_ = "MailManager4Act will now create a new field called 'Email Permission' for your database. Do you wish to lock the database temporarily and create this field?";
        public const string SettingsForm_btnCreateField_Click__Email_Permission__field_has_been_created_successfully__Please_add_this_field_to_your_Contact_layout_ = "'Email Permission' field has been created successfully. Please add this field to your Contact layout.";
        public const string SettingsForm_lnkValidate_LinkClicked_The_Account_ID_doesn_t_appear_to_be_valid__Please_try_again_ = "The Account ID doesn't appear to be valid. Please try again.";
        public const string SettingsForm_lnkValidate_LinkClicked_The_Account_ID_is_valid_ = "The Account ID is valid.";
        public const string SettingsForm_btnSavePreset_Click_Save_the_current_SMTP_settings_as_a_preset_ = "Save the current SMTP settings as a preset?";
        public const string SettingsForm_btnClearSmtp_Click_Clear_the_SMTP_settings_ = "Clear the SMTP settings?";
        public const string SettingsForm_btnSave_Click_Please_select_a_history_type_ = "Please select a history type.";
        public const string SettingsForm_btnSave_Click_Please_select_or_create_a_permission_field_ = "Please select or create a permission field.";
        public const string SettingsForm_btnSave_Click_Please_enter_the_contact_exclusion_value_ = "Please enter the contact exclusion value.";
        public const string SettingsForm_btnTestImap_Click_Could_not_connect_to_the_IMAP_server_ = "Could not connect to the IMAP server.";
        public const string SettingsForm_btnTestImap_Click_Could_not_log_in_to_the_IMAP_server_ = "Could not log in to the IMAP server.";
        public const string SettingsForm_btnTestSmtp_Click_Could_not_connect_to_the_SMTP_server_ = "Could not connect to the SMTP server.";
        public const string SettingsForm_btnTestSmtp_Click_Could_not_log_in_to_the_SMTP_server_ = "Could not log in to the SMTP server.";
        public const string SettingsForm_btnTest_Click_The_settings_were_tested_successfully_ = "The settings were tested successfully.";
        public const string frmEmail_CreateHistoryEmailSent_ = "Email sent: ";
    }
}
