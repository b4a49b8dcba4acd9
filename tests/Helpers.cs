using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MailManager4Act.Config;

namespace OptinManagerWeb.Tests
{
    /// <summary>Test helpers: the sample data, private members, and forms that open modally.</summary>
    public static class Helpers
    {
        public static string RepoRoot
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "OptinManagerWeb.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>A new folder holding a copy of the sample Act! database, Sample.json.</summary>
        public static string NewDatabaseFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "act-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(RepoRoot, "stubs", "data", "Sample.json"), Path.Combine(folder, "Sample.json"));
            return folder;
        }

        /// <summary>A configuration whose Act! connection points at the folder.</summary>
        public static ConfigurationItem NewConfig(string folder)
        {
            var config = new ConfigurationItem();
            config.WebAPISettings.APIURL = folder;
            config.WebAPISettings.Database = "Sample";
            config.WebAPISettings.Username = "admin";
            config.WebAPISettings.Password = new AESHelper().Encrypt("actpass");
            return config;
        }

        public static T Get<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        public static void Set(object target, string name, object value) =>
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

        public static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Runs the action on the first open form that the predicate picks, once, from the message loop.</summary>
        public static Timer WhenOpen(Func<Form, bool> pick, Action<Form> action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && pick(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        public static bool IsMessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        /// <summary>The text that a message box shows.</summary>
        public static string MessageText(Form box) =>
            (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);

        /// <summary>Answers the next message box with the button whose text is given; returns its text.</summary>
        public static Func<string> AnswerMessageBox(string button = "OK")
        {
            string text = null;
            WhenOpen(IsMessageBox, box =>
            {
                text = MessageText(box);
                box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            });
            return () => text;
        }
    }
}
