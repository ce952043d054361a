using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// The context property that the logging attribute contributes: it puts an InterceptSink in
    /// front of each object of the context, so the object's intercept attributes run around its calls.
    /// </summary>
    internal sealed class InterceptProperty : IContextProperty, IContributeObjectSink
    {
        private readonly Type m_activationType;

        public InterceptProperty(Type activationType)
        {
            m_activationType = activationType;
        }

        public IMessageSink GetObjectSink(MarshalByRefObject obj, IMessageSink nextSink)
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
