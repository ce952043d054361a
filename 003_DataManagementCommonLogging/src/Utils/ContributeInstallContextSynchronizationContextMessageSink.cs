/*
 * Context property that, when a server context is built, places an
 * InstallContextSynchronizationContextMessageSink ahead of the next sink in the chain. It accepts
 * every new context and does nothing on freeze.
 */
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// A context property that creates new instances of
    /// <see cref="InstallContextSynchronizationContextMessageSink"/>.
    /// </summary>
    internal sealed class ContributeInstallContextSynchronizationContextMessageSink : IContextProperty, IContributeServerContextSink
    {
        /// <summary>
        /// Each call wraps the given sink in a new instance.
        /// </summary>
        public IMessageSink GetServerContextSink( IMessageSink nextSink )
        {
            return new InstallContextSynchronizationContextMessageSink( nextSink );
        }

        public string Name
        {
            get { return "ContributeInstallContextSynchronizationContextMessageSink"; }
        }

        public bool IsNewContextOK( Context ctx )
        {
            return true;
        }

        public void Freeze( Context ctx )
        {
        }
    }
}
