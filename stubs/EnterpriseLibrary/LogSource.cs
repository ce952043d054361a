// Stand-in for the Enterprise Library logging block: a category's source, its level and listeners.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogSource
    {
        public LogSource(string name, SourceLevels level)
        {
            Name = name;
            Level = level;
            Listeners = new List<TraceListener>();
        }

        public string Name { get; private set; }

        public SourceLevels Level { get; private set; }

        public IList<TraceListener> Listeners { get; private set; }
    }
}
