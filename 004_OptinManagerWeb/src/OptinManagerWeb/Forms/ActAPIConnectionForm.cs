using System;
using System.Windows.Forms;
using AWAI.Framework;
using DevExpress.XtraEditors;
using MailManager4Act.Config;
using MailManager4Act.Lang;

namespace OptinManagerWeb.Forms
{
    /// <summary>
    /// Admin Login Tool: the Act! API URL, database, user name and password used to connect.
    /// </summary>
    public class ActAPIConnectionForm : Form
    {
        private readonly AWAIFramework _api;

        /// <summary>
        /// Must be set before the form loads, because LoadConnection and SaveConnection both read
        /// WebAPISettings from it.
        /// </summary>
        public ConfigurationItem Config { get; set; }

        public ActAPIConnectionForm(AWAIFramework api)
        {
            _api = api;
            InitializeComponent();
        }

        private LabelControl apiUrlLabel;
        private TextEdit apiUrlEdit;
        private LabelControl databaseLabel;
        private TextEdit databaseEdit;
        private LabelControl usernameLabel;
        private TextEdit usernameEdit;
        private LabelControl passwordLabel;
        private TextEdit passwordEdit;
        private SimpleButton saveButton;
        private SimpleButton cancelButton;

        private void InitializeComponent()
        {
            this.apiUrlLabel = new LabelControl();
            this.apiUrlEdit = new TextEdit();
            this.databaseLabel = new LabelControl();
            this.databaseEdit = new TextEdit();
            this.usernameLabel = new LabelControl();
            this.usernameEdit = new TextEdit();
            this.passwordLabel = new LabelControl();
            this.passwordEdit = new TextEdit();
            this.saveButton = new SimpleButton();
            this.cancelButton = new SimpleButton();
            this.SuspendLayout();
            // 
            // labels and edits
            // 
            this.apiUrlLabel.Location = new System.Drawing.Point(12, 15);
            this.apiUrlLabel.Text = "Act! API URL:";
            this.apiUrlEdit.Location = new System.Drawing.Point(110, 12);
            this.apiUrlEdit.Name = "apiUrlEdit";
            this.apiUrlEdit.Size = new System.Drawing.Size(260, 20);
            this.databaseLabel.Location = new System.Drawing.Point(12, 43);
            this.databaseLabel.Text = "Database:";
            this.databaseEdit.Location = new System.Drawing.Point(110, 40);
            this.databaseEdit.Name = "databaseEdit";
            this.databaseEdit.Size = new System.Drawing.Size(260, 20);
            this.usernameLabel.Location = new System.Drawing.Point(12, 71);
            this.usernameLabel.Text = "User name:";
            this.usernameEdit.Location = new System.Drawing.Point(110, 68);
            this.usernameEdit.Name = "usernameEdit";
            this.usernameEdit.Size = new System.Drawing.Size(260, 20);
            this.passwordLabel.Location = new System.Drawing.Point(12, 99);
            this.passwordLabel.Text = "Password:";
            this.passwordEdit.Location = new System.Drawing.Point(110, 96);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Size = new System.Drawing.Size(260, 20);
            this.passwordEdit.Properties.UseSystemPasswordChar = true;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(210, 130);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.Text = "Save";
            this.saveButton.Click += new EventHandler(this.SaveConnection);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(295, 130);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // ActAPIConnectionForm
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 165);
            this.Controls.AddRange(new Control[] { this.apiUrlLabel, this.apiUrlEdit, this.databaseLabel, this.databaseEdit, this.usernameLabel, this.usernameEdit, this.passwordLabel, this.passwordEdit, this.saveButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActAPIConnectionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Admin Login Tool";
            this.Load += new EventHandler(this.LoadConnection);
            this.ResumeLayout(false);
        }

        private void LoadConnection(object o, EventArgs x)
        {
            var settings = Config.WebAPISettings;
            apiUrlEdit.Text = settings.APIURL;
            databaseEdit.Text = settings.Database;
            usernameEdit.Text = settings.Username;
            // The password stays encrypted in the config and is decrypted only into the masked
            // edit.
            passwordEdit.Text = new AESHelper().Decrypt(settings.Password);
        }

        private void SaveConnection(object o, EventArgs x)
        {
            try
            {
                // The values are written into Config before saving. If SaveConfig throws, the
                // in-memory settings already hold the new values, but the form stays open and does
                // not return OK.
                var settings = Config.WebAPISettings;
                settings.APIURL = apiUrlEdit.Text;
                settings.Database = databaseEdit.Text;
                settings.Username = usernameEdit.Text;
                settings.Password = new AESHelper().Encrypt(passwordEdit.Text);
                new ConfigurationManager().SaveConfig(Config);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
