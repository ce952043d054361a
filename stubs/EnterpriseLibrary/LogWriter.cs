// Stand-in for the Enterprise Library logging block: hands each entry to the System.Diagnostics
// trace listeners of its categories, as the loggingConfiguration section of the .config names them.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriter
    {
        private static readonly HashSet<string> s_knownAttributes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "name", "type", "listenerDataType", "traceOutputOptions", "filter", "formatter"
        };

        private bool m_enabled = true;
        private int m_minimumPriority = int.MinValue;
        private int m_maximumPriority = int.MaxValue;

        private LogWriter()
        {
            TraceSources = new Dictionary<string, LogSource>();
        }

        public IDictionary<string, LogSource> TraceSources { get; private set; }

        internal bool IsLoggingEnabled { get { return m_enabled; } }

        internal static LogWriter FromConfiguration()
        {
            var section = ConfigurationManager.GetSection(LoggingSettings.SectionName) as XmlNode;
            if (section == null)
            {
                throw new ConfigurationErrorsException("The configuration section '" + LoggingSettings.SectionName + "' cannot be found.");
            }

            var writer = new LogWriter();
            var listeners = new Dictionary<string, TraceListener>();
            foreach (XmlElement add in section.SelectNodes("listeners/add"))
            {
                var type = Type.GetType(add.GetAttribute("type"), true);
                var listener = (TraceListener)Activator.CreateInstance(type);
                listener.Name = add.GetAttribute("name");
                foreach (XmlAttribute attribute in add.Attributes)
                {
                    // Unlike Enterprise Library, this stub drops the formatter attribute, so no
                    // formatter is applied and listeners receive the LogEntry object itself.
                    if (!s_knownAttributes.Contains(attribute.Name)) { listener.Attributes[attribute.Name] = attribute.Value; }
                }
                listeners[listener.Name] = listener;
            }

            foreach (XmlElement add in section.SelectNodes("categorySources/add"))
            {
                string level = add.GetAttribute("switchValue");
                var source = new LogSource(add.GetAttribute("name"), level.Length == 0 ? SourceLevels.All : (SourceLevels)Enum.Parse(typeof(SourceLevels), level, true));
                foreach (XmlElement listenerRef in add.SelectNodes("listeners/add"))
                {
                    TraceListener listener;
                    if (!listeners.TryGetValue(listenerRef.GetAttribute("name"), out listener))
                    {
                        throw new ConfigurationErrorsException("The listener '" + listenerRef.GetAttribute("name") + "' is not configured.");
                    }
                    source.Listeners.Add(listener);
                }
                writer.TraceSources[source.Name] = source;
            }

            // Filters: a LogEnabledFilter (enabled) turns all logging off; a PriorityFilter
            // (minimumPriority, maximumPriority) lets through only the priorities in its range.
            foreach (XmlElement add in section.SelectNodes("logFilters/add"))
            {
                string type = add.GetAttribute("type");
                // Filters are matched by a substring of their type name and are never loaded; any
                // other filter kind, such as a category filter, is ignored here.
                if (type.Contains("LogEnabledFilter"))
                {
                    writer.m_enabled = !string.Equals(add.GetAttribute("enabled"), "false", StringComparison.OrdinalIgnoreCase);
                }
                else if (type.Contains("PriorityFilter"))
                {
                    if (add.HasAttribute("minimumPriority")) { writer.m_minimumPriority = int.Parse(add.GetAttribute("minimumPriority")); }
                    if (add.HasAttribute("maximumPriority")) { writer.m_maximumPriority = int.Parse(add.GetAttribute("maximumPriority")); }
                }
            }
            return writer;
        }

        internal bool ShouldLog(LogEntry log)
        {
            return m_enabled && log.Priority >= m_minimumPriority && log.Priority <= m_maximumPriority;
        }

        /// <summary>
        /// Each category of the entry that has a source whose level takes the entry's severity
        /// hands it to that source's listeners.
        /// </summary>
        internal void Write(LogEntry log)
        {
            if (!ShouldLog(log)) { return; }
            foreach (string category in log.Categories)
            {
                LogSource source;
                if (!TraceSources.TryGetValue(category, out source) || ((int)source.Level & (int)log.Severity) == 0) { continue; }
                foreach (var listener in source.Listeners)
                {
                    lock (listener)
                    {
                        // A listener's exception reaches the caller here, whereas Enterprise
                        // Library catches it and reports it to its errors special source.
                        listener.TraceData(new TraceEventCache(), source.Name, log.Severity, log.EventId, log);
                    }
                }
            }
        }
    }
}
