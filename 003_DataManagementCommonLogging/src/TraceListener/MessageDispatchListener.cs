#region Using Directives

using System.Diagnostics;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DataManagement.Common.Messaging;
using System;
using DataManagement.Common.Messaging.Utils;

#endregion Using Directives

namespace DataManagement.Common.Logging.TraceListener 
{
    #region Enterprise Library CustomTraceListener

    /// <summary>
	/// This delegates message to the Common Message Dispatch Service.  Enterprise Library LogMessage Configuration is used to obtain the general settings.
	/// In addition to this settings ByteTraceServices uses the dispatch specific settings.  The sharing of underlying message services allows messages
	/// genereated thru Logging APIs like the virtual files to be serialized. Wtih this the notification of many parallel threads can be serialized into
	/// a meaning full sequence.
	/// </summary>
    [ConfigurationElementType(typeof(CustomTraceListenerData))]
    public class MessageDispatchListener : System.Diagnostics.TraceListener
    {
        #region Consts

        /// <summary>
        /// These names have to match the attribute keys on the listener entry in the Enterprise
        /// Library configuration.
        /// </summary>
        private class Constants
        {
            public const string DispatchDestination_CfgAttribute      = "dispatchDestination";
            public const string DispatchLogFileName_CfgAttribute      = "dispatchLogFileName";
            public const string DispatchLogFileCreation_CfgAttribute  = "dispatchLogFileCreation";
        }

        #endregion Consts

        private MessageDispatchService  m_messageDispatchService;
        private Boolean                 m_initializedMessageDispatchService;

        public MessageDispatchListener()
            : base()
        {
        }

        /// <summary>
        /// This implements the base classes Close() method. We release the local message dispatch service here.
        /// </summary>
        public override void Close()
        {
            // A service already made is disposed, even when logging has been disabled since. A
            // listener that never traced fetches the service through the lazy getter, so closing
            // it tries to create the service first. When logging is disabled or creation
            // failed, it returns early and base.Close is skipped.
            var messageDispatchService = m_messageDispatchService ?? GetMessageDispatchService();

            if (messageDispatchService == null) return;

            messageDispatchService.Dispose();

            base.Close();
        }

        #region TraceListener Override Section

        /// <summary>
        /// Write and WriteLine drop plain text on purpose; only structured LogEntry data passed
        /// through TraceData gets dispatched.
        /// </summary>
        public override void Write(string message)
        {
            // This Trace Listener configuration prevents tracing DataManagement.* from retrieving here.
            // Note: Logging's DataManagement.* configuration is to enable the Internal Logging Service to evaluate tracing for proper dispatch.
            return ;
        }

        public override void WriteLine(string message)
        {
            // This Trace Listener configuration prevents tracing DataManagement.* from retrieving here.
            // Note: Logging's DataManagement.* configuration is to enable the Internal Logging Service to evaluate tracing for proper dispatch.
            return ;
        }

        public override void TraceData(TraceEventCache eventCache, string source, 
            TraceEventType eventType, int id, object data)
        {
        
            // Part of Enterprise Library's Logging Source code.  Matched Public Method Signature.
            var logEntry = data as Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry;

            // Data that is not an Enterprise Library LogEntry is ignored.
            if (logEntry == null) return;

            //
            // 1. Get Common Message Dispatcher
            //
            var messageDispatchService = GetMessageDispatchService();

            if (messageDispatchService == null) return;

            string category     = string.Empty;
            string subCategory  = string.Empty;
            string message      = logEntry.Message;

            var    messageType      = DataManagement.Common.Messaging.MessageType.Instant;
            // Gets a fresh id by default; it is replaced by the packed system data when that data
            // is present, so Begin and End entries can be matched.
            var    messageId        = Guid.NewGuid();
            Guid?  messageParentId  = null;

            var    messageTimeStamp = logEntry.TimeStamp ;

            MessageDispatchService.ThreadInfo messageThreadInfo = null;
            MessageDispatchService.ThreadInfo parentThreadInfo  = null;

            //
            // Unwind the LogEntities to obtain a message category.  Use only one for now, as we don't have the internal structure
            // to plumb in this information; but is isn't feasibly hard to do so.
            //
            if (logEntry.Categories != null && logEntry.Categories.Count > 0)
            {
                // Only the first category is used. Categories is a set, so which element comes
                // first is not guaranteed when there are several.
                var enumerator = logEntry.Categories.GetEnumerator();

                enumerator.MoveNext();

                category  = enumerator.Current;
            }

            IDictionary<string, object> propertiesRef = logEntry.ExtendedProperties;

            //
            // Deep down inside we packed LogMessageSystemData that diagramate properties for our messaging services.  We stored this object serialized
            // into Logging's ExtendedProperties. So when a layer up the CategorySource and Category fields are used to differentiate message padigm;
            // underneath we interpret this packed object to determine what paradigm we have.
            //
            bool flushMessage = false;
            // Stays at -1 when the flush property has no value or its value does not parse as an
            // int, and -1 is what gets passed to FlushDispatchQueue.
            int  broadcastCount = -1;

            if (logEntry.ExtendedProperties != null &&
                logEntry.ExtendedProperties.Count > 0 && logEntry.ExtendedProperties.ContainsKey("LogMessageSystemData"))  
            {
                var logMessageSystemData         = logEntry.ExtendedProperties["LogMessageSystemData"] as PropertyValueObject;

                var logMessageSystemDataObject = (logMessageSystemData != null) ? logMessageSystemData.Object as Logger.LogMessageSystemData : null;

                if (logMessageSystemDataObject != null)
                {
                    messageId       = logMessageSystemDataObject.MessageId;
                    messageParentId = logMessageSystemDataObject.ParentMessageId;
                    subCategory     = logMessageSystemDataObject.SubCategory;
                    messageType     = logMessageSystemDataObject.MessageType;

                    // Thread info is built only for a positive managed thread id that has an
                    // instance id, otherwise it is left null.
                    if (logMessageSystemDataObject.ManagedThreadId  > 0 && logMessageSystemDataObject.ManagedThreadInstId != null)
                    {
                        messageThreadInfo = new MessageDispatchService.ThreadInfo(logMessageSystemDataObject.ManagedThreadId, logMessageSystemDataObject.ManagedThreadInstId.Value, logMessageSystemDataObject.ManagedThreadDesc, Logger.UserInterfaceThread);
                    }

                    if (logMessageSystemDataObject.ManagedParentThreadId > 0 && logMessageSystemDataObject.ManagedParentThreadInstId != null)
                    {
                        parentThreadInfo = new MessageDispatchService.ThreadInfo(logMessageSystemDataObject.ManagedParentThreadId, logMessageSystemDataObject.ManagedParentThreadInstId.Value, logMessageSystemDataObject.ManagedParentThreadDesc, Logger.UserInterfaceThread);
                    }
                }

                // Copies the properties before removing the internal entry, so the caller's
                // LogEntry.ExtendedProperties is left unchanged.
                propertiesRef = new Dictionary<string, object>(logEntry.ExtendedProperties);

                propertiesRef.Remove("LogMessageSystemData") ;

                object propertyValue = null;

                // Just having the flush key present turns the entry into a flush request, whatever
                // its value, and a flush request sends no message.
                flushMessage = propertiesRef.TryGetValue(Logger.Constants.LoggingInfoProperty_FlushDispatchQueue, out propertyValue);

                if (flushMessage)
                {
                    if (propertyValue != null) int.TryParse(propertyValue.ToString(), out broadcastCount);
                }
            }

            //
            // 2. Redirect Enterprise Trace thru to the Message Service we have instantiated above.
            //
            if (flushMessage)
            {
                messageDispatchService.FlushDispatchQueue(broadcastCount);
                return ;
            }

            switch (messageType)
            {
                case DataManagement.Common.Messaging.MessageType.Instant :
                    messageDispatchService.SendMessage(messageParentId, category, subCategory, message, logEntry.Priority, logEntry.Severity, messageTimeStamp , messageThreadInfo , parentThreadInfo, propertiesRef ); 
                break;

                // InstantBegin and Begin both open a message under MessageId, so later entries can
                // use it as their parent.
                case  DataManagement.Common.Messaging.MessageType.InstantBegin :
                case DataManagement.Common.Messaging.MessageType.Begin :
                    messageDispatchService.SendMessageBegin(messageId, messageParentId, category, subCategory, message, logEntry.Priority, logEntry.Severity, messageTimeStamp , messageThreadInfo, parentThreadInfo , propertiesRef );
                break;

                case DataManagement.Common.Messaging.MessageType.End :
                    // End sends no parent or thread info; the dispatch service has to match it to
                    // its Begin by MessageId alone.
                    messageDispatchService.SendMessageEnd(messageId, category, logEntry.Severity , messageTimeStamp , propertiesRef ); 
                break;

                default :
                break;
            }
        }

        #endregion TraceListener Override Section

        /// <summary>
        /// This class is the Dispose Pattern of the system.  As we have a localized Common Message Service, Dispose releases it.
        /// </summary>
        /// <param name="disposing">
        /// Indicates if Dispose is being called explicitly or implicitly.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose closes the service. The finalizer path skips it because the
            // service may already have been finalized.
            if (!disposing) return;

            Close();
        }

        #region File Open/Creation

        /// <summary>
        /// This will retrieve an open file for logging.  This will open multiple percept files if a new common message dispatch service is created (useful for multiple ETL threads).  
        /// </summary>
        /// <returns>Log File to use.</returns>
        private MessageDispatchService GetMessageDispatchService()
        {
            //
            // We file the close cycle when the process recycle. Logging.Stop won't but normally doesn't recycle process.
            //
            if (!Logger.IsLoggingEnabled()) return null;

            //
            // Open up Service
            //
            if (!m_initializedMessageDispatchService)
            {
                // The flag is set before configuration is read, so a failed setup is not retried:
                // the error is logged once and every later call gets a null service.
                m_initializedMessageDispatchService = true;

                // 1. Gather dispatch configuration.  Most the basic tracing configuration is merge from the main Logging API.
                // This section is used for configuring where the dispatch messages are delivered.  If you pipe out to percept you need a percept file.
                // You can do a console dispatch which means just ouput the formatted message immediately or you can gather the message output
                // against a virtual memory mapped file.  This memory mapped files can be merged among multiple process in the same file system. 
                // The processes can be somewhat hierachial where processesA kick off procesessB which each reference the same merged file system path.
                //
                Exception dispatchException  = null;

                MessageDispatchService.DispatchType? dispatch = null;
                     
                String logFileName     = String.Empty;
                var    logFileCreation = MessageDispatchService.OpenLogFileType.Default;

                try
                {
                    if (Attributes.Count > 0)
                    {
                        if (Attributes.ContainsKey(Constants.DispatchDestination_CfgAttribute))
                        {
                            dispatch = (MessageDispatchService.DispatchType) Enum.Parse(typeof(MessageDispatchService.DispatchType), Attributes[Constants.DispatchDestination_CfgAttribute]);
                        } else {
                            // Missing or unparsable attributes are caught just below and logged
                            // instead of being thrown out of the trace call.
                            throw new Exception("MessageDispatchListener cannot find required configuration attribute 'dispatchDestination'.");
                        } 

                        if (Attributes.ContainsKey(Constants.DispatchLogFileName_CfgAttribute))
                        {
                            logFileName = Attributes[Constants.DispatchLogFileName_CfgAttribute];
                        }

                        if (Attributes.ContainsKey(Constants.DispatchLogFileCreation_CfgAttribute))
                        {
                            logFileCreation = (MessageDispatchService.OpenLogFileType) Enum.Parse(typeof(MessageDispatchService.OpenLogFileType), Attributes[Constants.DispatchLogFileCreation_CfgAttribute]);
                        }
                    } else {
                        throw new Exception("MessageDispatchListener cannot find configuration Attributes.");
                    }
                }    
                catch (Exception exc)
                {   
                    dispatchException  = exc;
                }

                //
                // Create an Common Message Service
                // 
                if (dispatchException == null)
                {
                    // Dispatch always has a value here, because any path that leaves it null
                    // throws before this point.
                    m_messageDispatchService = MessageDispatchService.CreateDispatch(Logger.ServiceMachines, Logger.LogFile, dispatch.Value, logFileName, logFileCreation, ref dispatchException);
                }

                if (dispatchException != null)
                {
                    // This error is logged through the Logger while inside listener setup. Because
                    // the initialized flag is already set, the nested call returns null rather
                    // than recursing.
                    Logger.LogMessage("DataManagement.Common.Logging", GetType().Name, dispatchException.ToString(), TraceEventType.Error, 1, null, null); 
                }
            }

            return m_messageDispatchService;
        }
        #endregion File Open/Creation
    }

    #endregion Enterprise Library CustomTraceListener
}
