/*
 * Keeps at most one value per type in the thread's call context, keyed by the type's full name.
 * Setting null frees that slot instead of storing null. The logical variants use the logical call
 * context, which flows with the call, while the plain ones use local data.
 */
using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Internal
{
    /// <summary> Encapsulate how we set/retrieve thread call context data.</summary>
    class CallcontextUtils
    {
        public static void SetCallcontextData<T>(T contextData)
        {
            string name = typeof(T).ToString();
            if (contextData != null)
                CallContext.SetData(name, contextData);
            else
                CallContext.FreeNamedDataSlot(name);
        }

        /// <summary>
        /// LogicalSetData keeps the value with the logical call context. A null argument frees the
        /// same named slot that the non-logical setter uses.
        /// </summary>
        public static void SetCallcontextLogicalData<T>(T contextData)
        {
            string name = typeof(T).ToString();
            if (contextData != null)
                CallContext.LogicalSetData(name, contextData);
            else
                CallContext.FreeNamedDataSlot(name);
        }

        public static T GetCallcontextData<T>()
        {
            // An empty slot yields null. That is returned as null for a reference T, but the cast
            // throws when T is a value type.
            return (T)CallContext.GetData(typeof(T).ToString());
        }

        public static T GetCallcontextLogicalData<T>()
        {
            return (T)CallContext.LogicalGetData(typeof(T).ToString());
        }

        public static void FreeCallcontextData<T>()
        {
            CallContext.FreeNamedDataSlot(typeof(T).ToString());
        }
    }
}
