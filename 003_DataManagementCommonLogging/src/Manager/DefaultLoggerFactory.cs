/*
 * Provides the fallback ILoggerFactory, whose loggers forward each call to the static Logger. Each
 * call passes a fresh property dictionary holding "Type" set to the full name of the type given to
 * CreateFor. The overloads taking an exception also add "Exception" and, when present,
 * "InnerException".
 */
using System;
using System.Collections.Generic;

namespace DataManagement.Common.Logging.Manager
{
    public class DefaultLoggerFactory : ILoggerFactory
    {
        public ILogger CreateFor(Type type)
        {
            return new DefaultLogger(type);
        }

        internal class DefaultLogger : ILogger
        {
            readonly Type _type;
            public DefaultLogger(Type type)
            {
                _type = type;
            }

            public void Info(string message)
            {
                Logger.LogInformation(message, GetLogProperties());
            }

            public void Warn(string message)
            {
                Logger.LogWarning(message, GetLogProperties());
            }

            public void Warn(string message, Exception exception)
            {
                Logger.LogWarning(message, GetLogProperties(exception));
            }

            public void Error(string message)
            {
                Logger.LogError(message, GetLogProperties());
            }

            public void Error(string message, Exception exception)
            {
                Logger.LogError(message, GetLogProperties(exception));
            }

            private Dictionary<string, object> GetLogProperties(Exception exception)
            {
                var props = GetLogProperties();
                // The exception must not be null, since its InnerException is read directly on the
                // next line.
                props["Exception"] = exception;
                // Only the first level of inner exception is recorded.
                if (exception.InnerException != null)
                {
                    props["InnerException"] = exception.InnerException;
                }
                return props;
            }

            private Dictionary<string, object> GetLogProperties()
            {
                // A new dictionary per call keeps exception keys from one call out of the next.
                return new Dictionary<string, object> { { "Type", _type.FullName } };
            }
        }
    }
}
