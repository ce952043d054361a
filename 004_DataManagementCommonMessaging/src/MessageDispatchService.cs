/*
 * Builds Message and MessageEnd records, stamps each with one process identity created lazily and
 * shared by every instance, and writes them under the instance lock to one target chosen at
 * creation. CreateDispatch is the only way to make an instance, and it reports failure through its
 * ref exception instead of throwing. For the Service target it keeps one TCP writer per machine. A
 * writer is connected on the first send, dropped on any write or flush failure, and retried only
 * after a pause once a connect attempt fails. Dispose closes the file writer and every connection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// Turns log entries into messages of this process and sends each one where the dispatch was
    /// created for: the console, a log file (read back by MessageLogReader), or the log viewer's
    /// reception port on each service machine, one serialized record a line.
    /// </summary>
    public class MessageDispatchService : IDisposable
    {
        public enum DispatchType
        {
            Console,
            File,
            Service
        }

        /// <summary>
        /// Only Overwrite changes anything. CreateDispatch opens the file for appending under both
        /// Default and Append.
        /// </summary>
        public enum OpenLogFileType
        {
            /// <summary>Appends to the log file.</summary>
            Default,
            Append,
            /// <summary>Starts the log file anew.</summary>
            Overwrite
        }

        /// <summary>
        /// The thread a message was logged on, as the dispatch is given it.
        /// </summary>
        public class ThreadInfo : Messaging.ThreadInfo
        {
            public ThreadInfo(int threadId, Guid instanceId, string description, int uiThreadID)
                : base(threadId, instanceId, description, uiThreadID)
            {
            }
        }

        /// <summary>
        /// Guards the lazy creation of s_processInfo. That field is shared across all instances, so
        /// the instance lock cannot protect it.
        /// </summary>
        private static readonly object s_processLock = new object();
        private static ProcessInfo s_processInfo;
        /// <summary>
        /// After a failed connect, the machine is skipped for this long before it is tried again.
        /// </summary>
        private static readonly TimeSpan ReconnectDelay = TimeSpan.FromSeconds(1);

        private readonly object m_lock = new object();
        private readonly DispatchType m_dispatch;
        private readonly MessageLogWriter m_fileWriter;
        /// <summary>
        /// Keyed by trimmed machine name; a null value means not connected. This dictionary and
        /// m_nextConnect are read and written only under m_lock.
        /// </summary>
        private readonly Dictionary<string, StreamWriter> m_services = new Dictionary<string, StreamWriter>();
        /// <summary>
        /// Holds the earliest UTC time a machine whose connect failed may be tried again. It is set
        /// only on failure and never cleared.
        /// </summary>
        private readonly Dictionary<string, DateTime> m_nextConnect = new Dictionary<string, DateTime>();

        private MessageDispatchService(DispatchType dispatch, MessageLogWriter fileWriter, ICollection<string> serviceMachines)
        {
            m_dispatch = dispatch;
            m_fileWriter = fileWriter;
            if (serviceMachines != null)
            {
                foreach (string machine in serviceMachines)
                {
                    // Blank names are skipped. Names that match after trimming share one entry: "
                    // hostA" and "hostA" give one key. The comparer is case-sensitive, so "HostA"
                    // and "hosta" stay separate.
                    if (!machine.IsNullOrWhiteSpace()) { m_services[machine.Trim()] = null; }
                }
            }
            // A null list, or one with no usable name, targets the viewer on the local machine.
            // The entry exists for every dispatch type, but only the Service target ever connects
            // it.
            if (m_services.Count == 0) { m_services["localhost"] = null; }
        }

        /// <summary>
        /// This process as its messages name it.
        /// </summary>
        public static ProcessInfo ProcessInfo
        {
            get
            {
                lock (s_processLock)
                {
                    if (s_processInfo == null)
                    {
                        // The application name is taken only if the configuration is initialized
                        // before the first read. After that the cached value keeps whatever was
                        // found, null included.
                        string appName = MessagingConfiguration.IsInitialized ? MessagingConfiguration.Instance().ApplicationName : null;
                        DateTime started;
                        // If reading the start time throws, the moment of this first read stands
                        // in for it.
                        try { started = Process.GetCurrentProcess().StartTime.ToUniversalTime(); }
                        catch (Exception) { started = DateTime.UtcNow; }
                        // The new Guid tells runs apart even when they report the same AppDomain
                        // id and name.
                        s_processInfo = new ProcessInfo(AppDomain.CurrentDomain.Id, Guid.NewGuid(), appName, AppDomain.CurrentDomain.FriendlyName, Environment.MachineName, started);
                    }
                    return s_processInfo;
                }
            }
        }

        /// <summary>
        /// The file named by the listener (logFileName) wins over the application's log file
        /// (logFile). An error is handed back in exception, and null returned.
        /// </summary>
        public static MessageDispatchService CreateDispatch(ICollection<string> serviceMachines, string logFile, DispatchType dispatch,
                                                            string logFileName, OpenLogFileType logFileCreation, ref Exception exception)
        {
            try
            {
                MessageLogWriter fileWriter = null;
                if (dispatch == DispatchType.File)
                {
                    // With logFileName blank and logFile "app.log", app.log is used. With both
                    // blank, the throw below is caught and handed back through exception.
                    string file = logFileName.IsNullOrWhiteSpace() ? logFile : logFileName;
                    if (file.IsNullOrWhiteSpace())
                    {
                        throw new Exception("MessageDispatchService needs a log file for the File dispatch.");
                    }
                    fileWriter = new MessageLogWriter(file, logFileCreation != OpenLogFileType.Overwrite);
                }
                return new MessageDispatchService(dispatch, fileWriter, serviceMachines);
            }
            catch (Exception ex)
            {
                // On success, exception is left as the caller passed it.
                exception = ex;
                return null;
            }
        }

        /// <summary>
        /// Writes one error message straight to a log file, for when logging itself cannot.
        /// Nothing is written when no file is named.
        /// </summary>
        public static void LogMessage(string message, string logFile)
        {
            if (logFile.IsNullOrWhiteSpace()) { return; }
            // Opens its own appending writer, separate from any dispatch instance, and closes it
            // after this one record.
            using (var writer = new MessageLogWriter(logFile, true))
            {
                // Passes false as the final flag, as SendMessage does; SendMessageBegin passes
                // true.
                writer.Write(new Message(ProcessInfo, Guid.NewGuid(), null, "DataManagement.Common.Messaging", string.Empty, message, 0,
                                         TraceEventType.Error, DateTime.UtcNow, null, null, null, false));
            }
        }

        public void SendMessage(Guid? parentId, string category, string subCategory, string message, int priority, TraceEventType severity,
                                DateTime timeStamp, ThreadInfo threadInfo, ThreadInfo parentThreadInfo, IDictionary<string, object> props)
        {
            // A fresh id is made on each call, so no later message can name this one as its
            // parent. SendMessageBegin takes the id from the caller for that purpose.
            Send(new Message(ProcessInfo, Guid.NewGuid(), parentId, category, subCategory, message, priority, severity, timeStamp,
                             Plain(threadInfo), Plain(parentThreadInfo), ToPropertyValues(props), false));
        }

        public void SendMessageBegin(Guid id, Guid? parentId, string category, string subCategory, string message, int priority, TraceEventType severity,
                                     DateTime timeStamp, ThreadInfo threadInfo, ThreadInfo parentThreadInfo, IDictionary<string, object> props)
        {
            Send(new Message(ProcessInfo, id, parentId, category, subCategory, message, priority, severity, timeStamp,
                             Plain(threadInfo), Plain(parentThreadInfo), ToPropertyValues(props), true));
        }

        public void SendMessageEnd(Guid id, string category, TraceEventType severity, DateTime timeStamp, IDictionary<string, object> props)
        {
            // Carries no text or parent. The end is tied to its begin only through the shared id.
            Send(new MessageEnd(ProcessInfo, id, category, severity, timeStamp, ToPropertyValues(props)));
        }

        /// <summary>
        /// Pushes what was sent to the viewer out of the connections' buffers. The file and the
        /// console are written through at once.
        /// </summary>
        public void FlushDispatchQueue(int milliSeconds)
        {
            // Taking the same lock as Send keeps a flush from interleaving with a record being
            // written.
            lock (m_lock)
            {
                // Iterates a copy because Disconnect assigns into m_services. Assigning during
                // enumeration of its own Keys would invalidate the enumerator.
                foreach (var machine in new List<string>(m_services.Keys))
                {
                    try
                    {
                        // A failed flush drops the connection. Disconnect sets no reconnect pause,
                        // so the next Send tries that machine at once.
                        if (m_services[machine] != null) { m_services[machine].Flush(); }
                    }
                    catch (Exception) { Disconnect(machine); }
                }
            }
        }

        public void Dispose()
        {
            lock (m_lock)
            {
                if (m_fileWriter != null) { m_fileWriter.Dispose(); }
                foreach (var machine in new List<string>(m_services.Keys)) { Disconnect(machine); }
            }
        }

        private void Send(MessageBase message)
        {
            lock (m_lock)
            {
                switch (m_dispatch)
                {
                    case DispatchType.File:
                        // m_fileWriter is set whenever the dispatch is File, because
                        // CreateDispatch either builds it or returns null.
                        m_fileWriter.Write(message);
                        break;

                    case DispatchType.Console:
                        string line;
                        // A message that fails to serialize is dropped without any report.
                        if (PropertyValueObjectSerializerManager.SerializeObjectToString(message, out line)) { Console.WriteLine(line); }
                        break;

                    case DispatchType.Service:
                        string record;
                        // Each message is serialized once, and that same line goes to every
                        // machine. If serialization fails, nothing is sent anywhere.
                        if (!PropertyValueObjectSerializerManager.SerializeObjectToString(message, out record)) { return; }
                        foreach (var machine in new List<string>(m_services.Keys))
                        {
                            // Null during the reconnect pause. That machine misses this record,
                            // and nothing is queued for it.
                            var writer = Connect(machine);
                            if (writer == null) { continue; }
                            // Flushing each record hands the line to the viewer at once. Any
                            // failure discards the connection, and this record is lost for that
                            // machine.
                            try { writer.WriteLine(record); writer.Flush(); }
                            catch (Exception) { Disconnect(machine); }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A machine whose viewer doesn't answer is tried again only after a pause, so logging
        /// goes on at full speed while no viewer runs.
        /// </summary>
        private StreamWriter Connect(string machine)
        {
            if (m_services[machine] != null) { return m_services[machine]; }
            DateTime next;
            // A connect failing at 10:00:00.2 sets next to 10:00:01.2. Sends before then skip the
            // machine without trying, and the first send after it tries again.
            if (m_nextConnect.TryGetValue(machine, out next) && DateTime.UtcNow < next) { return null; }
            try
            {
                // The TcpClient constructor connects synchronously, so an unreachable machine
                // holds m_lock, and every caller of Send, until the attempt fails.
                var client = new TcpClient(machine, MessageViewer.Port);
                // UTF-8 without a byte-order mark, so the stream begins directly with the first
                // record line.
                m_services[machine] = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
            }
            catch (Exception)
            {
                m_nextConnect[machine] = DateTime.UtcNow + ReconnectDelay;
            }
            // Returns the new writer, or null after a failed attempt.
            return m_services[machine];
        }

        private void Disconnect(string machine)
        {
            // Errors while closing are swallowed, so the slot below is always cleared.
            try { if (m_services[machine] != null) { m_services[machine].Dispose(); } }
            catch (Exception) { }
            m_services[machine] = null;
        }

        private static Messaging.ThreadInfo Plain(ThreadInfo threadInfo)
        {
            // Records hold the messaging ThreadInfo itself, which is what the reader knows.
            return threadInfo == null ? null : new Messaging.ThreadInfo(threadInfo.Id, threadInfo.InstanceId, threadInfo.Description, threadInfo.UIThreadID);
        }

        private static Dictionary<string, PropertyValue> ToPropertyValues(IDictionary<string, object> props)
        {
            // Both null and an empty dictionary give null, so records carry no property table.
            if (props == null || props.Count == 0) { return null; }
            bool serialize = false;
            int maxLength = 0;
            // Without an initialized configuration, values are converted with serialize false and
            // a maximum length of 0.
            if (MessagingConfiguration.IsInitialized)
            {
                serialize = MessagingConfiguration.Instance().SerializeProperties;
                maxLength = MessagingConfiguration.Instance().SerializePropertiesMaxLength;
            }
            var values = new Dictionary<string, PropertyValue>();
            foreach (var prop in props)
            {
                values[prop.Key] = PropertyValueObject.ToPropertyValue(prop.Value, serialize, maxLength);
            }
            return values;
        }
    }
}
