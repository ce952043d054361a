/*
 * Keeps a stack of begin-message ids in the logical call context so nested log calls can find the
 * id of their enclosing message. LogStack is an immutable linked stack: Push returns a new node
 * over the old one, Pop returns the tail, and every chain ends at one shared EmptyStack.
 * CurrentThread_LogMessageStack reads the stack from a Wrapper stored under Wrapper's type name
 * and edits it through LogMessageIdsStack. It stores a new Wrapper after each change. LogData's
 * Deleted flag is mutable, so removal can mark entries in place, and later lookups pop marked
 * entries off the top.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DataManagement.Common.Logging.Internal
{
    [Serializable]
    sealed class LogStack<T> : IStack<T>, IEnumerable<T>
    {
        readonly T head;
        readonly IStack<T> tail;

        private LogStack(T head, IStack<T> tail)
        {
            this.head = head;
            this.tail = tail;
        }

        /// <summary>
        /// A node is never empty; emptiness is represented only by EmptyStack.
        /// </summary>
        public bool IsEmpty { get { return false; } }

        public T Peek() { return head; }

        public IStack<T> Pop() { return tail; }

        /// <summary>
        /// The receiver is unchanged, so callers must keep the returned stack.
        /// </summary>
        public IStack<T> Push(T value) { return new LogStack<T>(value, this); }

        /// <summary>
        /// Yields from top to bottom until it reaches EmptyStack.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            IStack<T> pointer = this;
            while (pointer.IsEmpty == false)
            {
                yield return pointer.Peek();
                pointer = pointer.Pop();
            }
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>
        /// Walks the whole chain on every read, which takes time proportional to depth.
        /// </summary>
        public int Count
        {
            get
            {
                var count = 0;
                IEnumerator<T> enumerator = GetEnumerator();
                while (enumerator.MoveNext())
                    count++;
                return count;
            }
        }

        /// <summary>
        /// One instance per T, so all stacks of a given T end at it.
        /// </summary>
        static readonly EmptyStack empty = new EmptyStack();

        public static IStack<T> Empty
        {
            get { return empty; }
        }

        [Serializable]
        sealed class EmptyStack : IStack<T>, IEnumerable<T>
        {
            public bool IsEmpty { get { return true; } }
            /// <summary>
            /// Peek and Pop here throw, so callers check IsEmpty or Count first.
            /// </summary>
            public T Peek() { throw new Exception("Empty stack"); }
            public IStack<T> Push(T value) { return new LogStack<T>(value, this); }
            public IStack<T> Pop() { throw new Exception("Empty stack"); }
            public IEnumerator<T> GetEnumerator() { yield break; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            public int Count { get { return 0; } }
        }
    }

    sealed class Wrapper : MarshalByRefObject
    {
        public IStack<LogData> Value { get; set; }
    }

    [Serializable]
    class LogData
    {
        public LogData(Guid id, bool deleted)
        {
            Id = id;
            Deleted = deleted;
        }

        public Guid Id { get; set; }
        public bool Deleted { get; set; }
    }

    /// <summary>
    /// Ideally we wouldn't need this class and we would be using ParentAndCurrentThreadInfo class. 
    /// But CallContext class stupidly clears logical data when something is deserialized from some foreign call context.
    /// So we need to the following bunch of terms over there to have this working.
    /// </summary>
    class CurrentThread_LogMessageStack
    {
        #region Public
        /// <summary>
        /// Returns the nearest non-deleted enclosing id, or null if there is none, and pushes
        /// beginMessageId. For example, with stack [A] and A live, Add(B) returns A and leaves [B,
        /// A]. A null argument changes nothing and returns null.
        /// </summary>
        public static Guid? Add(Guid? beginMessageId, string mess = null)
        {
            if (beginMessageId.HasValue == false)
                return beginMessageId;

            Wrapper wrapper = CallcontextUtils.GetCallcontextLogicalData<Wrapper>();
            IStack<LogData> parentIds = wrapper != null ? wrapper.Value : null;
            // A missing Wrapper or a null Value both count as an empty stack.
            if (parentIds == null)
                parentIds = LogStack<LogData>.Empty;

            var messStack = new LogMessageIdsStack(parentIds);
            return messStack.Add(beginMessageId.Value);
        }

        /// <summary>
        /// Not read-only: through LogMessageIdsStack.Parent it pops deleted entries off the top and
        /// stores the result. With no Wrapper it returns null and writes nothing.
        /// </summary>
        public static Guid? Parent()
        {
            Guid? parentId = null;
            Wrapper wrapper = CallcontextUtils.GetCallcontextLogicalData<Wrapper>();
            IStack<LogData> parentIds = wrapper != null ? wrapper.Value : null;
            if (parentIds != null)
            {
                var messStack = new LogMessageIdsStack(parentIds);
                parentId = messStack.Parent();
            }

            return parentId;
        }

        /// <summary>
        /// A null id or an empty stack leaves the context untouched.
        /// </summary>
        public static void Remove(Guid? messageId, string mess = null)
        {
            if (messageId.HasValue == false)
                return;

            Wrapper wrapper = CallcontextUtils.GetCallcontextLogicalData<Wrapper>();
            IStack<LogData> parentIds = wrapper != null ? wrapper.Value : null;
            if (parentIds == null)
                parentIds = LogStack<LogData>.Empty;

            if (parentIds.Count > 0)
            {
                var messStack = new LogMessageIdsStack(parentIds);
                messStack.Remove(messageId.Value);
            }
        }
        #endregion

        #region Private
        class LogMessageIdsStack
        {
            IStack<LogData> m_logMessIds = LogStack<LogData>.Empty;

            public LogMessageIdsStack()
            {
            }

            public LogMessageIdsStack(IStack<LogData> messages)
            {
                m_logMessIds = messages;
            }
            /// <summary>
            /// Parent runs first, so deleted entries on top are dropped before the push and the
            /// returned id is the live enclosing one.
            /// </summary>
            public Guid? Add(Guid beginMessageId)
            {
                Guid? parentId = Parent();
                m_logMessIds = m_logMessIds.Push(new LogData(beginMessageId, false));
                CallcontextUtils.SetCallcontextLogicalData<Wrapper>(new Wrapper() { Value = m_logMessIds });

                return parentId;
            }

            /// <summary>
            /// For example, [B(deleted), A] pops B, stores [A] and returns A. If every entry is
            /// deleted, the stack ends empty and null is returned.
            /// </summary>
            public Guid? Parent()
            {
                Guid? parentId = null;

                while (m_logMessIds.Count > 0)
                {
                    LogData parentData = m_logMessIds.Peek();
                    if (!parentData.Deleted)
                    {
                        parentId = parentData.Id;
                        break;

                    }
                    m_logMessIds = m_logMessIds.Pop();
                    CallcontextUtils.SetCallcontextLogicalData<Wrapper>(new Wrapper() { Value = m_logMessIds });
                }

                return parentId;
            }

            /// <summary>
            /// If messageId is the top live entry, it is marked and popped. Otherwise every live
            /// match deeper down is only marked and stays in place until later Parent calls pop it
            /// off the top. For example, with [C, B, A], Remove(B) marks B, then Remove(C) pops C,
            /// and the next Parent pops B and returns A.
            /// </summary>
            public void Remove(Guid messageId)
            {
                Guid? parentId = Parent();
                if (parentId.HasValue)
                {
                    if (parentId.Value == messageId)
                    {
                        // Marking as well as popping lets any other stack still holding this
                        // LogData skip it in Parent.
                        m_logMessIds.Peek().Deleted = true;
                        m_logMessIds = m_logMessIds.Pop();
                        CallcontextUtils.SetCallcontextLogicalData<Wrapper>(new Wrapper() { Value = m_logMessIds });
                        return;
                    }

                    // Lazy query, evaluated again by the foreach after Any.
                    IEnumerable<LogData> datas = m_logMessIds.Where(x => x.Id == messageId && !x.Deleted);

                    if(datas != null && datas.Any())
                    {
                        foreach (var data in datas)
                            data.Deleted = true;

                        // Stored again although the stack's shape is unchanged, because only flags
                        // changed.
                        CallcontextUtils.SetCallcontextLogicalData<Wrapper>(new Wrapper() { Value = m_logMessIds });
                    }
                }
            }
        }
        #endregion Private
    }
}
