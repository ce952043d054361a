using DataManagement.Common.Logging.Internal;
using DataManagement.Common.Messaging;
using System;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Utils
{
    // Below are predeveloped opt-in attributes which will handle all the important cases. You can obviously create your own.

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
    public class LogMethodAttribute : MethodInterceptAttribute
    {
        /// <summary>
        /// Attribute instances are built whenever reflection reads them. If logging is disabled at
        /// that moment, null is passed, both processors are null, and the attribute does nothing.
        /// </summary>
        public LogMethodAttribute(string category, string subCat, int priorityIdx)
            :
            base( Logger.IsLoggingEnabled() == true ? new LogMethodProcessor(category, subCat, priorityIdx) : null)
        {

        }
    }
}
