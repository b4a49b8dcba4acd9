using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mailmerge4Act.Plugin.Classes;
using DevExpress.XtraEditors;
using MailManager4Act.Lang;
using MailManager4Act.Config;
using DevExpress.XtraEditors.Controls;
using AWAI.Framework.Classes.HistoryType;
using AWAI.Framework.Classes;
using MailManager4Act.API;
using Newtonsoft.Json;
using Chilkat;
using System.Net.Http;
using AWAI.Framework.Classes.Database;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Mailmerge4Act.Plugin
{
    public partial class SettingsForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Compares the preset's SMTP server with the preset combo text, ignoring case. If both
        /// sides are null the result is true, because ToLowerText passes null through and string ==
        /// treats two nulls as equal.
        /// </summary>
        private bool SameServerAsComboBox(EmailSettings o) => AreStringsEqual(ToLowerText(GetServerAddress(GetSmtpSettings(o))), ToLowerText(GetControlText(PresetComboBox)));

        /// <summary>
        /// Same comparison as SameServerAsComboBox, but against the typed SMTP server text box. A
        /// preset whose address differs only in letter case still counts as the same server.
        /// </summary>
        private bool SameServerAsTextBox(EmailSettings o) => AreStringsEqual(ToLowerText(GetServerAddress(GetSmtpSettings(o))), ToLowerText(GetControlText(SmtpServerEdit)));

        /// <summary>
        /// Every helper below takes object and casts to the concrete type. Passing the wrong type
        /// fails at the call with InvalidCastException, not at compile time.
        /// </summary>
        internal static object GetCaption() => MailManager4Act.Lang.Strings.CAPTION_MailManager4Act;

        /// <summary>
        /// A null text is accepted, and a non-string value throws instead of being converted.
        /// </summary>
        internal static void SetControlText(object o, object x) => ((System.Windows.Forms.Control)o).Text = (string)x;

        internal static object GetLogger() => Logger.GetInstance;

        internal static object GetExceptionMessage(object o) => ((System.Exception)o).Message;

        internal static void ShowLoggedError(object o, object x) => ((Logger)o).LogAndPromptError((string)x);

        internal static object GetComboProperties(object o) => ((DevExpress.XtraEditors.ComboBoxEdit)o).Properties;

        internal static object GetComboItems(object o) => ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)o).Items;

        /// <summary>
        /// Same CollectionBase rule as GetCollectionEnumerator. Clearing leaves the collection
        /// empty but keeps the collection object itself.
        /// </summary>
        internal static void ClearCollection(object o) => ((System.Collections.CollectionBase)o).Clear();

        /// <summary>
        /// ToArray copies the list, so later changes to the list do not reach a combo that was
        /// already filled.
        /// </summary>
        internal static object ToHistoryTypeArray(object o) => ((List<AWAI.Framework.Classes.HistoryType.HistoryType>)o).ToArray();

        /// <summary>
        /// The array is cast to object[]. A HistoryType[] passes only through array covariance,
        /// which needs a reference element type.
        /// </summary>
        internal static void AddComboItems(object o, object x) => ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)o).AddRange((object[])x);

        internal static void UpgradeSchema(object o) => ((MailManager4Act.Config.ConfigurationItem)o).SchemaUpgrade();

        internal static object GetOptinUsername(object o) => ((MailManager4Act.Config.ConfigurationItem)o).OptinUsername;

        internal static object GetOptinPassword(object o) => ((MailManager4Act.Config.ConfigurationItem)o).OptinPassword;

        internal static object DecryptValue(object o, object x) => ((MailManager4Act.Config.AESHelper)o).Decrypt((string)x);

        internal static object GetConfigFieldName(object o) => ((MailManager4Act.Config.ConfigurationItem)o).FieldName;

        internal static object GetConfigFieldValue(object o) => ((MailManager4Act.Config.ConfigurationItem)o).FieldValue;

        internal static object GetEmailSettings(object o) => ((MailManager4Act.Config.ConfigurationItem)o).EmailSettings;

        internal static object GetEmailDisplayName(object o) => ((EmailSettings)o).DisplayName;

        internal static object GetEmailAddress(object o) => ((EmailSettings)o).EmailAddress;

        internal static bool GetRecordSentMessages(object o) => ((EmailSettings)o).RecordSentMessages;

        internal static void SetChecked(object o, bool x) => ((DevExpress.XtraEditors.CheckEdit)o).Checked = x;

        internal static object GetSmtpSettings(object o) => ((EmailSettings)o).SMTPSettings;

        /// <summary>
        /// Returned as decimal so it can go straight into a SpinEdit value without conversion.
        /// </summary>
        internal static decimal GetNumberOfConnections(object o) => ((EmailServerSettings)o).NumberOfConnections;

        internal static void SetSpinValue(object o, decimal x) => ((DevExpress.XtraEditors.SpinEdit)o).Value = x;

        internal static object GetOptinValue(object o) => ((MailManager4Act.Config.ConfigurationItem)o).OptinValue;

        internal static object GetOptOutValue(object o) => ((MailManager4Act.Config.ConfigurationItem)o).OptOutValue;

        internal static bool GetDoNotCheckForUpdates(object o) => ((MailManager4Act.Config.ConfigurationItem)o).DoNotCheckForUpdates;

        internal static object GetImapSettings(object o) => ((EmailSettings)o).IMAPSettings;

        internal static object GetServerAddress(object o) => ((EmailServerSettings)o).ServerAddress;

        internal static object GetUsername(object o) => ((EmailServerSettings)o).Username;

        internal static object GetPassword(object o) => ((EmailServerSettings)o).Password;

        /// <summary>
        /// Ports are kept as decimal to match the SpinEdit. Use DecimalToInt before passing one to
        /// the engine's int port setters.
        /// </summary>
        internal static decimal GetPort(object o) => ((EmailServerSettings)o).Port;

        internal static bool GetUseSsl(object o) => ((EmailServerSettings)o).UseSSL;

        internal static bool GetUseTls(object o) => ((EmailServerSettings)o).UseTLS;

        internal static object GetBvIntegration(object o) => ((MailManager4Act.Config.ConfigurationItem)o).BVIntegration;

        internal static object GetBvFieldName(object o) => ((MailManager4Act.Config.BVIntegration)o).FieldName;

        internal static object GetApiKey(object o) => ((MailManager4Act.Config.BVIntegration)o).APIKey;

        internal static DialogResult ShowMessageWithOptions(object o, object x, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show((string)o, (string)x, buttons, icon);

        /// <summary>
        /// The argument must derive from CollectionBase, or the cast throws.
        /// </summary>
        internal static object GetCollectionEnumerator(object o) => ((System.Collections.CollectionBase)o).GetEnumerator();

        /// <summary>
        /// Current is only valid after MoveToNext has returned true. Reading it before the first
        /// move, or after the last, throws InvalidOperationException.
        /// </summary>
        internal static object GetCurrentItem(object o) => ((System.Collections.IEnumerator)o).Current;

        internal static int GetTypeId(object o) => ((AWAI.Framework.Classes.HistoryType.HistoryType)o).ID;

        internal static int GetHistoryTypeId(object o) => ((MailManager4Act.Config.ConfigurationItem)o).HistoryTypeId;

        internal static void SetSelectedItem(object o, object x) => ((DevExpress.XtraEditors.ComboBoxEdit)o).SelectedItem = x;

        /// <summary>
        /// Returns false once the collection is exhausted, and also on an empty collection at the
        /// first call. Loops must test it before reading GetCurrentItem.
        /// </summary>
        internal static bool MoveToNext(object o) => ((System.Collections.IEnumerator)o).MoveNext();

        internal static void DisposeResource(object o) => ((IDisposable)o).Dispose();

        internal static object GetFieldType(object o) => ((AWAI.Framework.Classes.Field)o).Type;

        /// <summary>
        /// Ordinal and case-sensitive, so callers lowercase first when case must not matter. Two
        /// nulls compare equal, and a null never equals "".
        /// </summary>
        internal static bool AreStringsEqual(object o, object x) => (string)o == (string)x;

        internal static object GetFieldDisplayName(object o) => ((AWAI.Framework.Classes.Field)o).DisplayName;

        /// <summary>
        /// Returns the index the item was added at.
        /// </summary>
        internal static int AddComboItem(object o, object x) => ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)o).Add(x);

        internal static object GetCreateFieldPrompt() => MailManager4Act.Lang.Strings.SettingsForm_btnCreateField_Click_MailManager4Act_will_now_create_a_new_field_called__Email_Permission__for_your_database__Do_you_wish_to_lock_the_database_temporarily_and_create_this_field_;

        internal static object GetDeniedCaption() => MailManager4Act.Lang.Strings.CAPTION_Denied;

        internal static object GetAcceptedCaption() => MailManager4Act.Lang.Strings.CAPTION_Accepted;

        /// <summary>
        /// Builds the lock object that LockFrameworkDatabase expects. Both arguments go to the
        /// framework as they are.
        /// </summary>
        internal static object GetDatabaseLock(object o, int x) => AWAI.Framework.Classes.Database.DatabaseLock.GetGenericLockObject((string)o, x);

        /// <summary>
        /// The database stays locked until UnlockFrameworkDatabase runs. Any path that locks,
        /// including one that fails while creating a field, needs to reach the unlock.
        /// </summary>
        internal static object LockFrameworkDatabase(object o, object x) => ((AWAI.Framework.AWAIFramework)o).LockDatabase((AWAI.Framework.Classes.Database.DatabaseLock)x);

        internal static void SetFieldType(object o, object x) => ((AWAI.Framework.Classes.Field)o).Type = (string)x;

        internal static void SetFieldName(object o, object x) => ((AWAI.Framework.Classes.Field)o).Name = (string)x;

        internal static void SetFieldAliasName(object o, object x) => ((AWAI.Framework.Classes.Field)o).AliasName = (string)x;

        internal static void SetFieldDisplayName(object o, object x) => ((AWAI.Framework.Classes.Field)o).DisplayName = (string)x;

        internal static void SetFieldLength(object o, int x) => ((AWAI.Framework.Classes.Field)o).Length = x;

        internal static object CreateFrameworkField(object o, object x, object name) => ((AWAI.Framework.AWAIFramework)o).CreateField((AWAI.Framework.Classes.Field)x, (string)name);

        internal static object GetEmailPermissionFieldName() => MailManager4Act.Lang.Strings.SettingsForm_btnCreateField_Click_Email_Permission;

        internal static object GetFieldCreatedMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnCreateField_Click__Email_Permission__field_has_been_created_successfully__Please_add_this_field_to_your_Contact_layout_;

        internal static DialogResult ShowMessageBox(object o) => MessageBox.Show((string)o);

        /// <summary>
        /// Pairs with LockFrameworkDatabase. Call it after the field work whether or not
        /// CreateFrameworkField succeeded.
        /// </summary>
        internal static void UnlockFrameworkDatabase(object o) => ((AWAI.Framework.AWAIFramework)o).UnlockDatabase();

        internal static object GetControlText(object o) => ((System.Windows.Forms.Control)o).Text;

        internal static void SetOptinUsername(object o, object x) => ((MailManager4Act.Config.ConfigurationItem)o).OptinUsername = (string)x;

        internal static object EncryptValue(object o, object x) => ((MailManager4Act.Config.AESHelper)o).Encrypt((string)x);

        internal static void SetOptinPassword(object o, object x) => ((MailManager4Act.Config.ConfigurationItem)o).OptinPassword = (string)x;

        internal static void SetConfigFieldName(object o, object x) => ((MailManager4Act.Config.ConfigurationItem)o).FieldName = (string)x;

        internal static void SetConfigFieldValue(object o, object x) => ((MailManager4Act.Config.ConfigurationItem)o).FieldValue = (string)x;

        internal static decimal GetSpinValue(object o) => ((DevExpress.XtraEditors.SpinEdit)o).Value;

        internal static void SetNumberOfConnections(object o, decimal x) => ((EmailServerSettings)o).NumberOfConnections = x;

        internal static void SetOptinValue(object o, object x) => ((MailManager4Act.Config.ConfigurationItem)o).OptinValue = (string)x;

        internal static void SetOptOutValue(object o, object x) => ((MailManager4Act.Config.ConfigurationItem)o).OptOutValue = (string)x;

        internal static object GetSelectedItem(object o) => ((DevExpress.XtraEditors.ComboBoxEdit)o).SelectedItem;

        internal static void SetHistoryTypeId(object o, int x) => ((MailManager4Act.Config.ConfigurationItem)o).HistoryTypeId = x;

        internal static bool GetChecked(object o) => ((DevExpress.XtraEditors.CheckEdit)o).Checked;

        internal static void SetDoNotCheckForUpdates(object o, bool x) => ((MailManager4Act.Config.ConfigurationItem)o).DoNotCheckForUpdates = x;

        internal static void SetEmailDisplayName(object o, object x) => ((EmailSettings)o).DisplayName = (string)x;

        internal static void SetEmailSettingsAddress(object o, object x) => ((EmailSettings)o).EmailAddress = (string)x;

        internal static void SetRecordSentMessages(object o, bool x) => ((EmailSettings)o).RecordSentMessages = x;

        internal static void SetServerAddress(object o, object x) => ((EmailServerSettings)o).ServerAddress = (string)x;

        internal static void SetUsername(object o, object x) => ((EmailServerSettings)o).Username = (string)x;

        internal static void SetPassword(object o, object x) => ((EmailServerSettings)o).Password = (string)x;

        internal static void SetPort(object o, decimal x) => ((EmailServerSettings)o).Port = x;

        internal static void SetUseSsl(object o, bool x) => ((EmailServerSettings)o).UseSSL = x;

        internal static void SetUseTls(object o, bool x) => ((EmailServerSettings)o).UseTLS = x;

        internal static void SetBvFieldName(object o, object x) => ((MailManager4Act.Config.BVIntegration)o).FieldName = (string)x;

        internal static void SetApiKey(object o, object x) => ((MailManager4Act.Config.BVIntegration)o).APIKey = (string)x;

        /// <summary>
        /// A false return means the configuration was not saved. The caller decides whether to keep
        /// the form open.
        /// </summary>
        internal static bool SaveConfiguration(object o, object x) => ((MailManager4Act.Config.ConfigurationManager)o).SaveConfig((MailManager4Act.Config.ConfigurationItem)x);

        internal static void LogMessage(object o, object x) => ((Logger)o).Log((string)x);

        internal static void CloseForm(object o) => ((Form)o).Close();

        /// <summary>
        /// Treats null and "" the same, so one check covers an untouched control and one cleared by
        /// the user.
        /// </summary>
        internal static bool IsEmptyString(object o) => string.IsNullOrEmpty((string)o);

        internal static object GetInvalidAccountIdMessage() => MailManager4Act.Lang.Strings.SettingsForm_lnkValidate_LinkClicked_The_Account_ID_doesn_t_appear_to_be_valid__Please_try_again_;

        internal static void SetSelectedTab(object o, object x) => ((TabControl)o).SelectedTab = (TabPage)x;

        /// <summary>
        /// Must be an absolute URI or empty, otherwise the setter throws ArgumentException.
        /// </summary>
        internal static void SetBaseAddress(object o, object x) => ((System.Net.WebClient)o).BaseAddress = (string)x;

        /// <summary>
        /// Only two format arguments are supplied. A format string that refers to {2} or higher
        /// throws FormatException.
        /// </summary>
        internal static object FormatString(object o, object x, object y) => string.Format((string)o, x, y);

        /// <summary>
        /// The address is resolved against BaseAddress when it is relative, so SetBaseAddress has
        /// to run first. Network and HTTP errors surface as WebException.
        /// </summary>
        internal static object DownloadText(object o, object x) => ((System.Net.WebClient)o).DownloadString((string)x);

        internal static bool LoginToApi(object o) => ((MailManager4Act.API.WebApiHelper)o).Login();

        /// <summary>
        /// Lowercases with the current culture, and a null input gives null rather than throwing. A
        /// non-string argument throws InvalidCastException.
        /// </summary>
        internal static object ToLowerText(object o) => ((string)o)?.ToLower();

        /// <summary>
        /// The int is a key into the string resources. A key with no entry gives whatever GetString
        /// returns for a missing resource.
        /// </summary>
        internal static object GetLookupValue(int o) => StringTable.StringResources.GetString(o);

        internal static object SavePresetPromptMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnSavePreset_Click_Save_the_current_SMTP_settings_as_a_preset_;

        internal static object ClearSmtpFieldsPromptMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnClearSmtp_Click_Clear_the_SMTP_settings_;

        internal static object GetHistoryTypeRequiredMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnSave_Click_Please_select_a_history_type_;

        internal static object GetPermissionFieldRequiredMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnSave_Click_Please_select_or_create_a_permission_field_;

        internal static object GetContactExclusionRequiredMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnSave_Click_Please_enter_the_contact_exclusion_value_;

        internal static object ImapConnectionFailedMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnTestImap_Click_Could_not_connect_to_the_IMAP_server_;

        internal static object ImapLoginFailedMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnTestImap_Click_Could_not_log_in_to_the_IMAP_server_;

        internal static object SmtpConnectionFailedMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnTestSmtp_Click_Could_not_connect_to_the_SMTP_server_;

        internal static object SmtpLoginFailedMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnTestSmtp_Click_Could_not_log_in_to_the_SMTP_server_;

        internal static object SmtpTestSuccessMessage() => MailManager4Act.Lang.Strings.SettingsForm_btnTest_Click_The_settings_were_tested_successfully_;

        internal static object AccountIdValidMessage() => MailManager4Act.Lang.Strings.SettingsForm_lnkValidate_LinkClicked_The_Account_ID_is_valid_;

        /// <summary>
        /// The SetImap* and SetSmtp* setters only stage values on the engine. The Reload calls are
        /// there so staged values are applied before a test runs.
        /// </summary>
        internal static void SetImapHost(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).ImapHost = (string)x;

        internal static void SetImapPort(object o, int x) => ((Mailmerge4Act.Merge.EmailEngine)o).ImapPort = x;

        internal static void SetImapUseSsl(object o, bool x) => ((Mailmerge4Act.Merge.EmailEngine)o).ImapUseSsl = x;

        internal static void SetImapUseTls(object o, bool x) => ((Mailmerge4Act.Merge.EmailEngine)o).ImapUseTls = x;

        internal static void SetImapUsername(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).ImapUsername = (string)x;

        internal static void SetImapPassword(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).ImapPassword = (string)x;

        internal static void ReloadImapSettings(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).ReloadImapSettings();

        /// <summary>
        /// Returns false on failure rather than throwing. GetLastError then holds the engine's
        /// reason.
        /// </summary>
        internal static bool RunImapConnectionTest(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).TestImapConnection();

        /// <summary>
        /// Meaningful only after the connection test has passed, since a login cannot succeed
        /// without a connection.
        /// </summary>
        internal static bool RunImapCredentialTest(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).TestImapLogin();

        internal static void SetEmailAddress(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).EmailAddress = (string)x;

        internal static void SetSmtpHost(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).SmtpHost = (string)x;

        internal static void SetSmtpPort(object o, int x) => ((Mailmerge4Act.Merge.EmailEngine)o).SmtpPort = x;

        internal static void SetSmtpUseSsl(object o, bool x) => ((Mailmerge4Act.Merge.EmailEngine)o).SmtpUseSsl = x;

        internal static void SetSmtpUseTls(object o, bool x) => ((Mailmerge4Act.Merge.EmailEngine)o).SmtpUseTls = x;

        internal static void SetSmtpUsername(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).SmtpUsername = (string)x;

        internal static void SetSmtpPassword(object o, object x) => ((Mailmerge4Act.Merge.EmailEngine)o).SmtpPassword = (string)x;

        internal static void ReloadSmtpSettings(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).ReloadSmtpSettings();

        internal static bool RunSmtpConnectionTest(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).TestSmtpConnection();

        /// <summary>
        /// Follows RunSmtpConnectionTest for the same reason as the IMAP pair. Failure detail comes
        /// from GetLastError.
        /// </summary>
        internal static bool RunSmtpCredentialTest(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).TestSmtpLogin();

        internal static object GetLastError(object o) => ((Mailmerge4Act.Merge.EmailEngine)o).LastError;

        internal static void WriteLog(object o, object x, LogLevel level) => ((Logger)o).Log((string)x, level);

        /// <summary>
        /// On Unix the path or URL goes to xdg-open as its whole argument string, with shell
        /// execution off. Elsewhere it relies on the runtime's default UseShellExecute to open
        /// documents or links.
        /// </summary>
        internal static void StartProcess(object o) => System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new System.Diagnostics.ProcessStartInfo("xdg-open", (string)o) { UseShellExecute = false } : new System.Diagnostics.ProcessStartInfo((string)o));

        /// <summary>
        /// string.Concat treats a null part as empty, so ConcatStrings(null, "x") gives "x".
        /// </summary>
        internal static object ConcatStrings(object o, object x) => string.Concat((string)o, (string)x);

        /// <summary>
        /// The explicit decimal-to-int cast truncates toward zero, so 587.9m becomes 587 and -0.5m
        /// becomes 0. A value outside the int range throws OverflowException instead of wrapping.
        /// </summary>
        internal static int DecimalToInt(decimal o) => (int)o;

        internal static int GetEmailSettingsCount(object o) => ((List<EmailSettings>)o).Count;

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless 0 &lt;= x &lt; GetEmailSettingsCount. Items
        /// after x shift down by one.
        /// </summary>
        internal static void RemoveEmailSettingsAt(object o, int x) => ((List<EmailSettings>)o).RemoveAt(x);

        internal static void SetFieldAllowBlank(object o, bool x) => ((AWAI.Framework.Classes.Field)o).AllowBlank = x;

        private void Initialize()
        {
        }

        private void RegisterForm(Form form)
        {
        }
    }
}
