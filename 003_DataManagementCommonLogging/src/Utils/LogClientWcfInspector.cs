/*
 * Times and logs each outgoing WCF client call, and puts a correlation header on the request. One
 * per-call LogClientWcfMethodData object is kept in the call context and passed as correlation
 * state. It is filled in stages: BeforeCall records the input arguments, SerializeRequest and
 * DeserializeReply time the original formatter, and BeforeSendRequest adds the header and begins
 * the log message. AfterReceiveReply reads the server's timing header and handles faults.
 * _AfterCall records the outputs and ends the message with an end time that has the logging
 * overhead taken out. An instance built from a service name does the message-inspector work; an
 * instance built from a MethodInfo and formatter does the formatter and parameter work.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.Collections.Generic;
using DataManagement.Common.Logging.Internal;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Utils
{
    internal class LogClientWcfInspector : IClientMessageInspector, IParameterInspector, IClientMessageFormatter
    {
        /// <summary>
        /// Loads the optional extension once per AppDomain from Logger.ClientWcfExtType, read as
        /// "type name,assembly name", using only the first two comma-separated parts. If that fails
        /// (for example, there is no comma, so typeNameParts[1] is out of range), the exception is
        /// logged and m_ILogClientWcfExtension stays null. It also stays null when the created
        /// object does not implement ILogClientWcfExtension.
        /// </summary>
        static LogClientWcfInspector()
        {
            try
            {
                string logClientWcfExtType = Logger.ClientWcfExtType;

                if (logClientWcfExtType.IsNullOrWhiteSpace() == false)
                {
                    string[] typeNameParts = logClientWcfExtType.Split(new char[] { ',' });
                    // CreateInstance is called with ignoreCase true, so the type name is matched
                    // without regard to case.
                    m_ILogClientWcfExtension = Assembly.Load(typeNameParts[1]).CreateInstance(typeNameParts[0], true) as ILogClientWcfExtension;
                }
            }
            catch (Exception ex)
            {
                DataManagement.Common.Messaging.MessageDispatchService.LogMessage(ex.ToString(), DataManagement.Common.Logging.Logger.LogFile);
            }
        }

        /// <summary>
        /// Guards the one-time split of mInfo's parameters into m_inParams and m_outParams, which
        /// is shared by every call made through this instance.
        /// </summary>
        object m_threadLock = new object();
        /// <summary>
        /// Parameters whose values arrive in BeforeCall's inputs, in declaration order; ref
        /// parameters appear here and in m_outParams.
        /// </summary>
        List<ParameterInfo> m_inParams = new List<ParameterInfo>();
        List<ParameterInfo> m_outParams = new List<ParameterInfo>();
        MethodInfo mInfo;
        /// <summary>
        /// Set once the parameter split has been tried, even if it threw, so the split is never
        /// retried.
        /// </summary>
        bool mGetInfoAttempted;
        /// <summary>
        /// Null until ServiceName derives it from mInfo's assembly, when the MethodInfo constructor
        /// was used.
        /// </summary>
        string m_serviceName = null;

        /// <summary>
        /// Non-null only for instances built with the MethodInfo constructor; the formatter methods
        /// throw without it.
        /// </summary>
        IClientMessageFormatter m_originalFormatter = null;

        static ILogClientWcfExtension m_ILogClientWcfExtension;

        internal const string LOG_CATEGORY = "WCFServiceCall";

        public LogClientWcfInspector(string serviceName)
        {
            m_serviceName = serviceName;
        }

        public LogClientWcfInspector(MethodInfo methodInfo, IClientMessageFormatter originalFormatter)
        {
            mInfo = methodInfo;
            m_originalFormatter = originalFormatter;
        }

        object IParameterInspector.BeforeCall(string operationName, object[] inputs)
        {
            // Reuses the call-context object only when its InitializedService flag is set;
            // otherwise a fresh object is made and stored for the later stages of this call.
            LogClientWcfMethodData logClientWcfMethodData = LogClientWcfMethodData.GetLogClientWcfMethodData(LogClientWcfMethodData.GetCallContextEnum.AllowUseExistingIfFromInitializedService);
            // Every entry point wraps its work in StopwatchStartAndStop on TotalLoggingOverheadSW,
            // so that this time can later be removed from the reported end time.
            using (new StopwatchStartAndStop(logClientWcfMethodData.TotalLoggingOverheadSW))
            {
                // Runs until _AfterCall, so it spans the whole client-side call, including
                // logging.
                logClientWcfMethodData.TotalDurationSW.Start();

                logClientWcfMethodData.MethodName = operationName;

                // Usually this should only happen once per type instance, but often ParameterInspectors are created
                // per client call+channel, so with caching of channels/proxies, the overhead is low
                if (mInfo != null && mGetInfoAttempted == false)
                {
                    // The flag is checked again and set under the lock once the lists are
                    // filled, so a concurrent first call neither fills them twice nor reads them
                    // half-filled. A failing GetParameters is tried only once, and the lists stay
                    // as far as they got.
                    lock (m_threadLock)
                    {
                        if (mGetInfoAttempted == false)
                        try
                        {
                            // Out parameters go only to the out list, ref parameters to both
                            // lists, and plain or [In] parameters only to the in list; other
                            // attribute combinations are skipped. Example: Foo(int a, ref string
                            // b, out int c) gives in = [a, b] and out = [b, c].
                            ParameterInfo[] parms = mInfo.GetParameters();
                            if (parms != null)
                            {
                                for (int i = 0; i < parms.Length; ++i)
                                {
                                    if (parms[i].IsOut == true)
                                    {
                                        m_outParams.Add(parms[i]);
                                    }
                                    else if (parms[i].ParameterType.IsByRef == true)
                                    {
                                        m_inParams.Add(parms[i]);
                                        m_outParams.Add(parms[i]);
                                    }
                                    else if (parms[i].Attributes == ParameterAttributes.None || parms[i].IsIn == true)
                                    {
                                        m_inParams.Add(parms[i]);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        // Set after the try block, so it still happens when GetParameters throws.
                        mGetInfoAttempted = true;
                    }
                }

                if (mInfo != null)
                {
                    int inCount = m_inParams.Count;
                    int inputsLen = (inputs == null) ? 0 : inputs.Length;

                    // When the inputs array does not match the in list one to one, no InArgs are
                    // recorded. With Foo above, inputs must have exactly 2 elements.
                    if (inCount != inputsLen)
                    {
                        //Don't log because we haven't implemented support for ref arguments
                    }
                    else
                    {
                        if(inCount > 0)
                        {
                            Dictionary<string, object> setObj = new Dictionary<string, object>();

                            int i = 0;
                            foreach (ParameterInfo pInfo in m_inParams)
                            {
                                // Disable logging for any parameter which contains the term "password"
                                string key = pInfo.Name;
                                // Inputs are paired with names by position. The match is
                                // case-insensitive, so "userPassword" and "PASSWORD" are both
                                // logged as "<hidden>".
                                object val = key.Contains("password", StringComparison.OrdinalIgnoreCase) ? "<hidden>" : inputs[i];

                                setObj.Add(key, val);

                                ++i;
                            }

                            PropertyValueObjectComposite poc = new PropertyValueObjectComposite(setObj);

                            // SetInputProp uses Dictionary.Add, so "InArgs" can be set only once
                            // per data object.
                            logClientWcfMethodData.SetInputProp("InArgs", poc);
                        }
                    }
                }
            }

            // WCF hands this back as correlationState to AfterCall, which is how _AfterCall finds
            // the data for this call.
            return logClientWcfMethodData;
        }

        System.ServiceModel.Channels.Message IClientMessageFormatter.SerializeRequest(MessageVersion messageVersion, object[] parameters)
        {
            if (m_originalFormatter == null)
            {
                // Reached only on an instance built from a service name, which has no formatter to
                // delegate to.
                throw new NotImplementedException();
            }
            else
            {
                // Picks up the object that BeforeCall stored in the call context, or creates one
                // if there is none.
                LogClientWcfMethodData logClientWcfMethodData = LogClientWcfMethodData.GetLogClientWcfMethodData(LogClientWcfMethodData.GetCallContextEnum.AllowUseExisting);
                using (new StopwatchStartAndStop(logClientWcfMethodData.TotalLoggingOverheadSW))
                {
                    // Serialization time is also counted in the overhead stopwatch around it;
                    // _AfterCall subtracts it back out.
                    using (new StopwatchStartAndStop(logClientWcfMethodData.SerializationSW))
                    {
                        return m_originalFormatter.SerializeRequest(messageVersion, parameters);
                    }
                }

            }
        }

        object IClientMessageInspector.BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            LogClientWcfMethodData logClientWcfMethodData = LogClientWcfMethodData.GetLogClientWcfMethodData(LogClientWcfMethodData.GetCallContextEnum.AllowUseExisting);

            if (logClientWcfMethodData == null)
            {
                return null;
            }

            using (new StopwatchStartAndStop(logClientWcfMethodData.TotalLoggingOverheadSW))
            {
                // Captures the serialization time measured so far. The value is fixed at this
                // point, before the request is sent.
                logClientWcfMethodData.SetInputProp("ReqSerialization", new TimeSpan(logClientWcfMethodData.SerializationSW.Elapsed.Ticks));
                logClientWcfMethodData.SetInputProp("Url", channel.Via.ToString());

                System.ServiceModel.MessageHeader<string> bodyMessage = new System.ServiceModel.MessageHeader<string>();

                bodyMessage.Actor = "Anyone";
                // The header carries this call's Id together with the process name and machine,
                // under the LogClientHttpHeader name and LogServerHttpHeader namespace.
                bodyMessage.Content = LogClientHttpHeader.HttpHeader(logClientWcfMethodData.Id, DataManagement.Common.Messaging.MessageDispatchService.ProcessInfo.ProcName, DataManagement.Common.Messaging.MessageDispatchService.ProcessInfo.Machine);

                MessageHeader typedHeader = bodyMessage.GetUntypedHeader(LogClientHttpHeader.LOG_CLIENT_HTTP_HEADER, LogServerHttpHeader.LOG_HTTP_HEADER_NAMESPACE);

                request.Headers.Add(typedHeader);

                // PHOEN-37: HACK! Unless we get into the message blob, MS collects it out of order
                int test = request.ToString().Length;

                // Extension properties are merged in only when their key is not already set and
                // their value is non-null. They therefore cannot replace InArgs, ReqSerialization
                // or Url, and cannot make SetInputProp throw on a duplicate key.
                if (m_ILogClientWcfExtension != null)
                {
                    IDictionary<string, object> extraProperties = m_ILogClientWcfExtension.LogProperties_BeforeMethodCall();

                    if (extraProperties != null)
                    {
                        foreach (KeyValuePair<string, object> kvp in extraProperties)
                        {
                            if (logClientWcfMethodData.InputProps.ContainsKey(kvp.Key) == false)
                            {
                                if (kvp.Value != null)
                                {
                                    logClientWcfMethodData.SetInputProp(kvp.Key, kvp.Value);
                                }
                            }
                        }
                    }
                }

                // Opens the log entry under the current thread's parent message. The returned
                // context is kept for LogMessageEnd, and BeginRequestDateTime is the UTC time at
                // which the data object was created.
                logClientWcfMethodData.LogMessageContext = DataManagement.Common.Logging.Logger.LogMessageBegin(logClientWcfMethodData.Id, CurrentThread_LogMessageStack.Parent(), LOG_CATEGORY, ServiceName, logClientWcfMethodData.MethodName, TraceEventType.Information, 1, logClientWcfMethodData.BeginRequestDateTime, logClientWcfMethodData.InputProps);

                // Started last, so ReqMethodCall measures from here until the reply reaches
                // AfterReceiveReply.
                logClientWcfMethodData.CallMethodSW.Start();
            }

            return logClientWcfMethodData;
        }

        void IClientMessageInspector.AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            // correlationState is the object returned by BeforeSendRequest for the same request.
            LogClientWcfMethodData logClientWcfMethodData = correlationState as LogClientWcfMethodData;

            if (logClientWcfMethodData == null)
            {
                return;
            }

            using (new StopwatchStartAndStop(logClientWcfMethodData.TotalLoggingOverheadSW))
            {
                logClientWcfMethodData.CallMethodSW.Stop();
                // The client-side round trip, used below as the base for WireTime.
                logClientWcfMethodData.SetOutputProp("ReqMethodCall", TimeSpan.FromTicks(logClientWcfMethodData.CallMethodSW.Elapsed.Ticks));

                MessageHeaders replyHeaders = reply.Headers;
                // Only the first header with the server's name is used; a null parse result ends
                // the search and records no server timings.
                for (int i = 0; i < replyHeaders.Count; ++i)
                {
                    if (replyHeaders[i].Name == LogServerHttpHeader.LOG_SERVER_HTTP_HEADER)
                    {
                        LogServerHttpHeader serverHeaderProps = LogServerHttpHeader.Parse(replyHeaders.GetHeader<string>(i));

                        if (serverHeaderProps == null)
                        {
                            break;
                        }

                        logClientWcfMethodData.SetOutputProp("ReqDeserialization", TimeSpan.FromTicks(serverHeaderProps.DeSerializationTicks));
                        logClientWcfMethodData.SetOutputProp("ReqMethod", TimeSpan.FromTicks(serverHeaderProps.ExecutionTicks));
                        logClientWcfMethodData.SetOutputProp("RespSerialization", TimeSpan.FromTicks(serverHeaderProps.SerializationTicks));
                        logClientWcfMethodData.SetOutputProp("RespLoggingOverhead", TimeSpan.FromTicks(serverHeaderProps.LoggingOverheadTicks));
                        logClientWcfMethodData.SetOutputProp("RespTotal", TimeSpan.FromTicks(serverHeaderProps.TotalTicks));

                        // Client round trip minus the server's reported total. Example: a 50 ms
                        // round trip with a 30 ms server total gives a WireTime of 20 ms.
                        logClientWcfMethodData.SetOutputProp("WireTime", TimeSpan.FromTicks(logClientWcfMethodData.CallMethodSW.Elapsed.Ticks - serverHeaderProps.TotalTicks));
                        // A negative serialization value from the server adds the
                        // "WireTime+RespSer" flag set to "True".
                        if (serverHeaderProps.SerializationTicks < 0)
                        {
                            logClientWcfMethodData.SetOutputProp("WireTime+RespSer", "True");
                        }

                        // Stays 0 when no server header was found; _AfterCall removes this value
                        // from the end time.
                        logClientWcfMethodData.ResponseLoggingOverhead = serverHeaderProps.LoggingOverheadTicks;

                        break;
                    }
                }

                // A fault reply ends the log entry here, with Error set to the rebuilt
                // FaultException and no outputs or return value.
                if (reply.IsFault)
                {
                    logClientWcfMethodData.DeserializationSW.Stop();

                    //cannot reuse the reply, need to make a buffered copy
                    MessageBuffer copyOfReply = reply.CreateBufferedCopy(int.MaxValue);
                    // A Message can be read only once, so the fault is read from one copy of the
                    // buffer while reply is replaced by a fresh, unread copy for WCF.
                    Message faultMessage = copyOfReply.CreateMessage();
                    //restore the original message
                    reply = copyOfReply.CreateMessage();

                    MessageFault fault = MessageFault.CreateFault(faultMessage, int.MaxValue);
                    logClientWcfMethodData.Error = new FaultException(fault);

                    _AfterCall(logClientWcfMethodData.MethodName, null, null, logClientWcfMethodData);

                    return;
                }
                else
                {
                    // Started here so the deserialization time runs from the end of this
                    // inspector. DeserializeReply and _AfterCall also act on this same stopwatch.
                    logClientWcfMethodData.DeserializationSW.Start();
                }
            }
        }

        object IClientMessageFormatter.DeserializeReply(System.ServiceModel.Channels.Message message, object[] parameters)
        {
            if (m_originalFormatter == null)
            {
                throw new NotImplementedException();
            }
            else
            {
                // Finds the same per-call object through the call context, because the formatter
                // receives no correlation state.
                LogClientWcfMethodData logClientWcfMethodData = LogClientWcfMethodData.GetLogClientWcfMethodData(LogClientWcfMethodData.GetCallContextEnum.AllowUseExisting);

                using (new StopwatchStartAndStop(logClientWcfMethodData.TotalLoggingOverheadSW))
                {
                    using (new StopwatchStartAndStop(logClientWcfMethodData.DeserializationSW))
                    {
                        return m_originalFormatter.DeserializeReply(message, parameters);
                    }
                }
            }
        }

        void IParameterInspector.AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            _AfterCall(operationName, outputs, returnValue, correlationState);
        }

        void _AfterCall(string operationName, object[] outputs, object returnValue, object correlationState)
        {
            // Reached from AfterCall with BeforeCall's object, or directly from AfterReceiveReply
            // on a fault.
            LogClientWcfMethodData logClientWcfMethodData = correlationState as LogClientWcfMethodData;

            if (logClientWcfMethodData == null)
            {
                return;
            }

            // Stays null on success and becomes Error only when a fault was recorded.
            TraceEventType? traceEventType = null;

            using (new StopwatchStartAndStop(logClientWcfMethodData.TotalLoggingOverheadSW))
            {
                logClientWcfMethodData.DeserializationSW.Stop();

                if (logClientWcfMethodData.Error != null)
                {
                    logClientWcfMethodData.SetOutputProp("Exception", logClientWcfMethodData.Error);

                    traceEventType = TraceEventType.Error;
                }
                else
                {
                    int outCount = m_outParams.Count;
                    int outputsLen = (outputs == null) ? 0 : outputs.Length;

                    // Outputs are paired by position with the out list, which includes ref
                    // parameters. With Foo above, outputs must have exactly 2 elements, or no
                    // OutArgs are logged.
                    if (outCount != outputsLen)
                    {
                        //Don't log because we haven't implemented support for ref or out arguments
                    }
                    else
                    {
                        if (outCount > 0)
                        {
                            Dictionary<string, object> getObj = new Dictionary<string, object>();

                            int i = 0;
                            foreach (ParameterInfo pInfo in m_outParams)
                            {
                                string key = pInfo.Name;
                                object val = outputs[i];

                                getObj.Add(key, val);

                                ++i;
                            }

                            PropertyValueObjectComposite poc = new PropertyValueObjectComposite(getObj);

                            logClientWcfMethodData.SetOutputProp("OutArgs", poc);
                        }
                    }

                    if (returnValue != null)
                    {
                        logClientWcfMethodData.SetOutputProp("ReturnValue", returnValue);
                    }
                }

                long respLen = -1;
                bool binaryResponse = false;

                logClientWcfMethodData.SetOutputProp("RespSize", respLen);

                // Omitted when the deserialization stopwatch never accumulated time, as on most
                // fault replies.
                if (logClientWcfMethodData.DeserializationSW.Elapsed.Ticks > 0)
                {
                    logClientWcfMethodData.SetOutputProp("RespDeserialization", logClientWcfMethodData.DeserializationSW.Elapsed);
                }

                if (binaryResponse == true)
                {
                    logClientWcfMethodData.SetOutputProp("BinaryResponse", binaryResponse);
                }
            }

            // Serialization and deserialization ran inside the overhead blocks, so they are taken
            // out. Example: 12 ms overhead, 3 ms serialization and 4 ms deserialization give 5 ms.
            long reqLoggingOverhead = ( logClientWcfMethodData.TotalLoggingOverheadSW.Elapsed.Ticks ) - ( logClientWcfMethodData.SerializationSW.Elapsed.Ticks + logClientWcfMethodData.DeserializationSW.Elapsed.Ticks );

            logClientWcfMethodData.SetOutputProp("ReqLoggingOverhead", new TimeSpan(reqLoggingOverhead));

            long respLoggingOverhead = logClientWcfMethodData.ResponseLoggingOverhead;

            // Stopped after the overhead block closes, so it also includes this method's own
            // logging work.
            logClientWcfMethodData.TotalDurationSW.Stop();

            long totalLoggingTime = logClientWcfMethodData.TotalDurationSW.Elapsed.Ticks;

            // End time is the begin time plus the total duration, less the request and response
            // overheads. Example: 80 ms total with 5 ms and 3 ms of overhead puts the end 72 ms
            // after BeginRequestDateTime.
            long endTime = logClientWcfMethodData.BeginRequestDateTime.Ticks + (totalLoggingTime - (reqLoggingOverhead + respLoggingOverhead));

            Logger.LogMessageEnd(logClientWcfMethodData.LogMessageContext, String.Empty, traceEventType, new DateTime(endTime, DateTimeKind.Utc), logClientWcfMethodData.OutputProps);
        }

        private string ServiceName
        {
            get
            {
                // Filled once from the MethodInfo's assembly full name; it stays null when the
                // instance has neither a service name nor a MethodInfo.
                if (m_serviceName == null)
                {
                    if (mInfo != null)
                    {
                        m_serviceName = mInfo.Module.Assembly.FullName;
                    }
                }

                return m_serviceName;
            }
        }

        /// <summary>
        /// Per-call bag of timings and log properties, shared through the call context by the
        /// formatter stages and through correlation state by the inspector stages.
        /// </summary>
        internal class LogClientWcfMethodData : IDisposable
        {
            public enum GetCallContextEnum
            {
                AllowUseExisting,
                AllowUseExistingIfFromInitializedService,
                MustCreateNew,
            }

            /// <summary>
            /// Private, so instances come only from GetLogClientWcfMethodData. Each one gets a new
            /// Id, and its BeginRequestDateTime initializer captures UTC now.
            /// </summary>
            private LogClientWcfMethodData()
            {
                this.Id = Guid.NewGuid();
                this.InitializedService = false;
            }

            /// <summary>
            /// MustCreateNew always discards the stored object.
            /// AllowUseExistingIfFromInitializedService reuses it only when InitializedService is
            /// set, and clears the flag so the next such request starts fresh. AllowUseExisting
            /// reuses whatever is stored. Any new object is written back to the call context.
            /// </summary>
            public static LogClientWcfMethodData GetLogClientWcfMethodData(GetCallContextEnum getCallContext)
            {
                LogClientWcfMethodData logClientWcfMethodData = CallcontextUtils.GetCallcontextData<LogClientWcfMethodData>();

                if (getCallContext == GetCallContextEnum.MustCreateNew)
                {
                    logClientWcfMethodData = null;
                }
                else if (getCallContext == GetCallContextEnum.AllowUseExistingIfFromInitializedService)
                {
                    if (logClientWcfMethodData != null && logClientWcfMethodData.InitializedService == true)
                    {
                        logClientWcfMethodData.InitializedService = false;
                    }
                    else
                    {
                        logClientWcfMethodData = null;
                    }
                }

                if (logClientWcfMethodData == null)
                {
                    logClientWcfMethodData = new LogClientWcfMethodData();

                    CallcontextUtils.SetCallcontextData<LogClientWcfMethodData>(logClientWcfMethodData);
                }

                return logClientWcfMethodData;
            }

            public Guid Id { get; set; }
            public bool InitializedService { get; set; }

            public string MethodName = String.Empty;
            public DateTime BeginRequestDateTime = DateTime.UtcNow;

            public Dictionary<string, object> InputProps = new Dictionary<string, object>();
            public Dictionary<string, object> OutputProps = new Dictionary<string, object>();

            public Stopwatch SerializationSW = new Stopwatch();
            public Stopwatch DeserializationSW = new Stopwatch();
            public Stopwatch CallMethodSW = new Stopwatch();
            public Stopwatch TotalDurationSW = new Stopwatch();
            public Stopwatch TotalLoggingOverheadSW = new Stopwatch();
            public Logger.LogMessageContext LogMessageContext { get; set; }

            public System.Exception Error = null;
            /// <summary>
            /// Server-reported logging ticks for the response, or 0 if no server header was read.
            /// </summary>
            public long ResponseLoggingOverhead = 0;

            /// <summary>
            /// Dictionary.Add throws ArgumentException if the key is already present, so each
            /// property name can be set only once per call.
            /// </summary>
            public void SetInputProp(String key, Object val)
            {
                this.InputProps.Add(key, val);
            }

            public void SetOutputProp(String key, Object val)
            {
                this.OutputProps.Add(key, val);
            }

            #region IDisposable Members

            bool m_disposed = false;

            public void Dispose()
            {
                Dispose(true);
            }

            /// <summary>
            /// Stops every stopwatch on the first dispose only; there is nothing else to release.
            /// </summary>
            void Dispose(bool disposing)
            {
                if (m_disposed == false)
                {
                    if (disposing)
                    {
                        this.SerializationSW.Stop();
                        this.DeserializationSW.Stop();
                        this.CallMethodSW.Stop();
                        this.TotalDurationSW.Stop();
                        this.TotalLoggingOverheadSW.Stop();
                    }
                }

                m_disposed = true;
            }

            #endregion
        }
    }
}
