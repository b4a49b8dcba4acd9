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
		private ConfigurationItem Config;

		public SettingsForm(AWAIFramework api, ConfigurationItem config)
		{
			Initialize();
			RegisterForm(this);
			Framework = api;
			Config = config;
			InitializeComponent();
		}

		private void PaintPanel(object o, PaintEventArgs x)
		{
		}

		private void OnFormLoad(object o, EventArgs x)
		{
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
				ShowLoggedError(GetLogger(), GetExceptionMessage(exception));
			}
		}

		private void RefreshHistory()
		{
			LoadHistoryTypes();
		}

		private void LoadHistoryTypes()
		{
			ClearCollection(GetComboItems(GetComboProperties(HistoryTypeBox)));
			object obj = GetComboItems(GetComboProperties(HistoryTypeBox));
			object[] historyTypes = (object[])ToHistoryTypeArray(Framework.GetHistoryTypes());
			AddComboItems(obj, historyTypes);
		}

		private void LoadConfigToControls()
		{
			try
			{
				UpgradeSchema(Config);
				RefreshPresetList();
				SetControlText(ProfileUserName, GetOptinUsername(Config));
				SetControlText(ProfilePassword, DecryptValue(new AESHelper(), GetOptinPassword(Config)));
				SetControlText(ProviderSelector, GetConfigFieldName(Config));
				SetControlText(PresetNameEdit, GetConfigFieldValue(Config));
				SetControlText(SenderEmail, GetEmailDisplayName(GetEmailSettings(Config)));
				SetControlText(TemplatePath, GetEmailAddress(GetEmailSettings(Config)));
				SetChecked(AutoSave, GetRecordSentMessages(GetEmailSettings(Config)));
				SetSpinValue(DelaySpin, GetNumberOfConnections(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(ProfileNameInput, GetOptinValue(Config));
				SetControlText(LicenseKeyInput, GetOptOutValue(Config));
				SetControlText(AccountIdInput, Config.AccountID);
				SetChecked(IsDefaultProfile, GetDoNotCheckForUpdates(Config));
				AddMatchingHistoryTypes();
				SetControlText(ServerAddressEdit, GetServerAddress(GetImapSettings(GetEmailSettings(Config))));
				SetControlText(SmtpUserName, GetUsername(GetImapSettings(GetEmailSettings(Config))));
				SetControlText(PasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetImapSettings(GetEmailSettings(Config)))));
				SetSpinValue(PortNumber, GetPort(GetImapSettings(GetEmailSettings(Config))));
				SetChecked(RequiresAuthentication, GetUseSsl(GetImapSettings(GetEmailSettings(Config))));
				SetChecked(EnableSsl, GetUseTls(GetImapSettings(GetEmailSettings(Config))));
				SetControlText(EmailAddressEdit, GetServerAddress(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(DisplayNameEdit, GetUsername(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(OutgoingPasswordEdit, DecryptValue(new AESHelper(), GetPassword(GetSmtpSettings(GetEmailSettings(Config)))));
				SetSpinValue(RetryCount, GetPort(GetSmtpSettings(GetEmailSettings(Config))));
				SetChecked(EnableLogging, GetUseSsl(GetSmtpSettings(GetEmailSettings(Config))));
				SetChecked(DeleteAfterSendCheck, GetUseTls(GetSmtpSettings(GetEmailSettings(Config))));
				SetSpinValue(DelaySpin, GetNumberOfConnections(GetSmtpSettings(GetEmailSettings(Config))));
				SetControlText(TemplateComboBox, GetBvFieldName(GetBvIntegration(Config)));
				SetControlText(ApiSecret, DecryptValue(new AESHelper(), GetApiKey(GetBvIntegration(Config))));
			}
			catch (Exception exception)
			{
				ShowMessageWithOptions(exception.ToString(), GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void AddMatchingHistoryTypes()
		{
			IEnumerator enumerator = (IEnumerator)GetCollectionEnumerator(GetComboItems(GetComboProperties(HistoryTypeBox)));
			try
			{
				while (MoveToNext(enumerator))
				{
					HistoryType current = (HistoryType)GetCurrentItem(enumerator);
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
			Fields = Framework.GetFields(RecordType.Contact);
			ClearCollection(GetComboItems(GetComboProperties(ProviderSelector)));
			ClearCollection(GetComboItems(GetComboProperties(TemplateComboBox)));
			foreach (global::AWAI.Framework.Classes.Field field in Fields)
			{
				if (AreStringsEqual(GetFieldType(field), FieldType.Character) || AreStringsEqual(GetFieldType(field), FieldType.Email) || AreStringsEqual(GetFieldType(field), FieldType.InitialCaps) || AreStringsEqual(GetFieldType(field), FieldType.Lowercase) || AreStringsEqual(GetFieldType(field), FieldType.Memo) || AreStringsEqual(GetFieldType(field), FieldType.Uppercase) || AreStringsEqual(GetFieldType(field), FieldType.Url) || AreStringsEqual(GetFieldType(field), FieldType.YesNo))
				{
					AddComboItem(GetComboItems(GetComboProperties(ProviderSelector)), GetFieldDisplayName(field));
					AddComboItem(GetComboItems(GetComboProperties(TemplateComboBox)), GetFieldDisplayName(field));
				}
			}
		}

		private void OnResetFieldsClick(object o, EventArgs x)
		{
			if (ShowMessageWithOptions(GetCreateFieldPrompt(), GetCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					if (Fields.FirstOrDefault((global::AWAI.Framework.Classes.Field g) => g.RecordType == RecordType.Contact && AreStringsEqual(g.Name, GetLookupValue(168))) != null)
					{
						if (ShowMessageWithOptions(GetLookupValue(0), GetCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							SetControlText(ProviderSelector, GetLookupValue(168));
							SetControlText(PresetNameEdit, GetDeniedCaption());
							SetControlText(ProfileNameInput, GetAcceptedCaption());
							SetControlText(LicenseKeyInput, GetDeniedCaption());
						}
					}
					else
					{
						LockFrameworkDatabase(Framework, GetDatabaseLock("", 0));
						AWAI.Framework.Classes.Field field = new AWAI.Framework.Classes.Field();
						SetFieldType(field, FieldType.Character);
						SetFieldName(field, GetLookupValue(168));
						SetFieldAliasName(field, GetLookupValue(168));
						SetFieldDisplayName(field, GetLookupValue(168));
						SetFieldLength(field, 10);
						CreateFrameworkField(Framework, field, RecordType.Contact);
						LoadFields();
						SetControlText(ProviderSelector, GetEmailPermissionFieldName());
						SetControlText(PresetNameEdit, GetDeniedCaption());
						SetControlText(ProfileNameInput, GetAcceptedCaption());
						SetControlText(LicenseKeyInput, GetDeniedCaption());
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
						UnlockFrameworkDatabase(Framework);
					}
					catch
					{
					}
				}
			}
		}

		private readonly AWAIFramework Framework;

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

		private TextEdit ServerAddressEdit;

		private LabelControl hostLabel;

		private TextEdit PasswordEdit;

		private LabelControl passwordLabel;

		private TextEdit SmtpUserName;

		private LabelControl portLabel;

		private TextEdit SenderEmail;

		private LabelControl userLabel;

		private TextEdit TemplatePath;

		private LabelControl domainLabel;

		private SpinEdit PortNumber;

		private CheckEdit EnableSsl;

		private CheckEdit RequiresAuthentication;

		private CheckEdit ReadyCheck;

		private LabelControl intervalLabel;

		private LabelControl retryLabel;

		private LabelControl noteLabel;

		private CheckEdit DeleteAfterSendCheck;

		private CheckEdit EnableLogging;

		private CheckEdit SaveCopyCheck;

		private SpinEdit RetryCount;

		private TextEdit OutgoingPasswordEdit;

		private LabelControl secretLabel;

		private LabelControl keyLabel;

		private TextEdit DisplayNameEdit;

		private LabelControl batchLabel;

		private TextEdit EmailAddressEdit;

		private LabelControl suffixLabel;

		private LabelControl limitLabel;

		private CheckEdit AutoSave;

		private SimpleButton testButton;

		private SimpleButton closeButton;

		private GroupControl historyGroup;

		private Label linkHintLabel;

		private Label versionLabel;

		private LinkLabel helpLink;

		private LinkLabel supportLink;

		private LinkLabel websiteLink;

		private TextBox AccountIdInput;

		private Label accountIdLabel;

		private GroupControl fieldsGroup;

		private TextBox LicenseKeyInput;

		private TextBox ProfileNameInput;

		private Label valueLabel;

		private Label nameLabel;

		private Label typeLabel;

		private SimpleButton addFieldButton;

		private ComboBoxEdit PresetComboBox;

		private LabelControl fieldLabel;

		private SimpleButton removeButton;

		private HyperlinkLabelControl docsLink;

		private SpinEdit DelaySpin;

		private LabelControl maxLabel;

		private HyperlinkLabelControl learnMoreLink;

		private TabPage AdvancedTab;

		private SimpleButton browseButton;

		private ComboBoxEdit HistoryTypeBox;

		private LabelControl historyTypeLabel;

		private SimpleButton refreshButton;

		private TextEdit PresetNameEdit;

		private LabelControl defaultValueLabel;

		private LabelControl defaultLabel;

		private LabelControl typeFieldLabel;

		private ComboBoxEdit ProviderSelector;

		private LabelControl comboLabel;

		private LabelControl captionLabel;

		private TextEdit ProfilePassword;

		private TextEdit ProfileUserName;

		private SimpleButton applyButton;

		private TabPage scheduleTab;

		private CheckEdit IsDefaultProfile;

		private TabPage logTab;

		private LabelControl logLabel;

		private SimpleButton clearLogButton;

		private LabelControl scheduleLabel;

		private ComboBoxEdit TemplateComboBox;

		private TextBox ApiSecret;

		private LabelControl apiSecretLabel;
	}
}
