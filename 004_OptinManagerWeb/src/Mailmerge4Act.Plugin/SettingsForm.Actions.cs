using System;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;

namespace Mailmerge4Act.Plugin {
    public partial class SettingsForm:RibbonForm {

        private void SaveSettings2(object sender, EventArgs e) {
            try {
                if(!ValidateSettings(false))
                    return;

                SetOptinUsername(Config, GetControlText(ProfileUserName));
                SetOptinPassword(Config, EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(ProfilePassword)));
                SetConfigFieldName(Config, GetControlText(ProviderSelector));
                SetConfigFieldValue(Config, GetControlText(PresetNameEdit));
                SetNumberOfConnections(GetSmtpSettings(GetEmailSettings(Config)), GetSpinValue(DelaySpin));
                SetOptinValue(Config, GetControlText(ProfileNameInput));
                SetOptOutValue(Config, GetControlText(LicenseKeyInput));
                Config.AccountID = (string)GetControlText(AccountIdInput);
                SetHistoryTypeId(Config, GetTypeId((AWAI.Framework.Classes.HistoryType.HistoryType)GetSelectedItem(HistoryTypeBox)));
                SetDoNotCheckForUpdates(Config, GetChecked(IsDefaultProfile));
                SetEmailDisplayName(GetEmailSettings(Config), GetControlText(SenderEmail));
                SetEmailAddress2(GetEmailSettings(Config), GetControlText(TemplatePath));
                SetRecordSentMessages(GetEmailSettings(Config), GetChecked(AutoSave));

                SetServerAddress(GetImapSettings(GetEmailSettings(Config)), GetControlText(ServerAddressEdit));
                SetUsername(GetImapSettings(GetEmailSettings(Config)), GetControlText(SmtpUserName));
                SetPassword(GetImapSettings(GetEmailSettings(Config)), EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(PasswordEdit)));
                SetPort(GetImapSettings(GetEmailSettings(Config)), GetSpinValue(PortNumber));
                SetUseSsl(GetImapSettings(GetEmailSettings(Config)), GetChecked(RequiresAuthentication));
                SetUseTls(GetImapSettings(GetEmailSettings(Config)), GetChecked(EnableSsl));

                SetServerAddress(GetSmtpSettings(GetEmailSettings(Config)), GetControlText(EmailAddressEdit));
                SetUsername(GetSmtpSettings(GetEmailSettings(Config)), GetControlText(DisplayNameEdit));
                SetPassword(GetSmtpSettings(GetEmailSettings(Config)), EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(OutgoingPasswordEdit)));
                SetPort(GetSmtpSettings(GetEmailSettings(Config)), GetSpinValue(RetryCount));
                SetUseSsl(GetSmtpSettings(GetEmailSettings(Config)), GetChecked(EnableLogging));
                SetUseTls(GetSmtpSettings(GetEmailSettings(Config)), GetChecked(DeleteAfterSendCheck));

                Config.PresetSettings = Config.PresetSettings;
                
                SetBvFieldName(GetBvIntegration(Config), GetControlText(TemplateComboBox));
                SetApiKey(GetBvIntegration(Config), EncryptValue(new MailManager4Act.Config.AESHelper(), GetControlText(ApiSecret)));
                SaveConfiguration(new MailManager4Act.Config.ConfigurationManager(), Config);
                LogMessage(GetLogger(), GetLookupValue(204));
                CloseForm(this);
            }
            catch(Exception ex) {
                ShowMessageWithOptions(ex.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private bool ValidateSettings(bool pass) {
            if(pass) {
                if(IsEmptyString(GetControlText(AccountIdInput))) {
                    ShowMessageWithOptions(GetInvalidAccountIdMessage(), GetCaption(), MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    SetSelectedTab(SettingsTabs, generalTab);
                    return false;
                }
                
                try {
                    using(var client = new System.Net.WebClient()) {
                        SetBaseAddress(client, Act4CASL.Shared.Config.WebServiceConstants.BaseURL);
                        DownloadText(client, FormatString(GetLookupValue(264), Guid.Empty.ToString(), GetControlText(AccountIdInput)));
                        if(!LoginToApi(new MailManager4Act.API.WebApiHelper((string)GetControlText(AccountIdInput),
                            (string)GetControlText(ProfileUserName), (string)GetControlText(ProfilePassword))))
                            throw new Exception((string)GetLookupValue(326));
                    }
                } catch(Exception) {
                    ShowMessageWithOptions(GetInvalidAccountIdMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SetSelectedTab(SettingsTabs, generalTab);
                    return false;
                }
                return true;
            }
            if(IsEmptyString(GetControlText(HistoryTypeBox))) {
                ShowMessageWithOptions(GetHistoryTypeRequiredMessage(), GetCaption(), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                SetSelectedTab(SettingsTabs, AdvancedTab);
                return false;
            }
            if(IsEmptyString(GetControlText(ProviderSelector))) {
                ShowMessageWithOptions(GetPermissionFieldRequiredMessage(), GetCaption(), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                SetSelectedTab(SettingsTabs, generalTab);
                return false;
            }
            if(IsEmptyString(GetControlText(PresetNameEdit))) {
                ShowMessageWithOptions(GetContactExclusionRequiredMessage(), GetCaption(), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                SetSelectedTab(SettingsTabs, generalTab);
                return false;
            }
            return true;
        }
        private void OnCancelClicked(object sender,EventArgs e) {
            CloseForm(this);
        }
        private void OnNoOpClicked(object sender,EventArgs e) {
        
        }
        private void TestEmailConnection(object sender,EventArgs e) {
            try {
                var worker = new Mailmerge4Act.Merge.EmailEngine();
                SetImapHost(worker, GetControlText(ServerAddressEdit));
                SetImapPort(worker, DecimalToInt(GetSpinValue(PortNumber)));
                SetImapUseSsl(worker, GetChecked(RequiresAuthentication));
                SetImapUseTls(worker, GetChecked(EnableSsl));
                SetImapUsername(worker, GetControlText(SmtpUserName));
                SetImapPassword(worker, GetControlText(PasswordEdit));
                ReloadImapSettings(worker);
                if(!RunImapConnectionTest(worker)) {
                    ShowMessageWithOptions(ImapConnectionFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(worker), LogLevel.Error);
                    return;
                }
                if(!RunImapCredentialTest(worker)) {
                    ShowMessageWithOptions(ImapLoginFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(worker), LogLevel.Error);
                    return;
                }
                ShowMessageWithOptions(SmtpTestSuccessMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch(Exception ex) {
                ShowMessageWithOptions(GetExceptionMessage(ex), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SendTestEmail(object sender, EventArgs e) {
            try {
                var worker = new Mailmerge4Act.Merge.EmailEngine();
                SetEmailAddress(worker, GetControlText(TemplatePath));
                SetSmtpHost(worker, GetControlText(EmailAddressEdit));
                SetSmtpPort(worker, DecimalToInt(GetSpinValue(RetryCount)));
                SetSmtpUseSsl(worker, GetChecked(EnableLogging));
                SetSmtpUseTls(worker, GetChecked(DeleteAfterSendCheck));
                SetSmtpUsername(worker, GetControlText(DisplayNameEdit));
                SetSmtpPassword(worker, GetControlText(OutgoingPasswordEdit));
                ReloadSmtpSettings(worker);
                if(!RunSmtpConnectionTest(worker)) {
                    ShowMessageWithOptions(SmtpConnectionFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(worker), LogLevel.Error);
                    return;
                }
                if(!RunSmtpCredentialTest(worker)) {
                    ShowMessageWithOptions(SmtpLoginFailedMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    WriteLog(GetLogger(), GetLastError(worker), LogLevel.Error);
                    return;
                }
                ShowMessageWithOptions(SmtpTestSuccessMessage(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch(Exception ex) {
                ShowMessageWithOptions(GetExceptionMessage(ex), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void OnCheckAccountClicked(object sender,LinkLabelLinkClickedEventArgs e) {
            if(ValidateSettings(true))
                ShowMessageWithOptions(AccountIdValidMessage(), "", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
        }
        private void OpenHelpLink(object sender,LinkLabelLinkClickedEventArgs e) {
            StartProcess(ConcatStrings(Act4CASL.Shared.Config.WebServiceConstants.BaseURL,
              GetLookupValue(356)));
        }
        private void OpenSupportLink(object sender,LinkLabelLinkClickedEventArgs e) {
            StartProcess(ConcatStrings(Act4CASL.Shared.Config.WebServiceConstants.BaseURL,
              GetLookupValue(394)));
        }
    }
}
