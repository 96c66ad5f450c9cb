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
        /// Aliases reuse existing values, so Debug equals DEBUG (both 0).
        /// </summary>
        Debug = DEBUG,
        Warning = WARNING,
        Error = ERROR
    }
}
