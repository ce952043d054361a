using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// A message sink that hands each message to a delegate together with the next sink; without
    /// a delegate the message goes straight on to the next sink.
    /// </summary>
    internal sealed class DelegateMessageSink : IMessageSink
    {
        public delegate IMessage SyncProcessMessageDelegate(IMessageSink nextSink, IMessage msg);

        public delegate IMessageCtrl AsyncProcessMessageDelegate(IMessageSink nextSink, IMessage msg, IMessageSink replySink);

        private readonly IMessageSink m_nextSink;
        private readonly SyncProcessMessageDelegate m_syncDelegate;
        private readonly AsyncProcessMessageDelegate m_asyncDelegate;

        public DelegateMessageSink(IMessageSink nextSink, SyncProcessMessageDelegate syncDelegate, AsyncProcessMessageDelegate asyncDelegate)
        {
            m_nextSink = nextSink;
            m_syncDelegate = syncDelegate;
            m_asyncDelegate = asyncDelegate;
        }

        public IMessageSink NextSink
        {
            get { return m_nextSink; }
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            return m_syncDelegate != null ? m_syncDelegate(m_nextSink, msg) : m_nextSink.SyncProcessMessage(msg);
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            return m_asyncDelegate != null ? m_asyncDelegate(m_nextSink, msg, replySink) : m_nextSink.AsyncProcessMessage(msg, replySink);
        }
    }
}
