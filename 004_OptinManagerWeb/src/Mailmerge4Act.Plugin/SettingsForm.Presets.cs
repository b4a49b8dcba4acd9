using AWAI.Framework.Classes;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin.Classes;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Mailmerge4Act.Plugin
{
    public partial class SettingsForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void LoadSettingsToControls(object sender, EventArgs e)
        {
            if (IsEmptyString(GetControlText(PresetComboBox)))
            {
                return;
            }

            var config = Config.PresetSettings.FirstOrDefault(SameServerAsComboBox);
            if (config == null)
            {
                return;
            }

            SetControlText(ServerAddressEdit, GetServerAddress(GetImapSettings(config)));
            SetControlText(SmtpUserName, GetUsername(GetImapSettings(config)));
            SetControlText(PasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetImapSettings(config))));
            SetSpinValue(PortNumber, GetPort(GetImapSettings(config)));
            SetChecked(RequiresAuthentication, GetUseSsl(GetImapSettings(config)));
            SetChecked(EnableSsl, GetUseTls(GetImapSettings(config)));
            SetChecked(ReadyCheck, !GetUseTls(GetImapSettings(config)) && !GetUseSsl(GetImapSettings(config)));

            SetControlText(EmailAddressEdit, GetServerAddress(GetSmtpSettings(config)));
            SetControlText(DisplayNameEdit, GetUsername(GetSmtpSettings(config)));
            SetControlText(OutgoingPasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetSmtpSettings(config))));
            SetSpinValue(RetryCount, GetPort(GetSmtpSettings(config)));
            SetChecked(EnableLogging, GetUseSsl(GetSmtpSettings(config)));
            SetChecked(DeleteAfterSendCheck, GetUseTls(GetSmtpSettings(config)));
            if (!GetUseTls(GetSmtpSettings(config)) && !GetUseSsl(GetSmtpSettings(config)))
            {
                SetChecked(SaveCopyCheck, true);
            }
            SetSpinValue(DelaySpin, GetNumberOfConnections(GetSmtpSettings(config)));
        }

        private void SaveSettings(object sender, EventArgs e)
        {
            if (ShowMessageWithOptions(SavePresetPromptMessage(), GetCaption(), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            var config = Config.PresetSettings.FirstOrDefault(SameServerAsTextBox);
            if (config == null)
            {
                config = new EmailSettings();
                Config.PresetSettings.Add(config);
            }

            SetServerAddress(GetImapSettings(config), GetControlText(ServerAddressEdit));
            SetUsername(GetImapSettings(config), GetControlText(SmtpUserName));
            SetPassword(GetImapSettings(config), EncryptValue(new AESHelper(), GetControlText(PasswordEdit)));
            SetPort(GetImapSettings(config), GetSpinValue(PortNumber));
            SetUseSsl(GetImapSettings(config), GetChecked(RequiresAuthentication));
            SetUseTls(GetImapSettings(config), GetChecked(EnableSsl));

            SetServerAddress(GetSmtpSettings(config), GetControlText(EmailAddressEdit));
            SetUsername(GetSmtpSettings(config), GetControlText(DisplayNameEdit));
            SetPassword(GetSmtpSettings(config), EncryptValue(new AESHelper(), GetControlText(OutgoingPasswordEdit)));
            SetPort(GetSmtpSettings(config), GetSpinValue(RetryCount));
            SetUseSsl(GetSmtpSettings(config), GetChecked(EnableLogging));
            SetUseTls(GetSmtpSettings(config), GetChecked(DeleteAfterSendCheck));
            SetNumberOfConnections(GetSmtpSettings(config), GetSpinValue(DelaySpin));

            //refresh the configuration list now
            RefreshPresetList();
            SetControlText(PresetComboBox, GetControlText(EmailAddressEdit));
        }

        private void RefreshPresetList()
        {
            ClearCollection(GetComboItems(GetComboProperties(PresetComboBox)));
            AddComboItem(GetComboItems(GetComboProperties(PresetComboBox)), "");

            foreach (var s in Config.PresetSettings)
            {
                AddComboItem(GetComboItems(GetComboProperties(PresetComboBox)), GetServerAddress(GetSmtpSettings(s)));
            }
        }

        private void RemoveSelectedPreset(object sender, EventArgs e)
        {
            var selectedIndex = -1;
            if (IsEmptyString(ToLowerText(GetControlText(PresetComboBox))))
            {
                return;
            }

            for (var i = 0; i < GetEmailSettingsCount(Config.PresetSettings); i++)
            {
                if (AreStringsEqual(ToLowerText(GetServerAddress(GetSmtpSettings(Config.PresetSettings[i]))),
                        ToLowerText(GetControlText(PresetComboBox))))
                {
                    selectedIndex = i;
                    break;
                }
            }

            if (selectedIndex == -1)
            {
                return;
            }

            RemoveEmailSettingsAt(Config.PresetSettings, selectedIndex);
            SetControlText(PresetComboBox, "");
            RefreshPresetList();
        }

        private void IgnoreEvent(object sender, EventArgs e)
        {
        }

        private void ResetToDefaults(object sender, EventArgs e)
        {
            if (ShowMessageWithOptions(ClearSmtpFieldsPromptMessage(), GetCaption(), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            SetControlText(EmailAddressEdit, "");
            SetControlText(DisplayNameEdit, "");
            SetControlText(OutgoingPasswordEdit, "");
            SetSpinValue(RetryCount, 25);
            SetChecked(EnableLogging, false);
            SetChecked(DeleteAfterSendCheck, false);
            SetChecked(SaveCopyCheck, true);
            SetSpinValue(DelaySpin, 1);
        }

        private void CreatePreset(object sender, EventArgs e)
        {
            if (ShowMessageWithOptions(GetLookupValue(476), GetCaption(), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                if (Fields.FirstOrDefault(x => string.Equals(x.Name, GetLookupValue(976))) != null)
                {
                    if (ShowMessageWithOptions(GetLookupValue(800), GetCaption(), MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SetControlText(TemplateComboBox, GetLookupValue(976));
                    }
                    return;
                }

                LockFrameworkDatabase(Framework, GetDatabaseLock("", 0));
                var field = new Field();
                SetFieldType(field, FieldType.Character);
                SetFieldName(field, GetLookupValue(976));
                SetFieldAliasName(field, GetLookupValue(976));
                SetFieldDisplayName(field, GetLookupValue(976));
                SetFieldLength(field, 25);
                SetFieldAllowBlank(field, true);
                CreateFrameworkField(Framework, field, RecordType.Contact);
                LoadFields();
                SetControlText(TemplateComboBox, GetLookupValue(976));
                ShowMessageBox(GetLookupValue(1020));
            }
            catch (Exception ex)
            {
                ShowMessageWithOptions(ex.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                try
                {
                    UnlockFrameworkDatabase(Framework);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
