namespace Mailmerge4Act.Plugin
{
    partial class SettingsForm
    {
        private void InitializeComponent()
        {
            this.SettingsTabs = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.mailTab = new System.Windows.Forms.TabPage();
            this.AdvancedTab = new System.Windows.Forms.TabPage();
            this.accountIdLabel = new System.Windows.Forms.Label();
            this.AccountIdInput = new System.Windows.Forms.TextBox();
            this.websiteLink = new System.Windows.Forms.LinkLabel();
            this.captionLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProfileUserName = new DevExpress.XtraEditors.TextEdit();
            this.comboLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProfilePassword = new DevExpress.XtraEditors.TextEdit();
            this.typeFieldLabel = new DevExpress.XtraEditors.LabelControl();
            this.ProviderSelector = new DevExpress.XtraEditors.ComboBoxEdit();
            this.addFieldButton = new DevExpress.XtraEditors.SimpleButton();
            this.defaultValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.PresetNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.nameLabel = new System.Windows.Forms.Label();
            this.ProfileNameInput = new System.Windows.Forms.TextBox();
            this.valueLabel = new System.Windows.Forms.Label();
            this.LicenseKeyInput = new System.Windows.Forms.TextBox();
            this.apiSecretLabel = new DevExpress.XtraEditors.LabelControl();
            this.TemplateComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.keyLabel = new DevExpress.XtraEditors.LabelControl();
            this.ApiSecret = new System.Windows.Forms.TextBox();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.supportLink = new System.Windows.Forms.LinkLabel();
            this.userLabel = new DevExpress.XtraEditors.LabelControl();
            this.SenderEmail = new DevExpress.XtraEditors.TextEdit();
            this.domainLabel = new DevExpress.XtraEditors.LabelControl();
            this.TemplatePath = new DevExpress.XtraEditors.TextEdit();
            this.AutoSave = new DevExpress.XtraEditors.CheckEdit();
            this.fieldLabel = new DevExpress.XtraEditors.LabelControl();
            this.PresetComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.clearLogButton = new DevExpress.XtraEditors.SimpleButton();
            this.suffixLabel = new DevExpress.XtraEditors.LabelControl();
            this.EmailAddressEdit = new DevExpress.XtraEditors.TextEdit();
            this.batchLabel = new DevExpress.XtraEditors.LabelControl();
            this.DisplayNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.secretLabel = new DevExpress.XtraEditors.LabelControl();
            this.OutgoingPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.retryLabel = new DevExpress.XtraEditors.LabelControl();
            this.RetryCount = new DevExpress.XtraEditors.SpinEdit();
            this.limitLabel = new DevExpress.XtraEditors.LabelControl();
            this.DelaySpin = new DevExpress.XtraEditors.SpinEdit();
            this.EnableLogging = new DevExpress.XtraEditors.CheckEdit();
            this.DeleteAfterSendCheck = new DevExpress.XtraEditors.CheckEdit();
            this.SaveCopyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.hostLabel = new DevExpress.XtraEditors.LabelControl();
            this.ServerAddressEdit = new DevExpress.XtraEditors.TextEdit();
            this.noteLabel = new DevExpress.XtraEditors.LabelControl();
            this.SmtpUserName = new DevExpress.XtraEditors.TextEdit();
            this.passwordLabel = new DevExpress.XtraEditors.LabelControl();
            this.PasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.portLabel = new DevExpress.XtraEditors.LabelControl();
            this.PortNumber = new DevExpress.XtraEditors.SpinEdit();
            this.RequiresAuthentication = new DevExpress.XtraEditors.CheckEdit();
            this.EnableSsl = new DevExpress.XtraEditors.CheckEdit();
            this.ReadyCheck = new DevExpress.XtraEditors.CheckEdit();
            this.testButton = new DevExpress.XtraEditors.SimpleButton();
            this.historyTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.HistoryTypeBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.IsDefaultProfile = new DevExpress.XtraEditors.CheckEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SettingsTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // SettingsTabs
            // 
            this.SettingsTabs.Controls.Add(this.generalTab);
            this.SettingsTabs.Controls.Add(this.mailTab);
            this.SettingsTabs.Controls.Add(this.AdvancedTab);
            this.SettingsTabs.Location = new System.Drawing.Point(0, 0);
            this.SettingsTabs.Name = "SettingsTabs";
            this.SettingsTabs.Size = new System.Drawing.Size(604, 420);
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.accountIdLabel);
            this.generalTab.Controls.Add(this.AccountIdInput);
            this.generalTab.Controls.Add(this.websiteLink);
            this.generalTab.Controls.Add(this.captionLabel);
            this.generalTab.Controls.Add(this.ProfileUserName);
            this.generalTab.Controls.Add(this.comboLabel);
            this.generalTab.Controls.Add(this.ProfilePassword);
            this.generalTab.Controls.Add(this.typeFieldLabel);
            this.generalTab.Controls.Add(this.ProviderSelector);
            this.generalTab.Controls.Add(this.addFieldButton);
            this.generalTab.Controls.Add(this.defaultValueLabel);
            this.generalTab.Controls.Add(this.PresetNameEdit);
            this.generalTab.Controls.Add(this.nameLabel);
            this.generalTab.Controls.Add(this.ProfileNameInput);
            this.generalTab.Controls.Add(this.valueLabel);
            this.generalTab.Controls.Add(this.LicenseKeyInput);
            this.generalTab.Controls.Add(this.apiSecretLabel);
            this.generalTab.Controls.Add(this.TemplateComboBox);
            this.generalTab.Controls.Add(this.browseButton);
            this.generalTab.Controls.Add(this.keyLabel);
            this.generalTab.Controls.Add(this.ApiSecret);
            this.generalTab.Controls.Add(this.helpLink);
            this.generalTab.Controls.Add(this.supportLink);
            this.generalTab.Name = "generalTab";
            this.generalTab.Text = "General";
            // 
            // mailTab
            // 
            this.mailTab.Controls.Add(this.userLabel);
            this.mailTab.Controls.Add(this.SenderEmail);
            this.mailTab.Controls.Add(this.domainLabel);
            this.mailTab.Controls.Add(this.TemplatePath);
            this.mailTab.Controls.Add(this.AutoSave);
            this.mailTab.Controls.Add(this.fieldLabel);
            this.mailTab.Controls.Add(this.PresetComboBox);
            this.mailTab.Controls.Add(this.applyButton);
            this.mailTab.Controls.Add(this.removeButton);
            this.mailTab.Controls.Add(this.clearLogButton);
            this.mailTab.Controls.Add(this.suffixLabel);
            this.mailTab.Controls.Add(this.EmailAddressEdit);
            this.mailTab.Controls.Add(this.batchLabel);
            this.mailTab.Controls.Add(this.DisplayNameEdit);
            this.mailTab.Controls.Add(this.secretLabel);
            this.mailTab.Controls.Add(this.OutgoingPasswordEdit);
            this.mailTab.Controls.Add(this.retryLabel);
            this.mailTab.Controls.Add(this.RetryCount);
            this.mailTab.Controls.Add(this.limitLabel);
            this.mailTab.Controls.Add(this.DelaySpin);
            this.mailTab.Controls.Add(this.EnableLogging);
            this.mailTab.Controls.Add(this.DeleteAfterSendCheck);
            this.mailTab.Controls.Add(this.SaveCopyCheck);
            this.mailTab.Controls.Add(this.refreshButton);
            this.mailTab.Controls.Add(this.hostLabel);
            this.mailTab.Controls.Add(this.ServerAddressEdit);
            this.mailTab.Controls.Add(this.noteLabel);
            this.mailTab.Controls.Add(this.SmtpUserName);
            this.mailTab.Controls.Add(this.passwordLabel);
            this.mailTab.Controls.Add(this.PasswordEdit);
            this.mailTab.Controls.Add(this.portLabel);
            this.mailTab.Controls.Add(this.PortNumber);
            this.mailTab.Controls.Add(this.RequiresAuthentication);
            this.mailTab.Controls.Add(this.EnableSsl);
            this.mailTab.Controls.Add(this.ReadyCheck);
            this.mailTab.Controls.Add(this.testButton);
            this.mailTab.Name = "mailTab";
            this.mailTab.Text = "E-mail";
            // 
            // AdvancedTab
            // 
            this.AdvancedTab.Controls.Add(this.historyTypeLabel);
            this.AdvancedTab.Controls.Add(this.HistoryTypeBox);
            this.AdvancedTab.Controls.Add(this.IsDefaultProfile);
            this.AdvancedTab.Name = "AdvancedTab";
            this.AdvancedTab.Text = "Advanced";
            // 
            // accountIdLabel
            // 
            this.accountIdLabel.Location = new System.Drawing.Point(12, 15);
            this.accountIdLabel.Name = "accountIdLabel";
            this.accountIdLabel.AutoSize = true;
            this.accountIdLabel.Text = "Account ID:";
            // 
            // AccountIdInput
            // 
            this.AccountIdInput.Location = new System.Drawing.Point(180, 12);
            this.AccountIdInput.Name = "AccountIdInput";
            this.AccountIdInput.Size = new System.Drawing.Size(200, 20);
            // 
            // websiteLink
            // 
            this.websiteLink.Location = new System.Drawing.Point(390, 15);
            this.websiteLink.Name = "websiteLink";
            this.websiteLink.AutoSize = true;
            this.websiteLink.Text = "Validate Account ID";
            this.websiteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCheckAccountClicked);
            // 
            // captionLabel
            // 
            this.captionLabel.Location = new System.Drawing.Point(12, 43);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.AutoSize = true;
            this.captionLabel.Text = "Optin user name:";
            // 
            // ProfileUserName
            // 
            this.ProfileUserName.Location = new System.Drawing.Point(180, 40);
            this.ProfileUserName.Name = "ProfileUserName";
            this.ProfileUserName.Size = new System.Drawing.Size(200, 20);
            // 
            // comboLabel
            // 
            this.comboLabel.Location = new System.Drawing.Point(12, 71);
            this.comboLabel.Name = "comboLabel";
            this.comboLabel.AutoSize = true;
            this.comboLabel.Text = "Optin password:";
            // 
            // ProfilePassword
            // 
            this.ProfilePassword.Location = new System.Drawing.Point(180, 68);
            this.ProfilePassword.Name = "ProfilePassword";
            this.ProfilePassword.Size = new System.Drawing.Size(200, 20);
            this.ProfilePassword.Properties.UseSystemPasswordChar = true;
            // 
            // typeFieldLabel
            // 
            this.typeFieldLabel.Location = new System.Drawing.Point(12, 99);
            this.typeFieldLabel.Name = "typeFieldLabel";
            this.typeFieldLabel.AutoSize = true;
            this.typeFieldLabel.Text = "Permission field:";
            // 
            // ProviderSelector
            // 
            this.ProviderSelector.Location = new System.Drawing.Point(180, 96);
            this.ProviderSelector.Name = "ProviderSelector";
            this.ProviderSelector.Size = new System.Drawing.Size(200, 20);
            // 
            // addFieldButton
            // 
            this.addFieldButton.Location = new System.Drawing.Point(390, 95);
            this.addFieldButton.Name = "addFieldButton";
            this.addFieldButton.Size = new System.Drawing.Size(190, 23);
            this.addFieldButton.Text = "Create Email Permission field";
            this.addFieldButton.Click += new System.EventHandler(this.OnResetFieldsClick);
            // 
            // defaultValueLabel
            // 
            this.defaultValueLabel.Location = new System.Drawing.Point(12, 127);
            this.defaultValueLabel.Name = "defaultValueLabel";
            this.defaultValueLabel.AutoSize = true;
            this.defaultValueLabel.Text = "Contact exclusion value:";
            // 
            // PresetNameEdit
            // 
            this.PresetNameEdit.Location = new System.Drawing.Point(180, 124);
            this.PresetNameEdit.Name = "PresetNameEdit";
            this.PresetNameEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 155);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.AutoSize = true;
            this.nameLabel.Text = "Opt-in value:";
            // 
            // ProfileNameInput
            // 
            this.ProfileNameInput.Location = new System.Drawing.Point(180, 152);
            this.ProfileNameInput.Name = "ProfileNameInput";
            this.ProfileNameInput.Size = new System.Drawing.Size(200, 20);
            // 
            // valueLabel
            // 
            this.valueLabel.Location = new System.Drawing.Point(12, 183);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.AutoSize = true;
            this.valueLabel.Text = "Opt-out value:";
            // 
            // LicenseKeyInput
            // 
            this.LicenseKeyInput.Location = new System.Drawing.Point(180, 180);
            this.LicenseKeyInput.Name = "LicenseKeyInput";
            this.LicenseKeyInput.Size = new System.Drawing.Size(200, 20);
            // 
            // apiSecretLabel
            // 
            this.apiSecretLabel.Location = new System.Drawing.Point(12, 211);
            this.apiSecretLabel.Name = "apiSecretLabel";
            this.apiSecretLabel.AutoSize = true;
            this.apiSecretLabel.Text = "BriteVerify field:";
            // 
            // TemplateComboBox
            // 
            this.TemplateComboBox.Location = new System.Drawing.Point(180, 208);
            this.TemplateComboBox.Name = "TemplateComboBox";
            this.TemplateComboBox.Size = new System.Drawing.Size(200, 20);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(390, 207);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(190, 23);
            this.browseButton.Text = "Create BriteVerify field";
            this.browseButton.Click += new System.EventHandler(this.CreatePreset);
            // 
            // keyLabel
            // 
            this.keyLabel.Location = new System.Drawing.Point(12, 239);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.AutoSize = true;
            this.keyLabel.Text = "BriteVerify API key:";
            // 
            // ApiSecret
            // 
            this.ApiSecret.Location = new System.Drawing.Point(180, 236);
            this.ApiSecret.Name = "ApiSecret";
            this.ApiSecret.Size = new System.Drawing.Size(200, 20);
            // 
            // helpLink
            // 
            this.helpLink.Location = new System.Drawing.Point(12, 280);
            this.helpLink.Name = "helpLink";
            this.helpLink.AutoSize = true;
            this.helpLink.Text = "Help";
            this.helpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenHelpLink);
            // 
            // supportLink
            // 
            this.supportLink.Location = new System.Drawing.Point(100, 280);
            this.supportLink.Name = "supportLink";
            this.supportLink.AutoSize = true;
            this.supportLink.Text = "Support";
            this.supportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenSupportLink);
            // 
            // userLabel
            // 
            this.userLabel.Location = new System.Drawing.Point(12, 15);
            this.userLabel.Name = "userLabel";
            this.userLabel.AutoSize = true;
            this.userLabel.Text = "Sender name:";
            // 
            // SenderEmail
            // 
            this.SenderEmail.Location = new System.Drawing.Point(150, 12);
            this.SenderEmail.Name = "SenderEmail";
            this.SenderEmail.Size = new System.Drawing.Size(170, 20);
            // 
            // domainLabel
            // 
            this.domainLabel.Location = new System.Drawing.Point(12, 43);
            this.domainLabel.Name = "domainLabel";
            this.domainLabel.AutoSize = true;
            this.domainLabel.Text = "Sender e-mail address:";
            // 
            // TemplatePath
            // 
            this.TemplatePath.Location = new System.Drawing.Point(150, 40);
            this.TemplatePath.Name = "TemplatePath";
            this.TemplatePath.Size = new System.Drawing.Size(170, 20);
            // 
            // AutoSave
            // 
            this.AutoSave.Location = new System.Drawing.Point(340, 40);
            this.AutoSave.Name = "AutoSave";
            this.AutoSave.Size = new System.Drawing.Size(200, 20);
            this.AutoSave.Text = "Record sent messages";
            // 
            // fieldLabel
            // 
            this.fieldLabel.Location = new System.Drawing.Point(12, 75);
            this.fieldLabel.Name = "fieldLabel";
            this.fieldLabel.AutoSize = true;
            this.fieldLabel.Text = "SMTP presets:";
            // 
            // PresetComboBox
            // 
            this.PresetComboBox.Location = new System.Drawing.Point(150, 72);
            this.PresetComboBox.Name = "PresetComboBox";
            this.PresetComboBox.Size = new System.Drawing.Size(170, 20);
            this.PresetComboBox.SelectedIndexChanged += new System.EventHandler(this.LoadSettingsToControls);
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(330, 71);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(80, 23);
            this.applyButton.Text = "Save preset";
            this.applyButton.Click += new System.EventHandler(this.SaveSettings);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(415, 71);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(90, 23);
            this.removeButton.Text = "Remove preset";
            this.removeButton.Click += new System.EventHandler(this.RemoveSelectedPreset);
            // 
            // clearLogButton
            // 
            this.clearLogButton.Location = new System.Drawing.Point(510, 71);
            this.clearLogButton.Name = "clearLogButton";
            this.clearLogButton.Size = new System.Drawing.Size(70, 23);
            this.clearLogButton.Text = "Clear SMTP";
            this.clearLogButton.Click += new System.EventHandler(this.ResetToDefaults);
            // 
            // suffixLabel
            // 
            this.suffixLabel.Location = new System.Drawing.Point(12, 111);
            this.suffixLabel.Name = "suffixLabel";
            this.suffixLabel.AutoSize = true;
            this.suffixLabel.Text = "SMTP server:";
            // 
            // EmailAddressEdit
            // 
            this.EmailAddressEdit.Location = new System.Drawing.Point(150, 108);
            this.EmailAddressEdit.Name = "EmailAddressEdit";
            this.EmailAddressEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // batchLabel
            // 
            this.batchLabel.Location = new System.Drawing.Point(12, 139);
            this.batchLabel.Name = "batchLabel";
            this.batchLabel.AutoSize = true;
            this.batchLabel.Text = "SMTP user name:";
            // 
            // DisplayNameEdit
            // 
            this.DisplayNameEdit.Location = new System.Drawing.Point(150, 136);
            this.DisplayNameEdit.Name = "DisplayNameEdit";
            this.DisplayNameEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // secretLabel
            // 
            this.secretLabel.Location = new System.Drawing.Point(12, 167);
            this.secretLabel.Name = "secretLabel";
            this.secretLabel.AutoSize = true;
            this.secretLabel.Text = "SMTP password:";
            // 
            // OutgoingPasswordEdit
            // 
            this.OutgoingPasswordEdit.Location = new System.Drawing.Point(150, 164);
            this.OutgoingPasswordEdit.Name = "OutgoingPasswordEdit";
            this.OutgoingPasswordEdit.Size = new System.Drawing.Size(170, 20);
            this.OutgoingPasswordEdit.Properties.UseSystemPasswordChar = true;
            // 
            // retryLabel
            // 
            this.retryLabel.Location = new System.Drawing.Point(12, 195);
            this.retryLabel.Name = "retryLabel";
            this.retryLabel.AutoSize = true;
            this.retryLabel.Text = "SMTP port:";
            // 
            // RetryCount
            // 
            this.RetryCount.Location = new System.Drawing.Point(150, 192);
            this.RetryCount.Name = "RetryCount";
            this.RetryCount.Size = new System.Drawing.Size(80, 20);
            // 
            // limitLabel
            // 
            this.limitLabel.Location = new System.Drawing.Point(12, 223);
            this.limitLabel.Name = "limitLabel";
            this.limitLabel.AutoSize = true;
            this.limitLabel.Text = "SMTP connections:";
            // 
            // DelaySpin
            // 
            this.DelaySpin.Location = new System.Drawing.Point(150, 220);
            this.DelaySpin.Name = "DelaySpin";
            this.DelaySpin.Size = new System.Drawing.Size(80, 20);
            // 
            // EnableLogging
            // 
            this.EnableLogging.Location = new System.Drawing.Point(340, 108);
            this.EnableLogging.Name = "EnableLogging";
            this.EnableLogging.Size = new System.Drawing.Size(200, 20);
            this.EnableLogging.Text = "SMTP uses SSL";
            // 
            // DeleteAfterSendCheck
            // 
            this.DeleteAfterSendCheck.Location = new System.Drawing.Point(340, 136);
            this.DeleteAfterSendCheck.Name = "DeleteAfterSendCheck";
            this.DeleteAfterSendCheck.Size = new System.Drawing.Size(200, 20);
            this.DeleteAfterSendCheck.Text = "SMTP uses TLS";
            // 
            // SaveCopyCheck
            // 
            this.SaveCopyCheck.Location = new System.Drawing.Point(340, 164);
            this.SaveCopyCheck.Name = "SaveCopyCheck";
            this.SaveCopyCheck.Size = new System.Drawing.Size(200, 20);
            this.SaveCopyCheck.Text = "SMTP without encryption";
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(340, 192);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(160, 23);
            this.refreshButton.Text = "Test SMTP settings";
            this.refreshButton.Click += new System.EventHandler(this.SendTestEmail);
            // 
            // hostLabel
            // 
            this.hostLabel.Location = new System.Drawing.Point(12, 263);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.AutoSize = true;
            this.hostLabel.Text = "IMAP server:";
            // 
            // ServerAddressEdit
            // 
            this.ServerAddressEdit.Location = new System.Drawing.Point(150, 260);
            this.ServerAddressEdit.Name = "ServerAddressEdit";
            this.ServerAddressEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // noteLabel
            // 
            this.noteLabel.Location = new System.Drawing.Point(12, 291);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.AutoSize = true;
            this.noteLabel.Text = "IMAP user name:";
            // 
            // SmtpUserName
            // 
            this.SmtpUserName.Location = new System.Drawing.Point(150, 288);
            this.SmtpUserName.Name = "SmtpUserName";
            this.SmtpUserName.Size = new System.Drawing.Size(170, 20);
            // 
            // passwordLabel
            // 
            this.passwordLabel.Location = new System.Drawing.Point(12, 319);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Text = "IMAP password:";
            // 
            // PasswordEdit
            // 
            this.PasswordEdit.Location = new System.Drawing.Point(150, 316);
            this.PasswordEdit.Name = "PasswordEdit";
            this.PasswordEdit.Size = new System.Drawing.Size(170, 20);
            this.PasswordEdit.Properties.UseSystemPasswordChar = true;
            // 
            // portLabel
            // 
            this.portLabel.Location = new System.Drawing.Point(12, 347);
            this.portLabel.Name = "portLabel";
            this.portLabel.AutoSize = true;
            this.portLabel.Text = "IMAP port:";
            // 
            // PortNumber
            // 
            this.PortNumber.Location = new System.Drawing.Point(150, 344);
            this.PortNumber.Name = "PortNumber";
            this.PortNumber.Size = new System.Drawing.Size(80, 20);
            // 
            // RequiresAuthentication
            // 
            this.RequiresAuthentication.Location = new System.Drawing.Point(340, 260);
            this.RequiresAuthentication.Name = "RequiresAuthentication";
            this.RequiresAuthentication.Size = new System.Drawing.Size(200, 20);
            this.RequiresAuthentication.Text = "IMAP uses SSL";
            // 
            // EnableSsl
            // 
            this.EnableSsl.Location = new System.Drawing.Point(340, 288);
            this.EnableSsl.Name = "EnableSsl";
            this.EnableSsl.Size = new System.Drawing.Size(200, 20);
            this.EnableSsl.Text = "IMAP uses TLS";
            // 
            // ReadyCheck
            // 
            this.ReadyCheck.Location = new System.Drawing.Point(340, 316);
            this.ReadyCheck.Name = "ReadyCheck";
            this.ReadyCheck.Size = new System.Drawing.Size(200, 20);
            this.ReadyCheck.Text = "IMAP without encryption";
            // 
            // testButton
            // 
            this.testButton.Location = new System.Drawing.Point(340, 344);
            this.testButton.Name = "testButton";
            this.testButton.Size = new System.Drawing.Size(160, 23);
            this.testButton.Text = "Test IMAP settings";
            this.testButton.Click += new System.EventHandler(this.TestEmailConnection);
            // 
            // historyTypeLabel
            // 
            this.historyTypeLabel.Location = new System.Drawing.Point(12, 15);
            this.historyTypeLabel.Name = "historyTypeLabel";
            this.historyTypeLabel.AutoSize = true;
            this.historyTypeLabel.Text = "History type:";
            // 
            // HistoryTypeBox
            // 
            this.HistoryTypeBox.Location = new System.Drawing.Point(150, 12);
            this.HistoryTypeBox.Name = "HistoryTypeBox";
            this.HistoryTypeBox.Size = new System.Drawing.Size(200, 20);
            this.HistoryTypeBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // IsDefaultProfile
            // 
            this.IsDefaultProfile.Location = new System.Drawing.Point(150, 40);
            this.IsDefaultProfile.Name = "IsDefaultProfile";
            this.IsDefaultProfile.Size = new System.Drawing.Size(250, 20);
            this.IsDefaultProfile.Text = "Do not check for updates";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(420, 428);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.SaveSettings2);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(510, 428);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 460);
            this.Controls.Add(this.SettingsTabs);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.SettingsTabs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
