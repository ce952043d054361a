#region Using Directives

using System;

using DataManagement.Common.Messaging;
using DataManagement.Common.Logging.Internal;

#endregion Using Directives

namespace DataManagement.Common.Logging.Threading
{
    #region Class CurrentThread

    /// <summary>
    /// This Logging API is both machine and managed thread identity. A Logging Message Stack is used to perform nesting or grouping of messages.  A common use of this nesting
    /// is when a Threading Context is established and pushes onto the message stack.  Then when a Logging call is in the Tracing of the Threads Body it contains a Message Parent
    /// to the Context ensuring all the threads messages are grouped together in a tree structure.
    /// </summary>
    public class CurrentThread
    {
        #region Public Method Section

        /// <summary>
        /// This will return the current message Stack parent message id.
        /// Return: Guid? found or NEW on top of message stack
        /// </summary>
        public static Guid? MessageId()
        {
            // The id comes from the calling thread's own message stack, so each thread sees only
            // the parents pushed on it or carried to it by the logging thread helpers.
            return CurrentThread_LogMessageStack.Parent();
        }

        #endregion Public Method Section

        #region LogMessageIdContext Class

        /// <summary>
        /// This context block is used to Push and Pop from the internal threads message stack managed here in Logging API.
        /// This API is used in line to create a grouping of messages under a parent context.
        /// </summary>
        public class LogMessageIdContext:  IDisposable
        {
            /// <summary>
            /// Pushes the id as soon as the context is built, so every log call inside the using
            /// block gets this id as its parent.
            /// </summary>
            public LogMessageIdContext(Guid? beginMessageId)
            {
                MessageId = beginMessageId;
                CurrentThread_LogMessageStack.Add(MessageId);
            }

            private Guid? MessageId
            {
                get; set;
            }

            /// <summary>
            /// Pops the same id that was pushed, so nested contexts have to be disposed in the
            /// reverse order of creation to keep the stack matched.
            /// </summary>
            public void Dispose()
            {
                CurrentThread_LogMessageStack.Remove(MessageId);
            }
        }

        #endregion LogMessageIdContext Class
    }
    #endregion Class CurrentThread
}
