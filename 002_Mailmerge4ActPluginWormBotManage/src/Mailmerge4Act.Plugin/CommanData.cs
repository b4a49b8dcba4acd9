/*
 * Two name constants: a folder name with a leading backslash, for appending to a base path, and a
 * JSON configuration file name.
 */
namespace Mailmerge4Act.Plugin
{
    public static class CommanData
    {
        public const string FolderName = "\\MailManager4Act";
        public const string ConfigurationFileName = "Configuration.json";
    }
}
