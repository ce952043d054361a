using System;
using System.Collections.Generic;

namespace msclr.interop
{
    /// <summary>
    /// A class used by the marshal_context to manage all the allocated memory.
    /// </summary>
    internal class context_node_base
    {
        public context_node_base() { }

        public static bool _Needs_Context = true;
    }

    /// <summary>
    /// A place holder object used to manage all the allocated memory during the marshalling of native and .net data 
    /// types. It will deallocate all allocated memory upon destruction
    /// </summary>
    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context() { }

        /// <summary>
        /// Walks the list in insertion order and disposes only items implementing IDisposable;
        /// other items are skipped, and nothing is removed from the list.
        /// </summary>
        private void CleanUp()
        {
            foreach (object item in _clean_up_list)
            {
                IDisposable node = item as IDisposable;
                if (node != null)
                    node.Dispose();
            }
        }

        /// <summary>
        /// Work happens only when disposing is true, because this class declares no finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector that no finalizer needs to run for this object.
            GC.SuppressFinalize(this);
        }
    }
}
