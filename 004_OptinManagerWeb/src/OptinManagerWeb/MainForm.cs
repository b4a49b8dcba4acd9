/*
 * Hosts the plug-in's main ribbon window. On load it checks the license, subscribes to the shared
 * logger, loads the configuration and builds an API framework object from the stored web API
 * settings, decrypting the password. Menu and toolbar handlers open dialogs, and most of them
 * first pass through CheckLogin, which opens the connection form when no framework exists or
 * rebuilds and logs in when it is not logged in. The framework and configuration fields are handed
 * to each dialog. Logger messages reach the read-only status memo through LogAdded, which marshals
 * them to the UI thread.
 */
using DevExpress.XtraBars.Ribbon;
using MailManager4Act.Config;
using MailManager4Act.Lang;
using Mailmerge4Act.Plugin;
using CalraRen.ActPlugin;
using OptinManagerWeb.Forms;
using System;
using System.Windows.Forms;

namespace OptinManagerWeb
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Logger singleton; its LogAdded event feeds the status memo.
        /// </summary>
        private Logger _logger;
        /// <summary>
        /// Stays null until Load finds a saved configuration or a refresh rebuilds it. CheckLogin
        /// treats null as not yet connected.
        /// </summary>
        private AWAI.Framework.AWAIFramework _caldavioFramework;
        /// <summary>
        /// Holds the configuration loaded on start, or a default object when nothing was saved.
        /// </summary>
        private ConfigurationItem _ConfigurationItem;

        public MainForm()
        {
            _logger = Logger.GetInstance;

            PrepareForm(this);

            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                ProLicenseManager licenseManager = ProLicenseManager.GetInstance;
                // The license check runs before the logger subscription and the configuration
                // load.
                licenseManager.Initialize(null);
                if (!licenseManager.IsLicenseActivated())
                {
                    Application.Exit();
                }

                // Subscribing here shows messages logged from this point on in the memo.
                _logger.LogAdded += LogAdded;

                ConfigurationManager configManager = new ConfigurationManager();

                _ConfigurationItem = configManager.LoadConfig();

                // With no saved configuration, a default object keeps later handlers from reading
                // null settings. Returning early leaves the framework null, so the first
                // CheckLogin opens the connection form.
                if (_ConfigurationItem == null)
                {
                    _ConfigurationItem = new ConfigurationItem();
                    return;
                }

                // LogIn is not called here. CheckLogin calls it later when IsLoggedIn is false.
                _caldavioFramework = new AWAI.Framework.AWAIFramework(_ConfigurationItem.WebAPISettings.APIURL, _ConfigurationItem.WebAPISettings.Database, _ConfigurationItem.WebAPISettings.Username,
                    new AESHelper().Decrypt(_ConfigurationItem.WebAPISettings.Password));
            }
            catch (Exception ex)
            {
                // A failure in the license check, config load or password decryption is shown, and
                // the application is asked to exit.
                MessageBox.Show(ex.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Application.Exit();
            }
        }

        private void PrepareForm(Form form)
        {
        }

        private void LogAdded(string text)
        {
            // LogAdded may be raised off the UI thread. Invoke runs LogText on the UI thread and
            // blocks the caller until it finishes.
            if (InvokeRequired)
                this.Invoke((MethodInvoker)delegate () { LogText(text); });
            else
                LogText(text);
        }

        /// <summary>
        /// The designer wires this to the View &gt; Refresh menu item.
        /// </summary>
        private void ExitApplication(object o, EventArgs x)
        {
            Application.Exit();
        }

        private void LogText(string strText)
        {
            DateTime dteNow;

            dteNow = DateTime.Now;
            // The text "Saved" becomes "(<short date> @ <long time>) Saved" plus a newline. Both
            // formats follow the current culture.
            string strFinalText = "(" + dteNow.ToShortDateString() + " @ " + dteNow.ToLongTimeString() + ") " + strText + Environment.NewLine;
            // The whole memo text is reassigned on each entry. The caret is then moved to the end
            // and scrolled so the newest line stays visible.
            statusLogMemo.Text = statusLogMemo.Text + strFinalText;
            statusLogMemo.SelectionStart = statusLogMemo.Text.Length;
            statusLogMemo.ScrollToCaret();
            statusLogMemo.DeselectAll();
        }

        /// <summary>
        /// The designer wires this to the Fix Conversion Problems toolbar button. If LogIn throws,
        /// the field already holds the new, unconnected object.
        /// </summary>
        private void RefreshConnection(object o, EventArgs x)
        {
            try
            {
                _logger.Log(Strings.INFO_RefreshingAPIConnectionSettings);

                _caldavioFramework = new AWAI.Framework.AWAIFramework(_ConfigurationItem.WebAPISettings.APIURL, _ConfigurationItem.WebAPISettings.Database, _ConfigurationItem.WebAPISettings.Username,
                     new AESHelper().Decrypt(_ConfigurationItem.WebAPISettings.Password));
                _caldavioFramework.LogIn();

                _logger.Log(Strings.INFO_DefaultAPIConnectionSettingsRefreshed);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void ShowConnectionForm(object o, EventArgs x)
        {
            using (ActAPIConnectionForm form = new ActAPIConnectionForm(_caldavioFramework))
            {
                form.Config = _ConfigurationItem;
                // A refresh happens only when the dialog returns OK and no framework existed yet.
                // An existing framework is kept unchanged.
                if (form.ShowDialog() == DialogResult.OK && _caldavioFramework == null)
                    RefreshConnection(o, x);
            }
        }

        private void ShowSettingsForm(object o, EventArgs x)
        {
            if (!CheckLogin())
                return;

            using (Mailmerge4Act.Plugin.SettingsForm form = new Mailmerge4Act.Plugin.SettingsForm(_caldavioFramework, _ConfigurationItem))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Returns true only when a framework exists and is logged in, or when re-login succeeds.
        /// When the framework is null it opens the connection form and still returns false, so the
        /// user must repeat the original command.
        /// </summary>
        private bool CheckLogin()
        {
            try
            {
                if (_caldavioFramework == null)
                {
                    ShowConnectionForm(null, null);
                    return false;
                }

                if (!_caldavioFramework.IsLoggedIn)
                {
                    _logger.Log(Strings.INFO_RefreshingAPIConnectionSettings);

                    _caldavioFramework = new AWAI.Framework.AWAIFramework(_ConfigurationItem.WebAPISettings.APIURL, _ConfigurationItem.WebAPISettings.Database, _ConfigurationItem.WebAPISettings.Username,
                         new AESHelper().Decrypt(_ConfigurationItem.WebAPISettings.Password));
                    _caldavioFramework.LogIn();

                    _logger.Log(Strings.INFO_DefaultAPIConnectionSettingsRefreshed);
                }

                return true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, Strings.CAPTION_MailManager4Act, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return false;
        }

        private void ShowSendEmailWizard(object o, EventArgs x)
        {
            if (!CheckLogin())
                return;

            // Mail merge prerequisites are checked only after the login succeeds.
            if (!ConfigChecker.CheckMailMergePrereqs())
                return;

            using (OptinManagerWeb.Forms.SendEmailWizard sendEmailWizardForm = new OptinManagerWeb.Forms.SendEmailWizard(_caldavioFramework, _ConfigurationItem))
            {
                sendEmailWizardForm.ShowDialog();
            }
        }

        private void SendEmail(object o, EventArgs x)
        {
            ShowSendEmailWizard(o, x);
        }

        private void ShowTemplateEditor(object o, EventArgs x)
        {
            if (!CheckLogin())
                return;

            using (TemplateEditorForm templateEditorForm = new TemplateEditorForm(_caldavioFramework, _ConfigurationItem))
            {
                templateEditorForm.ShowDialog();
            }
        }

        private void ShowUpdateForm(object o, EventArgs x)
        {
            if (!CheckLogin())
                return;

            if (!ConfigChecker.CheckMailMergePrereqs())
                return;

            using (CalraRen.ActPlugin.frmUpdate updateForm = new CalraRen.ActPlugin.frmUpdate(_caldavioFramework, _ConfigurationItem))
            {
                updateForm.ShowDialog();
            }
        }

        /// <summary>
        /// The designer wires this to the About... menu item. It shows the update form behind the
        /// same login and prerequisite checks.
        /// </summary>
        private void UpdateMenuItem_Click(object o, EventArgs x)
        {
            ShowUpdateForm(o, x);
        }

        private void ProcessLeadSource(object o, EventArgs x)
        {
            if (!CheckLogin())
                return;

            // Both BVIntegration values must be non-empty before the wizard opens.
            if (string.IsNullOrEmpty(_ConfigurationItem.BVIntegration.FieldName) || string.IsNullOrEmpty(_ConfigurationItem.BVIntegration.APIKey))
            {
                MessageBox.Show(Strings.ERROR_BriteVerifyAPIKeyBlank, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Uses the same wizard class as ShowSendEmailWizard, with IsBriteVerifyForm set before
            // the dialog is shown. Unlike that path, CheckMailMergePrereqs is not called.
            using (OptinManagerWeb.Forms.SendEmailWizard sendEmailWizardForm = new OptinManagerWeb.Forms.SendEmailWizard(_caldavioFramework, _ConfigurationItem))
            {
                sendEmailWizardForm.IsBriteVerifyForm = true;
                sendEmailWizardForm.ShowDialog();
            }
        }
    }
}
