// Stand-in for the Enterprise Library logging block (not served by any registry here): a log entry.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    /// <summary>
    /// Unlike Enterprise Library's LogEntry, this one does not collect the machine, process, thread
    /// or app domain names when it is built.
    /// </summary>
    public class LogEntry
    {
        public LogEntry()
        {
            Priority = -1;
            Severity = TraceEventType.Information;
            TimeStamp = DateTime.UtcNow;
            Categories = new List<string>();
            ExtendedProperties = new Dictionary<string, object>();
        }

        public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title,
                        IDictionary<string, object> properties) : this()
        {
            Message = message == null ? null : message.ToString();
            if (category != null) { Categories.Add(category); }
            Priority = priority;
            EventId = eventId;
            Severity = severity;
            Title = title;
            if (properties != null) { ExtendedProperties = properties; }
        }

        public string Message { get; set; }

        public ICollection<string> Categories { get; set; }

        public int Priority { get; set; }

        public int EventId { get; set; }

        public TraceEventType Severity { get; set; }

        public string Title { get; set; }

        public DateTime TimeStamp { get; set; }

        public IDictionary<string, object> ExtendedProperties { get; set; }
    }
}
