/*
 * Defines log severity levels, numbered DEBUG (0) through FATAL (4).
 */
namespace Mailmerge4Act.Plugin
{
    public enum LogLevel
    {
        DEBUG,
        INFO,
        WARNING,
        ERROR,
        FATAL,
        /// <summary>
        /// Aliases reuse ERROR's and WARNING's values, so they compare equal.
        /// </summary>
        Error = ERROR,
        Warning = WARNING
    }
}
