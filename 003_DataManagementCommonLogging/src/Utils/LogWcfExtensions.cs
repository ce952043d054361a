/*
 * Times and logs each WCF service request from arrival to reply by plugging one class into several
 * WCF dispatch hooks. A service behavior attaches instances as message inspector, parameter
 * inspectors, error handler and operation behaviors, and each operation behavior wraps the
 * operation's formatter in yet another instance. Per-request state lives in one
 * LogServerWcfMethodData object. AfterReceiveRequest creates it and puts it in both the call
 * context and the message properties, the formatter and parameter hooks fetch it from there, and
 * correlation state carries it on to AfterCall and BeforeSendReply. WCF calls the hooks in a fixed
 * order: receive, deserialize, before call, after call, serialize, send reply. That order decides
 * which stopwatches run when, and BeforeSendReply turns them into the final log entry and a timing
 * header on the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

using DataManagement.Common.Logging.Internal;
using DataManagement.Common.Messaging;
using DataManagement.Common.Messaging.Utils;
using Message = System.ServiceModel.Channels.Message;

namespace DataManagement.Common.Logging.Utils
{
    internal class LogServerWcfInspector : IDispatchMessageInspector, IParameterInspector, IDispatchMessageFormatter, IErrorHandler, IOperationBehavior
    {
        /// <summary>
        /// Holds everything measured for one request: input and output properties for the log, five
        /// stopwatches, the SOAP action and the open log context. The constructor is private, so
        /// instances come only from GetNewLogServerWcfMethodData, one per request.
        /// </summary>
        internal class LogServerWcfMethodData : IDisposable
        {
            /// <summary>
            /// Set only when the client header arrived over HTTP; BeforeSendReply then answers with
            /// an HTTP response header instead of a SOAP header.
            /// </summary>
            public bool UseHttpHeader;
            /// <summary>
            /// Parent message id from the client header, passed to Logger.LogMessageBegin in
            /// BeforeCall so the server entry links to the caller's; stays null when no header was
            /// parsed.
            /// </summary>
            public Guid? ParentMessId;
            /// <summary>
            /// Set by ProvideFault; when non-null, BeforeSendReply logs it under "Exception" and
            /// marks the entry as an error.
            /// </summary>
            public Exception Error;
            private bool m_disposed;

            /// <summary>
            /// Taken at construction, in UTC; both LogMessageBegin and the end time computed in
            /// BeforeSendReply count from it.
            /// </summary>
            public DateTime BeginRequestDateTime = DateTime.UtcNow;
            /// <summary>
            /// Filled with Add, so writing the same key twice throws; callers either use distinct
            /// keys or check ContainsKey first.
            /// </summary>
            public Dictionary<string, object> InputProps = new Dictionary<string, object>();
            public Dictionary<string, object> OutputProps = new Dictionary<string, object>();
            public Stopwatch SerializationSW = new Stopwatch();
            public Stopwatch DeserializationSW = new Stopwatch();
            public Stopwatch CallMethodSW = new Stopwatch();
            public Stopwatch TotalDurationSW = new Stopwatch();
            /// <summary>
            /// Wrapped by a StopwatchStartAndStop scope in each hook; in the formatter hooks those
            /// scopes enclose the serialization and deserialization scopes, which is why
            /// BeforeSendReply subtracts their time.
            /// </summary>
            public Stopwatch TotalLoggingOverheadSW = new Stopwatch();
            public string Action = String.Empty;

            private LogServerWcfMethodData()
            {
                this.InitializedService = false;
            }

            /// <summary>
            /// Creates fresh data and stores it in the call context, replacing whatever was stored
            /// there before.
            /// </summary>
            public static LogServerWcfMethodData GetNewLogServerWcfMethodData()
            {
                return _GetLogServerWcfMethodData(true);
            }
            public static void SetLogServerWcfMethodData(LogServerWcfMethodData data)
            {
                CallcontextUtils.SetCallcontextData<LogServerWcfMethodData>(data);
            }
            /// <summary>
            /// Returns the data stored in the call context, or null with an error logged when
            /// nothing is stored.
            /// </summary>
            public static LogServerWcfMethodData GetLogServerWcfMethodData()
            {
                return _GetLogServerWcfMethodData(false);
            }
            /// <summary>
            /// Shared by both getters; any exception is logged and swallowed, so callers must
            /// handle a null result.
            /// </summary>
            private static LogServerWcfMethodData _GetLogServerWcfMethodData(bool getNew)
            {
                LogServerWcfMethodData data = null;
                try
                {
                    if (getNew)
                    {
                        data = new LogServerWcfMethodData();
                        CallcontextUtils.SetCallcontextData<LogServerWcfMethodData>(data);
                    }
                    else
                    {
                        data = CallcontextUtils.GetCallcontextData<LogServerWcfMethodData>();
                    }
                    if (data == null)
                        Logger.LogError("Failed to create LogServerWcfMethodData");
                }
                catch (Exception exc)
                {
                    Logger.LogError(exc);
                }
                return data;
            }
            public void SetInputProp(string key, object val)
            {
                this.InputProps.Add(key, val);
            }
            public void SetOutputProp(string key, object val)
            {
                this.OutputProps.Add(key, val);
            }
              
            public bool InitializedService { get; set; }
            /// <summary>
            /// Opened by Logger.LogMessageBegin in BeforeCall, or in BeforeSendReply if still null,
            /// and closed by Logger.LogMessageEnd.
            /// </summary>
            public Logger.LogMessageContext LogMessageContext { get; set; }

            /// <summary>
            /// Takes the text after the last slash of the SOAP action, so "ns/IOrders/Submit" gives
            /// "Submit". An action ending in a slash, or with no slash at all, comes back whole,
            /// and an empty action gives an empty string.
            /// </summary>
            public string MethodFromAction()
            {
                string method = this.Action;
                if (!this.Action.EndsWith("/"))
                {
                    int index = this.Action.LastIndexOf('/');
                    if (index >= 0)
                        method = this.Action.Substring(index + 1);
                }
                return method;
            }
      
            #region IDisposable Members
            public void Dispose()
            {
                Dispose(true);
            }
            /// <summary>
            /// Stops all five stopwatches on the first call only; later calls do nothing, and the
            /// flag is set even when disposing is false.
            /// </summary>
            private void Dispose(bool disposing)
            {
                if (!this.m_disposed)
                {
                    if (disposing)
                    {
                        SerializationSW.Stop();
                        DeserializationSW.Stop();
                        CallMethodSW.Stop();
                        TotalDurationSW.Stop();
                        TotalLoggingOverheadSW.Stop();
                    }
                }
                this.m_disposed = true;
            }
            #endregion
        }

        /// <summary>
        /// Type whose method layout BeforeCall reflects over: the service implementation type for
        /// instances made by the service behavior, the contract type for formatter wrappers.
        /// </summary>
        private Type m_serviceType;
        /// <summary>
        /// The wrapped original formatter; null for every instance that is not a formatter wrapper,
        /// which makes DeserializeRequest do nothing and SerializeReply throw.
        /// </summary>
        IDispatchMessageFormatter m_iDispatchMessageFormatter;
        MethodInfo m_methodInfo;
        /// <summary>
        /// Null until the first BeforeCall, then false if the reflection lookup failed, or true
        /// once the parameter lists are filled.
        /// </summary>
        bool? m_methodInfoIsValid = null;
        /// <summary>
        /// Parameters whose values arrive in BeforeCall's inputs, in declaration order; ref
        /// parameters appear here and in m_outParams. Also serves as the lock object for filling
        /// both lists.
        /// </summary>
        List<ParameterInfo> m_inParams = new List<ParameterInfo>();
        List<ParameterInfo> m_outParams = new List<ParameterInfo>();
        /// <summary>
        /// Optional hook loaded once for all instances by the static constructor; null when none is
        /// configured or loading failed.
        /// </summary>
        static ILogServerWcfExtension m_ILogServerWcfExtension;
        /// <summary>
        /// Log category used both for the enabled check in LogServerWcfExtension and for every
        /// message this class begins.
        /// </summary>
        internal const string LOG_CATEGORY = "WCFService";

        Guid m_id = Guid.NewGuid();
        
        /// <summary>
        /// Reads the extension type as "TypeName, AssemblyName". The part before the first comma
        /// names the type, which is created case-insensitively from the assembly named by the
        /// second part. A value without a comma, a missing assembly, or a type that does not
        /// implement ILogServerWcfExtension leaves the hook null. Exceptions are written to the log
        /// file instead of escaping the type initializer.
        /// </summary>
        static LogServerWcfInspector()
        {
            try
            {
                string logServerWcfExtType = Logger.ServerWcfExtType;
                if (!logServerWcfExtType.IsNullOrWhiteSpace())
                {
                    string[] typeNameParts = logServerWcfExtType.Split(new char[] { ',' });
                    m_ILogServerWcfExtension = Assembly.Load(typeNameParts[1]).CreateInstance(typeNameParts[0], true) as ILogServerWcfExtension;
                }
            }
            catch (Exception exc)
            {
                MessageDispatchService.LogMessage(exc.ToString(), Logger.LogFile);
            }
        }

        /// <summary>
        /// Parameter inspectors, message inspectors and error handlers are built without a
        /// formatter; only ApplyDispatchBehavior passes one.
        /// </summary>
        public LogServerWcfInspector(Type serviceType, IDispatchMessageFormatter iDispatchMessageFormatter = null)
        {
            this.m_serviceType = serviceType;
            this.m_iDispatchMessageFormatter = iDispatchMessageFormatter;
        }
        #region IDispatchMessageInspector Members
        /// <summary>
        /// First hook for a request: creates its data, records action, URL and caller details, and
        /// returns the data as correlation state, which WCF hands back to BeforeSendReply. If
        /// creation fails it returns null and the reply hook skips logging.
        /// </summary>
        public Object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            LogServerWcfMethodData sd = LogServerWcfMethodData.GetNewLogServerWcfMethodData();
            if (sd == null)
                return sd;

            // The formatter wrapper is a different instance and reads the data back from this
            // message property in DeserializeRequest.
            request.Properties.Add("LogServerWcfMethodData", sd);

            // Failures while gathering request details are swallowed, so a logging problem does
            // not reject the request; the data is returned in whatever state it reached.
            try
            {
                using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
                {
                    // Started here and stopped in BeforeSendReply, so it spans deserialization,
                    // the call and serialization.
                    sd.TotalDurationSW.Start();

                    sd.Action = request.Headers.Action;
                 
                    sd.SetInputProp("Url", request.Properties.Via.AbsoluteUri);

                    // the following assumes App-hosted service. Svc is OK, but WinSvc/WinForms/console won't have a HttpContext
                    HttpContext httpContext = HttpContext.Current;
                    // Runs only when an HTTP context exists; a client header in the HTTP request
                    // takes priority and makes the reply use an HTTP header too.
                    if (httpContext != null && httpContext.Request != null)
                    {
                        LogClientHttpHeader client_props = LogClientHttpHeader.Parse(httpContext);
                        if (client_props != null)
                        {
                            sd.UseHttpHeader = true;
                            sd.ParentMessId = client_props.ParentMessageId;
                            sd.SetInputProp("ReqProc", client_props.ProcessName);
                            sd.SetInputProp("ReqMachine", client_props.Machine);
                        }

                        sd.SetInputProp("UserHostAddress", httpContext.Request.UserHostAddress);
                        sd.SetInputProp("ReqSize", httpContext.Request.ContentLength);

                        // Server variables are copied into a plain dictionary so they can be
                        // logged as one composite property.
                        NameValueCollection server_data = new NameValueCollection(httpContext.Request.ServerVariables);
                        Dictionary<string, Object> server_arg_dict = new Dictionary<string, object>();
                        foreach (string key in server_data.Keys)
                        {
                            // Credentials, authorization headers and cookies are logged as
                            // "<hidden>", as passwords are among the arguments.
                            string val = SoapExtensionUtils.IsSecretServerVariable(key) ? "<hidden>" : server_data[key];
                            server_arg_dict.Add(key, val);
                        }
                        PropertyValueObjectComposite request_server_vars = new PropertyValueObjectComposite(server_arg_dict);
                        sd.SetInputProp("RequestServerVars", request_server_vars);
                    }

                    // Without an HTTP client header, the same header is looked for among the SOAP
                    // message headers; only the first match is read, and one that fails to parse
                    // ends the search.
                    if (!sd.UseHttpHeader)
                    {
                        MessageHeaders headers = request.Headers;
                        for (int i = 0; i < headers.Count; i++)
                        {
                            if (headers[i].Name == LogClientHttpHeader.LOG_CLIENT_HTTP_HEADER)
                            {
                                LogClientHttpHeader client_props = LogClientHttpHeader.Parse(headers.GetHeader<string>(i));
                                if (client_props == null)
                                    break;
                                sd.ParentMessId = client_props.ParentMessageId;
                                sd.SetInputProp("ReqProc", client_props.ProcessName);
                                sd.SetInputProp("ReqMachine", client_props.Machine);
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return sd;
        }

        /// <summary>
        /// Formatter hook, run after AfterReceiveRequest and before BeforeCall. It re-stores the
        /// message's data in the call context, so BeforeCall and SerializeReply, which read it from
        /// there, get this request's data. It then times deserialization inside the overhead scope,
        /// and without data it just deserializes.
        /// </summary>
        public void DeserializeRequest(Message message, Object[] parameters)
        {
            if (m_iDispatchMessageFormatter == null)
                return;

            LogServerWcfMethodData sd = null;
            if ((message.Properties != null) && (message.Properties.ContainsKey("LogServerWcfMethodData")))
                sd = message.Properties["LogServerWcfMethodData"] as LogServerWcfMethodData;
            if( sd != null )
            { 
                LogServerWcfMethodData.SetLogServerWcfMethodData(sd);
                using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
                {
                    using (new StopwatchStartAndStop(sd.DeserializationSW))
                    {
                        m_iDispatchMessageFormatter.DeserializeRequest(message, parameters);
                        return;
                    }
                }
            }
            m_iDispatchMessageFormatter.DeserializeRequest(message, parameters);
        }

        /// <summary>
        /// Runs just before the service method and reads the data from the call context, not from
        /// correlation state. If none is found, the first access throws inside the try, the
        /// exception is swallowed and null is returned, which makes AfterCall skip. The returned
        /// data becomes AfterCall's correlation state.
        /// </summary>
        public object BeforeCall(String operationName, Object[] inputs)
        {
            LogServerWcfMethodData sd = LogServerWcfMethodData.GetLogServerWcfMethodData();
            try
            {
                using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
                {
                    // Deserialization has finished by now, so its elapsed time is recorded as a
                    // request property.
                    sd.SetInputProp("ReqDeserialization", new TimeSpan(sd.DeserializationSW.Elapsed.Ticks));

                    // The method layout is worked out once per inspector instance and cached,
                    // under a lock so that concurrent first calls fill the lists once. It is set
                    // to false first, so a failed lookup is never tried again and arguments are
                    // then never logged for this instance.
                    if (m_methodInfoIsValid == null)
                    lock (m_inParams)
                    if (m_methodInfoIsValid == null)
                    {
                        m_methodInfoIsValid = false;
                        try
                        {
                            // Looks the method up by operation name. A null result makes
                            // GetParameters throw, and that throw, like an ambiguous overload,
                            // leaves the flag false.
                            m_methodInfo = m_serviceType.GetMethod(operationName);
                            ParameterInfo[] paramInfos = m_methodInfo.GetParameters();
                            if (paramInfos != null)
                            {
                                for (int i = 0; i < paramInfos.Length; i++)
                                {
                                    // Out parameters go only to m_outParams, ref parameters to
                                    // both lists, and plain or [In] parameters to m_inParams. For
                                    // Submit(int id, ref string note, out int code) that gives in
                                    // = [id, note] and out = [note, code]. Parameters carrying
                                    // other attribute flags go into neither list.
                                    if (paramInfos[i].IsOut)
                                    {
                                        m_outParams.Add(paramInfos[i]);
                                    }
                                    else if (paramInfos[i].ParameterType.IsByRef)
                                    {
                                        m_inParams.Add(paramInfos[i]);
                                        m_outParams.Add(paramInfos[i]);
                                    }
                                    else if (paramInfos[i].Attributes == ParameterAttributes.None || paramInfos[i].IsIn)
                                    {
                                        m_inParams.Add(paramInfos[i]);
                                    }
                                }
                            }
                            m_methodInfoIsValid = true;
                        }
                        catch { }
                    }

                    if (m_methodInfoIsValid == true)
                    {
                        try
                        {
                            int inCount = m_inParams.Count;
                            int inputCount = inputs == null ? 0 : inputs.Length;
                            // Arguments are paired by position only when the counts agree and are
                            // non-zero, so inputs[i] belongs to the i-th in-parameter; otherwise
                            // no InArgs are logged.
                            if (inCount == inputCount && inCount > 0)
                            {
                                Dictionary<string, Object> in_arg_dict = new Dictionary<string, object>();
                                int i = 0;
                                foreach (ParameterInfo param in m_inParams)
                                {
                                    string param_key = param.Name;
                                    object param_val;
                                    // Any parameter whose name contains "password" in any case,
                                    // such as newPassword, is logged as "<hidden>".
                                    if (param_key.Contains("password", StringComparison.OrdinalIgnoreCase))
                                        param_val = "<hidden>";
                                    else
                                        param_val = inputs[i];
                                    in_arg_dict.Add(param_key, param_val);
                                    i++;
                                }
                                PropertyValueObjectComposite in_args = new PropertyValueObjectComposite(in_arg_dict);
                                sd.SetInputProp("InArgs", in_args);
                            }
                        }
                        catch { }
                    }

                    // give optional/custom call the opportunity to log service method entry 
                    if (m_ILogServerWcfExtension != null)
                    {
                        // Extension properties are added only if the key is new and the value
                        // non-null, so they never overwrite the inspector's own properties or
                        // throw on a duplicate.
                        IDictionary<string, Object> service_method_entry_props = m_ILogServerWcfExtension.LogProperties_BeforeMethodCall();
                        if (service_method_entry_props != null)
                        {
                            foreach (KeyValuePair<string, object> info in service_method_entry_props)
                            {
                                if (!sd.InputProps.ContainsKey(info.Key))
                                    if (info.Value != null)
                                        sd.SetInputProp(info.Key, info.Value);
                            }
                        }
                    }

                    // Opens the log entry with a new message id, the caller's parent id and all
                    // input properties collected so far; the method stopwatch starts only after
                    // this.
                    sd.LogMessageContext = Logger.LogMessageBegin(Guid.NewGuid(), sd.ParentMessId, LOG_CATEGORY, m_serviceType.FullName, operationName, TraceEventType.Information, 1, sd.BeginRequestDateTime, sd.InputProps);

                    sd.CallMethodSW.Start();
                }
            }
            catch
            {
            }
            return sd;
        }

        /// <summary>
        /// Runs after the service method returns, receiving BeforeCall's data as correlation state.
        /// Out and ref values are matched to m_outParams by position under the same count rule and
        /// password masking as the inputs; a null return value is not logged.
        /// </summary>
        public void AfterCall(String operationName, Object[] outputs, Object returnValue, Object correlationState)
        {
            LogServerWcfMethodData sd = correlationState as LogServerWcfMethodData;
            if( sd == null )
                return;
            
            try
            {
                using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
                {
                    // Stops the method timer so ReqMethod covers only the service method itself.
                    sd.CallMethodSW.Stop();
                    sd.DeserializationSW.Stop();

                    int outCount = m_outParams.Count;
                    int outputCount = outputs == null ? 0 : outputs.Length;
                    if (outCount == outputCount && outCount > 0)
                    {
                        Dictionary<string, Object> out_arg_dict = new Dictionary<string, object>();
                        int i = 0;
                        foreach (ParameterInfo param in m_outParams)
                        {
                            string param_key = param.Name;
                            object param_val;
                            if (param_key.Contains("password", StringComparison.OrdinalIgnoreCase))
                                param_val = "<hidden>";
                            else
                                param_val = outputs[i];
                            out_arg_dict.Add(param_key, param_val);
                            i++;
                        }
                        PropertyValueObjectComposite out_args = new PropertyValueObjectComposite(out_arg_dict);
                        sd.SetOutputProp("OutArgs", out_args);
                    }
                    if (returnValue != null)
                    {
                        sd.SetOutputProp("ReturnValue", returnValue);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formatter hook for the reply, run after AfterCall. It times serialization when data is
        /// in the call context, and otherwise serializes without timing.
        /// </summary>
        public Message SerializeReply(MessageVersion messageVersion, Object[] parameters, Object result)
        {
            if (m_iDispatchMessageFormatter == null)
                throw new System.NotImplementedException();

            Message ret = null;
            LogServerWcfMethodData sd = LogServerWcfMethodData.GetLogServerWcfMethodData();
            if (sd != null)
            {
                using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
                {
                    using (new StopwatchStartAndStop(sd.SerializationSW))
                    {
                        ret = m_iDispatchMessageFormatter.SerializeReply(messageVersion, parameters, result);
                    }
                }
            }
            else
            {
                ret = m_iDispatchMessageFormatter.SerializeReply(messageVersion, parameters, result);
            }
            return ret;
        }

        /// <summary>
        /// Last hook before the reply leaves, receiving AfterReceiveRequest's data as correlation
        /// state. It closes the timings, attaches the server timing header and ends the log entry.
        /// </summary>
        public void BeforeSendReply(ref Message reply, Object correlationState)
        {
            LogServerWcfMethodData sd = correlationState as LogServerWcfMethodData;
            if(sd == null )
                return;

            try
            {
                TraceEventType? eventType = null;
                long loggingOverhead;
                long durationSinceEndActualWorkTicks;

                using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
                {
                    sd.SerializationSW.Stop();

                    // when providing a parent object to method, want to pass MessContext to SvcMethd during constructor, and avoid calling within OpList, so not called BeforeCall
                    if (sd.LogMessageContext == null)
                    {
                        string method = sd.MethodFromAction();
                        sd.LogMessageContext = Logger.LogMessageBegin(Guid.NewGuid(), null, LogServerWcfInspector.LOG_CATEGORY, m_serviceType.FullName, method, TraceEventType.Information, 1, sd.BeginRequestDateTime, sd.InputProps);
                    }

                    // A zero-tick timer, for example for a method that never ran, adds no
                    // property.
                    if (sd.CallMethodSW.Elapsed.Ticks > 0)
                        sd.SetOutputProp("ReqMethod", new TimeSpan(sd.CallMethodSW.Elapsed.Ticks));
                    if (sd.Error != null)
                    {
                        sd.SetOutputProp("Exception", sd.Error);
                        eventType = TraceEventType.Error;
                    }
                    if (sd.SerializationSW.Elapsed.Ticks > 0)
                        sd.SetOutputProp("RespSerialization", new TimeSpan(sd.SerializationSW.Elapsed.Ticks));
                    sd.SetOutputProp("RespSize", "?");
                }
                
                // The serialization and deserialization scopes sit inside overhead scopes in the
                // formatter hooks, so their time is taken back out. An overhead of 50 ticks with
                // serialization 10 and deserialization 15 leaves 25 ticks of pure logging cost.
                loggingOverhead = sd.TotalLoggingOverheadSW.Elapsed.Ticks - (sd.SerializationSW.Elapsed.Ticks + sd.DeserializationSW.Elapsed.Ticks);
                sd.SetOutputProp("RespLoggingOverhead", new TimeSpan(loggingOverhead));

                // capture (and lock in) the total duration of Actual worklfow, then stop capturing 'total duration' - want to exclude BeforeSendReply Logging from final log.SrvcTotalDuration
                durationSinceEndActualWorkTicks = sd.TotalDurationSW.Elapsed.Ticks;
                sd.TotalDurationSW.Stop();
                // now, since Server is sub/first check in next Clnt request - even before the current client logger can 'EndMessage',
                // package up the ServerMessage Headers for later wire transmittal
                string server_props = LogServerHttpHeader.HttpHeader(sd.DeserializationSW.Elapsed.Ticks, sd.CallMethodSW.Elapsed.Ticks, sd.SerializationSW.Elapsed.Ticks, loggingOverhead, durationSinceEndActualWorkTicks);
                // The timing header goes back on the same channel the client header came in on: an
                // HTTP response header, or otherwise a SOAP header added to the reply.
                if (sd.UseHttpHeader)
                {
                    HttpContext httpContext = HttpContext.Current;
                    if (httpContext != null && httpContext.Response != null)
                    {
                        try
                        {
                            httpContext.Response.AddHeader(LogServerHttpHeader.LOG_SERVER_HTTP_HEADER, server_props);
                        }
                        catch { }
                    }
                }
                else
                {
                    MessageHeader newHeader = new MessageHeader<string>() { Actor = "Anyone", Content = server_props }.GetUntypedHeader(LogServerHttpHeader.LOG_SERVER_HTTP_HEADER, LogServerHttpHeader.LOG_HTTP_HEADER_NAMESPACE);
                    reply.Headers.Add(newHeader);
                }

                // The end time is begin plus total duration minus logging overhead, so 1000 ticks
                // of duration and 25 of overhead put the end 975 ticks after BeginRequestDateTime.
                // A null event type is passed for a normal reply, and Error when a fault was
                // recorded.
                Logger.LogMessageEnd(sd.LogMessageContext, string.Empty, eventType, new DateTime(sd.BeginRequestDateTime.Ticks + (durationSinceEndActualWorkTicks - loggingOverhead), DateTimeKind.Utc), sd.OutputProps);
            }
            catch
            {
            }
        }

        #endregion

        #region IErrorHandler Members
        /// <summary>
        /// Returns false, reporting the error as not handled and leaving WCF's own error processing
        /// in place.
        /// </summary>
        public bool HandleError(Exception error)
        {
            return false;
        }
        /// <summary>
        /// Called when an exception becomes a fault. It stops the method and deserialization timers
        /// and stores the exception, which BeforeSendReply later logs; the fault message itself is
        /// left as it is.
        /// </summary>
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            LogServerWcfMethodData sd = LogServerWcfMethodData.GetLogServerWcfMethodData();
            if (sd == null)
                return;

            using (new StopwatchStartAndStop(sd.TotalLoggingOverheadSW))
            {
                sd.CallMethodSW.Stop();
                sd.DeserializationSW.Stop();

                sd.Error = error;
            }
        }
        #endregion

        #region IOperationBehavior Members
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        /// <summary>
        /// Replaces the operation's formatter with a wrapper built on the contract type that keeps
        /// the original formatter, so the serialize and deserialize hooks above run around it.
        /// </summary>
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            Type contract_description_type = operationDescription.DeclaringContract.ContractType;
            dispatchOperation.Formatter = new LogServerWcfInspector(contract_description_type, dispatchOperation.Formatter);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
        #endregion
    }

    /// Extension to incorporate client logging in WCF. Must mark either an implementation class or interface (as well as the implementation)
    /// with following: [LogWcfExtension]
    /// 
    /// How to hook up the Extension within the svc config:
    ///     <system.serviceModel>
    ///        <services>
    ///            <service name="">
    ///                <endpoint address="" binding="" contract="" behaviorConfiguration="LogServerWcfExtensionBehavior" />
    ///               </service>
    ///             </services>
    ///          <behaviors >
    ///             <serviceBehaviors>
    ///                 <behavior name="LogServerWcfExtensionBehavior" >
    ///                    <logServerWcfExtension />
    ///                 </behavior>
    ///             </serviceBehaviors>
    ///          </behaviors>
    ///          <extensions>
    ///            <behaviorExtensions>
    ///                 <add name="logServerWcfExtension" type="<Full Path To ExtensionElement Class>, <Full Path To Assembly Without Ending .DLL>"/>
    ///            </behaviorExtensions>
    ///         </extensions>
    ///     </system.serviceModel>
    public class LogServerWcfExtension : IServiceBehavior
    {
        /// <summary>
        /// Decided once per process in the static constructor; when false, ApplyDispatchBehavior
        /// attaches nothing.
        /// </summary>
        static bool IsLoggingWebServiceEnabled { get; set; }
        static LogServerWcfExtension()
        {
            IsLoggingWebServiceEnabled = Logger.CanLogMessage(LogServerWcfInspector.LOG_CATEGORY, TraceEventType.Information, 1);
            MessageDispatchService.LogMessage("LogServerWcfExtension: Logging Enabled=" + IsLoggingWebServiceEnabled.ToString(), Logger.LogFile);
        }

        #region IServiceBehavior Members
        void IServiceBehavior.AddBindingParameters(ServiceDescription serviceDescription,
            ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints,
            BindingParameterCollection bindingParameters)
        {
        }

        /// <summary>
        /// Wires the inspector into the host: an operation behavior per contract operation, an
        /// error handler per channel dispatcher, and a parameter inspector per dispatch operation.
        /// </summary>
        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription serviceDescription,
            ServiceHostBase serviceHostBase)
        {
            if (!IsLoggingWebServiceEnabled)
                return;

            Type service_type = serviceDescription.ServiceType;
            // apply operation behavior for each endpoint/operation
            foreach (ServiceEndpoint endpoint in serviceHostBase.Description.Endpoints)
            {
                foreach (OperationDescription operationDescription in endpoint.Contract.Operations)
                {
                    // Behaviors is keyed by type and rejects a second entry of the same type, so
                    // an operation shared by several endpoints gets only one formatter wrapper.
                    if (!operationDescription.Behaviors.Contains(typeof(LogServerWcfInspector)))
                    {
                        operationDescription.Behaviors.Add(new LogServerWcfInspector(service_type));
                    }
                }
            }

            // apply error handler for each channel
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                channelDispatcher.ErrorHandlers.Add(new LogServerWcfInspector(service_type));

                // apply message inspector for each operation
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    bool bindMessageInspector = false;
                    foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                    {
                        // Skips the catch-all "*" action, compared ignoring case; every other
                        // operation gets its own inspector instance, so each one caches its own
                        // method layout.
                        if (string.Compare(operation.Action, "*", true) != 0)
                        {
                            LogServerWcfInspector serverWcfMessageInspector = new LogServerWcfInspector(service_type);
                            // Only one message inspector is added per endpoint, on its first
                            // real operation, so a request is not counted twice. Later operations
                            // get their own instances as parameter inspectors.
                            if (!bindMessageInspector)
                            {
                                endpointDispatcher.DispatchRuntime.MessageInspectors.Add(serverWcfMessageInspector);
                                bindMessageInspector = true;
                            }

                            operation.ParameterInspectors.Add(serverWcfMessageInspector);
                            ParameterInspectingInvoker.InstallWhereNeeded(operation);
                        }
                    }
                }
            }
        }

        void IServiceBehavior.Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
        #endregion


        /// <summary>
        /// Configuration element named under behaviorExtensions; WCF calls CreateBehavior to get
        /// the service behavior for each behavior configuration that uses it.
        /// </summary>
        public class ExtensionElement : BehaviorExtensionElement
        {
            protected override object CreateBehavior()
            {
                return new LogServerWcfExtension();
            }

            public override Type BehaviorType
            {
                get { return typeof(LogServerWcfExtension); }
            }
        }
    }
}
