using System.Runtime.Remoting.Messaging;
using System.Threading;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Runs each call into the context with a ContextSynchronizationContext installed, so work the
    /// call posts (an await's continuation, say) comes back into this remoting context.
    /// </summary>
    internal sealed class InstallContextSynchronizationContextMessageSink : IMessageSink
    {
        private readonly IMessageSink m_nextSink;

        public InstallContextSynchronizationContextMessageSink(IMessageSink nextSink)
        {
            m_nextSink = nextSink;
        }

        public IMessageSink NextSink
        {
            get { return m_nextSink; }
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            using (new SynchronizationContextReplacer(new ContextSynchronizationContext(SynchronizationContext.Current)))
            {
                return m_nextSink.SyncProcessMessage(msg);
            }
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            using (new SynchronizationContextReplacer(new ContextSynchronizationContext(SynchronizationContext.Current)))
            {
                return m_nextSink.AsyncProcessMessage(msg, replySink);
            }
        }
    }
}
