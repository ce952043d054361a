using System;
using System.Threading;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Defines a .NET context that sets the SynchronizationContext to the target one.
    /// </summary>
    internal sealed class SynchronizationContextReplacer : IDisposable
    {
        // Saved original SynchronizationContext (from construction of current instance)
        private SynchronizationContext m_original;
        // New SynchronizationContext that's set for the life of the current instance
        private SynchronizationContext m_new;

        /// <summary>Initializes a new instance of the <see cref="SynchronizationContextReplacer"/> class.</summary>
        /// <param name="syncContext">The sync context.</param>
        public SynchronizationContextReplacer( SynchronizationContext syncContext )
        {
            // The current context is saved before it is replaced so Dispose can restore it.
            // SynchronizationContext.Current is per thread, so construction and Dispose must run
            // on the same thread.
            m_original = SynchronizationContext.Current;
            m_new = syncContext;
            SynchronizationContext.SetSynchronizationContext( m_new );
        }

        public void Dispose()
        {
            // If code inside the scope installed a different context, restoring would silently
            // discard it. This throws instead, and the original context is then left unrestored.
            if ( SynchronizationContext.Current != m_new )
            {
                throw new InvalidOperationException( "SynchronizationContext was changed unexpectedly." );
            }

            SynchronizationContext.SetSynchronizationContext( m_original );
        }
    }
}
