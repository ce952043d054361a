#region Using Directives

using System;
using System.ComponentModel;

using DataManagement.Common.Logging;
using DataManagement.Common.Logging.Internal;

#endregion Using Directives

namespace DataManagement.Common.Logging.Threading
{
    #region LoggingBackgroundWorker

    /// <summary>
    /// This wrapper is to ensure we can correlate thread results to the thread invocation. The normal Log Trace APIs issue an invocation but we need a return path.
    /// By linking the return thread results to the parent invocation the return is correlated to the same tree hireachy allowing one to playback correlatedly as single stream.
    /// </summary>
    public class LoggingBackgroundWorker : BackgroundWorker
    {
        /// <summary>
        /// Create a background worker.
        /// </summary>
        /// <param name="description">Description of thread or reference to start of all thread joins.</param>
        public LoggingBackgroundWorker(string description = null)
            : base()
        {
            // Parent id and thread info are captured in the constructor on the creating thread,
            // not in RunWorkerAsync, so a worker that is built on one thread and started on
            // another reports the thread that built it.
            Description = (description == null) ? GetType().Name : description;
            ParentThreadCurrentBeginMessageId  = CurrentThread_LogMessageStack.Parent();
            ParentThreadInfo = CurrentThread_ParentAndCurrentThreadInfo.Get();

            this.DoWork += LoggingBackgroundWorker_DoWork;

            this.ProgressChanged += LoggingBackgroundWorker_ProgressChanged;
            this.RunWorkerCompleted += LoggingBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Progress events run on the thread that started the worker, and this handler pushes the
        /// parent id there so progress messages join the same tree.
        /// </summary>
        private void LoggingBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ParentThreadCurrentBeginMessageId.HasValue)
            {
                CurrentThread_LogMessageStack.Add(ParentThreadCurrentBeginMessageId.Value);
            }
        }

        /// <summary>
        /// Subscribed only once DoWork starts, and added after the first progress handler, so it
        /// runs after the push and pops the same id again.
        /// </summary>
        private void LoggingBackgroundWorker_AfterProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (ParentThreadCurrentBeginMessageId.HasValue)
            {
                CurrentThread_LogMessageStack.Remove(ParentThreadCurrentBeginMessageId.Value);
            }
        }

        private Guid?  ParentThreadCurrentBeginMessageId { get; set; }
        private ParentAndCurrentThreadInfo ParentThreadInfo { get; set; }
        private string Description { get; set; }
        private bool   RemoveParentMessageIdOnCompletion { get; set; }

        private void LoggingBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The balancing pop handlers are hooked up at the start of each run and unhooked in
            // LoggingBackgroundWorker_AfterRunWorkerCompleted, so they are attached only while a
            // run is in progress.
            ProgressChanged += LoggingBackgroundWorker_AfterProgressChanged;
            RunWorkerCompleted += LoggingBackgroundWorker_AfterRunWorkerCompleted;

            var loggingWorker = sender as LoggingBackgroundWorker;

            if (loggingWorker == null) return;

            var parentThreadInfo = (loggingWorker.ParentThreadInfo == null) ? null : loggingWorker.ParentThreadInfo.Current;

            // DoWork runs on a pool thread, so the parent thread info and description have to be
            // set here before the body logs anything.
            CurrentThread_ParentAndCurrentThreadInfo.Set(parentThreadInfo, loggingWorker.Description);

            if (loggingWorker.ParentThreadCurrentBeginMessageId.HasValue)
            {
                CurrentThread_LogMessageStack.Add(loggingWorker.ParentThreadCurrentBeginMessageId.Value);
            }
        }

        /// <summary>
        /// Takes the id pushed in LoggingBackgroundWorker_DoWork and the thread info off the pool
        /// thread once every DoWork handler has run or thrown, so later work there does not log
        /// under them.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            try
            {
                base.OnDoWork(e);
            }
            finally
            {
                CurrentThread_LogMessageStack.Remove(ParentThreadCurrentBeginMessageId);
                CurrentThread_ParentAndCurrentThreadInfo.Clear();
            }
        }

        /// <summary>
        /// Pushes the parent id for the completion handlers; LoggingBackgroundWorker_AfterRunWorkerCompleted is added later, so
        /// it runs afterwards and pops it.
        /// </summary>
        void LoggingBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ParentThreadCurrentBeginMessageId.HasValue)
            {
                CurrentThread_LogMessageStack.Add(ParentThreadCurrentBeginMessageId.Value);
            }
        }

        /// <summary>
        /// Unsubscribes itself and the second progress handler first, so a reused worker does not
        /// pile up a set of pop handlers for each run.
        /// </summary>
        void LoggingBackgroundWorker_AfterRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressChanged -= LoggingBackgroundWorker_AfterProgressChanged;
            RunWorkerCompleted -= LoggingBackgroundWorker_AfterRunWorkerCompleted;

            if (ParentThreadCurrentBeginMessageId.HasValue)
            {
                CurrentThread_LogMessageStack.Remove(ParentThreadCurrentBeginMessageId.Value);
            }
        }
    }

    #endregion LoggingBackgroundWorker
}
