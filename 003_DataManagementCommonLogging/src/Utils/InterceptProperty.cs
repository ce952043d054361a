using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// The context property that the logging attribute contributes: it puts an InterceptSink in
    /// front of the calls into the context (each logging context object has a context of its own), so the object's intercept attributes run around its calls.
    /// </summary>
    internal sealed class InterceptProperty : IContextProperty, IContributeServerContextSink
    {
        private readonly Type m_activationType;

        public InterceptProperty(Type activationType)
        {
            m_activationType = activationType;
        }

        public IMessageSink GetServerContextSink(IMessageSink nextSink)
        {
            return new InterceptSink(nextSink, m_activationType);
        }

        public string Name
        {
            get { return "InterceptProperty"; }
        }

        public bool IsNewContextOK(Context newCtx)
        {
            return true;
        }

        public void Freeze(Context newContext)
        {
        }
    }
}
