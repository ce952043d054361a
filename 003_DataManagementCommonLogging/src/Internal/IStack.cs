using System.Collections.Generic;

namespace DataManagement.Common.Logging.Internal
{
    /// <summary>
    /// An immutable stack: Push and Pop return another stack.
    /// </summary>
    interface IStack<T> : IEnumerable<T>
    {
        bool IsEmpty { get; }

        int Count { get; }

        T Peek();

        IStack<T> Pop();

        IStack<T> Push(T value);
    }
}
