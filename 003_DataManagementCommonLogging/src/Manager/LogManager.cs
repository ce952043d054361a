using System;
using DataManagement.Common.Logging.Manager;

namespace DataManagement.Common.Logging.Manager
{
    public static class LogManager
    {
        static ILoggerFactory _loggerFactory;
        /// <summary>
        /// Created lazily on first use; setting null makes the next read fall back to a new
        /// DefaultLoggerFactory.
        /// </summary>
        internal static ILoggerFactory LoggerFactory
        {
            get
            {
                // The check and the assignment are not atomic, so concurrent first calls may each
                // create a factory; that only matters if a factory keeps state.
                if (_loggerFactory == null)
                    _loggerFactory = new DefaultLoggerFactory();

                return _loggerFactory;
            }
            set
            {
                _loggerFactory = value;
            }
        }

        /// <summary>
        /// Injects the Logging Subsystem (found at: Common/Logging) with an ILoggerFactory that will now be used to create
        /// all loggers.  Call this method from your Initializer class.
        /// </summary>
        /// <param name="loggerFactory"></param>
        public static void Initialize(ILoggerFactory loggerFactory)
        {
            // Loggers obtained before this call keep the factory that created them.
            LoggerFactory = loggerFactory;
        }

        public static ILogger GetLogger(Type type)
        {
            // A new logger is created on every call; nothing is cached per type.
            return LoggerFactory.CreateFor(type);
        }
    }
}
