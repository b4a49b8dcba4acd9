/*
 * Event handlers for the settings form. Saving runs the required-field check, copies each
 * control's value into the shared `Config` object and its nested email, IMAP, SMTP and integration
 * settings, then persists it through a `ConfigurationManager`, logs and closes the form. Password
 * and key values are encrypted with a new `AESHelper` before they are stored. The account link
 * runs a separate online check of the account ID and credentials. The IMAP and SMTP test buttons
 * build an `EmailEngine` from the current, unsaved control values and run a connection test, then
 * a credential test. Errors are caught and shown in message boxes rather than thrown to the
 * caller.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;

namespace Mailmerge4Act.Plugin {
    public partial class SettingsForm:RibbonForm {

        /// <summary>
        /// Values are written into `Config` one by one before saving. If a later step throws, the
        /// full `ex.ToString()` is shown, the form stays open, and the earlier assignments remain
        /// in the in-memory `Config`.
        /// </summary>
        private void SaveSettings(object sender, EventArgs e) {
            try {
                // Passing false runs only the local required-field checks. The online account
                // check runs only from the account link handler.
                if(!ValidateSettings(false))
                    return;

                SetOptinUsername(Config, GetControlText(OptinUserNameEdit));
                // The stored value is the encrypted output. The test handlers below pass the plain
                // control text to the engine instead.
                SetOptinPassword(Config, EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(OptinPasswordEdit)));
                SetConfigFieldName(Config, GetControlText(PermissionFieldCombo));
                SetConfigFieldValue(Config, GetControlText(ExclusionValueEdit));
                // The connection count goes into the SMTP settings object, taken as the spin
                // control's decimal value.
                SetNumberOfConnections(GetSmtpSettings(GetEmailSettings(Config)), GetSpinValue(SmtpConnectionsSpin));
                SetOptinValue(Config, GetControlText(OptinValueInput));
                SetOptOutValue(Config, GetControlText(OptOutValueInput));
                Config.AccountID = (string)GetControlText(AccountIdInput);
                // The type id comes from the selected item of `HistoryTypeBox`. Validation has
                // already rejected empty text in that box.
                SetHistoryTypeId(Config, GetTypeId(GetSelectedItem(HistoryTypeBox)));
                SetDoNotCheckForUpdates(Config, GetChecked(DoNotCheckForUpdatesCheck));
                SetEmailDisplayName(GetEmailSettings(Config), GetControlText(SenderNameEdit));
                SetEmailSettingsAddress(GetEmailSettings(Config), GetControlText(SenderEmailEdit));
                SetRecordSentMessages(GetEmailSettings(Config), GetChecked(RecordSentMessagesCheck));

                // The IMAP block and the SMTP block below call the same setters in the same order,
                // each on its own nested settings object.
                SetServerAddress(GetImapSettings(GetEmailSettings(Config)), GetControlText(ImapServerEdit));
                SetUsername(GetImapSettings(GetEmailSettings(Config)), GetControlText(ImapUserNameEdit));
                SetPassword(GetImapSettings(GetEmailSettings(Config)), EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(ImapPasswordEdit)));
                SetPort(GetImapSettings(GetEmailSettings(Config)), GetSpinValue(ImapPortSpin));
                SetUseSsl(GetImapSettings(GetEmailSettings(Config)), GetChecked(ImapSslCheck));
                SetUseTls(GetImapSettings(GetEmailSettings(Config)), GetChecked(ImapTlsCheck));

                SetServerAddress(GetSmtpSettings(GetEmailSettings(Config)), GetControlText(SmtpServerEdit));
                SetUsername(GetSmtpSettings(GetEmailSettings(Config)), GetControlText(SmtpUserNameEdit));
                SetPassword(GetSmtpSettings(GetEmailSettings(Config)), EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(SmtpPasswordEdit)));
                SetPort(GetSmtpSettings(GetEmailSettings(Config)), GetSpinValue(SmtpPortSpin));
                SetUseSsl(GetSmtpSettings(GetEmailSettings(Config)), GetChecked(SmtpSslCheck));
                SetUseTls(GetSmtpSettings(GetEmailSettings(Config)), GetChecked(SmtpTlsCheck));

                Config.PresetSettings = Config.PresetSettings;
                
                // The integration settings get the field name and the encrypted API key, just
                // before the whole configuration is saved.
                SetBvFieldName(GetBvIntegration(Config), GetControlText(BriteVerifyFieldCombo));
                SetApiKey(GetBvIntegration(Config), EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(ApiSecret)));
                // Logging and closing happen only after `SaveConfiguration` returns. If it throws,
                // nothing is logged and the form remains open.
                SaveConfiguration(new MailManager4Act.Config.ConfigurationManager(), Config);
                LogMessage(GetLogger(), GetLookupValue(204));
                CloseForm(this);
            }
            catch(Exception ex) {
                ShowMessageWithOptions(ex.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// `pass` chooses one of two independent checks: true runs the online account check, false
        /// runs the local required-field checks, and one call never runs both. Each failure shows a
        /// message, switches to the tab holding the offending control and returns false.
        /// </summary>
        private bool ValidateSettings(bool pass) {
            if(pass) {
                // An empty account ID is rejected here, before any network call is made.
                if(IsEmptyString(GetControlText(AccountIdInput))) {
                    ShowMessageWithOptions(GetInvalidAccountIdMessage(), GetCaption(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    SetSelectedTab(SettingsTabs, generalTab);
                    return false;
                }
                
                // A network error, a failed download, or `LoginToApi` returning false (turned into
                // an exception) all land in the same catch. Each shows the same invalid-account
                // message with an empty caption.
                try {
                    using(var client = new System.Net.WebClient()) {
                        SetBaseAddress(client, Act4CASL.Shared.Config.WebServiceConstants.BaseURL);
                        // The downloaded text is discarded; only whether the call throws matters.
                        DownloadText(client, FormatString(GetLookupValue(264), Guid.Empty.ToString(), GetControlText(AccountIdInput)));
                        if(!LoginToApi(new MailManager4Act.API.WebApiHelper((string)GetControlText(AccountIdInput),
                            (string)GetControlText(OptinUserNameEdit), (string)GetControlText(OptinPasswordEdit))))
                            throw new Exception((string)GetLookupValue(326));
                    }
                } catch(Exception) {
                    ShowMessageWithOptions(GetInvalidAccountIdMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SetSelectedTab(SettingsTabs, generalTab);
                    return false;
                }
                return true;
            }
            // Checks run in order: history type, permission field, exclusion value. The first
            // empty one stops validation, so a save attempt reports at most one problem.
            if(IsEmptyString(GetControlText(HistoryTypeBox))) {
                ShowMessageWithOptions(GetHistoryTypeRequiredMessage(), GetCaption(), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                SetSelectedTab(SettingsTabs, AdvancedTab);
                return false;
            }
            if(IsEmptyString(GetControlText(PermissionFieldCombo))) {
                ShowMessageWithOptions(GetPermissionFieldRequiredMessage(), GetCaption(), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                SetSelectedTab(SettingsTabs, generalTab);
                return false;
            }
            if(IsEmptyString(GetControlText(ExclusionValueEdit))) {
                ShowMessageWithOptions(GetContactExclusionRequiredMessage(), GetCaption(), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                SetSelectedTab(SettingsTabs, generalTab);
                return false;
            }
            return true;
        }
        private void OnCancelClicked(object sender,EventArgs e) {
            // Closes without writing anything, so edits made in the controls are not copied into
            // `Config`.
            CloseForm(this);
        }
        private void OnNoOpClicked(object sender,EventArgs e) {
        
        }
        /// <summary>
        /// A fresh engine is configured from the controls on every click. `ReloadImapSettings` is
        /// called after all setters and before any test, so the tests use the values just set.
        /// </summary>
        private void TestImapSettings(object sender,EventArgs e) {
            try {
                var engine = new Mailmerge4Act.Merge.EmailEngine();
                SetImapHost(engine, GetControlText(ImapServerEdit));
                SetImapPort(engine, DecimalToInt(GetSpinValue(ImapPortSpin)));
                SetImapUseSsl(engine, GetChecked(ImapSslCheck));
                SetImapUseTls(engine, GetChecked(ImapTlsCheck));
                SetImapUsername(engine, GetControlText(ImapUserNameEdit));
                SetImapPassword(engine, GetControlText(ImapPasswordEdit));
                ReloadImapSettings(engine);
                // The connection test runs before the login test. The first failure shows its
                // message, logs the engine's last error at Error level and returns without running
                // the next test.
                if(!RunImapConnectionTest(engine)) {
                    ShowMessageWithOptions(ImapConnectionFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(engine), LogLevel.Error);
                    return;
                }
                if(!RunImapCredentialTest(engine)) {
                    ShowMessageWithOptions(ImapLoginFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(engine), LogLevel.Error);
                    return;
                }
                ShowMessageWithOptions(SmtpTestSuccessMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch(Exception ex) {
                // Exceptions thrown during the test are shown to the user but not written to the
                // log, unlike the failed-test branches.
                ShowMessageWithOptions(GetExceptionMessage(ex), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void TestSmtpSettings(object sender, EventArgs e) {
            try {
                var engine = new Mailmerge4Act.Merge.EmailEngine();
                // SMTP testing also sets the sender address, which the IMAP test does not use.
                SetEmailAddress(engine, GetControlText(SenderEmailEdit));
                SetSmtpHost(engine, GetControlText(SmtpServerEdit));
                SetSmtpPort(engine, DecimalToInt(GetSpinValue(SmtpPortSpin)));
                SetSmtpUseSsl(engine, GetChecked(SmtpSslCheck));
                SetSmtpUseTls(engine, GetChecked(SmtpTlsCheck));
                SetSmtpUsername(engine, GetControlText(SmtpUserNameEdit));
                SetSmtpPassword(engine, GetControlText(SmtpPasswordEdit));
                ReloadSmtpSettings(engine);
                // Same two-stage order as the IMAP test: connection first, then login, each
                // failure logged and ending the handler.
                if(!RunSmtpConnectionTest(engine)) {
                    ShowMessageWithOptions(SmtpConnectionFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(engine), LogLevel.Error);
                    return;
                }
                if(!RunSmtpCredentialTest(engine)) {
                    ShowMessageWithOptions(SmtpLoginFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(engine), LogLevel.Error);
                    return;
                }
                ShowMessageWithOptions(SmtpTestSuccessMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch(Exception ex) {
                ShowMessageWithOptions(GetExceptionMessage(ex), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void OnCheckAccountClicked(object sender,LinkLabelLinkClickedEventArgs e) {
            // Success is reported only when the online check returns true. Failures have already
            // shown their own message inside `ValidateSettings`.
            if(ValidateSettings(true))
                ShowMessageWithOptions(AccountIdValidMessage(), "", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
        }
        private void OpenHelpLink(object sender,LinkLabelLinkClickedEventArgs e) {
            // The help and support links each build a URL by appending a lookup value to the web
            // service base URL, then start it as a process.
            StartProcess(ConcatStrings(Act4CASL.Shared.Config.WebServiceConstants.BaseURL,
              GetLookupValue(356)));
        }
        private void OpenSupportLink(object sender,LinkLabelLinkClickedEventArgs e) {
            StartProcess(ConcatStrings(Act4CASL.Shared.Config.WebServiceConstants.BaseURL,
              GetLookupValue(394)));
        }
    }
}
