// Stand-in for the Enterprise Library logging block: the static facade over the configured writer.
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static readonly object s_lock = new object();
        private static LogWriter s_writer;

        /// <summary>
        /// Built from the application's loggingConfiguration section at first use; a missing or
        /// broken section throws.
        /// </summary>
        public static LogWriter Writer
        {
            get
            {
                lock (s_lock)
                {
                    if (s_writer == null) { s_writer = LogWriter.FromConfiguration(); }
                    return s_writer;
                }
            }
        }

        public static void Write(LogEntry log)
        {
            Writer.Write(log);
        }

        public static bool IsLoggingEnabled()
        {
            return Writer.IsLoggingEnabled;
        }

        public static bool ShouldLog(LogEntry log)
        {
            return Writer.ShouldLog(log);
        }
    }
}
