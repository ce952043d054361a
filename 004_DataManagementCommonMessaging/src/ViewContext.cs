/*
 * Holds state about how a process's messages are viewed that is not serialized: source file,
 * loading flag and view configuration.
 */
using System.Collections.Concurrent;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Messaging
{
    public class ViewContext
    {
        /// <summary>
        /// Internal, so code outside this assembly gets a context only through
        /// ProcessInfo.ViewContext.
        /// </summary>
        internal ViewContext() { }

        public string FromFileName { get; set; }

        public bool IsFileLoading { get; set; }

        public ViewConfiguration ViewCfg { get; set; }

        public bool IsFromFile { get { return !FromFileName.IsNullOrWhiteSpace(); } }

        public bool HasViewCfg { get { return ViewCfg != null; } }

    }   // END of ViewContext.
}   // END of namespace DataManagement.Common.Messaging
