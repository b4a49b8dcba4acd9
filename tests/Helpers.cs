using System;
using System.Collections.Generic;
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
                // The walk goes up one folder at a time. Outside the repository it ends at the
                // root, where GetDirectoryName gives null and Path.Combine throws instead of
                // looping.
                while (!File.Exists(Path.Combine(dir, "OptinManagerWeb.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>A new folder holding a copy of the sample Act! database, Sample.json.</summary>
        public static string NewDatabaseFolder()
        {
            // "N" gives 32 hex digits with no dashes, so every call gets its own folder and no two
            // tests share a database.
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
            // The password is stored encrypted, which is the form AdminLoginToolSavesTheConnection
            // finds saved.
            config.WebAPISettings.Password = new AESHelper().Encrypt("actpass");
            return config;
        }

        /// <summary>
        /// These helpers see only non-public instance members declared on the runtime type or
        /// inherited non-private ones. A wrong name makes GetField or GetMethod return null, and
        /// the call then throws NullReferenceException.
        /// </summary>
        public static T Get<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        public static void Set(object target, string name, object value) =>
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

        public static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>
        /// Find searches every descendant; Single throws unless exactly one control has the name.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>Runs the action on the first open form that the predicate picks, once, from the message loop.</summary>
        public static Timer WhenOpen(Func<Form, bool> pick, Action<Form> action)
        {
            // A Windows Forms timer ticks on the UI thread and only while a message loop runs. It
            // can therefore act inside the ShowDialog call that blocks the test.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                // OpenForms is copied first, because the predicate runs while forms may be opening
                // or closing.
                var form = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && pick(f));
                if (form == null)
                    return;
                // The timer is stopped before the action, so a dialog the action opens modally
                // cannot trigger it a second time.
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

        /// <summary>Answers the next message boxes, in turn, with the buttons given; keeps the texts they showed.</summary>
        public static List<string> Answer(params string[] buttons)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && IsMessageBox(f));
                if (box == null)
                    return;
                // Each box uses the next entry, so boxes beyond the list are left open. A box
                // without the wanted button is recorded as UNEXPECTED and gets its first button
                // clicked, so the test can go on.
                var wanted = buttons[texts.Count];
                var button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == wanted);
                texts.Add(button == null ? "UNEXPECTED: " + MessageText(box) : MessageText(box));
                // The timer is stopped before the click, because the click may let the next box
                // open within this same tick.
                if (texts.Count == buttons.Length)
                    timer.Stop();
                (button ?? box.Controls.OfType<Button>().First()).PerformClick();
            };
            timer.Start();
            // The list fills in later, from the ticks; read it only after the call that shows the
            // boxes has returned.
            return texts;
        }

        /// <summary>Clicks a button as a user does: its tab is chosen first.</summary>
        public static void Click(Button button)
        {
            // PerformClick does nothing on a button that cannot be selected, and a button on a tab
            // that is not shown counts as invisible.
            for (Control c = button; c != null; c = c.Parent)
            {
                if (c is TabPage page)
                    ((TabControl)page.Parent).SelectedTab = page;
            }
            button.PerformClick();
        }

        /// <summary>
        /// The first link is used, so a label with no links throws.
        /// </summary>
        public static void Click(LinkLabel link) =>
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });

        /// <summary>
        /// Runs the steps in turn from the message loop, each until it returns true; past the time limit, or when a step
        /// throws, the open dialogs are closed. Returns a check that all the steps ran.
        /// </summary>
        public static Func<bool> Drive(int timeoutMs, params Func<bool>[] steps)
        {
            var index = 0;
            var busy = false;
            Exception error = null;
            var started = DateTime.Now;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                // A step may open a modal dialog whose message loop keeps ticking; the guard stops
                // steps from being entered again inside it.
                if (busy)
                    return;
                busy = true;
                try
                {
                    // Several finished steps can advance in one tick. A step that returns false is
                    // run again on the next tick.
                    while (index < steps.Length && steps[index]())
                        index++;
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                busy = false;
                if (index == steps.Length || error != null || (DateTime.Now - started).TotalMilliseconds > timeoutMs)
                {
                    timer.Stop();
                    // The list is reversed so the newest modal closes first, letting each outer
                    // ShowDialog return in turn.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToArray())
                        form.Close();
                }
            };
            timer.Start();
            // A step's exception is thrown again here, wrapped. Otherwise the check is true only
            // if every step returned true.
            return () => error == null ? index == steps.Length : throw new Exception("A step failed: " + error.Message, error);
        }

        /// <summary>The stubs/WebServices stand-in, on the port that the tests' App.config names, answering from DataFile.</summary>
        public static string WebServiceData()
        {
            // The server starts once per test process, on a temporary copy of the data file; later
            // calls reuse it.
            if (webServiceData == null)
            {
                webServiceData = Path.Combine(Path.GetTempPath(), "webservices-" + Guid.NewGuid().ToString("N") + ".json");
                File.Copy(Path.Combine(RepoRoot, "stubs", "data", "WebServices.json"), webServiceData);
                WebServices.Server.Start(8766, webServiceData);
            }
            return webServiceData;
        }

        private static string webServiceData;
    }
}
