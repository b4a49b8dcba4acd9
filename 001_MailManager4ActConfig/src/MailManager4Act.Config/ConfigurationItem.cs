using System;
using System.Collections.Generic;
using MailManager4Act.Lang;
using Mailmerge4Act.Plugin.Classes;

namespace MailManager4Act.Config
{
    /// <summary>
    /// The whole settings object that ConfigurationManager saves as JSON. The constructor creates
    /// every nested settings object, so a fresh config has no null sections.
    /// </summary>
    public class ConfigurationItem
    {
        #region Properties

        public WebAPISettings WebAPISettings { get; set; }

        /// <summary>
        /// Set to 2 by the static constructor. SchemaUpgrade runs steps up to it and SaveConfig
        /// stamps it onto each saved config.
        /// </summary>
        public static int CurrentSchemaVersion;

        /// <summary>
        /// The version of the configuration file.
        /// This is used for upgrading the config.
        /// </summary>
        public int SchemaVersion { get; set; }

        /// <summary>
        /// Optin username.
        /// </summary>
        public string OptinUsername { get; set; }

        /// <summary>
        /// Optin password.
        /// </summary>
        public string OptinPassword { get; set; }

        /// <summary>
        /// A public field rather than a property. Json.NET still serializes public fields by
        /// default, so it is saved with the rest.
        /// </summary>
        public string AccountID;

        /// <summary>
        /// The name of the field.
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// Gets or sets value for field.
        /// </summary>
        public string FieldValue { get; set; }

        /// <summary>
        /// Use all email fields on a contact.
        /// </summary>
        public bool UseAllEmailFields { get; set; }

        /// <summary>
        /// The accepted value.
        /// </summary>
        public string OptinValue { get; set; } = Strings.CAPTION_Accepted;

        /// <summary>
        /// The denied value.
        /// </summary>
        public string OptOutValue { get; set; } = Strings.CAPTION_Denied;

        /// <summary>
        /// Get or set a collention of saved SMTP settings.
        /// </summary>
        public List<EmailSettings> PresetSettings { get; set; }

        /// <summary>
        /// Email settings.
        /// </summary>
        public EmailSettings EmailSettings { get; set; }

        /// <summary>
        /// Last import date and time.
        /// </summary>
        public DateTime LastImport { get; set; } = DateTime.Now - TimeSpan.FromDays(1);

        /// <summary>
        /// Footer settings.
        /// </summary>
        public FooterSettings FooterSettings { get; set; }

        /// <summary>
        /// Auto sync settings.
        /// </summary>
        public AutoSyncSettings AutoSyncSettings { get; set; }

        /// <summary>
        /// Hyperlink text.
        /// </summary>
        public string HyperlinkText { get; set; } = Strings.ConfigurationItem_ConfigurationItem_Please_click_here_to_Accept_or_Deny;

        /// <summary>
        /// Email closing text.
        /// </summary>
        public string ClosingText { get; set; }

        /// <summary>
        /// Gets or sets the subject.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// The type of history item created for optins and opt outs
        /// </summary>
        public int HistoryTypeId { get; set; } = -99;

        /// <summary>
        /// The greeting text that comes before the first name
        /// </summary>
        public string GreetingText { get; set; }

        /// <summary>
        /// Email closing text.
        /// </summary>
        public string ClosingTextStationery { get; set; }

        /// <summary>
        /// Automatically adds 90% to the table width
        /// </summary>
        public bool AutoCenterStationeryEmail { get; set; }

        /// <summary>
        /// Width of the stationery email
        /// </summary>
        public decimal StationeryEmailWidth { get; set; }

        /// <summary>
        /// Stationery logo
        /// </summary>
        public string StationeryLogo { get; set; }

        /// <summary>
        /// Stationery logo alignment
        /// </summary>
        public DocumentAlign StationeryLogoAlign { get; set; }

        /// <summary>
        /// Option whether the option to check for updates should display
        /// </summary>
        public bool DoNotCheckForUpdates { get; set; }

        /// <summary>
        /// Integration settings
        /// </summary>
        public BVIntegration BVIntegration { get; set; }
        #endregion

        /// <summary>
        /// Creates the default configuration.
        /// </summary>
        public ConfigurationItem()
        {
            this.WebAPISettings = new WebAPISettings();
            // New configs start at the current version, so SchemaUpgrade does nothing for them. A
            // loaded file without SchemaVersion keeps this value, so it is never upgraded.
            SchemaVersion = CurrentSchemaVersion;
            PresetSettings = new List<EmailSettings>();

            this.FooterSettings = new FooterSettings();
            this.AutoSyncSettings = new AutoSyncSettings();
            // These values repeat the property initializers above; change both together.
            HyperlinkText = Strings.ConfigurationItem_ConfigurationItem_Please_click_here_to_Accept_or_Deny;
            ChangeDefaultGreetingText();
            HistoryTypeId = -99;
            // One day before construction time.
            LastImport = DateTime.Now - TimeSpan.FromDays(1);
            this.BVIntegration = new BVIntegration();
            EmailSettings = new EmailSettings();
            OptinValue = Strings.CAPTION_Accepted;
            OptOutValue = Strings.CAPTION_Denied;
            // Also run by SchemaUpgrade step 2, so the stationery defaults live in one place.
            SetStationeryEmailDefaults();
        }

        /// <summary>
        /// Set default value for various settings
        /// </summary>
        private void SetStationeryEmailDefaults()
        {
            AutoCenterStationeryEmail = false;
            StationeryEmailWidth = 6.75M;
        }

        /// <summary>
        /// Initial seeding of settings.
        /// </summary>
        public void Seed()
        {
            // Appends rather than replaces, so a second call adds a duplicate preset. Port 465 is
            // paired with UseSSL, as for SMTP over implicit TLS.
            PresetSettings.Add(new EmailSettings()
            {
                SMTPSettings = new EmailServerSettings()
                {
                    ServerAddress = Strings.ConfigurationItem_ConfigurationItem_smtp_server_address_example_com,
                    Username = Strings.ConfigurationItem_ConfigurationItem_username_example_com,
                    Port = 465M,
                    UseSSL = true
                }
            });
        }

        /// <summary>
        /// Upgrades the config (if necessary).
        /// </summary>
        public void SchemaUpgrade()
        {
            // Upgrades run only forward. A stored version above the current one runs no step.
            // SchemaVersion itself is not changed here; SaveConfig does that.
            if (CurrentSchemaVersion == SchemaVersion)
            {
                return;
            }

            // Runs every step after the stored version, in order. Stored 0 with current 2 runs
            // step 1 and then step 2; stored 1 runs only step 2. The steps overwrite user values
            // with defaults.
            for (int i = SchemaVersion + 1; i <= CurrentSchemaVersion; i++)
            {
                if (i == 1)
                {
                    ChangeDefaultGreetingText();
                    continue;
                }

                if (i == 2)
                {
                    SetStationeryEmailDefaults();
                }
            }
        }

        /// <summary>
        /// Change default greeting text
        /// </summary>
        private void ChangeDefaultGreetingText()
        {
            GreetingText = Strings.ConfigurationItem_ConfigurationItem_Dear;
        }


        #region Static Members

        /// <summary>
        /// Current schema version.
        /// </summary>
        static ConfigurationItem()
        {
            // Must equal the highest step handled in SchemaUpgrade.
            CurrentSchemaVersion = 2;
        }

        #endregion
    }
}
