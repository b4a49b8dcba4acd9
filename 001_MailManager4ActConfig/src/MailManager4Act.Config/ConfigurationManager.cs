/*
 * Reads and writes one JSON configuration file in a folder under the user's ApplicationData path.
 * The constructor builds the file path, creating the folder if needed, and stores it in
 * m_ConfigFileName; LoadConfig and SaveConfig both rely on that path. Loading turns every failure
 * into a logged null, while saving turns every failure into a thrown exception.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using MailManager4Act.Config;
using System.IO;
using Mailmerge4Act.Plugin;

namespace MailManager4Act.Config
{
    /// <summary>
    /// Configuration Manager Class
    /// Save configuration data to json file in local folder
    /// </summary>
    public class ConfigurationManager
    {
        public ConfigurationManager()
        {

            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The concatenation adds no separator after the ApplicationData path, so the resulting
            // folder depends on how FolderName itself begins.
            var directory = appDataFolder + Mailmerge4Act.Plugin.CommanData.FolderName + "\\";
            // Creating the folder here lets SaveConfig write the file without checking for the
            // folder first.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            m_ConfigFileName = Path.Combine(directory, Mailmerge4Act.Plugin.CommanData.ConfigurationFileName);

        }

        private static string INVALIDPATHCHARSREPLACE = "";

        // replace invalid file name characters with an empty string
        private static string RemoveInvalidFileNameChars(string fileName)
        {
            // Aggregate starts from fileName and removes every occurrence of each invalid
            // character in turn; on Windows, "a:b?.json" becomes "ab.json".
            return System.IO.Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        public ConfigurationItem LoadConfig()
        {
            FileStream fs = null;
            ConfigurationItem config;
            try
            {
                // A missing file yields null, the same result as a read or parse error, so callers
                // cannot tell the two cases apart.
                if (!File.Exists(m_ConfigFileName))
                {
                    return null;
                }
                else
                {
                    var jsonStr = string.Empty;
                    using (var sr = new StreamReader(m_ConfigFileName, Encoding.UTF8))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Lines are joined without their line breaks, which JSON parsing
                            // accepts because breaks between tokens are only whitespace.
                            jsonStr += line;
                        }
                    }

                    config = JsonConvert.DeserializeObject<ConfigurationItem>(jsonStr);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed instead of rethrown.
                Logger.GetInstance.Log(MailManager4Act.Lang.Strings.Global_Error_Title + ex.Message, LogLevel.Error);
                config = null;
            }
            finally
            {
                try
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                catch { }
            }

            return config;
        }

        /// <summary>
        /// Save configuration to file
        /// </summary>
        public bool SaveConfig(ConfigurationItem config)
        {
            try
            {
                // The current schema version is stamped before serializing, so it is always
                // written with the saved data.
                config.SchemaVersion = ConfigurationItem.CurrentSchemaVersion;

                string conf = JsonConvert.SerializeObject(config);
                if (File.Exists(m_ConfigFileName))
                {
                    File.Delete(m_ConfigFileName);
                }
                // File.CreateText writes UTF-8, which matches the encoding LoadConfig reads with.
                using (TextWriter tw = File.CreateText(m_ConfigFileName))
                {
                    tw.Write(conf);
                }
                return true;
            }
            catch (Exception Error)
            {
                // The original exception is kept as the inner exception. This method therefore
                // either returns true or throws, and never returns false; a null config also ends
                // up here.
                throw new Exception(MailManager4Act.Lang.Strings.Global_Error_Title + Error.Message, Error);
            }
        }




        private string m_ConfigFileName = "";
    }
}
