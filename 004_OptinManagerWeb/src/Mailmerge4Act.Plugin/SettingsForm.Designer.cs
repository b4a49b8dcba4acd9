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
            this.validateAccountLink = new System.Windows.Forms.LinkLabel();
            this.optinUserNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.OptinUserNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.optinPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.OptinPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.permissionFieldLabel = new DevExpress.XtraEditors.LabelControl();
            this.PermissionFieldCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.addFieldButton = new DevExpress.XtraEditors.SimpleButton();
            this.exclusionValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.ExclusionValueEdit = new DevExpress.XtraEditors.TextEdit();
            this.optinValueLabel = new System.Windows.Forms.Label();
            this.OptinValueInput = new System.Windows.Forms.TextBox();
            this.optOutValueLabel = new System.Windows.Forms.Label();
            this.OptOutValueInput = new System.Windows.Forms.TextBox();
            this.briteVerifyFieldLabel = new DevExpress.XtraEditors.LabelControl();
            this.BriteVerifyFieldCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.createBriteVerifyFieldButton = new DevExpress.XtraEditors.SimpleButton();
            this.apiKeyLabel = new DevExpress.XtraEditors.LabelControl();
            this.ApiSecret = new System.Windows.Forms.TextBox();
            this.helpLink = new System.Windows.Forms.LinkLabel();
            this.supportLink = new System.Windows.Forms.LinkLabel();
            this.senderNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.SenderNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.senderEmailLabel = new DevExpress.XtraEditors.LabelControl();
            this.SenderEmailEdit = new DevExpress.XtraEditors.TextEdit();
            this.RecordSentMessagesCheck = new DevExpress.XtraEditors.CheckEdit();
            this.presetLabel = new DevExpress.XtraEditors.LabelControl();
            this.PresetComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.savePresetButton = new DevExpress.XtraEditors.SimpleButton();
            this.removeButton = new DevExpress.XtraEditors.SimpleButton();
            this.clearSmtpButton = new DevExpress.XtraEditors.SimpleButton();
            this.smtpServerLabel = new DevExpress.XtraEditors.LabelControl();
            this.SmtpServerEdit = new DevExpress.XtraEditors.TextEdit();
            this.smtpUserNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.SmtpUserNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.smtpPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.SmtpPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.smtpPortLabel = new DevExpress.XtraEditors.LabelControl();
            this.SmtpPortSpin = new DevExpress.XtraEditors.SpinEdit();
            this.smtpConnectionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.SmtpConnectionsSpin = new DevExpress.XtraEditors.SpinEdit();
            this.SmtpSslCheck = new DevExpress.XtraEditors.CheckEdit();
            this.SmtpTlsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.SmtpNoEncryptionCheck = new DevExpress.XtraEditors.CheckEdit();
            this.testSmtpButton = new DevExpress.XtraEditors.SimpleButton();
            this.imapServerLabel = new DevExpress.XtraEditors.LabelControl();
            this.ImapServerEdit = new DevExpress.XtraEditors.TextEdit();
            this.imapUserNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.ImapUserNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.imapPasswordLabel = new DevExpress.XtraEditors.LabelControl();
            this.ImapPasswordEdit = new DevExpress.XtraEditors.TextEdit();
            this.imapPortLabel = new DevExpress.XtraEditors.LabelControl();
            this.ImapPortSpin = new DevExpress.XtraEditors.SpinEdit();
            this.ImapSslCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ImapTlsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ImapNoEncryptionCheck = new DevExpress.XtraEditors.CheckEdit();
            this.testImapButton = new DevExpress.XtraEditors.SimpleButton();
            this.historyTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.HistoryTypeBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DoNotCheckForUpdatesCheck = new DevExpress.XtraEditors.CheckEdit();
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
            this.generalTab.Controls.Add(this.validateAccountLink);
            this.generalTab.Controls.Add(this.optinUserNameLabel);
            this.generalTab.Controls.Add(this.OptinUserNameEdit);
            this.generalTab.Controls.Add(this.optinPasswordLabel);
            this.generalTab.Controls.Add(this.OptinPasswordEdit);
            this.generalTab.Controls.Add(this.permissionFieldLabel);
            this.generalTab.Controls.Add(this.PermissionFieldCombo);
            this.generalTab.Controls.Add(this.addFieldButton);
            this.generalTab.Controls.Add(this.exclusionValueLabel);
            this.generalTab.Controls.Add(this.ExclusionValueEdit);
            this.generalTab.Controls.Add(this.optinValueLabel);
            this.generalTab.Controls.Add(this.OptinValueInput);
            this.generalTab.Controls.Add(this.optOutValueLabel);
            this.generalTab.Controls.Add(this.OptOutValueInput);
            this.generalTab.Controls.Add(this.briteVerifyFieldLabel);
            this.generalTab.Controls.Add(this.BriteVerifyFieldCombo);
            this.generalTab.Controls.Add(this.createBriteVerifyFieldButton);
            this.generalTab.Controls.Add(this.apiKeyLabel);
            this.generalTab.Controls.Add(this.ApiSecret);
            this.generalTab.Controls.Add(this.helpLink);
            this.generalTab.Controls.Add(this.supportLink);
            this.generalTab.Name = "generalTab";
            this.generalTab.Text = "General";
            // 
            // mailTab
            // 
            this.mailTab.Controls.Add(this.senderNameLabel);
            this.mailTab.Controls.Add(this.SenderNameEdit);
            this.mailTab.Controls.Add(this.senderEmailLabel);
            this.mailTab.Controls.Add(this.SenderEmailEdit);
            this.mailTab.Controls.Add(this.RecordSentMessagesCheck);
            this.mailTab.Controls.Add(this.presetLabel);
            this.mailTab.Controls.Add(this.PresetComboBox);
            this.mailTab.Controls.Add(this.savePresetButton);
            this.mailTab.Controls.Add(this.removeButton);
            this.mailTab.Controls.Add(this.clearSmtpButton);
            this.mailTab.Controls.Add(this.smtpServerLabel);
            this.mailTab.Controls.Add(this.SmtpServerEdit);
            this.mailTab.Controls.Add(this.smtpUserNameLabel);
            this.mailTab.Controls.Add(this.SmtpUserNameEdit);
            this.mailTab.Controls.Add(this.smtpPasswordLabel);
            this.mailTab.Controls.Add(this.SmtpPasswordEdit);
            this.mailTab.Controls.Add(this.smtpPortLabel);
            this.mailTab.Controls.Add(this.SmtpPortSpin);
            this.mailTab.Controls.Add(this.smtpConnectionsLabel);
            this.mailTab.Controls.Add(this.SmtpConnectionsSpin);
            this.mailTab.Controls.Add(this.SmtpSslCheck);
            this.mailTab.Controls.Add(this.SmtpTlsCheck);
            this.mailTab.Controls.Add(this.SmtpNoEncryptionCheck);
            this.mailTab.Controls.Add(this.testSmtpButton);
            this.mailTab.Controls.Add(this.imapServerLabel);
            this.mailTab.Controls.Add(this.ImapServerEdit);
            this.mailTab.Controls.Add(this.imapUserNameLabel);
            this.mailTab.Controls.Add(this.ImapUserNameEdit);
            this.mailTab.Controls.Add(this.imapPasswordLabel);
            this.mailTab.Controls.Add(this.ImapPasswordEdit);
            this.mailTab.Controls.Add(this.imapPortLabel);
            this.mailTab.Controls.Add(this.ImapPortSpin);
            this.mailTab.Controls.Add(this.ImapSslCheck);
            this.mailTab.Controls.Add(this.ImapTlsCheck);
            this.mailTab.Controls.Add(this.ImapNoEncryptionCheck);
            this.mailTab.Controls.Add(this.testImapButton);
            this.mailTab.Name = "mailTab";
            this.mailTab.Text = "E-mail";
            // 
            // AdvancedTab
            // 
            this.AdvancedTab.Controls.Add(this.historyTypeLabel);
            this.AdvancedTab.Controls.Add(this.HistoryTypeBox);
            this.AdvancedTab.Controls.Add(this.DoNotCheckForUpdatesCheck);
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
            // validateAccountLink
            // 
            this.validateAccountLink.Location = new System.Drawing.Point(390, 15);
            this.validateAccountLink.Name = "validateAccountLink";
            this.validateAccountLink.AutoSize = true;
            this.validateAccountLink.Text = "Validate Account ID";
            this.validateAccountLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnCheckAccountClicked);
            // 
            // optinUserNameLabel
            // 
            this.optinUserNameLabel.Location = new System.Drawing.Point(12, 43);
            this.optinUserNameLabel.Name = "optinUserNameLabel";
            this.optinUserNameLabel.AutoSize = true;
            this.optinUserNameLabel.Text = "Optin user name:";
            // 
            // OptinUserNameEdit
            // 
            this.OptinUserNameEdit.Location = new System.Drawing.Point(180, 40);
            this.OptinUserNameEdit.Name = "OptinUserNameEdit";
            this.OptinUserNameEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // optinPasswordLabel
            // 
            this.optinPasswordLabel.Location = new System.Drawing.Point(12, 71);
            this.optinPasswordLabel.Name = "optinPasswordLabel";
            this.optinPasswordLabel.AutoSize = true;
            this.optinPasswordLabel.Text = "Optin password:";
            // 
            // OptinPasswordEdit
            // 
            this.OptinPasswordEdit.Location = new System.Drawing.Point(180, 68);
            this.OptinPasswordEdit.Name = "OptinPasswordEdit";
            this.OptinPasswordEdit.Size = new System.Drawing.Size(200, 20);
            this.OptinPasswordEdit.Properties.UseSystemPasswordChar = true;
            // 
            // permissionFieldLabel
            // 
            this.permissionFieldLabel.Location = new System.Drawing.Point(12, 99);
            this.permissionFieldLabel.Name = "permissionFieldLabel";
            this.permissionFieldLabel.AutoSize = true;
            this.permissionFieldLabel.Text = "Permission field:";
            // 
            // PermissionFieldCombo
            // 
            this.PermissionFieldCombo.Location = new System.Drawing.Point(180, 96);
            this.PermissionFieldCombo.Name = "PermissionFieldCombo";
            this.PermissionFieldCombo.Size = new System.Drawing.Size(200, 20);
            // 
            // addFieldButton
            // 
            this.addFieldButton.Location = new System.Drawing.Point(390, 95);
            this.addFieldButton.Name = "addFieldButton";
            this.addFieldButton.Size = new System.Drawing.Size(190, 23);
            this.addFieldButton.Text = "Create Email Permission field";
            this.addFieldButton.Click += new System.EventHandler(this.CreatePermissionField);
            // 
            // exclusionValueLabel
            // 
            this.exclusionValueLabel.Location = new System.Drawing.Point(12, 127);
            this.exclusionValueLabel.Name = "exclusionValueLabel";
            this.exclusionValueLabel.AutoSize = true;
            this.exclusionValueLabel.Text = "Contact exclusion value:";
            // 
            // ExclusionValueEdit
            // 
            this.ExclusionValueEdit.Location = new System.Drawing.Point(180, 124);
            this.ExclusionValueEdit.Name = "ExclusionValueEdit";
            this.ExclusionValueEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // optinValueLabel
            // 
            this.optinValueLabel.Location = new System.Drawing.Point(12, 155);
            this.optinValueLabel.Name = "optinValueLabel";
            this.optinValueLabel.AutoSize = true;
            this.optinValueLabel.Text = "Opt-in value:";
            // 
            // OptinValueInput
            // 
            this.OptinValueInput.Location = new System.Drawing.Point(180, 152);
            this.OptinValueInput.Name = "OptinValueInput";
            this.OptinValueInput.Size = new System.Drawing.Size(200, 20);
            // 
            // optOutValueLabel
            // 
            this.optOutValueLabel.Location = new System.Drawing.Point(12, 183);
            this.optOutValueLabel.Name = "optOutValueLabel";
            this.optOutValueLabel.AutoSize = true;
            this.optOutValueLabel.Text = "Opt-out value:";
            // 
            // OptOutValueInput
            // 
            this.OptOutValueInput.Location = new System.Drawing.Point(180, 180);
            this.OptOutValueInput.Name = "OptOutValueInput";
            this.OptOutValueInput.Size = new System.Drawing.Size(200, 20);
            // 
            // briteVerifyFieldLabel
            // 
            this.briteVerifyFieldLabel.Location = new System.Drawing.Point(12, 211);
            this.briteVerifyFieldLabel.Name = "briteVerifyFieldLabel";
            this.briteVerifyFieldLabel.AutoSize = true;
            this.briteVerifyFieldLabel.Text = "BriteVerify field:";
            // 
            // BriteVerifyFieldCombo
            // 
            this.BriteVerifyFieldCombo.Location = new System.Drawing.Point(180, 208);
            this.BriteVerifyFieldCombo.Name = "BriteVerifyFieldCombo";
            this.BriteVerifyFieldCombo.Size = new System.Drawing.Size(200, 20);
            // 
            // createBriteVerifyFieldButton
            // 
            this.createBriteVerifyFieldButton.Location = new System.Drawing.Point(390, 207);
            this.createBriteVerifyFieldButton.Name = "createBriteVerifyFieldButton";
            this.createBriteVerifyFieldButton.Size = new System.Drawing.Size(190, 23);
            this.createBriteVerifyFieldButton.Text = "Create BriteVerify field";
            this.createBriteVerifyFieldButton.Click += new System.EventHandler(this.CreateBriteVerifyField);
            // 
            // apiKeyLabel
            // 
            this.apiKeyLabel.Location = new System.Drawing.Point(12, 239);
            this.apiKeyLabel.Name = "apiKeyLabel";
            this.apiKeyLabel.AutoSize = true;
            this.apiKeyLabel.Text = "BriteVerify API key:";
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
            // senderNameLabel
            // 
            this.senderNameLabel.Location = new System.Drawing.Point(12, 15);
            this.senderNameLabel.Name = "senderNameLabel";
            this.senderNameLabel.AutoSize = true;
            this.senderNameLabel.Text = "Sender name:";
            // 
            // SenderNameEdit
            // 
            this.SenderNameEdit.Location = new System.Drawing.Point(150, 12);
            this.SenderNameEdit.Name = "SenderNameEdit";
            this.SenderNameEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // senderEmailLabel
            // 
            this.senderEmailLabel.Location = new System.Drawing.Point(12, 43);
            this.senderEmailLabel.Name = "senderEmailLabel";
            this.senderEmailLabel.AutoSize = true;
            this.senderEmailLabel.Text = "Sender e-mail address:";
            // 
            // SenderEmailEdit
            // 
            this.SenderEmailEdit.Location = new System.Drawing.Point(150, 40);
            this.SenderEmailEdit.Name = "SenderEmailEdit";
            this.SenderEmailEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // RecordSentMessagesCheck
            // 
            this.RecordSentMessagesCheck.Location = new System.Drawing.Point(340, 40);
            this.RecordSentMessagesCheck.Name = "RecordSentMessagesCheck";
            this.RecordSentMessagesCheck.Size = new System.Drawing.Size(200, 20);
            this.RecordSentMessagesCheck.Text = "Record sent messages";
            // 
            // presetLabel
            // 
            this.presetLabel.Location = new System.Drawing.Point(12, 75);
            this.presetLabel.Name = "presetLabel";
            this.presetLabel.AutoSize = true;
            this.presetLabel.Text = "SMTP presets:";
            // 
            // PresetComboBox
            // 
            this.PresetComboBox.Location = new System.Drawing.Point(150, 72);
            this.PresetComboBox.Name = "PresetComboBox";
            this.PresetComboBox.Size = new System.Drawing.Size(170, 20);
            this.PresetComboBox.SelectedIndexChanged += new System.EventHandler(this.LoadPresetToControls);
            // 
            // savePresetButton
            // 
            this.savePresetButton.Location = new System.Drawing.Point(330, 71);
            this.savePresetButton.Name = "savePresetButton";
            this.savePresetButton.Size = new System.Drawing.Size(80, 23);
            this.savePresetButton.Text = "Save preset";
            this.savePresetButton.Click += new System.EventHandler(this.SavePreset);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(415, 71);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(90, 23);
            this.removeButton.Text = "Remove preset";
            this.removeButton.Click += new System.EventHandler(this.RemoveSelectedPreset);
            // 
            // clearSmtpButton
            // 
            this.clearSmtpButton.Location = new System.Drawing.Point(510, 71);
            this.clearSmtpButton.Name = "clearSmtpButton";
            this.clearSmtpButton.Size = new System.Drawing.Size(70, 23);
            this.clearSmtpButton.Text = "Clear SMTP";
            this.clearSmtpButton.Click += new System.EventHandler(this.ClearSmtpSettings);
            // 
            // smtpServerLabel
            // 
            this.smtpServerLabel.Location = new System.Drawing.Point(12, 111);
            this.smtpServerLabel.Name = "smtpServerLabel";
            this.smtpServerLabel.AutoSize = true;
            this.smtpServerLabel.Text = "SMTP server:";
            // 
            // SmtpServerEdit
            // 
            this.SmtpServerEdit.Location = new System.Drawing.Point(150, 108);
            this.SmtpServerEdit.Name = "SmtpServerEdit";
            this.SmtpServerEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // smtpUserNameLabel
            // 
            this.smtpUserNameLabel.Location = new System.Drawing.Point(12, 139);
            this.smtpUserNameLabel.Name = "smtpUserNameLabel";
            this.smtpUserNameLabel.AutoSize = true;
            this.smtpUserNameLabel.Text = "SMTP user name:";
            // 
            // SmtpUserNameEdit
            // 
            this.SmtpUserNameEdit.Location = new System.Drawing.Point(150, 136);
            this.SmtpUserNameEdit.Name = "SmtpUserNameEdit";
            this.SmtpUserNameEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // smtpPasswordLabel
            // 
            this.smtpPasswordLabel.Location = new System.Drawing.Point(12, 167);
            this.smtpPasswordLabel.Name = "smtpPasswordLabel";
            this.smtpPasswordLabel.AutoSize = true;
            this.smtpPasswordLabel.Text = "SMTP password:";
            // 
            // SmtpPasswordEdit
            // 
            this.SmtpPasswordEdit.Location = new System.Drawing.Point(150, 164);
            this.SmtpPasswordEdit.Name = "SmtpPasswordEdit";
            this.SmtpPasswordEdit.Size = new System.Drawing.Size(170, 20);
            this.SmtpPasswordEdit.Properties.UseSystemPasswordChar = true;
            // 
            // smtpPortLabel
            // 
            this.smtpPortLabel.Location = new System.Drawing.Point(12, 195);
            this.smtpPortLabel.Name = "smtpPortLabel";
            this.smtpPortLabel.AutoSize = true;
            this.smtpPortLabel.Text = "SMTP port:";
            // 
            // SmtpPortSpin
            // 
            this.SmtpPortSpin.Location = new System.Drawing.Point(150, 192);
            this.SmtpPortSpin.Name = "SmtpPortSpin";
            this.SmtpPortSpin.Size = new System.Drawing.Size(80, 20);
            // 
            // smtpConnectionsLabel
            // 
            this.smtpConnectionsLabel.Location = new System.Drawing.Point(12, 223);
            this.smtpConnectionsLabel.Name = "smtpConnectionsLabel";
            this.smtpConnectionsLabel.AutoSize = true;
            this.smtpConnectionsLabel.Text = "SMTP connections:";
            // 
            // SmtpConnectionsSpin
            // 
            this.SmtpConnectionsSpin.Location = new System.Drawing.Point(150, 220);
            this.SmtpConnectionsSpin.Name = "SmtpConnectionsSpin";
            this.SmtpConnectionsSpin.Size = new System.Drawing.Size(80, 20);
            // 
            // SmtpSslCheck
            // 
            this.SmtpSslCheck.Location = new System.Drawing.Point(340, 108);
            this.SmtpSslCheck.Name = "SmtpSslCheck";
            this.SmtpSslCheck.Size = new System.Drawing.Size(200, 20);
            this.SmtpSslCheck.Text = "SMTP uses SSL";
            // 
            // SmtpTlsCheck
            // 
            this.SmtpTlsCheck.Location = new System.Drawing.Point(340, 136);
            this.SmtpTlsCheck.Name = "SmtpTlsCheck";
            this.SmtpTlsCheck.Size = new System.Drawing.Size(200, 20);
            this.SmtpTlsCheck.Text = "SMTP uses TLS";
            // 
            // SmtpNoEncryptionCheck
            // 
            this.SmtpNoEncryptionCheck.Location = new System.Drawing.Point(340, 164);
            this.SmtpNoEncryptionCheck.Name = "SmtpNoEncryptionCheck";
            this.SmtpNoEncryptionCheck.Size = new System.Drawing.Size(200, 20);
            this.SmtpNoEncryptionCheck.Text = "SMTP without encryption";
            // 
            // testSmtpButton
            // 
            this.testSmtpButton.Location = new System.Drawing.Point(340, 192);
            this.testSmtpButton.Name = "testSmtpButton";
            this.testSmtpButton.Size = new System.Drawing.Size(160, 23);
            this.testSmtpButton.Text = "Test SMTP settings";
            this.testSmtpButton.Click += new System.EventHandler(this.TestSmtpSettings);
            // 
            // imapServerLabel
            // 
            this.imapServerLabel.Location = new System.Drawing.Point(12, 263);
            this.imapServerLabel.Name = "imapServerLabel";
            this.imapServerLabel.AutoSize = true;
            this.imapServerLabel.Text = "IMAP server:";
            // 
            // ImapServerEdit
            // 
            this.ImapServerEdit.Location = new System.Drawing.Point(150, 260);
            this.ImapServerEdit.Name = "ImapServerEdit";
            this.ImapServerEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // imapUserNameLabel
            // 
            this.imapUserNameLabel.Location = new System.Drawing.Point(12, 291);
            this.imapUserNameLabel.Name = "imapUserNameLabel";
            this.imapUserNameLabel.AutoSize = true;
            this.imapUserNameLabel.Text = "IMAP user name:";
            // 
            // ImapUserNameEdit
            // 
            this.ImapUserNameEdit.Location = new System.Drawing.Point(150, 288);
            this.ImapUserNameEdit.Name = "ImapUserNameEdit";
            this.ImapUserNameEdit.Size = new System.Drawing.Size(170, 20);
            // 
            // imapPasswordLabel
            // 
            this.imapPasswordLabel.Location = new System.Drawing.Point(12, 319);
            this.imapPasswordLabel.Name = "imapPasswordLabel";
            this.imapPasswordLabel.AutoSize = true;
            this.imapPasswordLabel.Text = "IMAP password:";
            // 
            // ImapPasswordEdit
            // 
            this.ImapPasswordEdit.Location = new System.Drawing.Point(150, 316);
            this.ImapPasswordEdit.Name = "ImapPasswordEdit";
            this.ImapPasswordEdit.Size = new System.Drawing.Size(170, 20);
            this.ImapPasswordEdit.Properties.UseSystemPasswordChar = true;
            // 
            // imapPortLabel
            // 
            this.imapPortLabel.Location = new System.Drawing.Point(12, 347);
            this.imapPortLabel.Name = "imapPortLabel";
            this.imapPortLabel.AutoSize = true;
            this.imapPortLabel.Text = "IMAP port:";
            // 
            // ImapPortSpin
            // 
            this.ImapPortSpin.Location = new System.Drawing.Point(150, 344);
            this.ImapPortSpin.Name = "ImapPortSpin";
            this.ImapPortSpin.Size = new System.Drawing.Size(80, 20);
            // 
            // ImapSslCheck
            // 
            this.ImapSslCheck.Location = new System.Drawing.Point(340, 260);
            this.ImapSslCheck.Name = "ImapSslCheck";
            this.ImapSslCheck.Size = new System.Drawing.Size(200, 20);
            this.ImapSslCheck.Text = "IMAP uses SSL";
            // 
            // ImapTlsCheck
            // 
            this.ImapTlsCheck.Location = new System.Drawing.Point(340, 288);
            this.ImapTlsCheck.Name = "ImapTlsCheck";
            this.ImapTlsCheck.Size = new System.Drawing.Size(200, 20);
            this.ImapTlsCheck.Text = "IMAP uses TLS";
            // 
            // ImapNoEncryptionCheck
            // 
            this.ImapNoEncryptionCheck.Location = new System.Drawing.Point(340, 316);
            this.ImapNoEncryptionCheck.Name = "ImapNoEncryptionCheck";
            this.ImapNoEncryptionCheck.Size = new System.Drawing.Size(200, 20);
            this.ImapNoEncryptionCheck.Text = "IMAP without encryption";
            // 
            // testImapButton
            // 
            this.testImapButton.Location = new System.Drawing.Point(340, 344);
            this.testImapButton.Name = "testImapButton";
            this.testImapButton.Size = new System.Drawing.Size(160, 23);
            this.testImapButton.Text = "Test IMAP settings";
            this.testImapButton.Click += new System.EventHandler(this.TestImapSettings);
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
            // DoNotCheckForUpdatesCheck
            // 
            this.DoNotCheckForUpdatesCheck.Location = new System.Drawing.Point(150, 40);
            this.DoNotCheckForUpdatesCheck.Name = "DoNotCheckForUpdatesCheck";
            this.DoNotCheckForUpdatesCheck.Size = new System.Drawing.Size(250, 20);
            this.DoNotCheckForUpdatesCheck.Text = "Do not check for updates";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(420, 428);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(80, 23);
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.SaveSettings);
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
