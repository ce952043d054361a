/*
 * Static logging facade over the Enterprise Library logging block: it reads its switches from
 * appSettings, decides once, on the first IsLoggingEnabled call, whether logging is on, and turns
 * each call into a LogEntry. Entries pass CanLogMessage (trace source level, then the block's own
 * filters), get caller details and a LogMessageSystemData record with message, parent and thread
 * ids, and are put on a ConcurrentQueue. A one-shot 250 ms timer, started only after a successful
 * test write and restarted after every drain, wraps property values and writes the queued entries.
 * LogMessageBegin returns a LogMessageContext whose stopwatch supplies the end time and duration
 * for LogMessageEnd. Container messages are pushed on CurrentThread_LogMessageStack, so later
 * messages take them as parent until the end entry removes them.
 */
using System.Threading.Tasks;
using Microsoft.Practices.EnterpriseLibrary.Logging;


using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Diagnostics;
using System.Timers;
using DataManagement.Common.Messaging;
using MessagingUtils = DataManagement.Common.Messaging.Utils;


namespace DataManagement.Common.Logging
{
    /// <summary>
    /// IMPORTANT: 
    /// 
    /// You do not need to instantiate the Logger, it is a static/singleton.
    /// </summary>
    public class Logger
    {
        #region Public Nested Types


        /// <summary>
        /// Starts a logical operation on the trace correlation manager and stops it when disposed,
        /// so it can be used with the .NET CLR 'using' statement.
        /// </summary>
        public class LogicalOperation : IDisposable
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="LogicalOperation"/> class.
            /// </summary>
            /// <param name="operationName">Name of the operation.</param>
            public LogicalOperation(string operationName)
            {
                // Pushes operationName onto Trace.CorrelationManager.LogicalOperationStack;
                // Dispose pops it again, so scopes must be disposed in the reverse order they were
                // opened, as nested using blocks do.
                Trace.CorrelationManager.StartLogicalOperation(operationName);
            }

            /// <summary>
            /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
            /// </summary>
            public void Dispose()
            {
                // StopLogicalOperation throws InvalidOperationException when the stack is empty;
                // catching here keeps Dispose from throwing at the end of a using block, and the
                // failure is logged as an error instead.
                try
                {
                    Trace.CorrelationManager.StopLogicalOperation();
                }
                catch (Exception ex)
                {
                    // Goes through the normal error path, so nothing is recorded when logging is
                    // off.
                    Logger.LogError(ex);
                }
            }
        }


        /// <summary>
        /// Handle returned by LogMessageBegin for Container and Atomic messages and passed back to
        /// LogMessageEnd, which takes its Id, Category, SubCategory, Priority and Severity for the
        /// end entry. Disposing it only stops the stopwatch; no end entry is written unless
        /// LogMessageEnd is called.
        /// </summary>
        public class LogMessageContext : IDisposable
        {
            /// <summary>
            /// Started in the constructor; its elapsed time becomes both the Duration of the end
            /// entry and the offset that Stop adds to StartTimeUTC.
            /// </summary>
            private Stopwatch m_sw = new Stopwatch();

            /// <summary>
            /// startTimeUTC is the begin entry's TimeStamp, which is either the caller's start time
            /// or the moment the begin entry was built.
            /// </summary>
            public LogMessageContext(Guid id, string category, string subCat, int priority, TraceEventType severity, DateTime startTimeUTC)
            {
                this.Id          = id;
                this.Category    = category;
                this.SubCategory = subCat;
                this.Priority    = priority;
                this.Severity    = severity;
                this.StartTimeUTC = startTimeUTC;
                m_sw.Start();
            }

            public Guid Id { get; private set; }
            public string Category  { get; private set; }
            public string SubCategory { get; private set; }
            public int Priority { get; private set; }
            public TraceEventType Severity { get; private set; }
            /// <summary>
            /// Live elapsed time while the stopwatch runs; it stays fixed once Stop or Dispose has
            /// been called.
            /// </summary>
            public TimeSpan TimeSpan { get { return m_sw.Elapsed; } }

            /// <summary>
            /// Private, so the start is only used through Stop, which turns it into an end time.
            /// </summary>
            private DateTime StartTimeUTC { get; set; }

            /// <summary>
            /// Stops the stopwatch and returns start plus elapsed ticks, e.g. a start of
            /// 10:00:00.000 UTC with 1.5 s elapsed gives 10:00:01.500 UTC. The end time therefore
            /// follows the stopwatch rather than the wall clock at the moment of the call.
            /// </summary>
            internal DateTime Stop()
            {
                m_sw.Stop();
                return StartTimeUTC.AddTicks(m_sw.Elapsed.Ticks);
            }

            /// <summary>
            /// Stopping here freezes TimeSpan, so a context disposed before LogMessageEnd reports
            /// the time up to disposal as Duration.
            /// </summary>
            public void Dispose()
            {
                m_sw.Stop();
            }
        }


        /// <summary>
        /// Config keys and fixed strings; the LoggingServiceCfg_* values are appSettings keys read
        /// by the static properties of Logger.
        /// </summary>
        internal class Constants
        {
            /// <summary>
            /// Category of every entry written through _LogBasicInternal; those entries reach the
            /// block only when a trace source of this name is configured.
            /// </summary>
            public static string BASIC_LOGGING_CATEGORY = "General";

            /// <summary>
            /// Key of the extended property that WaitForEmptyMessageQueue puts on its marker entry,
            /// with the wait time in milliseconds as value.
            /// </summary>
            public static readonly string LoggingInfoProperty_FlushDispatchQueue = "FlushDispatchQueue";

            /// <summary>
            /// Read once by Enabled; the accepted values are handled there.
            /// </summary>
            public const string LoggingServiceCfg_Enabled = "DataManagement.Common.Logging.Enabled";

            public const string LoggingServiceCfg_ServiceMachine = "DataManagement.Common.Logging.ServiceMachine";

            public const string LoggingServiceCfg_LogFile = "DataManagement.Common.Logging.LogFile";

            public const string LoggingServiceCfg_SerializeProperties = "DataManagement.Common.Logging.SerializeProperties";

            public const string LoggingServiceCfg_ApplicationName = "DataManagement.Common.Logging.ApplicationName";

            public const string LoggingServiceCfg_ViewerExePath = "DataManagement.Common.Logging.Viewer.Path";

            public const string LoggingServiceCfg_ViewerAcceptLocalMessagesOnly = "DataManagement.Common.Logging.Viewer.AcceptLocalMessagesOnly";

            public const string LoggingServiceCfg_ViewerPort = "DataManagement.Common.Logging.Viewer.Port";

            public const string LoggingServiceCfg_ViewerExeAutoLaunch = "DataManagement.Common.Logging.Viewer.AutoLaunch";

            public const string LoggingDefaultViewerExeName = "DataManagement.Common.Messaging.Viewer.exe";


            /// <summary>
            /// Read by the ExtType properties, which return the raw setting or null when the key is
            /// absent.
            /// </summary>
            public const string LoggingClientWcfExtType = "DataManagement.Common.Logging.Client.WCF.ExtType";

            public const string LoggingServerWcfExtType = "DataManagement.Common.Logging.Server.WCF.ExtType";

            public const string LoggingClientWseExtType = "DataManagement.Common.Logging.Client.WSE.ExtType";

            public const string LoggingServerWseExtType = "DataManagement.Common.Logging.Server.WSE.ExtType";



            public class Categories
            {
                /// <summary>
                /// Logging uses this as the Category for LogEntries that it generates
                /// </summary>
                public const string LoggingLibrary = "DataManagement.Common.Logging";
                
            }

            public class PropertyValues
            {
                /// <summary>
                /// Text of end entries when LogMessageEnd gets a blank message, and of every entry
                /// built from a MessageEnd.
                /// </summary>
                public const string LogMessageEnd_Message = "End Log Message";

            }

        }


        /// <summary>
        /// Parsed case-insensitively from the Enabled setting; False is the result for a missing or
        /// unparsable value.
        /// </summary>
        public enum EnabledStatus
        {
            /// <summary>
            /// Default
            /// </summary>
            False,

            True,

            /// <summary>
            /// Logging turns on only while a debugger is attached, and that is checked once, during
            /// initialization.
            /// </summary>
            DebugOnly
        }

        #endregion

        #region Private/Internal (args sorted alphabetically)
        /// <summary>
        /// Stored in every entry's extended properties under "LogMessageSystemData"; it carries the
        /// message id, parent id, message type, subcategory and thread details of the entry.
        /// </summary>
        internal class LogMessageSystemData
        {
            /// <summary>
            /// Cache of ToString; it can be kept because every property has a private setter and is
            /// set only in the constructor.
            /// </summary>
            private string m_toString;

            /// <summary>
            /// A null thread info becomes id -1, and instance id and description are copied only
            /// when the id is positive, so a ThreadInfo with Id 0 is recorded the same as none. A
            /// null subcategory becomes an empty string.
            /// </summary>
            public LogMessageSystemData(Guid messageId, Guid? parentMessageId, MessageType messType,
                                                        string subCategory, ThreadInfo mangThreadInfo, ThreadInfo mangParentThreadInfo)
            {
                this.MessageId       = messageId;
                this.ParentMessageId = parentMessageId;
                this.MessageType     = messType;
                this.SubCategory     = subCategory == null ? String.Empty : subCategory;

                this.ManagedThreadId = mangThreadInfo == null ? -1 : mangThreadInfo.Id;
                if (this.ManagedThreadId > 0)
                {
                    this.ManagedThreadInstId  = mangThreadInfo.InstanceId;
                    this.ManagedThreadDesc    = mangThreadInfo.Description;
                }

                this.ManagedParentThreadId = mangParentThreadInfo == null ? -1 : mangParentThreadInfo.Id;
                if (this.ManagedParentThreadId > 0)
                {
                    this.ManagedParentThreadInstId  = mangParentThreadInfo.InstanceId;
                    this.ManagedParentThreadDesc    = mangParentThreadInfo.Description;
                }
            }

            public Guid MessageId { get; private set; }
            public Guid? ParentMessageId { get; private set; }

            public MessageType MessageType { get; private set; }
            public string SubCategory { get; private set; }


            public int ManagedThreadId { get; private set; }
            public Guid? ManagedThreadInstId { get; private set; }
            public string ManagedThreadDesc { get; private set; }

            public int ManagedParentThreadId { get; private set; }
            public Guid? ManagedParentThreadInstId { get; private set; }
            public string ManagedParentThreadDesc { get; private set; }

            /// <summary>
            /// Builds "Key=Value;" pairs once and caches them, e.g.
            /// "MessageId=&lt;guid&gt;;MessageType=Container;SubCategory=Load;". Parent id and
            /// subcategory are left out when null or blank, and each thread block when its id is
            /// not positive, matching the constructor's -1 default.
            /// </summary>
            public override string ToString()
            {
                if (m_toString == null)
                {
                    var sb = new StringBuilder();

                    sb.Append("MessageId="       + this.MessageId.ToString());
                    sb.Append(";");
                    if (this.ParentMessageId != null)
                    {
                        sb.Append("ParentMessageId=" + this.ParentMessageId.ToString());
                        sb.Append(";");
                    }

                    sb.Append("MessageType="     + this.MessageType.ToString());
                    sb.Append(";");

                    if (! MessagingUtils.StringExtensions.IsNullOrWhiteSpace(this.SubCategory))
                    {
                        sb.Append("SubCategory="     + this.SubCategory);
                        sb.Append(";");
                    }

                    if (this.ManagedThreadId > 0)
                    {
                        sb.Append("ManagedThreadId="     + this.ManagedThreadId.ToString());
                        sb.Append(";");
                        sb.Append("ManagedThreadInstId="   + this.ManagedThreadInstId.ToString());
                        sb.Append(";");
                        sb.Append("ManagedThreadDesc="  + this.ManagedThreadDesc.ToString());
                        sb.Append(";");
                    }

                    if (this.ManagedParentThreadId > 0)
                    {
                        sb.Append("ManagedParentThreadId="     + this.ManagedParentThreadId.ToString());
                        sb.Append(";");
                        sb.Append("ManagedParentThreadInstId="   + this.ManagedParentThreadInstId.ToString());
                        sb.Append(";");
                        sb.Append("ManagedParentThreadDesc="  + this.ManagedParentThreadDesc.ToString());
                        sb.Append(";");
                    }

                    m_toString = sb.ToString();
                }
                return m_toString;
            }
        }
        #endregion


        #region Public

        #region All Instance Members

        #endregion

        #region All Static Members

        #region Public

        #region All

        #endregion
        #endregion


        #region All Private
        /// <summary>
        /// Holds the values the compiler fills in through the Caller attributes on the public
        /// logging methods; _LogMessageInternal copies them into CallingMethod, CallingFile and
        /// CallingLineNumber.
        /// </summary>
        private class CallerInfo
        {
            public CallerInfo(string memberName, string sourceFilePath, int sourceLineNumber)
            {
                this.MemberName       = memberName;
                this.SourceFilePath   = sourceFilePath;
                this.SourceLineNumber = sourceLineNumber;
            }

            public string MemberName { get; private set; }
            public string SourceFilePath { get; private set; }
            public int SourceLineNumber { get; private set; }
        }
        #endregion

        #endregion

        #endregion


        #region Private/Internal
        #region All Instance Members

        #region All Private
        #endregion
        #endregion

        #region All Static Members

        #region All Private

        /// <summary>
        /// Null until _IsInitialized first runs, then string.Empty; only whether it is null is
        /// read, as a run-once flag.
        /// </summary>
        private static string m_initializeAttempted = null;
        /// <summary>
        /// Result of the single initialization attempt, returned by every later _IsInitialized
        /// call.
        /// </summary>
        private static bool m_initialized = false;
        /// <summary>
        /// Exception from the failed test write, if any, exposed through
        /// LoggingInitializationException.
        /// </summary>
        private static Exception m_initializationEx = null;
        /// <summary>
        /// One-shot drain timer, configured in the static constructor and started by _IsInitialized
        /// after a successful test write.
        /// </summary>
        private static System.Timers.Timer m_checkMessageQueueTimer = new System.Timers.Timer();
        /// <summary>
        /// Entries waiting to be written; filled from any thread through _QueueMessage and emptied
        /// by the timer handler or by WaitForEmptyMessageQueue.
        /// </summary>
        private static ConcurrentQueue<LogEntry> m_messageQueue = new ConcurrentQueue<LogEntry>();
        /// <summary>
        /// Managed thread id of the UI thread; -1 means it has not been set.
        /// </summary>
        private static int m_UserInterfaceThread = -1;
        /// <summary>
        /// Cached SerializeProperties result; null until that property is first read.
        /// </summary>
        private static bool? m_SerializeProperties;
        /// <summary>
        /// Default limit, replaced only as a side effect of reading SerializeProperties when the
        /// setting has a positive second value.
        /// </summary>
        private static int m_SerializePropertiesMaxLength = 100000;
        /// <summary>
        /// Cached Enabled result, so the setting is read from config once per process.
        /// </summary>
        private static EnabledStatus? m_Enabled = null;

        static Logger()
        {
            m_checkMessageQueueTimer.Elapsed += _CheckMessageQueueTimer_Elapsed;
            // AutoReset false makes each Elapsed a single shot; the handler restarts the timer
            // when it finishes, so timer drains never overlap and the 250 ms gap counts from the
            // end of the previous drain.
            m_checkMessageQueueTimer.Interval = 250;
            m_checkMessageQueueTimer.AutoReset = false;
            m_checkMessageQueueTimer.Enabled = false;

            // Registers the adapter below with the messaging library; exceptions are swallowed
            // because one escaping a static constructor would make every later use of Logger throw
            // TypeInitializationException.
            try
            {
                Messaging.MessagingConfiguration.Initialize(new MessagingConfiguration());
            }
            catch {}
        }

        /// <summary>
        /// Adapter handing the Logger's settings to the messaging library; every property forwards
        /// to the static member, so values are read at the time of each call.
        /// </summary>
        private class MessagingConfiguration : Messaging.MessagingConfiguration.IMessagingConfiguration
        {
            /// <summary>
            /// Reading this runs the one-time initialization if it has not run yet.
            /// </summary>
            public bool IsEnabled { get { return IsLoggingEnabled(); } }
            public ICollection<string> ServiceMachines { get { return Logger.ServiceMachines; } }
            public string LogFile { get { return Logger.LogFile; } }
            public bool SerializeProperties { get { return Logger.SerializeProperties; } }
            public int SerializePropertiesMaxLength { get { return Logger.SerializePropertiesMaxLength; } }
            public string ApplicationName { get { return Logger.ApplicationName; } }
        }
        #endregion

        #endregion


        #endregion



        #region Public
        #region All Instance Members


        #endregion


        #region All Static Members

        #region Public

        /// <summary>
        /// Read once and cached in m_Enabled. "1" gives True; other text goes through Enum.Parse
        /// ignoring case, so "true", "DebugOnly" or "false" work, while a missing or blank setting
        /// or text that fails to parse leaves False.
        /// </summary>
        public static EnabledStatus Enabled
        {
            get
            {
                if (m_Enabled != null)
                {
                    return m_Enabled.Value;
                }

                var enabledStatus = EnabledStatus.False;

                var enabled = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_Enabled);
                if (MessagingUtils.StringExtensions.IsNullOrWhiteSpace(enabled) == false)
                {
                    if (string.Compare(enabled.Trim(), "1", true) == 0)
                    {
                        enabledStatus = EnabledStatus.True;
                    }
                    else
                    {
                        try
                        {
                            // Enum.Parse also accepts numeric text, so "2" yields DebugOnly.
                            enabledStatus = (EnabledStatus)Enum.Parse(typeof(EnabledStatus), enabled, true);
                        }
                        catch {}
                    }
                }

                // Cached even when the value is False, so a config change after the first read has
                // no effect.
                m_Enabled = enabledStatus;
                return enabledStatus;
            }
        }


        /// <summary>
        /// Not cached; each read parses the setting again. Missing or blank setting gives an empty
        /// list.
        /// </summary>
        public static ICollection<string> ServiceMachines
        {
            get
            {
                var machines = new HashSet<string>();

                var machineNames = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_ServiceMachine);
                if (MessagingUtils.StringExtensions.IsNullOrWhiteSpace(machineNames) == false)
                {
                    // Entries are not trimmed, so "srvA;srvB;srvA" gives two names through the
                    // HashSet but "srvA; srvA" keeps both spellings.
                    var elems = machineNames.Split(';');
                    foreach (string elem in elems)
                    {
                        machines.Add(elem);
                    }
                }

                // Copied from a HashSet, so the order of names need not match the configured
                // order.
                return new List<string>(machines);
            }
        }



        /// <summary>
        /// Not cached; a missing or blank setting is returned as an empty string.
        /// </summary>
        public static string LogFile
        {
            get
            {
                var logFile = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_LogFile);
                if (MessagingUtils.StringExtensions.IsNullOrWhiteSpace(logFile))
                {
                    logFile = String.Empty;
                }

                return logFile;
            }
        }

        /// <summary>
        /// The setting has the form "flag[,maxLength]". The flag is parsed as a Boolean and,
        /// failing that, counts as true only for "1"; e.g. "true,5000" gives true with a limit of
        /// 5000, while "1,0" gives true and leaves the limit at 100000 because only positive limits
        /// are taken. The result is cached after the first read.
        /// </summary>
        public static bool SerializeProperties
        {
            get
            {
                if (m_SerializeProperties != null) return m_SerializeProperties.Value;

                var serializeProperties       = false;
                var serializeProps            = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_SerializeProperties);

                if (MessagingUtils.StringExtensions.IsNullOrWhiteSpace(serializeProps) == false)
                {
                    var values                = serializeProps.Trim().Split(',');
                    if (values != null && values.Length >= 1)
                    {
                        if (Boolean.TryParse(values[0].Trim(), out serializeProperties) == false)
                        {
                            serializeProperties = (string.Compare(values[0].Trim(), "1", StringComparison.OrdinalIgnoreCase) == 0) ? true : false;
                        }

                        if (values.Length >= 2)
                        {
                            var i = -1;
                            if (Int32.TryParse(values[1].Trim(), out i) && i > 0)
                            {
                                m_SerializePropertiesMaxLength = i;
                            }
                        }
                    }
                }

                m_SerializeProperties = serializeProperties;
                return serializeProperties;
            }
        }


        /// <summary>
        /// Changes only after SerializeProperties has been read once, so a caller reading this
        /// first gets the 100000 default.
        /// </summary>
        public static int SerializePropertiesMaxLength
        {
            get
            {
                return m_SerializePropertiesMaxLength;
            }
        }


        /// <summary>
        /// Raw setting; null when the key is missing.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                return ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_ApplicationName);
            }
        }


        /// <summary>
        /// A missing or blank setting gives the default viewer file name; a relative path is
        /// resolved against the folder of the assembly holding this code, not the current
        /// directory.
        /// </summary>
        public static string ViewerExecutablePath
        {
            get
            {
                var exePath = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_ViewerExePath);
                if (MessagingUtils.StringExtensions.IsNullOrWhiteSpace(exePath))
                {
                    exePath = Constants.LoggingDefaultViewerExeName;
                }
                if (Path.IsPathRooted(exePath) == false)
                {
                    exePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), exePath);
                }
                return exePath;
            }
        }


        /// <summary>
        /// Boolean text or "1" means true; anything else or a missing setting is false. Read fresh
        /// on each call.
        /// </summary>
        public static bool ViewerAcceptLocalMessagesOnly
        {
            get
            {
                var retVal = false;
                var val = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_ViewerAcceptLocalMessagesOnly);
                if (!MessagingUtils.StringExtensions.IsNullOrWhiteSpace(val))
                {
                    if (Boolean.TryParse(val.Trim(), out retVal) == false)
                    {
                        retVal = (string.Compare(val.Trim(), "1", StringComparison.OrdinalIgnoreCase) == 0) ? true : false;
                    }
                }
                return retVal;
            }
        }


        /// <summary>
        /// Falls back to MessageReceptionService.DefaultPort when the setting is missing, blank or
        /// not an integer.
        /// </summary>
        public static int ViewerPort
        {
            get
            {
                var retVal = MessageReceptionService.DefaultPort;
                var val = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_ViewerPort);
                if (!MessagingUtils.StringExtensions.IsNullOrWhiteSpace(val))
                {
                    if (Int32.TryParse(val.Trim(), out retVal) == false)
                    {
                        // Int32.TryParse sets its out value to 0 on failure, so the default has to
                        // be restored here.
                        retVal = MessageReceptionService.DefaultPort;
                    }
                }
                return retVal;
            }
        }


        /// <summary>
        /// Read by _IsInitialized to decide whether to start the log viewer after a successful test
        /// write; parsed like ViewerAcceptLocalMessagesOnly.
        /// </summary>
        public static bool ViewerExecutableAutoLaunch
        {
            get
            {
                var retVal = false;
                var val = ConfigurationManager.AppSettings.Get(Constants.LoggingServiceCfg_ViewerExeAutoLaunch);
                if (!MessagingUtils.StringExtensions.IsNullOrWhiteSpace(val))
                {
                    if (Boolean.TryParse(val.Trim(), out retVal) == false)
                    {
                        retVal = (string.Compare(val.Trim(), "1", StringComparison.OrdinalIgnoreCase) == 0) ? true : false;
                    }
                }
                return retVal;
            }
        }


        public static string ClientWcfExtType
        {
            get
            {
                return ConfigurationManager.AppSettings.Get(Constants.LoggingClientWcfExtType);
            }
        }


        public static string ServerWcfExtType
        {
            get
            {
                return ConfigurationManager.AppSettings.Get(Constants.LoggingServerWcfExtType);
            }
        }



        public static string ClientWseExtType
        {
            get
            {
                return ConfigurationManager.AppSettings.Get(Constants.LoggingClientWseExtType);
            }
        }

        public static string ServerWseExtType
        {
            get
            {
                return ConfigurationManager.AppSettings.Get(Constants.LoggingServerWseExtType);
            }
        }


        /// <summary>
        /// The setter forwards the id to the thread-info helper only when it changes, so assigning
        /// the same id again does nothing more.
        /// </summary>
        public static int UserInterfaceThread
        {
            get { return m_UserInterfaceThread; }
            set
            {
                if (value != m_UserInterfaceThread)
                {
                    m_UserInterfaceThread = value;
                    Logging.Internal.CurrentThread_ParentAndCurrentThreadInfo.SetUserInterfaceManagedThreadId(m_UserInterfaceThread);
                }
            }
        }

        /// <summary>
        /// True once _IsInitialized has run, whatever its outcome.
        /// </summary>
        public static bool LoggingInitializationAttempted
        {
            get
            {
                if (m_initializeAttempted != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Null unless the test write during initialization threw.
        /// </summary>
        public static Exception LoggingInitializationException
        {
            get
            {
                return m_initializationEx;
            }
        }



        /// <summary>
        /// The first call anywhere triggers the one-time initialization; after that the result is
        /// true only when initialization succeeded and the Enterprise Library logger itself reports
        /// logging enabled.
        /// </summary>
        public static bool IsLoggingEnabled()
        {
            if (_IsInitialized() == false)
            {
                return false;
            }
            return Microsoft.Practices.EnterpriseLibrary.Logging.Logger.IsLoggingEnabled();
        }



        /// <summary>
        /// Builds a throwaway LogEntry with empty message and title so the private check can run
        /// the category, severity and priority filters without writing anything.
        /// </summary>
        public static bool CanLogMessage(string category, TraceEventType eventType, int priorityId)
        {
            if (IsLoggingEnabled() == false)
            {
                return false;
            }

            return CanLogMessage(new LogEntry(string.Empty, category, priorityId, 0, eventType, string.Empty, null), category);
        }


        /// <summary>
        /// Logs under the "General" category with priority 1 through the queue; the caller
        /// attributes record where the call was made.
        /// </summary>
        public static void LogError(string errorMessage, IDictionary<string,object> properties = null,
                                            [CallerMemberName] string memberName = "",
                                            [CallerFilePath] string sourceFilePath = "",
                                            [CallerLineNumber] int sourceLineNumber = 0)
        {
            _LogBasicInternal(errorMessage, TraceEventType.Error, properties, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }


        /// <summary>
        /// The exception's Message becomes the log text and its full ToString, stack trace
        /// included, goes into the "Exception" property; a null exception logs an empty message
        /// with the properties as given.
        /// </summary>
        public static void LogError(Exception exception, IDictionary<string, object> properties = null,
                                            [CallerMemberName] string memberName = "",
                                            [CallerFilePath] string sourceFilePath = "",
                                            [CallerLineNumber] int sourceLineNumber = 0)
        {
            var msg = string.Empty;
            var extraProps = properties;
            if (exception != null)
            {
                msg = exception.Message;
                // When the caller passes a dictionary, "Exception" is written into that same
                // dictionary, replacing any value the caller stored under that key.
                extraProps = extraProps != null ? extraProps : new Dictionary<string, object>();
                extraProps["Exception"] = exception.ToString();
            }
            _LogBasicInternal(msg, TraceEventType.Error, extraProps, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }


        /// <summary>
        /// Same path as LogError with Warning severity.
        /// </summary>
        public static void LogWarning(string warningMessage, IDictionary<string, object> properties = null,
                                            [CallerMemberName] string memberName = "",
                                            [CallerFilePath] string sourceFilePath = "",
                                            [CallerLineNumber] int sourceLineNumber = 0)
        {
            _LogBasicInternal(warningMessage, TraceEventType.Warning, properties, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }


        /// <summary>
        /// Same path as LogError with Information severity.
        /// </summary>
        public static void LogInformation(string infoMessage, IDictionary<string, object> properties = null,
                                            [CallerMemberName] string memberName = "",
                                            [CallerFilePath] string sourceFilePath = "",
                                            [CallerLineNumber] int sourceLineNumber = 0)
        {
            _LogBasicInternal(infoMessage, TraceEventType.Information, properties, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }


        /// <summary>
        /// Dispatches on runtime type, testing Message first: a Message becomes a begin or plain
        /// entry, a MessageEnd an end entry, and any other MessageBase is ignored.
        /// </summary>
        public static void LogMessage(MessageBase messageBase)
        {
            var messageToLogNow = messageBase as Message;
            if (messageToLogNow != null)
            {
                _LogMessage(messageToLogNow);
                return;
            }

            var messageToLogEnd = messageBase as MessageEnd;
            if (messageToLogEnd != null)
            {
                _LogMessageEnd(messageToLogEnd);
                return;
            }
        }


        /// <summary>
        /// Meant for the scenario where you wish to do a complete logging of a message in one operation.
        /// </summary>
        /// <remarks>
        /// We hide the awareness of MessageId from the caller for the sake of convenience.
        /// </remarks>
        public static void LogMessage(string category, string subCategory, [Localizable(false)] string message,
                                      TraceEventType eventType, int priorityId,
                                      DateTime? startTimeUTC,
                                      IDictionary<string, object> properties,
                                      [CallerMemberName] string memberName = "",
                                      [CallerFilePath] string sourceFilePath = "",
                                      [CallerLineNumber] int sourceLineNumber = 0)
        {
            // One-shot entry of type NA: it gets a fresh id, takes its parent from the message
            // stack and returns no context, so no LogMessageEnd follows.
            _LogMessageInternal(Guid.NewGuid(), null, MessageType.NA, category, subCategory,
                                message, eventType, priorityId, startTimeUTC, properties, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }

        /// <summary>
        /// Uses a fresh message id and no explicit parent, so the parent comes from the message
        /// stack.
        /// </summary>
        public static LogMessageContext LogMessageBegin(string category, string subCategory, [Localizable(false)] string message,
                                      TraceEventType eventType, int priorityId, DateTime? startTimeUTC = null,
                                      IDictionary<string, object> properties = null, bool allowChildMessages = true,
                                      [CallerMemberName] string memberName = "",
                                      [CallerFilePath] string sourceFilePath = "",
                                      [CallerLineNumber] int sourceLineNumber = 0)
        {
            return LogMessageBegin(Guid.NewGuid(), null, category, subCategory, message, eventType, priorityId, startTimeUTC, properties, allowChildMessages, memberName, sourceFilePath, sourceLineNumber);
        }


        /// <summary>
        /// A null messageId is replaced by a fresh Guid. With allowChildMessages true the message
        /// is a Container and is pushed on the message stack; with false it is Atomic and the stack
        /// is left alone. Returns null when logging is off or the entry is filtered out.
        /// </summary>
        public static LogMessageContext LogMessageBegin(Guid? messageId, string category, string subCategory, [Localizable(false)] string message,
                                      TraceEventType eventType, int priorityId,
                                      DateTime? startTimeUTC = null,
                                      IDictionary<string, object> properties = null,
                                      bool allowChildMessages = true,
                                      [CallerMemberName] string memberName = "",
                                      [CallerFilePath] string sourceFilePath = "",
                                      [CallerLineNumber] int sourceLineNumber = 0)
        {
            var messageIdLocal = messageId != null ? messageId.Value : Guid.NewGuid();
            var messType       = allowChildMessages == true ? MessageType.Container : MessageType.Atomic;

            return _LogMessageInternal(messageIdLocal, null, messType, category, subCategory, message, eventType, priorityId, startTimeUTC, properties, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }


        /// <summary>
        /// An explicit parentMessageId replaces the parent taken from the message stack; null keeps
        /// the stack's parent.
        /// </summary>
        public static LogMessageContext LogMessageBegin(Guid messageId, Guid? parentMessageId, string category, string subCategory, [Localizable(false)] string message,
                                      TraceEventType eventType, int priorityId,
                                      DateTime? startTimeUTC = null,
                                      IDictionary<string, object> properties = null,
                                      bool allowChildMessages = true,
                                      [CallerMemberName] string memberName = "",
                                      [CallerFilePath] string sourceFilePath = "",
                                      [CallerLineNumber] int sourceLineNumber = 0)
        {
            var messType = allowChildMessages == true ? MessageType.Container : MessageType.Atomic;
            return _LogMessageInternal(messageId, parentMessageId, messType, category, subCategory, message, eventType, priorityId, startTimeUTC, properties, new CallerInfo(memberName, sourceFilePath, sourceLineNumber));
        }


        /// <summary>
        /// A null context, as returned by a disabled or filtered begin, is ignored, so callers can
        /// pass the begin result straight through.
        /// </summary>
        public static void LogMessageEnd(LogMessageContext logMessCtxt, [Localizable(false)] string message,
                                                                        TraceEventType? eventType = null,
                                                                        DateTime? endTimeUTC = null,
                                                                        IDictionary<string, object> properties = null)
        {
            _LogMessageEnd(logMessCtxt, message, eventType, endTimeUTC, properties);
        }


        /// <summary>
        /// Processes whatever is in the message queue and waits for at most the given number of milliseconds.
        /// </summary>
        /// <remarks>
        /// The LogEntry created by this call is marked with an extended property to allow the log viewer
        /// to keep it from the user.
        /// </remarks>
        /// <param name="milliSeconds"></param>
        public static void WaitForEmptyMessageQueue(int milliSeconds)
        {
            // The drain and the marker write run on a pool thread so the wait can be bounded; if
            // the task is still running when the time is up it carries on in the background. If it
            // fails before the timeout, Wait rethrows as AggregateException.
            Task task = Task.Factory.StartNew(() =>
                {
                    // force processing of the whatever might be in queue....
                    _CheckMessageQueueTimer_Elapsed();

                    var extProps = new Dictionary<string, object>();
                    extProps.Add(Constants.LoggingInfoProperty_FlushDispatchQueue, milliSeconds);

                    // Written directly instead of queued, so it reaches the logging block after
                    // the entries this task drained; callerInfo is null, so no Calling properties
                    // are added.
                    _LogBasicInternal("flush dispatch queue", TraceEventType.Information, extProps, null, false);
                }
            );

            // if result is not returned in amount of time specified, we ignore it (vs. throwing exception).
            task.Wait(milliSeconds);
        }
        #endregion


        #region Internal/Private


        /// <summary>
        /// Runs initialization once: decides from Enabled, writes a test entry to the logging
        /// block, starts the drain timer on success and launches the viewer when configured. Later
        /// calls just return the stored result.
        /// </summary>
        internal static bool _IsInitialized()
        {
            // Because the flag is set before any work, a nested call made while initialization
            // runs returns the current m_initialized instead of starting again.
            if (m_initializeAttempted == null)
            {
                // (Do not attempt to initalize ever again)
                m_initializeAttempted = string.Empty;

                // Account for 'True', 'False' or 'DebugOnly'
                m_initialized = Logger.Enabled == EnabledStatus.True || (Logger.Enabled == EnabledStatus.DebugOnly && Debugger.IsAttached);

                if (m_initialized)
                {
                    // Logging is enabled, so write a first entry to see whether the logging block can be used.
                    try
                    {
                        // Written synchronously to prove the logging block works; any exception
                        // here marks logging as off for the rest of the process.
                        Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(new LogEntry("Application logging subsystem initialized", Constants.Categories.LoggingLibrary, 0, 0, TraceEventType.Information, string.Empty, null));
                        m_initialized = true;

                        // Now that we've initialized, lets get the timer going, for our dispatching out of dispatch queue....
                        m_checkMessageQueueTimer.Start();
                    }
                    catch (Exception ex)
                    {
                        m_initialized = false;
                        m_initializationEx = ex;
                        // Failures go to MessageDispatchService with the configured LogFile, since
                        // the logging block itself just failed.
                        MessageDispatchService.LogMessage(m_initializationEx.ToString(), Logger.LogFile);
                    }

                    // If logging is enabled, automatically launch the viewer when so configured.
                    if (m_initialized  && Logger.ViewerExecutableAutoLaunch == true)
                    {
                        try
                        {
                            // A launch that returns a status other than Success is reported the
                            // same way as an exception, with the exception text appended when
                            // present; neither case changes m_initialized.
                            var launchResult = LogViewer.Launch();
                            if (launchResult.Status != LogViewer.LaunchResultType.Success)
                            {
                                var errMess = launchResult.Status.ToString();
                                if (launchResult.Exception != null)
                                {
                                    errMess += Environment.NewLine + launchResult.Exception;
                                }

                                MessageDispatchService.LogMessage(errMess, Logger.LogFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageDispatchService.LogMessage(ex.ToString(), Logger.LogFile);
                        }
                    }

                }
            }

            // Every call after the first ends up here directly.
            return m_initialized;
        }



        /// <summary>
        /// Checks in order: logging on, a trace source configured under this exact category name, a
        /// source level that admits the severity, then the block's ShouldLog filters. The lookup
        /// uses the category argument, so end entries whose categories are added only after this
        /// check are still matched to their source.
        /// </summary>
        private static bool CanLogMessage(LogEntry logEntry, string category)
        {
            if (IsLoggingEnabled() == false)
            {
                return false;
            }

            LogSource traceSource;
            if (!Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Writer.TraceSources.TryGetValue(category, out traceSource))
            {
                return false;
            }

            // SourceLevels and TraceEventType share bit values, so the AND tests whether the
            // source admits this severity; e.g. SourceLevels.Warning (7) with Information (8)
            // gives 0 and is rejected, while Error (2) gives 2 and passes.
            if (((int)traceSource.Level & (int)logEntry.Severity) == 0)
            {
                return false;
            }

            if (Microsoft.Practices.EnterpriseLibrary.Logging.Logger.ShouldLog(logEntry) == false)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Shared path for LogError, LogWarning, LogInformation and the flush marker: category
        /// "General", empty subcategory, priority 1, type NA, timestamp now.
        /// </summary>
        private static void _LogBasicInternal(string message, TraceEventType eventType, IDictionary<string, object> properties = null,
                                              CallerInfo callerInfo = null, bool placeInQueue = true)
        {
            _LogMessageInternal(Guid.NewGuid(), null, MessageType.NA, Constants.BASIC_LOGGING_CATEGORY, string.Empty, message, eventType, 1, null, properties, callerInfo, placeInQueue);
        }


        /// <summary>
        /// Main builder for entries from the public API. Returns a context only for Container and
        /// Atomic types; NA entries and entries refused by the checks give null.
        /// </summary>
        private static LogMessageContext _LogMessageInternal(Guid messageId, Guid? parentMessageId, MessageType logMessType, string category, string subCategory, string message, TraceEventType severity, int priorityId, 
                                                             DateTime? startTimeUTC,
                                                             IDictionary<string, object> properties,
                                                             CallerInfo callerInfo, bool placeInQueue = true)
        {
            if (Logger.IsLoggingEnabled() == false)
            {
                return null;
            }

            // The caller's start time, when given, becomes the entry's timestamp and the context's
            // start, so the end time computed by Stop is measured from it.
            DateTime timeStamp = startTimeUTC != null ? startTimeUTC.Value : DateTime.UtcNow;

            var log = new LogEntry(message, category, priorityId, 0, severity, string.Empty, null);
            if (CanLogMessage(log, category) == false)
            {
                return null;
            }

            log.TimeStamp = timeStamp;


            if (properties != null && properties.Count > 0)
            {
                // Copying into a new dictionary keeps the keys added below out of the caller's
                // dictionary; the values themselves are shared.
                log.ExtendedProperties = new Dictionary<string, object>(properties);
            }
            else
            {
                log.ExtendedProperties = new Dictionary<string, object>();
            }

            // If caller has bothered to include a source file path, include
            // it in the log record...
            if (callerInfo != null)
            {
                // These keys overwrite any caller property of the same name.
                log.ExtendedProperties["CallingMethod"] = callerInfo.MemberName;
                log.ExtendedProperties["CallingFile"] = callerInfo.SourceFilePath;
                log.ExtendedProperties["CallingLineNumber"] = callerInfo.SourceLineNumber;
            }

            Guid? parentMessId;

            // Identify which message, if any, is the 'parent' message, and add it to the
            // call stack, as necessary----while future message logging will know what the
            // 'current' messageid.
            if (logMessType == MessageType.Container)
            {
                // Start of Message: this MessageId is added to the LogMessageStack so that
                // subsequent messages get it as their parent.
                parentMessId = Internal.CurrentThread_LogMessageStack.Add(messageId, message);
            }
            else 
            {
                // Log Message Stack is not changed, but this Log Message should the current stack
                // support the parent.
                parentMessId = Internal.CurrentThread_LogMessageStack.Parent();
            }

            // .. if the caller handed us a non-null parent message id, then treat the message as such.  We
            // may replace the thing we got off of the stack or simply return something if we didn't get one off
            // of the stack....
            if (parentMessageId != null)
            {
                parentMessId = parentMessageId;
            }


            // Thread details are taken from the calling thread now, because the entry is written
            // later on the timer thread.
            var thdInfo = Internal.CurrentThread_ParentAndCurrentThreadInfo.Get(null); 
            var sysData = new LogMessageSystemData(messageId, parentMessId, logMessType, subCategory, thdInfo.Current, thdInfo.Parent);
            log.ExtendedProperties["LogMessageSystemData"] = sysData;

            // With placeInQueue false the entry is wrapped and written on the calling thread at
            // once; only the WaitForEmptyMessageQueue marker takes that path.
            if (placeInQueue)
            {
                _QueueMessage(log);
            }
            else
            {
                _ProcessMessage(log);
            }

            // The context starts from log.TimeStamp, so Stop measures from the same instant the
            // begin entry shows.
            if (logMessType == MessageType.Container || logMessType == MessageType.Atomic)
            {
                return new LogMessageContext(messageId, category, subCategory, priorityId, severity, log.TimeStamp);
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Path for Message objects from the messaging library: ids, parent id, thread info and
        /// properties come from the message itself, and the message stack is neither read nor
        /// changed.
        /// </summary>
        private static void _LogMessage(Message message)
        {
            if (Logger.IsLoggingEnabled() == false)
            {
                return;
            }

            DateTime timeStamp = message.StartTime != null ? message.StartTime.Value : DateTime.UtcNow;

            var log = new LogEntry(message.DisplayMessage, message.Category, message.Priority, 0, message.Severity, string.Empty, null);
            if (CanLogMessage(log, message.Category) == false)
            {
                return;
            }

            log.TimeStamp = timeStamp;

            // A begin message is recorded as Container and anything else as NA; this path never
            // produces Atomic.
            var mt = message.IsBeginMessage == true ? MessageType.Container : MessageType.NA;

            LogMessageSystemData sysData;
            if (message.Props != null && message.Props.Count > 0)
            {
                log.ExtendedProperties = new Dictionary<string, object>();
                foreach (var prop in message.Props)
                {
                    log.ExtendedProperties.Add(prop.Key, prop.Value);
                }
            }
            else
            {
                log.ExtendedProperties = new Dictionary<string, object>();
            }

            // Overwrites any "LogMessageSystemData" key that came in through Props.
            sysData = new LogMessageSystemData(message.Id, message.ParentId, mt, message.SubCategory, message.ThreadInfo, message.ParentThreadInfo);
            log.ExtendedProperties["LogMessageSystemData"] = sysData;

            _QueueMessage(log);
        }


        /// <summary>
        /// End entries from a MessageEnd object: the text is always the fixed end message, and the
        /// system data carries no parent, subcategory or thread details.
        /// </summary>
        private static void _LogMessageEnd(MessageEnd messageEnd)
        {
            if (Logger.IsLoggingEnabled() == false)
            {
                return;
            }

            // At this point the entry has a severity but no priority or category, so ShouldLog's
            // filters run on those defaults.
            var log = new LogEntry { Severity = messageEnd.Severity };
            if (CanLogMessage(log, messageEnd.Category) == false)
            {
                return;
            }

            log.TimeStamp = messageEnd.EndTime != null ? messageEnd.EndTime.Value : DateTime.UtcNow;
            log.Message = Constants.PropertyValues.LogMessageEnd_Message;
            log.Categories.Add(messageEnd.Category);
            log.Severity = messageEnd.Severity;

            LogMessageSystemData sysData;
            if (messageEnd.Props != null && messageEnd.Props.Count > 0)
            {
                log.ExtendedProperties = new Dictionary<string, object>();
                foreach (var prop in messageEnd.Props)
                {
                    log.ExtendedProperties.Add(prop.Key, prop.Value);
                }
            }
            else
            {
                log.ExtendedProperties = new Dictionary<string, object>();
            }

            sysData = new LogMessageSystemData(messageEnd.Id, null, MessageType.End, null, null, null);
            log.ExtendedProperties["LogMessageSystemData"] = sysData;

            _QueueMessage(log);
        }

        /// <summary>
        /// Closes a message begun with LogMessageBegin: stops the context's stopwatch, writes an
        /// end entry with the begin entry's category, subcategory and priority, removes the id from
        /// the message stack and records the Duration.
        /// </summary>
        private static void _LogMessageEnd(LogMessageContext logMessCtxt, string message, TraceEventType? eventType, DateTime? endTimeUTC, IDictionary<string, object> properties)
        {
            if (Logger.IsLoggingEnabled() == false || logMessCtxt == null)
            {
                return;
            }

            // Called before the filter check, so the stopwatch stops even when the end entry is
            // filtered out.
            var timeStamp = logMessCtxt.Stop();

            // The filter check uses the end entry's own severity and the begin message's priority.
            var log = new LogEntry { Priority = logMessCtxt.Priority, Severity = eventType ?? logMessCtxt.Severity };
            if (CanLogMessage(log, logMessCtxt.Category) == false)
            {
                return;
            }

            // An explicit endTimeUTC wins over start plus elapsed; Duration below still comes from
            // the stopwatch, so the two can differ.
            log.TimeStamp = endTimeUTC != null ? endTimeUTC.Value : timeStamp;
            // A blank message falls back to "End Log Message"; the chosen text is also handed to
            // the message stack Remove.
            log.Message = MessagingUtils.StringExtensions.IsNullOrWhiteSpace(message) == true ? Constants.PropertyValues.LogMessageEnd_Message : message;
            log.Categories.Add(logMessCtxt.Category);
            if (eventType != null && eventType.HasValue)
            {
                log.Severity = eventType.Value;
            }
            else
            {
                log.Severity = logMessCtxt.Severity;
            }

            // Without properties the entry keeps the ExtendedProperties dictionary it was created
            // with, and the keys below are added to that one.
            if (properties != null && properties.Count > 0)
            {
                log.ExtendedProperties = new Dictionary<string, object>(properties);
            }

            // Runs after the filter check, so it is reached only when the end entry is going to be
            // queued.
            Internal.CurrentThread_LogMessageStack.Remove(logMessCtxt.Id, log.Message);

            // End entries carry the begin's id with type End and no thread details, so their
            // ToString lists no thread fields.
            LogMessageSystemData sysData = new LogMessageSystemData(logMessCtxt.Id, null, MessageType.End, logMessCtxt.SubCategory, null, null);
            log.ExtendedProperties["LogMessageSystemData"] = sysData;
            // Stored as a TimeSpan; _ProcessMessage wraps it like any other value before the
            // write.
            log.ExtendedProperties["Duration"] = logMessCtxt.TimeSpan;

            _QueueMessage(log);
        }



        /// <summary>
        /// Places a LogEntry in the message queue.
        /// </summary>
        /// <param name="obj"></param>
        private static void _QueueMessage(object obj)
        {
            // Anything other than a LogEntry, null included, is dropped without notice.
            var entry = obj as LogEntry;
            if (entry == null) return;

            m_messageQueue.Enqueue(entry);
        }

        /// <summary>
        /// Timer event adapter; WaitForEmptyMessageQueue calls the parameterless overload directly.
        /// </summary>
        private static void _CheckMessageQueueTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            _CheckMessageQueueTimer_Elapsed();
        }

        /// <summary>
        /// Drains until TryDequeue finds the queue empty, so entries enqueued while the drain runs
        /// are written in the same pass.
        /// </summary>
        private static void _CheckMessageQueueTimer_Elapsed()
        {
            LogEntry logEntry;
            try
            {
                // ConcurrentQueue lets this loop run on the timer thread while a
                // WaitForEmptyMessageQueue task drains at the same time; each entry is dequeued by
                // only one of them.
                while (m_messageQueue.TryDequeue(out logEntry))
                {
                    _ProcessMessage(logEntry);
                }
            }
            finally
            {
                // Only want a single ticket in the message queue at any given time...
                m_checkMessageQueueTimer.Start();
            }
        }


        /// <summary>
        /// Wraps the extended property values in property value objects before the
        /// LogEntry is written.
        /// </summary>
        /// <param name="mess"></param>
        private static void _ProcessMessage(LogEntry mess)
        {
            // Replacement dictionary holding wrapped values; it is swapped in only when the entry
            // has properties.
            var newExtendedProps = new Dictionary<string, object>();

            if (mess.ExtendedProperties != null && mess.ExtendedProperties.Count > 0)
            {
                foreach (var extProp in mess.ExtendedProperties.Keys)
                {
                    var val = mess.ExtendedProperties[extProp];
                    // Null values are copied as null and values already wrapped are kept, so
                    // processing the same entry twice does not wrap twice; e.g. the TimeSpan under
                    // "Duration" and the LogMessageSystemData object both become
                    // PropertyValueObject instances.
                    if (val != null && val is MessagingUtils.PropertyValueObject == false && val is MessagingUtils.PropertyValueObjectComposite == false)
                    {
                        newExtendedProps[extProp] = new MessagingUtils.PropertyValueObject(val);
                    }
                    else
                    {
                        newExtendedProps[extProp] = val;
                    }
                }

                // Keys are unchanged; an entry with no properties keeps its original dictionary.
                mess.ExtendedProperties = newExtendedProps;
            }


            // Exceptions from the write are not caught here. On the timer thread, one failing
            // entry ends that drain; the timer is still restarted, so the next tick drains the rest.
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(mess);
        }


        #endregion
        #endregion
        #endregion
    }
}
