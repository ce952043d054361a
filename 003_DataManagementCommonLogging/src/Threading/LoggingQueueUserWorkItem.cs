#region Using Directives

using System;
using System.Threading;
using DataManagement.Common.Logging.Internal;

#endregion Using Directives

namespace DataManagement.Common.Logging.Threading
{
    #region LoggingQueueUserWorkItem

    /// <summary>
    /// Same as the ThreadPool.QueuesUserWorkItem except in the context of a threading message.
    /// </summary>
    public class LoggingQueueUserWorkItem
    {
        /// <summary>
        /// Executes a user workitem.
        /// </summary>
        /// <param name="callBack">The user action.</param>
        /// <param name="description">A description of thread result from QueueUserWorkItem</param>
        /// <returns>
        /// true if the action was successfully queued;
        /// otherwise, false if the callback parameter is null
        /// or if unable to queue it for execution.
        /// </returns>
        public static bool QueueUserWorkItem(WaitCallback callBack, string description)
        {
            return QueueUserWorkItem(callBack, null, description);
        }

        /// <summary>
        /// Executes a user workitem.
        /// </summary>
        /// <param name="callBack">The user action.</param>
        /// <param name="state">The state passed to the user action.</param>
        /// <param name="description">A description of thread result from QueueUserWorkItem</param>
        /// <returns>
        /// true if the action was successfully queued;
        /// otherwise, false if the callback parameter is null
        /// or if unable to queue it for execution.
        /// </returns>
        public static bool QueueUserWorkItem(WaitCallback callBack, object state, string description)
        {
            if (callBack == null)
            {
                return false;
            }

            // The parent id and thread info are captured here on the queuing thread, because the
            // pool thread runs with an empty message stack of its own.
            var localState = new CallbackData();

            // A null description falls back to the class name, so the thread info always carries a
            // label.
            localState.Description = (description == null) ? typeof(LoggingQueueUserWorkItem).Name : description;
            localState.ParentMessageId = CurrentThread_LogMessageStack.Parent();
            localState.ParentThreadInfo = CurrentThread_ParentAndCurrentThreadInfo.Get();
            localState.WaitCallback = callBack;
            localState.State = state;

            // The wrapper callback gets the captured state, not the caller's state; the caller's
            // state is handed on inside CallbackData.
            return ThreadPool.QueueUserWorkItem(new WaitCallback(_InternalNewThreadCallback), localState);
        }

        private static void _InternalNewThreadCallback(object obj)
        {
            var localData         = obj as CallbackData;

            // With no parent thread info, Set gets null, so the pool thread is still labelled with
            // the description but has no parent link.
            var parentThreadInfo = (localData.ParentThreadInfo == null) ? null : localData.ParentThreadInfo.Current;

            CurrentThread_ParentAndCurrentThreadInfo.Set(parentThreadInfo, localData.Description);

            // The parent id is pushed before the user callback runs, so every message the callback
            // logs is grouped under the queuing thread's context.
            if (localData.ParentMessageId.HasValue)
            {
                CurrentThread_LogMessageStack.Add(localData.ParentMessageId.Value);
            }

            // The pushed id and the thread info are taken off again once the callback returns or
            // throws, so later work on this pool thread does not log under them.
            try
            {
                localData.WaitCallback(localData.State);
            }
            finally
            {
                CurrentThread_LogMessageStack.Remove(localData.ParentMessageId);
                CurrentThread_ParentAndCurrentThreadInfo.Clear();
            }
        }

        private class CallbackData
        {
            public ParentAndCurrentThreadInfo ParentThreadInfo { get; set; }
            public Guid?       ParentMessageId;
            public string      Description { get; set; }
            public WaitCallback  WaitCallback;
            public object      State;
        }
    }

    #endregion LoggingQueueUserWorkItem
}
