using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    // If this is set on an object, any new object instantiation will also be in the same Logging context
    // Note you have to derive from LoggingContextObject, and not from ContextBoundObject and annotate with LoggingAttribute
    [Logging]
    public abstract class LoggingContextObject : ContextBoundObject
    {
        protected LoggingContextObject()
        {

        }
    }

    /// <summary>
    /// While logging is enabled, IsContextOK returns false, so each new instance gets its own
    /// context carrying the intercept properties. While it is disabled, objects stay in the
    /// caller's context and nothing is intercepted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class LoggingAttribute : ContextAttribute
    {
        public LoggingAttribute() : base("Logging")
        { 
        }

        public override void Freeze(Context newContext)
        {
            // no-op
        }

        /// <summary>
        /// Checked per construction, so objects created while logging is off are never intercepted.
        /// </summary>
        public override void GetPropertiesForNewContext(IConstructionCallMessage ctorMsg)
        {
            if (Logger.IsLoggingEnabled() == false)
            {
                return;
            }

            ctorMsg.ContextProperties.Add(new ContributeInstallContextSynchronizationContextMessageSink());

            ctorMsg.ContextProperties.Add(new InterceptProperty(ctorMsg.ActivationType));
        }

        public override bool IsNewContextOK(Context newCtx)
        {
            return true;
        }

        public override bool IsContextOK(Context ctx, IConstructionCallMessage ctorMsg)
        {
            return (Logger.IsLoggingEnabled() == false);
        }
    }


    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public class MethodInterceptAttribute : Attribute
    {
        private IPreProcessor m_preProcessor;
        private IPostProcessor m_postProcessor;

        public MethodInterceptAttribute(Type processorType)
        {
            // Two separate instances are created, so the pre- and post-processor never share
            // state, even when the type implements both.
            m_preProcessor = Activator.CreateInstance(processorType) as IPreProcessor;
            m_postProcessor = Activator.CreateInstance(processorType) as IPostProcessor;
        }

        // In case you have an object you'd create directly instead of using an activator
        public MethodInterceptAttribute(object processorObj)
        {
            // One object serves both roles when it implements both interfaces. Each role is null
            // if the object lacks that interface.
            m_preProcessor = processorObj as IPreProcessor;
            m_postProcessor = processorObj as IPostProcessor;
        }

        public IPreProcessor PreProcessor { get { return m_preProcessor; } }
        public IPostProcessor PostProcessor { get { return m_postProcessor; } }
    }
}
