using System;
using System.IO;
using System.Linq;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OptinManagerWeb.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ConfigurationIsSavedLoadedAndUpgraded()
        {
            var manager = new ConfigurationManager();
            var config = new ConfigurationItem { AccountID = "ACC-1", FieldName = "Email Permission" };
            config.Seed();
            Assert.True(manager.SaveConfig(config));

            var loaded = manager.LoadConfig();
            Assert.Equal("ACC-1", loaded.AccountID);
            Assert.Equal("Email Permission", loaded.FieldName);
            Assert.Equal(ConfigurationItem.CurrentSchemaVersion, loaded.SchemaVersion);
            // Single throws unless the loaded configuration holds exactly one preset, and the
            // round trip must keep its port.
            Assert.Equal(465M, loaded.PresetSettings.Single().SMTPSettings.Port);

            // A version 0 configuration with no greeting and a zero width must get both defaults
            // from SchemaUpgrade.
            var old = new ConfigurationItem { SchemaVersion = 0, GreetingText = null, StationeryEmailWidth = 0 };
            old.SchemaUpgrade();
            Assert.Equal("Dear", old.GreetingText);
            Assert.Equal(6.75M, old.StationeryEmailWidth);
        }

        [Fact]
        public void AesHelperRoundTrips()
        {
            var aes = new AESHelper();
            var secret = aes.Encrypt("pa55word");
            // Guards against an Encrypt that returns its input unchanged, which would still
            // round-trip.
            Assert.NotEqual("pa55word", secret);
            Assert.Equal("pa55word", aes.Decrypt(secret));
        }

        [Fact]
        public void LoggerWritesItsDailyFileAndRaisesLogAdded()
        {
            string seen = null;
            // The handler is removed in finally so that a throwing Log does not leave the shared
            // logger calling into this test later.
            Logger.LogHandler handler = text => seen = text;
            Logger.GetInstance.LogAdded += handler;
            try
            {
                Logger.GetInstance.Log("daily line", LogLevel.Warning);
            }
            finally
            {
                Logger.GetInstance.LogAdded -= handler;
            }
            // Two spaces follow the level tag, and either casing of the level name passes.
            Assert.Matches(@"^\[(WARNING|Warning)\]  daily line$", seen);
            var today = DateTime.Now;
            // The file name uses the local month, day and year without padding, so the 5th of
            // March gives "..._Log3_5_<year>.txt".
            var file = Logger.GetInstance.GetLogFolderPath() + $"\\WormLogFile_MailManager4Act_Log{today.Month}_{today.Day}_{today.Year}.txt";
            Assert.Contains("]  daily line", File.ReadAllText(file));
        }

        [Fact]
        public void LicenceManagersRefuse()
        {
            var manager = ProLicenseManager.GetInstance;
            // Both managers must report no licence and no key, because the licensing calls beneath
            // them refuse every check.
            manager.Initialize(null);
            Assert.False(manager.IsLicenseActivated());
            Assert.False(manager.IsLicensed);
            Assert.Null(manager.LicenseKey);

            var older = CalraRen.Lic.ProLicenseManager.GetInstance;
            older.Initialize();
            Assert.False(older.IsLicensed);
            Assert.Null(older.LicenseKey);
        }
    }
}
