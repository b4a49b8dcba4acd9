/*
 * Lets the user keep named mail-server presets on a settings form: a preset holds IMAP and SMTP
 * settings and is listed and looked up by its SMTP server address in PresetComboBox. Loading
 * copies a preset into the edit controls and decrypts its passwords; saving copies the controls
 * back, encrypts the passwords, and either updates the matching preset or appends a new one.
 * Config.PresetSettings is the shared store that save, remove and list refresh all act on. The
 * file also resets the SMTP fields, creates a contact field after confirmation, and disposes the
 * form's components.
 */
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
        private void LoadPresetToControls(object sender, EventArgs e)
        {
            // An empty combo text is the blank first entry added by RefreshPresetList, so choosing
            // it leaves the controls untouched.
            if (IsEmptyString(GetControlText(PresetComboBox)))
            {
                return;
            }

            // Only the first matching preset is used if several share a server address.
            var preset = Config.PresetSettings.FirstOrDefault(SameServerAsComboBox);
            if (preset == null)
            {
                return;
            }

            SetControlText(ImapServerEdit, GetServerAddress(GetImapSettings(preset)));
            SetControlText(ImapUserNameEdit, GetUsername(GetImapSettings(preset)));
            SetControlText(ImapPasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetImapSettings(preset))));
            SetSpinValue(ImapPortSpin, GetPort(GetImapSettings(preset)));
            SetChecked(ImapSslCheck, GetUseSsl(GetImapSettings(preset)));
            SetChecked(ImapTlsCheck, GetUseTls(GetImapSettings(preset)));
            // The IMAP no-encryption box is always set, to true exactly when neither SSL nor TLS
            // is stored.
            SetChecked(ImapNoEncryptionCheck, !GetUseTls(GetImapSettings(preset)) && !GetUseSsl(GetImapSettings(preset)));

            SetControlText(SmtpServerEdit, GetServerAddress(GetSmtpSettings(preset)));
            SetControlText(SmtpUserNameEdit, GetUsername(GetSmtpSettings(preset)));
            SetControlText(SmtpPasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetSmtpSettings(preset))));
            SetSpinValue(SmtpPortSpin, GetPort(GetSmtpSettings(preset)));
            SetChecked(SmtpSslCheck, GetUseSsl(GetSmtpSettings(preset)));
            SetChecked(SmtpTlsCheck, GetUseTls(GetSmtpSettings(preset)));
            // Unlike the IMAP box, the SMTP no-encryption box is only ever checked here and is
            // otherwise left in its current state.
            if (!GetUseTls(GetSmtpSettings(preset)) && !GetUseSsl(GetSmtpSettings(preset)))
            {
                SetChecked(SmtpNoEncryptionCheck, true);
            }
            SetSpinValue(SmtpConnectionsSpin, GetNumberOfConnections(GetSmtpSettings(preset)));
        }

        private void SavePreset(object sender, EventArgs e)
        {
            // Nothing is written unless the user answers Yes.
            if (ShowMessageWithOptions(SavePresetPromptMessage(), GetCaption(), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // A preset matching the typed server is overwritten in place; otherwise a new one is
            // appended, so saving twice with the same server updates rather than duplicates.
            var preset = Config.PresetSettings.FirstOrDefault(SameServerAsTextBox);
            if (preset == null)
            {
                preset = new EmailSettings();
                Config.PresetSettings.Add(preset);
            }

            // Only the SSL and TLS flags are stored; the no-encryption state is not saved and is
            // derived from them again when the preset is loaded.
            SetServerAddress(GetImapSettings(preset), GetControlText(ImapServerEdit));
            SetUsername(GetImapSettings(preset), GetControlText(ImapUserNameEdit));
            SetPassword(GetImapSettings(preset), EncryptValue(new AESHelper(), GetControlText(ImapPasswordEdit)));
            SetPort(GetImapSettings(preset), GetSpinValue(ImapPortSpin));
            SetUseSsl(GetImapSettings(preset), GetChecked(ImapSslCheck));
            SetUseTls(GetImapSettings(preset), GetChecked(ImapTlsCheck));

            SetServerAddress(GetSmtpSettings(preset), GetControlText(SmtpServerEdit));
            SetUsername(GetSmtpSettings(preset), GetControlText(SmtpUserNameEdit));
            SetPassword(GetSmtpSettings(preset), EncryptValue(new AESHelper(), GetControlText(SmtpPasswordEdit)));
            SetPort(GetSmtpSettings(preset), GetSpinValue(SmtpPortSpin));
            SetUseSsl(GetSmtpSettings(preset), GetChecked(SmtpSslCheck));
            SetUseTls(GetSmtpSettings(preset), GetChecked(SmtpTlsCheck));
            SetNumberOfConnections(GetSmtpSettings(preset), GetSpinValue(SmtpConnectionsSpin));

            //refresh the configuration list now
            RefreshPresetList();
            // List entries are SMTP server addresses, so setting the combo text to the saved SMTP
            // server selects the preset just saved.
            SetControlText(PresetComboBox, GetControlText(SmtpServerEdit));
        }

        private void RefreshPresetList()
        {
            // The list is rebuilt from scratch with a blank entry first, then one SMTP server
            // address per preset in store order; presets that share an address show up as repeated
            // entries.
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
            // The selection is lower-cased on both sides of the comparison, so the match ignores
            // case; for example, a selection of MAIL.HOST matches a stored mail.host.
            if (IsEmptyString(ToLowerText(GetControlText(PresetComboBox))))
            {
                return;
            }

            // The loop stops at the first match, so when two presets share an address only the one
            // with the lower index is removed, and the other remains in the rebuilt list.
            for (var i = 0; i < GetEmailSettingsCount(Config.PresetSettings); i++)
            {
                if (AreStringsEqual(ToLowerText(GetServerAddress(GetSmtpSettings(Config.PresetSettings[i]))),
                        ToLowerText(GetControlText(PresetComboBox))))
                {
                    selectedIndex = i;
                    break;
                }
            }

            // -1 means no preset matched, so nothing is removed.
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

        private void ClearSmtpSettings(object sender, EventArgs e)
        {
            if (ShowMessageWithOptions(ClearSmtpFieldsPromptMessage(), GetCaption(), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // The SMTP controls go back to fixed defaults: blank text, port 25, no encryption and
            // one connection.
            SetControlText(SmtpServerEdit, "");
            SetControlText(SmtpUserNameEdit, "");
            SetControlText(SmtpPasswordEdit, "");
            SetSpinValue(SmtpPortSpin, 25);
            SetChecked(SmtpSslCheck, false);
            SetChecked(SmtpTlsCheck, false);
            SetChecked(SmtpNoEncryptionCheck, true);
            SetSpinValue(SmtpConnectionsSpin, 1);
        }

        private void CreateBriteVerifyField(object sender, EventArgs e)
        {
            if (ShowMessageWithOptions(GetLookupValue(476), GetCaption(), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // If the field already exists, no field is created; the user is only offered to
                // select it in the combo.
                if (Fields.FirstOrDefault(x => string.Equals(x.Name, GetLookupValue(976))) != null)
                {
                    if (ShowMessageWithOptions(GetLookupValue(800), GetCaption(), MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SetControlText(BriteVerifyFieldCombo, GetLookupValue(976));
                    }
                    return;
                }

                // The database is locked before the field is created and unlocked in the finally
                // block.
                LockFrameworkDatabase(Framework, GetDatabaseLock("", 0));
                var field = new Field();
                SetFieldType(field, FieldType.Character);
                SetFieldName(field, GetLookupValue(976));
                SetFieldAliasName(field, GetLookupValue(976));
                SetFieldDisplayName(field, GetLookupValue(976));
                SetFieldLength(field, 25);
                SetFieldAllowBlank(field, true);
                // The field is added to contact records; LoadFields then refreshes Fields so that
                // the new name can be selected in the combo.
                CreateFrameworkField(Framework, field, RecordType.Contact);
                LoadFields();
                SetControlText(BriteVerifyFieldCombo, GetLookupValue(976));
                ShowMessageBox(GetLookupValue(1020));
            }
            catch (Exception ex)
            {
                // Any failure is shown as the full exception text and is not rethrown.
                ShowMessageWithOptions(ex.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                try
                {
                    // The finally block also runs on the early return where no lock was taken, and
                    // any error from the unlock is swallowed.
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
            // Components are only released on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
