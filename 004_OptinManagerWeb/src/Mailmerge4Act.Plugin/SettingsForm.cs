/*
 * A settings dialog that copies a ConfigurationItem into its controls when it loads and lets the
 * user add a permission field to the Contact record type. On load, OnFormLoad sets the caption,
 * fills both field combos from the framework's Contact fields, and fills the history type combo.
 * Only then does it write the config values into the controls, so a saved field name or history
 * type can match an item that is already in a list. CreatePermissionField either reuses an
 * existing field with the looked-up name or creates it under a database lock, then reloads the
 * field lists. The framework handle, the config and the cached field list are shared by all of
 * these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AWAI.Framework;
using AWAI.Framework.Classes;
using AWAI.Framework.Classes.HistoryType;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MailManager4Act.Config;

namespace Mailmerge4Act.Plugin
{
	public partial class SettingsForm : RibbonForm
	{
		/// <summary>
		/// The settings source that LoadConfigToControls reads; it is set once in the constructor.
		/// </summary>
		private ConfigurationItem Config;

		public SettingsForm(AWAIFramework api, ConfigurationItem config)
		{
			Initialize();
			RegisterForm(this);
			// Framework and Config are assigned before InitializeComponent, and the Load handler
			// reads both, so they must stay set before the form is shown.
			Framework = api;
			Config = config;
			InitializeComponent();
		}

		private void PaintPanel(object o, PaintEventArgs x)
		{
		}

		private void OnFormLoad(object o, EventArgs x)
		{
			// The order matters: the combos are filled before LoadConfigToControls sets their text
			// and selects a history type.
			InitializeLayout();
			LoadFields();
			RefreshHistory();
			LoadConfigToControls();
		}

		private void InitializeLayout()
		{
			try
			{
				SetControlText(this, GetCaption());
			}
			catch (Exception exception)
			{
				// A caption failure is logged and shown but not rethrown, so the rest of the load
				// still runs.
				ShowLoggedError(GetLogger(), GetExceptionMessage(exception));
			}
		}

		private void RefreshHistory()
		{
			LoadHistoryTypes();
		}

		private void LoadHistoryTypes()
		{
			// Clearing first keeps repeated calls from adding the same history types twice.
			ClearCollection(GetComboItems(GetComboProperties(HistoryTypeBox)));
			AddComboItems(GetComboItems(GetComboProperties(HistoryTypeBox)), ToHistoryTypeArray(Framework.GetHistoryTypes()));
		}

		private void LoadConfigToControls()
		{
			try
			{
				// The config goes through UpgradeSchema before any getter below reads it.
				UpgradeSchema(Config);
				RefreshPresetList();
				SetControlText(OptinUserNameEdit, GetOptinUsername(Config));
				// Stored secrets are decrypted with a new AESHelper and shown as plain text in the
				// edit; the IMAP, SMTP and API key values below are handled the same way.
				SetControlText(OptinPasswordEdit, DecryptValue(new AESHelper(), GetOptinPassword(Config)));
				SetControlText(PermissionFieldCombo, GetConfigFieldName(Config));
				SetControlText(ExclusionValueEdit, GetConfigFieldValue(Config));
				SetControlText(SenderNameEdit, GetEmailDisplayName(GetEmailSettings(Config)));
				SetControlText(SenderEmailEdit, GetEmailAddress(GetEmailSettings(Config)));
				SetChecked(RecordSentMessagesCheck, GetRecordSentMessages(GetEmailSettings(Config)));
				SetSpinValue(SmtpConnectionsSpin, GetNumberOfConnections(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(OptinValueInput, GetOptinValue(Config));
				SetControlText(OptOutValueInput, GetOptOutValue(Config));
				SetControlText(AccountIdInput, Config.AccountID);
				SetChecked(DoNotCheckForUpdatesCheck, GetDoNotCheckForUpdates(Config));
				// This depends on LoadHistoryTypes having already filled HistoryTypeBox during
				// OnFormLoad; with an empty list nothing is selected.
				AddMatchingHistoryTypes();
				SetControlText(ImapServerEdit, GetServerAddress(GetImapSettings(GetEmailSettings(Config))));
				SetControlText(ImapUserNameEdit, GetUsername(GetImapSettings(GetEmailSettings(Config))));
				SetControlText(ImapPasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetImapSettings(GetEmailSettings(Config)))));
				SetSpinValue(ImapPortSpin, GetPort(GetImapSettings(GetEmailSettings(Config))));
				SetChecked(ImapSslCheck, GetUseSsl(GetImapSettings(GetEmailSettings(Config))));
				SetChecked(ImapTlsCheck, GetUseTls(GetImapSettings(GetEmailSettings(Config))));
				SetControlText(SmtpServerEdit, GetServerAddress(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(SmtpUserNameEdit, GetUsername(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(SmtpPasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetSmtpSettings(GetEmailSettings(Config)))));
				SetSpinValue(SmtpPortSpin, GetPort(GetSmtpSettings(GetEmailSettings(Config))));
				SetChecked(SmtpSslCheck, GetUseSsl(GetSmtpSettings(GetEmailSettings(Config))));
				SetChecked(SmtpTlsCheck, GetUseTls(GetSmtpSettings(GetEmailSettings(Config))));
				SetSpinValue(SmtpConnectionsSpin, GetNumberOfConnections(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(BriteVerifyFieldCombo, GetBvFieldName(GetBvIntegration(Config)));
				SetControlText(ApiSecret, DecryptValue(new AESHelper(), GetApiKey(GetBvIntegration(Config))));
			}
			catch (Exception exception)
			{
				// Any exception stops the remaining assignments, so controls after the failing
				// line keep their designer values, and the full exception text is shown in an
				// error box.
				ShowMessageWithOptions(exception.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void AddMatchingHistoryTypes()
		{
			// The enumerator is walked by hand and disposed in the finally block when it
			// implements IDisposable, just as foreach would do.
			IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetComboItems(GetComboProperties(HistoryTypeBox)));
			try
			{
				while (MoveToNext(enumerator))
				{
					HistoryType current = (HistoryType)GetCurrentItem(enumerator);
					// The first item whose type id equals the configured id is selected and the
					// method returns at once. For example, with configured id 5 and items 3, 5, 5,
					// the second item is chosen; if no item matches, the current selection is left
					// unchanged.
					if (GetTypeId(current) == GetHistoryTypeId(Config))
					{
						SetSelectedItem(HistoryTypeBox, current);
						return;
					}
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					DisposeResource(disposable);
				}
			}
		}

		private void LoadFields()
		{
			// The list is cached in Fields so that CreatePermissionField can check for an existing
			// field without asking the framework again.
			Fields = Framework.GetFields(RecordType.Contact);
			ClearCollection(GetComboItems(GetComboProperties(PermissionFieldCombo)));
			ClearCollection(GetComboItems(GetComboProperties(BriteVerifyFieldCombo)));
			foreach (global::AWAI.Framework.Classes.Field field in Fields)
			{
				// Only the eight listed field types are offered in either combo; a field of any
				// other type, such as a date, is skipped. Both combos get the same display names
				// in the same order.
				if (AreStringsEqual(GetFieldType(field), FieldType.Character) || AreStringsEqual(GetFieldType(field), FieldType.Email) || AreStringsEqual(GetFieldType(field), FieldType.InitialCaps) || AreStringsEqual(GetFieldType(field), FieldType.Lowercase) || AreStringsEqual(GetFieldType(field), FieldType.Memo) || AreStringsEqual(GetFieldType(field), FieldType.Uppercase) || AreStringsEqual(GetFieldType(field), FieldType.Url) || AreStringsEqual(GetFieldType(field), FieldType.YesNo))
				{
					AddComboItem(GetComboItems(GetComboProperties(PermissionFieldCombo)), GetFieldDisplayName(field));
					AddComboItem(GetComboItems(GetComboProperties(BriteVerifyFieldCombo)), GetFieldDisplayName(field));
				}
			}
		}

		private void CreatePermissionField(object o, EventArgs x)
		{
			if (ShowMessageWithOptions(GetCreateFieldPrompt(), GetCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					// A match needs both the Contact record type and a name equal to
					// GetLookupValue(168), and it is checked against Fields as loaded by the last
					// LoadFields call.
					if (Fields.FirstOrDefault((global::AWAI.Framework.Classes.Field g) => g.RecordType == RecordType.Contact && AreStringsEqual(g.Name, GetLookupValue(168))) != null)
					{
						// If the field already exists and the user confirms, the controls are
						// pointed at it and nothing is created; if the user declines, nothing
						// changes.
						if (ShowMessageWithOptions(GetLookupValue(0), GetCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							SetControlText(PermissionFieldCombo, GetLookupValue(168));
							SetControlText(ExclusionValueEdit, GetDeniedCaption());
							SetControlText(OptinValueInput, GetAcceptedCaption());
							SetControlText(OptOutValueInput, GetDeniedCaption());
						}
					}
					else
					{
						// The database lock is taken before the field is built and created, and it
						// is released in the finally block below.
						LockFrameworkDatabase(Framework, GetDatabaseLock("", 0));
						AWAI.Framework.Classes.Field field = new AWAI.Framework.Classes.Field();
						SetFieldType(field, FieldType.Character);
						SetFieldName(field, GetLookupValue(168));
						SetFieldAliasName(field, GetLookupValue(168));
						SetFieldDisplayName(field, GetLookupValue(168));
						// The new field is a Character field 10 characters long, with the same
						// name, alias and display name.
						SetFieldLength(field, 10);
						CreateFrameworkField(Framework, field, RecordType.Contact);
						// The combos are reloaded so they include the new field before its name is
						// written into PermissionFieldCombo.
						LoadFields();
						SetControlText(PermissionFieldCombo, GetEmailPermissionFieldName());
						SetControlText(ExclusionValueEdit, GetDeniedCaption());
						SetControlText(OptinValueInput, GetAcceptedCaption());
						SetControlText(OptOutValueInput, GetDeniedCaption());
						ShowMessageBox(GetFieldCreatedMessage());
					}
				}
				catch (Exception ex)
				{
					ShowMessageWithOptions(ex.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					try
					{
						// Unlocking is attempted after either branch, and any exception from it is
						// swallowed, so an unlock failure never replaces the error dialog shown
						// above.
						UnlockFrameworkDatabase(Framework);
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// The framework handle used for field, history type and database lock calls; it is
		/// readonly and assigned only in the constructor.
		/// </summary>
		private readonly AWAIFramework Framework;

		/// <summary>
		/// Holds the Contact fields from the last LoadFields call; it stays null until the form has
		/// loaded.
		/// </summary>
		private List<global::AWAI.Framework.Classes.Field> Fields;

		private IContainer Components;

		private FormAssistant assistant;

		private RibbonPage mainPage;

		private RibbonControl ribbon;

		private GroupControl settingsGroup;

		private SimpleButton saveButton;

		private SimpleButton cancelButton;

		private TabControl SettingsTabs;

		private TabPage generalTab;

		private TabPage mailTab;

		private XtraTabControl optionTabs;

		private XtraTabPage accountTab;

		private XtraTabPage serverTab;

		private TextEdit ImapServerEdit;

		private LabelControl imapServerLabel;

		private TextEdit ImapPasswordEdit;

		private LabelControl imapPasswordLabel;

		private TextEdit ImapUserNameEdit;

		private LabelControl imapPortLabel;

		private TextEdit SenderNameEdit;

		private LabelControl senderNameLabel;

		private TextEdit SenderEmailEdit;

		private LabelControl senderEmailLabel;

		private SpinEdit ImapPortSpin;

		private CheckEdit ImapTlsCheck;

		private CheckEdit ImapSslCheck;

		private CheckEdit ImapNoEncryptionCheck;

		private LabelControl intervalLabel;

		private LabelControl smtpPortLabel;

		private LabelControl imapUserNameLabel;

		private CheckEdit SmtpTlsCheck;

		private CheckEdit SmtpSslCheck;

		private CheckEdit SmtpNoEncryptionCheck;

		private SpinEdit SmtpPortSpin;

		private TextEdit SmtpPasswordEdit;

		private LabelControl smtpPasswordLabel;

		private LabelControl apiKeyLabel;

		private TextEdit SmtpUserNameEdit;

		private LabelControl smtpUserNameLabel;

		private TextEdit SmtpServerEdit;

		private LabelControl smtpServerLabel;

		private LabelControl smtpConnectionsLabel;

		private CheckEdit RecordSentMessagesCheck;

		private SimpleButton testImapButton;

		private SimpleButton closeButton;

		private GroupControl historyGroup;

		private Label linkHintLabel;

		private Label versionLabel;

		private LinkLabel helpLink;

		private LinkLabel supportLink;

		private LinkLabel validateAccountLink;

		private TextBox AccountIdInput;

		private Label accountIdLabel;

		private GroupControl fieldsGroup;

		private TextBox OptOutValueInput;

		private TextBox OptinValueInput;

		private Label optOutValueLabel;

		private Label optinValueLabel;

		private Label typeLabel;

		private SimpleButton addFieldButton;

		private ComboBoxEdit PresetComboBox;

		private LabelControl presetLabel;

		private SimpleButton removeButton;

		private HyperlinkLabelControl docsLink;

		private SpinEdit SmtpConnectionsSpin;

		private LabelControl maxLabel;

		private HyperlinkLabelControl learnMoreLink;

		private TabPage AdvancedTab;

		private SimpleButton createBriteVerifyFieldButton;

		/// <summary>
		/// Filled with history type objects rather than strings, which is why
		/// AddMatchingHistoryTypes casts each item to HistoryType.
		/// </summary>
		private ComboBoxEdit HistoryTypeBox;

		private LabelControl historyTypeLabel;

		private SimpleButton testSmtpButton;

		private TextEdit ExclusionValueEdit;

		private LabelControl exclusionValueLabel;

		private LabelControl defaultLabel;

		private LabelControl permissionFieldLabel;

		/// <summary>
		/// Its text is set from config after LoadFields fills the items, and CreatePermissionField
		/// also overwrites it.
		/// </summary>
		private ComboBoxEdit PermissionFieldCombo;

		private LabelControl optinPasswordLabel;

		private LabelControl optinUserNameLabel;

		private TextEdit OptinPasswordEdit;

		private TextEdit OptinUserNameEdit;

		private SimpleButton savePresetButton;

		private TabPage scheduleTab;

		private CheckEdit DoNotCheckForUpdatesCheck;

		private TabPage logTab;

		private LabelControl logLabel;

		private SimpleButton clearSmtpButton;

		private LabelControl scheduleLabel;

		private ComboBoxEdit BriteVerifyFieldCombo;

		/// <summary>
		/// Shows the decrypted API key from the integration settings in plain text.
		/// </summary>
		private TextBox ApiSecret;

		private LabelControl briteVerifyFieldLabel;
	}
}
