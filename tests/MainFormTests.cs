using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AWAI.Framework;
using MailManager4Act.Config;
using Mailmerge4Act.Plugin;
using Xunit;

namespace OptinManagerWeb.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartRefusesTheLicenceAndExits()
        {
            var exe = typeof(MainForm).Assembly.Location;
            // The program runs in its own process under mono and must exit with code 0 within 60
            // seconds once its licence is refused.
            using (var program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                Assert.True(program.WaitForExit(60000), "the program did not exit after the licence check");
                Assert.Equal(0, program.ExitCode);
            }
        }

        [Fact]
        public void StatusLogShowsLoggerLines()
        {
            using (var form = new MainForm())
            {
                // The form's non-public LogAdded method is bound by name. It is removed straight
                // after logging so the logger does not call into the disposed form.
                var handler = (Logger.LogHandler)Delegate.CreateDelegate(typeof(Logger.LogHandler), form, "LogAdded");
                Logger.GetInstance.LogAdded += handler;
                Logger.GetInstance.Log("status line");
                Logger.GetInstance.LogAdded -= handler;
                // Only the end is compared, since the form puts its own prefix, ending in ")",
                // before the text.
                Assert.EndsWith(") status line" + Environment.NewLine, Helpers.Get<DevExpress.XtraEditors.MemoEdit>(form, "statusLogMemo").Text);
            }
        }

        [Fact]
        public void AdminLoginToolSavesTheConnection()
        {
            var folder = Helpers.NewDatabaseFolder();
            using (var form = new MainForm())
            {
                Helpers.Set(form, "_ConfigurationItem", new ConfigurationItem());
                // This must be set up before the click: the menu item shows the dialog modally,
                // and the timer fills it in from that dialog's message loop.
                Helpers.WhenOpen(f => f is Forms.ActAPIConnectionForm, dialog =>
                {
                    Helpers.Find<TextBox>(dialog, "apiUrlEdit").Text = folder;
                    Helpers.Find<TextBox>(dialog, "databaseEdit").Text = "Sample";
                    Helpers.Find<TextBox>(dialog, "usernameEdit").Text = "admin";
                    Helpers.Find<TextBox>(dialog, "passwordEdit").Text = "actpass";
                    Helpers.Find<Button>(dialog, "saveButton").PerformClick();
                });
                Helpers.Get<ToolStripMenuItem>(form, "adminLoginMenuItem").PerformClick();
                Assert.True(Helpers.Get<AWAIFramework>(form, "_caldavioFramework").IsLoggedIn);
            }
            // The values are read back through a new manager, so the check sees what was saved
            // rather than the form's object.
            var saved = new ConfigurationManager().LoadConfig().WebAPISettings;
            Assert.Equal(folder, saved.APIURL);
            Assert.Equal("Sample", saved.Database);
            Assert.Equal("admin", saved.Username);
            Assert.NotEqual("actpass", saved.Password);
            Assert.Equal("actpass", new AESHelper().Decrypt(saved.Password));
        }

        [Fact]
        public void FixConversionProblemsLogsInWithTheSavedConnection()
        {
            using (var form = new MainForm())
            {
                Helpers.Set(form, "_ConfigurationItem", Helpers.NewConfig(Helpers.NewDatabaseFolder()));
                Helpers.Get<ToolStripButton>(form, "fixConversionButton").PerformClick();
                Assert.True(Helpers.Get<AWAIFramework>(form, "_caldavioFramework").IsLoggedIn);
            }
        }

        [Fact]
        public void FixConversionProblemsShowsAWrongLogin()
        {
            using (var form = new MainForm())
            {
                var config = Helpers.NewConfig(Helpers.NewDatabaseFolder());
                config.WebAPISettings.Password = new AESHelper().Encrypt("wrong");
                Helpers.Set(form, "_ConfigurationItem", config);
                // This must start before the click that shows the box modally; Single requires
                // exactly one box.
                var messages = Helpers.Answer("OK");
                Helpers.Get<ToolStripButton>(form, "fixConversionButton").PerformClick();
                Assert.Contains("password is not valid", messages.Single());
                Assert.False(Helpers.Get<AWAIFramework>(form, "_caldavioFramework").IsLoggedIn);
            }
        }

        [Fact]
        public void ViewRefreshExitsTheApplication()
        {
            var timedOut = false;
            using (var form = new MainForm())
            using (var host = new Form())
            using (var safety = new Timer { Interval = 15000 })
            {
                // After 15 seconds the host is closed, so a Refresh that does not exit cannot hang
                // the run; timedOut records this.
                safety.Tick += (o, e) => { timedOut = true; host.Close(); };
                safety.Start();
                // Refresh is clicked from inside the host's message loop. It must end
                // Application.Run by exiting the application, which closes and disposes the host.
                Helpers.WhenOpen(f => f == host, f => Helpers.Get<ToolStripMenuItem>(form, "refreshMenuItem").PerformClick());
                Application.Run(host);
                Assert.False(timedOut, "View -> Refresh did not exit the application");
                Assert.True(host.IsDisposed);
            }
        }
    }
}
