/*
 * Wraps one shared MessageViewer behind static members, so callers can query, launch and close the
 * log viewer without handling the viewer object. Every member goes through Instance, which creates
 * the viewer from Logger's viewer settings on first use.
 */
using System;
using DataManagement.Common.Messaging;

namespace DataManagement.Common.Logging
{
    public class LogViewer
    {
		
        private static MessageViewer		m_logViewer;
        /// <summary>
        /// Initialization runs only when no instance is cached, so Logger settings changed after
        /// the first call are not applied.
        /// </summary>
        private static MessageViewer Instance()
		{
			if (m_logViewer==null)
			{
				MessageViewer.Initialize(Logger.ViewerExecutablePath, Logger.ViewerAcceptLocalMessagesOnly, Logger.ViewerPort);
				m_logViewer = MessageViewer.Instance();
			}
			return m_logViewer;
		}
        public static bool IsLoggingEnabled { get { return Instance().IsMessagingEnabled(); } }
        public static string ExecutableName { get { return Instance().ExecutableName; } }
        public static bool IsRunning { get { return Instance().IsRunning(); } }
		public static LaunchResult Launch() {return new LaunchResult(Instance().Launch());}
		public class LaunchResult
		{
			internal LaunchResult(MessageViewer.LaunchResult res)
			{
				// The cast maps by underlying value, so LaunchResultType member order must match
				// MessageViewer.LaunchResult's status values.
				Status = (LaunchResultType)res.Status;
				Exception = res.Exception;
			}
			public LaunchResultType Status {get; private set;}
			public Exception Exception {get; private set;}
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
        public static void Close()
        {
            Instance().Close();
        }
    }
}
