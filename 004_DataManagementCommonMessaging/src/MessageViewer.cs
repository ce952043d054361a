/*
 * Keeps one static viewer descriptor, set by Initialize, and tracks the process it starts. Launch
 * checks its preconditions in a fixed order. It then starts the viewer executable with its port
 * and, optionally, a local-only flag as command-line arguments. Close asks the main window to
 * close and kills the process if that request cannot be made. Port is also read by the dispatch
 * service, and works without Initialize by falling back to the reception default.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// Starts, watches and closes the log viewer program, which receives the dispatched messages on
    /// its port. Initialize once with the viewer's path and settings, then use Instance().
    /// </summary>
    public class MessageViewer
    {
        private static MessageViewer m_instance;

        private readonly string m_exePath;
        private readonly bool m_acceptLocalMessagesOnly;
        private readonly int m_port;
        private Process m_process;

        private MessageViewer(string exePath, bool acceptLocalMessagesOnly, int port)
        {
            m_exePath = exePath;
            m_acceptLocalMessagesOnly = acceptLocalMessagesOnly;
            m_port = port;
        }

        public enum LaunchResultType
        {
            Success,
            AlreadyLaunched,
            LoggingNotEnabled,
            ViewerExeNotFound,
            CannotLaunchFromWebApplication,
            Error
        }

        public class LaunchResult
        {
            internal LaunchResult(LaunchResultType status, Exception exception = null)
            {
                Status = status;
                Exception = exception;
            }

            public LaunchResultType Status { get; private set; }

            public Exception Exception { get; private set; }
        }

        public static void Initialize(string exePath, bool acceptLocalMessagesOnly, int port)
        {
            // Calling again replaces the instance. A viewer started through the old instance is
            // then no longer seen by IsRunning or Close.
            m_instance = new MessageViewer(exePath, acceptLocalMessagesOnly, port);
        }

        /// <summary>
        /// The port the viewer receives messages on: the initialized one, or the default.
        /// </summary>
        internal static int Port
        {
            get { return m_instance != null ? m_instance.m_port : MessageReceptionService.DefaultPort; }
        }

        public static MessageViewer Instance()
        {
            if (m_instance == null)
            {
                throw new Exception("MessageViewer has not been initialized.");
            }
            return m_instance;
        }

        public bool IsMessagingEnabled()
        {
            return MessagingConfiguration.IsInitialized && MessagingConfiguration.Instance().IsMessagingEnabled;
        }

        public string ExecutableName
        {
            get { return Path.GetFileName(m_exePath); }
        }

        public bool IsRunning()
        {
            // Only knows the process this instance started; a viewer started any other way counts
            // as not running.
            return m_process != null && !m_process.HasExited;
        }

        public LaunchResult Launch()
        {
            // The check order decides the reported reason. Messaging disabled plus a missing
            // executable reports LoggingNotEnabled.
            if (!IsMessagingEnabled()) { return new LaunchResult(LaunchResultType.LoggingNotEnabled); }
            // Refuses when the AppDomain's configuration file is named web.config, compared
            // ignoring case.
            if (string.Equals(Path.GetFileName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "web.config", StringComparison.OrdinalIgnoreCase)) { return new LaunchResult(LaunchResultType.CannotLaunchFromWebApplication); }
            if (!File.Exists(m_exePath)) { return new LaunchResult(LaunchResultType.ViewerExeNotFound); }
            if (IsRunning()) { return new LaunchResult(LaunchResultType.AlreadyLaunched); }

            try
            {
                // Port 48620 with local-only set gives "-port 48620 -localonly".
                string arguments = "-port " + m_port + (m_acceptLocalMessagesOnly ? " -localonly" : string.Empty);
                m_process = Process.Start(new ProcessStartInfo(m_exePath, arguments) { UseShellExecute = false });
                return new LaunchResult(LaunchResultType.Success);
            }
            catch (Exception ex)
            {
                return new LaunchResult(LaunchResultType.Error, ex);
            }
        }

        public void Close()
        {
            if (!IsRunning()) { return; }
            // CloseMainWindow returns false when there is no main window to ask, and then the
            // process is killed.
            if (!m_process.CloseMainWindow()) { m_process.Kill(); }
            // Waits at most five seconds, then forgets the process whether or not it has exited.
            m_process.WaitForExit(5000);
            m_process = null;
        }
    }
}
