using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AWAI.Framework;
using DevExpress.XtraEditors;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using Mailmerge4Act.Plugin.Classes;
using Newtonsoft.Json.Linq;
using Xunit;

namespace OptinManagerWeb.Tests
{
    /// <summary>
    /// Each test builds a settings form around a fresh database and configuration. The form is not
    /// shown until a test calls Show.
    /// </summary>
    public class SettingsFormTests : IDisposable
    {
        private readonly string folder = Helpers.NewDatabaseFolder();
        private readonly AWAIFramework framework;
        private readonly ConfigurationItem config;
        private readonly SettingsForm form;

        public SettingsFormTests()
        {
            config = Helpers.NewConfig(folder);
            // With id 2 preset, the history combo opens with "E-mail Sent" selected.
            config.HistoryTypeId = 2;
            framework = new AWAIFramework(folder, "Sample", "admin", "actpass");
            framework.LogIn();
            // The form is given this same config object. The preset test checks
            // config.PresetSettings directly after pressing buttons.
            form = new SettingsForm(framework, config);
        }

        public void Dispose() => form.Dispose();

        private T Control<T>(string name) where T : Control => Helpers.Get<T>(form, name);

        private void Type(string name, string text) => Control<Control>(name).Text = text;

        private void Press(string name) => Helpers.Click(Control<Button>(name));

        [Fact]
        public void OpensFromTheMenuWithTheSavedConfiguration()
        {
            config.AccountID = "OPTIN-1001";
            config.FieldName = "Email";
            config.EmailSettings.SMTPSettings.ServerAddress = "smtp.example.com";
            config.EmailSettings.SMTPSettings.Port = 2525;
            config.EmailSettings.SMTPSettings.Password = new AESHelper().Encrypt("smtp-secret");
            string account = null, field = null, smtp = null, password = null, history = null;
            object[] fields = null;
            decimal port = 0;
            using (var main = new MainForm())
            {
                Helpers.Set(main, "_caldavioFramework", framework);
                Helpers.Set(main, "_ConfigurationItem", config);
                // The handler closes the form so that the menu click can return.
                Helpers.WhenOpen(f => f is SettingsForm, f =>
                {
                    account = Helpers.Get<TextBox>(f, "AccountIdInput").Text;
                    var fieldList = Helpers.Get<ComboBoxEdit>(f, "PermissionFieldCombo");
                    field = fieldList.Text;
                    fields = fieldList.Items.Cast<object>().ToArray();
                    smtp = Helpers.Get<TextEdit>(f, "SmtpServerEdit").Text;
                    port = Helpers.Get<SpinEdit>(f, "SmtpPortSpin").Value;
                    password = Helpers.Get<TextEdit>(f, "SmtpPasswordEdit").Text;
                    history = Helpers.Get<ComboBoxEdit>(f, "HistoryTypeBox").SelectedItem?.ToString();
                    f.Close();
                });
                Helpers.Get<ToolStripMenuItem>(main, "apiConnectionSettingsMenuItem").PerformClick();
            }
            Assert.Equal("OPTIN-1001", account);
            Assert.Equal("Email", field);
            Assert.Equal(new object[] { "ID", "First Name", "Last Name", "Email" }, fields);
            Assert.Equal("smtp.example.com", smtp);
            Assert.Equal(2525, port);
            // The stored password is encrypted, but the form shows it in plain text.
            Assert.Equal("smtp-secret", password);
            Assert.Equal("E-mail Sent", history);
        }

        [Fact]
        public void SaveChecksTheRequiredFieldsThenStoresEveryControl()
        {
            // -99 matches no history type, so the first save stops at that check and switches to
            // the Advanced tab.
            config.HistoryTypeId = -99;
            form.Show();
            var messages = Helpers.Answer("OK", "OK", "OK");
            Press("saveButton");
            Assert.Equal(Control<TabPage>("AdvancedTab"), Control<TabControl>("SettingsTabs").SelectedTab);
            // Index 2 is saved as HistoryTypeId 3.
            Control<ComboBoxEdit>("HistoryTypeBox").SelectedIndex = 2;
            Press("saveButton");
            Type("PermissionFieldCombo", "Email");
            Press("saveButton");
            Assert.Equal(Control<TabPage>("generalTab"), Control<TabControl>("SettingsTabs").SelectedTab);
            // The checks run in this order: history type, permission field, exclusion value. Each
            // failed save shows one message only.
            Assert.Equal(new[] { "Please select a history type.", "Please select or create a permission field.", "Please enter the contact exclusion value." }, messages);

            Type("ExclusionValueEdit", "Denied");
            Type("OptinPasswordEdit", "optinpass");
            Type("SmtpPasswordEdit", "smtp-secret");
            Type("SmtpServerEdit", "smtp.example.com");
            Type("ApiSecret", "bv-sample-key");
            Press("saveButton");

            // A successful save closes and disposes the form.
            Assert.True(form.IsDisposed);
            var saved = new ConfigurationManager().LoadConfig();
            Assert.Equal("Email", saved.FieldName);
            Assert.Equal("Denied", saved.FieldValue);
            Assert.Equal(3, saved.HistoryTypeId);
            Assert.Equal("smtp.example.com", saved.EmailSettings.SMTPSettings.ServerAddress);
            Assert.Equal("optinpass", new AESHelper().Decrypt(saved.OptinPassword));
            Assert.Equal("smtp-secret", new AESHelper().Decrypt(saved.EmailSettings.SMTPSettings.Password));
            // The key is saved encrypted and not as typed.
            Assert.NotEqual("bv-sample-key", saved.BVIntegration.APIKey);
            Assert.Equal("bv-sample-key", new AESHelper().Decrypt(saved.BVIntegration.APIKey));
        }

        [Fact]
        public void ValidateAccountIdAsksTheWebService()
        {
            Helpers.WebServiceData();
            form.Show();
            var link = Control<LinkLabel>("validateAccountLink");
            var messages = Helpers.Answer("OK", "OK", "OK", "OK");
            // Empty, unknown, and right-account-with-wrong-password inputs all give the same
            // message. Only the correct password passes.
            Type("AccountIdInput", "");
            Helpers.Click(link);
            Type("AccountIdInput", "NO-SUCH-ACCOUNT");
            Helpers.Click(link);
            Type("AccountIdInput", "OPTIN-1001");
            Type("OptinUserNameEdit", "optin");
            Type("OptinPasswordEdit", "wrong");
            Helpers.Click(link);
            Type("OptinPasswordEdit", "optinpass");
            Helpers.Click(link);
            var invalid = "The Account ID doesn't appear to be valid. Please try again.";
            Assert.Equal(new[] { invalid, invalid, invalid, "The Account ID is valid." }, messages);
        }

        [Fact]
        public void CreatesThePermissionAndBriteVerifyFieldsOnceThenOffersThem()
        {
            form.Show();
            var messages = Helpers.Answer("Yes", "OK", "Yes", "Yes", "Yes", "OK", "Yes", "Yes");
            Press("addFieldButton");
            // Clearing the combo makes the second press go through the create path again. That
            // path must find the existing field instead of adding a second one.
            Type("PermissionFieldCombo", "");
            Press("addFieldButton");
            Press("createBriteVerifyFieldButton");
            Type("BriteVerifyFieldCombo", "");
            Press("createBriteVerifyFieldButton");

            Assert.Contains("'Email Permission' field has been created", messages[1]);
            Assert.Equal("The 'Email Permission' field already exists. Do you want to use it?", messages[3]);
            Assert.Contains("'BriteVerify Status' field has been created", messages[5]);
            Assert.Equal("The 'BriteVerify Status' field already exists. Do you want to use it?", messages[7]);
            Assert.Equal("Email Permission", Control<ComboBoxEdit>("PermissionFieldCombo").Text);
            Assert.Equal("Denied", Control<TextEdit>("ExclusionValueEdit").Text);
            Assert.Equal("Accepted", Control<TextBox>("OptinValueInput").Text);
            Assert.Equal("BriteVerify Status", Control<ComboBoxEdit>("BriteVerifyFieldCombo").Text);
            Assert.Equal(new object[] { "ID", "First Name", "Last Name", "Email", "Email Permission", "BriteVerify Status" }, Control<ComboBoxEdit>("BriteVerifyFieldCombo").Items.Cast<object>());
            var names = JObject.Parse(File.ReadAllText(Path.Combine(folder, "Sample.json")))["Fields"].Select(f => (string)f["Name"]).ToList();
            Assert.Equal(1, names.Count(n => n == "Email Permission"));
            Assert.Equal(1, names.Count(n => n == "BriteVerify Status"));
        }

        [Fact]
        public void SmtpPresetsAreSavedChosenRemovedAndCleared()
        {
            form.Show();
            var presets = Control<ComboBoxEdit>("PresetComboBox");
            Helpers.Answer("Yes", "Yes");
            Type("SmtpServerEdit", "smtp.one.example");
            Type("SmtpUserNameEdit", "one");
            Control<SpinEdit>("SmtpPortSpin").Value = 2525;
            Type("ImapServerEdit", "imap.one.example");
            Control<CheckEdit>("ImapSslCheck").Checked = true;
            Press("savePresetButton");
            Assert.Contains("smtp.one.example", presets.Items.Cast<object>());

            Press("clearSmtpButton");
            Assert.Equal("", Control<TextEdit>("SmtpServerEdit").Text);
            Assert.Equal(25, Control<SpinEdit>("SmtpPortSpin").Value);

            // Clearing first makes the next assignment a real change, even if the preset is
            // already selected.
            presets.SelectedItem = "";
            presets.SelectedItem = "smtp.one.example";
            Assert.Equal("smtp.one.example", Control<TextEdit>("SmtpServerEdit").Text);
            Assert.Equal("one", Control<TextEdit>("SmtpUserNameEdit").Text);
            Assert.Equal(2525, Control<SpinEdit>("SmtpPortSpin").Value);
            Assert.Equal("imap.one.example", Control<TextEdit>("ImapServerEdit").Text);
            // SSL was checked when the preset was saved, so the no-encryption option must come
            // back off.
            Assert.False(Control<CheckEdit>("ImapNoEncryptionCheck").Checked);
            Assert.Equal("smtp.one.example", config.PresetSettings.Single().SMTPSettings.ServerAddress);

            Press("removeButton");
            Assert.Empty(config.PresetSettings);
            Assert.DoesNotContain("smtp.one.example", presets.Items.Cast<object>());
        }

        [Fact]
        public void TestsTheImapAndSmtpSettings()
        {
            form.Show();
            using (var imap = new MailServer(true))
            using (var smtp = new MailServer(false))
            {
                // A server is started and disposed to obtain a port with nothing listening on it.
                var closed = new MailServer(false);
                var closedPort = closed.Port;
                closed.Dispose();
                string logged = null;
                Logger.LogHandler handler = text => logged = text;
                Logger.GetInstance.LogAdded += handler;
                var messages = Helpers.Answer("OK", "OK", "OK", "OK", "OK", "OK");
                void TestAgainst(MailServer server, string host, string port, string user, string password, string button)
                {
                    Type(host, "localhost");
                    Control<SpinEdit>(port).Value = server.Port;
                    Type(user, server.Username);
                    Type(password, server.Password);
                    Press(button);
                    Type(password, "wrong");
                    Press(button);
                    // Reset so the assertion below proves that the failed connect itself wrote to
                    // the log.
                    logged = null;
                    Control<SpinEdit>(port).Value = closedPort;
                    Press(button);
                    Assert.NotNull(logged);
                }
                TestAgainst(imap, "ImapServerEdit", "ImapPortSpin", "ImapUserNameEdit", "ImapPasswordEdit", "testImapButton");
                TestAgainst(smtp, "SmtpServerEdit", "SmtpPortSpin", "SmtpUserNameEdit", "SmtpPasswordEdit", "testSmtpButton");
                Logger.GetInstance.LogAdded -= handler;

                Assert.Equal(new[]
                {
                    "The settings were tested successfully.", "Could not log in to the IMAP server.", "Could not connect to the IMAP server.",
                    "The settings were tested successfully.", "Could not log in to the SMTP server.", "Could not connect to the SMTP server."
                }, messages);
            }
        }

        [Fact]
        public void HelpAndSupportLinksOpenTheWebService()
        {
            var bin = Path.Combine(Path.GetTempPath(), "open-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            var opened = Path.Combine(bin, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            var path = Environment.GetEnvironmentVariable("PATH");
            // ":" is the Unix PATH separator. PATH is process-wide, so the finally block restores
            // it.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                form.Show();
                Helpers.Click(Control<LinkLabel>("helpLink"));
                Helpers.Click(Control<LinkLabel>("supportLink"));
                // The opener runs as a separate process, so this waits up to 50 × 100 ms for both
                // lines.
                for (var i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2); i++)
                    System.Threading.Thread.Sleep(100);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The two openers may append in either order, so the lines are sorted before
            // comparing.
            Assert.Equal(new[] { "http://localhost:8766/help", "http://localhost:8766/support" }, File.ReadAllLines(opened).OrderBy(url => url));
        }
    }
}
