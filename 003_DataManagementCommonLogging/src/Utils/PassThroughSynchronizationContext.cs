using System;
using System.Threading;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// A synchronization context that posts and sends through another one (or the thread pool when
    /// there is none), and lets the derived class decide how the callback itself is run.
    /// </summary>
    internal abstract class PassThroughSynchronizationContext : SynchronizationContext
    {
        private readonly SynchronizationContext m_passThroughSyncContext;

        protected PassThroughSynchronizationContext(SynchronizationContext passThroughSyncContext)
        {
            m_passThroughSyncContext = passThroughSyncContext;
        }

        protected abstract SynchronizationContext CreateCopy(SynchronizationContext copiedPassThroughSyncContext);

        protected abstract void CreateSendOrPostCallback(SendOrPostCallback d, Object state);

        public override SynchronizationContext CreateCopy()
        {
            return CreateCopy(m_passThroughSyncContext == null ? null : m_passThroughSyncContext.CreateCopy());
        }

        public override void Post(SendOrPostCallback d, Object state)
        {
            SendOrPostCallback callback = s => CreateSendOrPostCallback(d, s);
            if (m_passThroughSyncContext != null) { m_passThroughSyncContext.Post(callback, state); }
            else { ThreadPool.QueueUserWorkItem(s => callback(s), state); }
        }

        public override void Send(SendOrPostCallback d, Object state)
        {
            if (m_passThroughSyncContext != null) { m_passThroughSyncContext.Send(s => CreateSendOrPostCallback(d, s), state); }
            else { CreateSendOrPostCallback(d, state); }
        }
    }
}
