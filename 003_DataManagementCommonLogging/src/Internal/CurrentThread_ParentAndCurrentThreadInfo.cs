/*
 * Caches, per call context, a pair describing the parent and current threads so log entries can
 * relate work across threads. Get builds the pair lazily with no parent on first use and stores
 * it, Set records an explicit parent, and Clear frees the slot. A static record of the
 * application's UI thread is shared by all callers. Its Id is -1 until
 * SetUserInterfaceManagedThreadId supplies a managed thread id, and every new ThreadInfo carries
 * that id as its last argument.
 */
using System;
using System.Threading;

using System.Runtime.Remoting.Messaging;

using DataManagement.Common.Messaging;

namespace DataManagement.Common.Logging.Internal
{
    class CurrentThread_ParentAndCurrentThreadInfo
    {
        /// <summary>
        /// Its Guid is made once and kept when the id is assigned later, so the UI thread's
        /// InstanceId stays the same.
        /// </summary>
        static ThreadInfo m_appManagedUIThreadInfo = new ThreadInfo(-1, Guid.NewGuid(), null, -1);

        public static ParentAndCurrentThreadInfo Get(string description = null)
        {
            // Reads the same slot that CallcontextUtils writes, since both key it by this type's
            // full name.
            ParentAndCurrentThreadInfo threadInfo = (ParentAndCurrentThreadInfo)CallContext.GetData(typeof(ParentAndCurrentThreadInfo).ToString());
            
            if(threadInfo == null)
            {
                // If this thread's Id equals the recorded UI thread Id, the shared UI record
                // replaces the new one, so the UI thread never gets a fresh InstanceId per
                // context.
                ThreadInfo current = CurrentThreadInfo(description);

                // if there is no User Interface Managed Thread...then the current is the UI 
                if (m_appManagedUIThreadInfo.Id == current.Id)
                    current = m_appManagedUIThreadInfo;

                threadInfo = new ParentAndCurrentThreadInfo(null, current);
                Set(threadInfo);
            }
            return threadInfo;
        }

        public static void Set(ThreadInfo parent, string description)
        {
            ThreadInfo current = CurrentThreadInfo(description);

            Set(new ParentAndCurrentThreadInfo(parent, current));
        }

        public static void Clear()
        {
            CallcontextUtils.FreeCallcontextData<ParentAndCurrentThreadInfo>();
        }

        #region Internals...
        internal static void SetUserInterfaceManagedThreadId(Int32 uiManagedThreadId)
        {
            // Builds a new record but reuses the old InstanceId, so identities already handed out
            // stay valid.
            m_appManagedUIThreadInfo = new ThreadInfo(uiManagedThreadId, m_appManagedUIThreadInfo.InstanceId, "Appl UI Thread", uiManagedThreadId);
        }

        static ThreadInfo CurrentThreadInfo(string description = null)
        {
            string details = description == null ? string.Empty : description;
            return new ThreadInfo(Thread.CurrentThread.ManagedThreadId, Guid.NewGuid(), details, m_appManagedUIThreadInfo.Id);
        }

        static void Set(ParentAndCurrentThreadInfo info)
        {
            CallcontextUtils.SetCallcontextData<ParentAndCurrentThreadInfo>(info);
        }
        #endregion
    }

    class ParentAndCurrentThreadInfo
    {
        public ThreadInfo Parent { get; private set; }
        public ThreadInfo Current { get; private set; }

        public ParentAndCurrentThreadInfo(ThreadInfo parent, ThreadInfo current)
        {
            Parent = parent;
            Current = current;
        }
    }
}
