namespace DataManagement.Common.Logging
{
    /// <summary>
    /// Priorities of log entries: the more detailed an entry, the lower its priority.
    /// </summary>
    public enum LogEventType
    {
        VeryVerbose = 1,
        Medium = 3
    }
}
