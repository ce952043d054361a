using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Contexts;
using System.Threading;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Defines a synchronization context that post/send the call back to the remoting context.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Disable for this class." )]
    internal sealed class ContextSynchronizationContext : PassThroughSynchronizationContext
    {
        // The remoting context to call back to.
        private readonly Context m_context;

        /// <summary>Initializes a new instance of the <see cref="ContextSynchronizationContext" /> class.</summary>
        /// <param name="passThroughSyncContext">The pass through synchronization context.</param>
        /// <param name="ctx">The context.</param>
        /// <exception cref="System.ArgumentNullException">ctx</exception>
        private ContextSynchronizationContext( SynchronizationContext passThroughSyncContext, Context ctx )
            : base( passThroughSyncContext )
        {
            // When called from the public constructor, ctx is Thread.CurrentContext at
            // construction time. Callbacks return to that remoting context, not to wherever Post
            // or Send is called.
            if ( ctx == null )
                throw new ArgumentNullException( "ctx" );
            m_context = ctx;
        }

        /// <summary>Initializes a new instance of the <see cref="ContextSynchronizationContext" /> class.</summary>
        /// <param name="passThroughSyncContext">The pass through synchronization context.</param>
        public ContextSynchronizationContext( SynchronizationContext passThroughSyncContext )
            : this( passThroughSyncContext, Thread.CurrentContext )
        {
        }

        protected override SynchronizationContext CreateCopy( SynchronizationContext copiedPassThroughSyncContext )
        {
            // A copy keeps the same remoting context and wraps the base class's copy of the
            // pass-through context.
            return new ContextSynchronizationContext( copiedPassThroughSyncContext, m_context );
        }

        protected override void CreateSendOrPostCallback( SendOrPostCallback d, Object state )
        {
            // CrossContextDelegate takes no arguments, so state reaches the callback through the
            // closure.
            var ccd = new CrossContextDelegate(
                          delegate
                          {
                              d.Invoke( state );
                          } );
            // DoCallBack runs the delegate inside m_context and returns only after d has returned.
            this.m_context.DoCallBack( ccd );
        }
    }
}
