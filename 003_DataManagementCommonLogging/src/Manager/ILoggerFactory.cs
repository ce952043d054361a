/*
 * Contract for creating an ILogger bound to a given type.
 */
using System;

namespace DataManagement.Common.Logging.Manager
{
    public interface ILoggerFactory
    {
        ILogger CreateFor(Type type);
    }
}
