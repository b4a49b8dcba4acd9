/*
 * Keeps one shared Logger that writes timestamped lines to a per-day text file under the user's
 * application-data folder and passes each entry to any LogAdded subscribers. Building the single
 * instance runs RegenLogFile, which picks the path from today's date, creates the file with the
 * caption as header, and prunes old logs whenever it creates a new file. Every Log and
 * LogAndPrompt overload goes through WriteLog, so file format and event text match across them;
 * LogAndPrompt variants then show a modal message box. File and event errors are swallowed
 * throughout, so logging never throws to callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Mailmerge4Act.Plugin
{
    [Serializable]
    public sealed partial class Logger
    {
        public delegate void LogHandler(string text);

        private LogHandler _LogAdded;
        public event LogHandler LogAdded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free subscribe: builds the combined delegate from a snapshot and retries if
                // another thread replaced _LogAdded in the meantime, so no concurrent add or
                // remove is lost.
                LogHandler current = _LogAdded;
                LogHandler oldValue, newValue;
                do
                {
                    oldValue = current;
                    newValue = (LogHandler)Delegate.Combine(oldValue, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _LogAdded, newValue, oldValue);
                }
                while (current != oldValue);
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            remove
            {
                LogHandler current = _LogAdded;
                LogHandler oldValue, newValue;
                do
                {
                    oldValue = current;
                    // Same retry loop as add; removing a handler that was never added leaves the
                    // delegate unchanged.
                    newValue = (LogHandler)Delegate.Remove(oldValue, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _LogAdded, newValue, oldValue);
                }
                while (current != oldValue);
            }
        }

        private static string CAPTION_MailManager4Act = MailManager4Act.Lang.Strings.CAPTION_MailManager4Act;
        private static int MAX_AGE_OF_LOG_FILES = 14;
        private static string logFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\MailManager4Act";
        /// <summary>
        /// Shared by every write; set only by RegenLogFile, so entries keep going to the same dated
        /// file until RegenLogFile runs again.
        /// </summary>
        private static string log_file_path;

        public static Logger GetInstance { get => instance; }
        /// <summary>
        /// Declared after the other static fields so they are already set, by textual initializer
        /// order, when the constructor runs RegenLogFile.
        /// </summary>
        private static readonly Logger instance = new Logger();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Logger()
        {
            this.RegenLogFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLogFolderPath()
        {
            return logFolderPath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegenLogFile()
        {
            string header = "";
            try
            {
                if (!System.IO.Directory.Exists(logFolderPath))
                {
                    System.IO.Directory.CreateDirectory(logFolderPath);
                }

                // For month 3 and day 7 the name ends in "_Log3_7_" plus the year and ".txt";
                // parts are not zero-padded.
                log_file_path = logFolderPath + @"\" + "WormLogFile_" + GetLogFileName();

                // Header writing and pruning happen only the first time a given day's file is
                // made; later calls just append.
                if (!System.IO.File.Exists(log_file_path))
                {
                    System.IO.File.Create(log_file_path).Close();
                    header += CAPTION_MailManager4Act;
                    System.IO.File.WriteAllText(log_file_path, header);
                    DeleteOldLogFiles();
                }

                // Separates this session's entries from earlier ones in the same file, then writes
                // an INFO line with empty text as a session marker.
                System.IO.File.AppendAllText(log_file_path, Environment.NewLine);
                this.WriteLog("", LogLevel.INFO);
            }
            catch { }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        private void DeleteOldLogFiles()
        {
            var file_list = Directory.GetFiles(logFolderPath);

            foreach (string temp_file_path in file_list)
            {
                var CreationTime = File.GetCreationTime(temp_file_path);
                string temp_file_name = Path.GetFileName(temp_file_path);

                try
                {
                    // Deletes only files created over 14 days ago whose names start with this
                    // logger's own prefix, compared case-insensitively; other files in the folder
                    // are left alone.
                    if (CreationTime < (DateTime.Now - TimeSpan.FromDays(MAX_AGE_OF_LOG_FILES))  &&  temp_file_name.StartsWith("WormLogFile_" + CAPTION_MailManager4Act + "_Log", true, new System.Globalization.CultureInfo("ja-JP")))
                    {
                        File.Delete(temp_file_path);
                    }
                }
                catch { }
            }
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        private string GetLogFileName()
        {
            string log_file_name = "";

            try
            {
                var today = DateTime.Now;
                
                log_file_name = CAPTION_MailManager4Act + "_Log" + today.Date.Month +"_" + today.Date.Day+ "_" + today.Date.Year + ".txt";

            }
            catch { }

            return log_file_name;
        }

        [MethodImpl (MethodImplOptions.NoInlining)]
        private void WriteLog(string text, LogLevel level)
        {
            try
            {
                // Folds multi-line messages into one line so each entry stays on a single line in
                // the file.
                text = text.Replace(System.Environment.NewLine, " ");

                DateTime time;
                string log;

                time = DateTime.Now;
                log = "[" + level.ToString() + "]" + "  ";

                string timestamp = "[" + time.ToShortDateString() + " " + time.ToLongTimeString() + "]" + " ";

                // Opens in append mode and closes after every entry, so nothing stays buffered if
                // the process ends.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(log_file_path, true))
                {
                    writer.WriteLine(timestamp + log + text);
                }

                // INFO subscribers get only the message text; other levels get the "[LEVEL]  "
                // prefix so they can be told apart.
                if (level == LogLevel.INFO)
                {
                    // Reads the field once so a concurrent unsubscribe cannot null it between the
                    // check and the call.
                    LogHandler handler = _LogAdded;
                    if (handler != null)
                        handler(text);
                }
                else
                {
                    LogHandler handler = _LogAdded;
                    if (handler != null)
                        handler(log + text);
                }
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string text)
        {
            this.WriteLog(text, LogLevel.INFO);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string text, LogLevel level)
        {
            this.WriteLog(text, level);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogAndPrompt(string text, LogLevel level, System.Windows.Forms.MessageBoxIcon icon)
        {
            this.WriteLog(text, level);

            // Shown after writing, so the entry is on disk even while the modal box blocks this
            // thread until OK.
            System.Windows.Forms.MessageBox.Show(text, CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, icon);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogAndPrompt(string text, LogLevel level)
        {
            this.WriteLog(text, level);

            // Uses the Information icon whatever the level.
            System.Windows.Forms.MessageBox.Show(text, CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogAndPrompt(string text)
        {
            this.WriteLog(text, LogLevel.INFO);

            System.Windows.Forms.MessageBox.Show(text, CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogAndPromptError(string text)
        {
            this.WriteLog(text, LogLevel.ERROR);

            // Logs at ERROR and shows the error icon, for failures the user must see.
            System.Windows.Forms.MessageBox.Show(text, CAPTION_MailManager4Act, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
