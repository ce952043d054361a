/*
 * Logs ASP.NET SOAP calls. LogServerSoapExtension records incoming service requests on the server,
 * and LogClientSoapExtension records outgoing proxy calls on the client; each writes a begin
 * record and an end record through Logger. Both react to the four SoapMessageStage callbacks in
 * order, timing deserialization, method execution and serialization with per-instance stopwatches
 * and collecting named properties into input and output dictionaries. The two sides are linked by
 * custom HTTP headers: the client sends its message id, process and machine, and the server
 * replies with its stage timings, which the client logs and subtracts from its end time. Static
 * constructors decide once per AppDomain whether logging is on and load optional extension objects
 * by reflection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;
using DataManagement.Common.Logging.Internal;
using DataManagement.Common.Messaging;
using DataManagement.Common.Messaging.Utils;

// ReSharper disable once CheckNamespace
namespace DataManagement.Common.Logging.Utils
{
    #region Server Side

    /// <summary>
    /// Server-side extension. One instance follows one request through BeforeDeserialize,
    /// AfterDeserialize, BeforeSerialize and AfterSerialize. The begin record is written after
    /// deserialization and the end record after serialization.
    /// </summary>
    public class LogServerSoapExtension : SoapExtension, IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call; a later call then skips stopping the stopwatches.
        /// </summary>
        private bool m_disposed;
        /// <summary>
        /// Evaluated once in the static constructor, so changes to the logging configuration after
        /// the type is first used are not seen by this AppDomain.
        /// </summary>
        private static bool m_isLoggingWebServiceEnabled;

        private const string LOG_CATEGORY = "WebService";
        /// <summary>
        /// Loaded by reflection from one of two extension assemblies; it stays null when neither
        /// loads and passes ValidateCompatibility, and AfterDeserializeLogProperties then returns
        /// null.
        /// </summary>
        private static ILogServerExtension m_ILogServerExtension;
        /// <summary>
        /// Static, so only the first exception thrown by the loaded extension in this AppDomain is
        /// written to the log file; later ones are swallowed silently.
        /// </summary>
        private static bool m_executionAttemptFailed;
        /// <summary>
        /// Optional extension named by Logger.ServerWseExtType; when present it adds its own
        /// properties just before the begin record is written.
        /// </summary>
        private static ILogServerWseExtension m_ILogServerWseExtension;
        private Logger.LogMessageContext LogMessageContext { get; set; }
        /// <summary>
        /// Starts as the construction time and is overwritten at BeforeDeserialize. It is the begin
        /// timestamp of the log record, and the base from which the end timestamp is computed.
        /// </summary>
        private DateTime BeforeDeserialize_Start = DateTime.UtcNow;
        /// <summary>
        /// Properties for the begin record, filled during BeforeDeserialize and AfterDeserialize.
        /// Keys that are already present win over later merges.
        /// </summary>
        private Dictionary<string, object> InputProps = new Dictionary<string, object>();
        /// <summary>
        /// Properties for the end record, filled from BeforeDeserialize (InitService) through
        /// AfterSerialize.
        /// </summary>
        private Dictionary<string, object> OutputProps = new Dictionary<string, object>();
        /// <summary>
        /// The four stopwatches belong to this instance. A Start after a Stop resumes the running
        /// total instead of resetting it.
        /// </summary>
        private readonly Stopwatch SerializationSW = new Stopwatch();
        private readonly Stopwatch DeserializationSW = new Stopwatch();
        private readonly Stopwatch CallMethodSW = new Stopwatch();
        private readonly Stopwatch TotalDurationSW = new Stopwatch();

        /// <summary>
        /// Counts, in the logical call context, how many instances were constructed while logging
        /// is enabled; BeforeDeserialize reads the count to decide on the InitService flag.
        /// </summary>
        public LogServerSoapExtension()
        {
            if (!m_isLoggingWebServiceEnabled)
                return;

            LogServerSoapExtension_ThreadConstructorCnt cnt =
                    CallcontextUtils.GetCallcontextData<LogServerSoapExtension_ThreadConstructorCnt>();

            // The first construction in a call context finds no counter and stores a new one at
            // zero, so the increment below makes the count 1.
            if (cnt == null)
            {
                cnt = new LogServerSoapExtension_ThreadConstructorCnt();
                CallcontextUtils.SetCallcontextData(cnt);
            }
            cnt.Count++;
        }

        static LogServerSoapExtension()
        {
            // Logging is on only if Logger accepts the "WebService" category at Information level
            // with Medium event type; otherwise the constructors and ProcessMessage return at
            // once.
            m_isLoggingWebServiceEnabled = Logger.CanLogMessage(LOG_CATEGORY, TraceEventType.Information, (int)LogEventType.Medium);

            MessageDispatchService.LogMessage("LogServerSoapExtension: Logging Enabled=" + m_isLoggingWebServiceEnabled, Logger.LogFile);

            if (!m_isLoggingWebServiceEnabled)
                return;

            // No callbacks are registered; the extension objects are created by reflection instead.

            // try loading new callbackobject
            try
            {
                // The first extension assembly is tried first. A failure to load or create it, a
                // type that does not implement ILogServerExtension (so the call below hits a null
                // reference), or a failed ValidateCompatibility are all caught, logged and leave
                // the field null.
                m_ILogServerExtension = Assembly.Load("DataManagement.Common.Logging.ADMS_13_Ext").CreateInstance(
                                           "DataManagement.Common.Logging.ADMS_13_Ext.LoggingExtension", true) as
                                        ILogServerExtension;
                m_ILogServerExtension.ValidateCompatibility();
            }
            catch (Exception ex)
            {
                m_ILogServerExtension = null;
                MessageDispatchService.LogMessage(ex.ToString(), Logger.LogFile);
            }

            // The fallback assembly is tried only when the first one gave no usable extension,
            // with the same catch-and-log handling.
            if (m_ILogServerExtension == null)
            {
                // try loading old callback
                try
                {
                    m_ILogServerExtension = Assembly.Load("DataManagement.Common.Logging.ADMS_pre13_Ext").CreateInstance(
                                               "DataManagement.Common.Logging.ADMS_pre13_Ext.LoggingExtension", true) as
                                            ILogServerExtension;
                    m_ILogServerExtension.ValidateCompatibility();
                }
                catch (Exception ex)
                {
                    m_ILogServerExtension = null;
                    MessageDispatchService.LogMessage(ex.ToString(), Logger.LogFile);
                }
            }

            try
            {
                string logServerWseExtType = Logger.ServerWseExtType;
                // The setting holds a type name before the first comma and an assembly name after
                // it; any further parts are ignored. A value without a comma makes the index below
                // throw, which is caught and logged.
                if (!logServerWseExtType.IsNullOrWhiteSpace())
                {
                    var typeNameParts = logServerWseExtType.Split(',');
                    m_ILogServerWseExtension = Assembly.Load(typeNameParts[1]).CreateInstance(typeNameParts[0], true) as ILogServerWseExtension;
                }
            }
            catch (Exception ex)
            {
                MessageDispatchService.LogMessage(ex.ToString(), Logger.LogFile);
            }
        }

        /// <summary>
        /// No per-instance state comes from the initializer; GetInitializer always returns null
        /// here.
        /// </summary>
        public override void Initialize(object initializer)
        {
        }

        public override object GetInitializer(Type t)
        {
            return null;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        /// <summary>
        /// Returns the given stream unchanged, so the extension only observes stages and never
        /// reads or rewrites the message body.
        /// </summary>
        public override Stream ChainStream(Stream stream)
        {
            return stream;
        }

        /// <summary>
        /// Runs once per stage on the same instance. Server messages are assumed to arrive in the
        /// order BeforeDeserialize, AfterDeserialize, BeforeSerialize, AfterSerialize, and each
        /// stage relies on the stopwatches and properties left by the one before.
        /// </summary>
        public override void ProcessMessage(SoapMessage message)
        {
            if (!m_isLoggingWebServiceEnabled)
                return;

            if (!(message is SoapServerMessage))
                return;

            switch (message.Stage)
            {
                // A count above 1 means more than one extension instance was constructed in this
                // logical call context.
                case SoapMessageStage.BeforeDeserialize:
                    // InitService flag is only set when a new instance of the ATT request handler is created to service the request.
                    // Clients that create new a new proxy on each request will not see this flag set.
                    if (CallcontextUtils.GetCallcontextData<LogServerSoapExtension_ThreadConstructorCnt>().Count > 1)
                        OutputProps.Add("InitService", true);

                    TotalDurationSW.Start();

                    // Merge rule used for every property source in this method: a key already in
                    // the dictionary is kept, and entries with null values are dropped.
                    var tmpInputProps = BeforeDeserializeLogProperties(message);

                    if (tmpInputProps != null)
                        foreach (KeyValuePair<string, object> tmpInputProp in tmpInputProps)
                            if (!InputProps.ContainsKey(tmpInputProp.Key) && tmpInputProp.Value != null)
                                InputProps.Add(tmpInputProp.Key, tmpInputProp.Value);

                    BeforeDeserialize_Start = DateTime.UtcNow;
                    DeserializationSW.Start();

                    break;

                case SoapMessageStage.AfterDeserialize:
                    DeserializationSW.Stop();

                    // Only deserialization time is measured here; the stretch from
                    // TotalDurationSW.Start to this point counts as logging overhead.
                    InputProps.Add("ReqDeserialization", new TimeSpan(DeserializationSW.Elapsed.Ticks));

                    // The input arguments as a property-value object; it is not added when the
                    // helper returns null.
                    var inArgs = SoapExtensionUtils.GetInArgsAsPropertyValue(message);
                    if (inArgs != null)
                        InputProps.Add("InArgs", inArgs);

                    var httpContext = HttpContext.Current;
                    Guid? parentMessageGuid = null;
                    // Client details and server variables are only available when the call runs
                    // inside an HTTP context.
                    if (httpContext != null && httpContext.Request != null)
                    {
                        // Present only when the caller is a client using LogClientSoapExtension or
                        // sending the same header. Its message id becomes the parent of this
                        // server record, which ties the client and server log entries together.
                        var logClientHeader = LogClientHttpHeader.Parse(httpContext);
                        if (logClientHeader != null)
                        {
                            // Client passed its log message id passed in http header
                            parentMessageGuid = logClientHeader.ParentMessageId;
                            InputProps.Add("ReqProc", logClientHeader.ProcessName);
                            InputProps.Add("ReqMachine", logClientHeader.Machine);
                        }

                        InputProps.Add("UserHostAddress", httpContext.Request.UserHostAddress);
                        InputProps.Add("ReqSize", httpContext.Request.ContentLength);
                        // The server variables are copied before they are enumerated, and each
                        // value is read by name into a plain dictionary for logging; credentials,
                        // authorization headers and cookies are logged as "<hidden>".
                        var serverVars = new NameValueCollection(httpContext.Request.ServerVariables);
                        
                        var d = new Dictionary<string, object>();
                        foreach (var k in serverVars.Keys)
                        {
                            // The secret check runs on each variable name. Matching names keep
                            // their key with the value replaced, so the set of variables logged is
                            // the same either way.
                            var s = SoapExtensionUtils.IsSecretServerVariable((string)k) ? "<hidden>" : serverVars[(string)k];
                            d.Add((string)k, s);
                        }
                        var comp = new PropertyValueObjectComposite(d);
                        InputProps.Add("RequestServerVars", comp);
                    }

                    // The loaded server extension's properties, merged as the override's above.
                    var tmpInputPropsAfter = AfterDeserializeLogProperties(message);
                    if (tmpInputPropsAfter != null)
                        foreach (KeyValuePair<string, object> tmpInputProp in tmpInputPropsAfter)
                            if (!InputProps.ContainsKey(tmpInputProp.Key) && tmpInputProp.Value != null)
                                InputProps.Add(tmpInputProp.Key, tmpInputProp.Value);
                    if (m_ILogServerWseExtension != null)
                    {
                        var tmpInputPropsFmWse = m_ILogServerWseExtension.LogProperties_BeforeMethodCall(message);

                        if (tmpInputPropsFmWse != null)
                            foreach (KeyValuePair<string, object> tmpInputProp in tmpInputPropsFmWse)
                                if (!InputProps.ContainsKey(tmpInputProp.Key) && tmpInputProp.Value != null)
                                    InputProps.Add(tmpInputProp.Key, tmpInputProp.Value);
                    }
                    // Begins the server record with a new message id, the client's id as parent
                    // (null without the header), the service's full type name and the method name.
                    // The record is dated at BeforeDeserialize_Start, not at the current time.
                    LogMessageContext = Logger.LogMessageBegin(
                        Guid.NewGuid(),
                        parentMessageGuid,
                        LOG_CATEGORY,
                        message.MethodInfo.DeclaringType.FullName,
                        message.MethodInfo.Name,
                        TraceEventType.Information,
                        (int)LogEventType.Medium,
                        BeforeDeserialize_Start,
                        InputProps);

                    // From here until BeforeSerialize the stopwatch measures the web method's own
                    // execution.
                    CallMethodSW.Start();

                    break;

                case SoapMessageStage.BeforeSerialize:
                    CallMethodSW.Stop();
                    DeserializationSW.Stop();

                    // ReqMethod is left out when no time was measured, for example if
                    // AfterDeserialize never started the stopwatch.
                    if (CallMethodSW.Elapsed.Ticks > 0)
                        OutputProps.Add("ReqMethod", new TimeSpan(CallMethodSW.Elapsed.Ticks));

                    // A failed call logs the exception instead of output arguments and return
                    // value.
                    if (message.Exception != null)
                        OutputProps.Add("Exception", message.Exception);
                    else
                    {
                        object returnValue;
                        var returnValuePVComposite = SoapExtensionUtils.GetOutArgsAsPropertyValue(message, out returnValue);
                        if (returnValuePVComposite != null)
                            OutputProps.Add("OutArgs", returnValuePVComposite);

                        if (returnValue != null)
                            OutputProps.Add("ReturnValue", returnValue);
                    }

                    var tmpOutputProps = BeforeSerializeLogProperties(message);

                    if (tmpOutputProps != null)
                        foreach (KeyValuePair<string, object> tmpOutputProp in tmpOutputProps)
                            if (!OutputProps.ContainsKey(tmpOutputProp.Key) && tmpOutputProp.Value != null)
                                OutputProps.Add(tmpOutputProp.Key, tmpOutputProp.Value);

                    // Passon the message processing durations in the header in case the client is not logging
                    var context = HttpContext.Current;
                    if (context != null && context.Response != null)
                    {
                        var httpServerLogHeaderValue = LogServerHttpHeader.HttpHeader(DeserializationSW.Elapsed.Ticks,
                                                                                  CallMethodSW.Elapsed.Ticks, -1,
                                                                                  TotalDurationSW.Elapsed.Ticks -
                                                                                  (DeserializationSW.Elapsed.Ticks +
                                                                                   CallMethodSW.Elapsed.Ticks));
                        context.Response.AddHeader(LogServerHttpHeader.LOG_SERVER_HTTP_HEADER, httpServerLogHeaderValue);
                    }

                    // Measures response serialization up to AfterSerialize.
                    SerializationSW.Start();

                    break;

                case SoapMessageStage.AfterSerialize:

                    SerializationSW.Stop();
                    CallMethodSW.Stop();
                    DeserializationSW.Stop();

                    // The sum of the three measured stages, leaving out time spent in this
                    // extension. For example 2 ms + 10 ms + 1 ms gives 13 ms.
                    long duration = SerializationSW.Elapsed.Ticks +
                                    CallMethodSW.Elapsed.Ticks +
                                    DeserializationSW.Elapsed.Ticks;

                    // The context is still null when AfterDeserialize did not run for this
                    // instance. The begin record is then written here with a new id and no parent.
                    if (LogMessageContext == null)
                        LogMessageContext = Logger.LogMessageBegin( // Log Soap Request Start
                            Guid.NewGuid(),
                            LOG_CATEGORY,
                            message.MethodInfo.DeclaringType.FullName,
                            message.MethodInfo.Name,
                            TraceEventType.Information,
                            (int)LogEventType.Medium,
                            BeforeDeserialize_Start,
                            InputProps);

                    // Capture any last minute properties requested
                    var afterResponseProps = AfterSerializeLogProperties(message);

                    if (afterResponseProps != null)
                        foreach (KeyValuePair<string, object> afterResponseProp in afterResponseProps)
                            if (!OutputProps.ContainsKey(afterResponseProp.Key) && afterResponseProp.Value != null)
                                OutputProps.Add(afterResponseProp.Key, afterResponseProp.Value);

                    // what the time it took to serialize the response
                    OutputProps.Add("RespSerialization", new TimeSpan(SerializationSW.Elapsed.Ticks));

                    // If the server caught an exception return Error
                    TraceEventType? traceEventType = null;
                    // The exception may already have been added at BeforeSerialize; the check
                    // avoids a second Add of the same key, which Dictionary would reject.
                    if (message.Exception != null)
                    {
                        if (!OutputProps.ContainsKey("Exception"))
                        {
                            OutputProps.Add("Exception", message.Exception);
                        }

                        traceEventType = TraceEventType.Error;
                    }

                    // Record the size of the soap response to the client.
                    // The real response size is not longer available here in the chain due to a change in this framework in .NET 4.0
                    // so the actual response size is only available in the ATTProvider~execute_end log message (on the real .NET 4.0 soap response stream)
                    OutputProps.Add("RespSize", "?");
                    // Logging overhead is total elapsed time minus the three measured stages. It
                    // is logged and also sent to the client, which subtracts it from its own end
                    // time.
                    var overheadTicks = TotalDurationSW.Elapsed.Ticks - duration;
                    OutputProps.Add("RespLoggingOverhead", new TimeSpan(TotalDurationSW.Elapsed.Ticks - duration));

                    // Communicate the time it too the client to receive the partial response for logging
                    var currentContext = HttpContext.Current;
                    
                    if (currentContext != null && currentContext.Response != null)
                    {
                        var header = LogServerHttpHeader.HttpHeader(DeserializationSW.Elapsed.Ticks,
                                                                    CallMethodSW.Elapsed.Ticks,
                                                                    SerializationSW.Elapsed.Ticks,
                                                                    overheadTicks);
                        
                        // HttpResponse.AddHeader throws once the headers have been sent. That
                        // failure is ignored so the end record below is still written.
                        try
                        {
                            currentContext.Response.AddHeader(LogServerHttpHeader.LOG_SERVER_HTTP_HEADER, header);
                        }
                        catch
                        {
                        }
                    }

                    // The end timestamp is the begin time plus the measured stage durations, so
                    // logging overhead is excluded. With a 13 ms duration the record ends 13 ms
                    // after BeforeDeserialize_Start. The trace level is Error on exception,
                    // otherwise null is passed.
                    Logger.LogMessageEnd(
                        LogMessageContext, string.Empty, traceEventType, 
                        new DateTime(BeforeDeserialize_Start.Ticks + duration,DateTimeKind.Utc), OutputProps);  

                    TotalDurationSW.Stop();

                    break;
            }
        }

        public void WriteOutput(SoapMessage message)
        {
        }

        /// <summary>
        /// Override hooks called at the matching stage. Their dictionaries are merged without
        /// replacing existing keys and without null values. The base versions return null, except
        /// AfterDeserializeLogProperties, which delegates to the loaded extension.
        /// </summary>
        public virtual Dictionary<string, object> BeforeDeserializeLogProperties(SoapMessage message)
        {
            return null;
        }

        /// <summary>
        /// Exceptions from the loaded extension are caught, and the method then returns null, so a
        /// failing extension never breaks the request.
        /// </summary>
        public virtual Dictionary<string, object> AfterDeserializeLogProperties(SoapMessage message)
        {
            if (m_ILogServerExtension != null)
                try
                {
                    return m_ILogServerExtension.AfterDeserializeLogProperties(message);
                }
                catch (Exception ex)
                {
                    if (!m_executionAttemptFailed)
                    {
                        m_executionAttemptFailed = true;
                        MessageDispatchService.LogMessage(ex.ToString(), Logger.LogFile);
                    }
                }
            return null;
        }

        public virtual Dictionary<string, object> BeforeSerializeLogProperties(SoapMessage message)
        {
            return null;
        }

        public virtual Dictionary<string, object> AfterSerializeLogProperties(SoapMessage message)
        {
            return null;
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The stopwatches are stopped only on the first explicit Dispose; m_disposed is set in
        /// every case.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    SerializationSW.Stop();
                    DeserializationSW.Stop();
                    CallMethodSW.Stop();
                    TotalDurationSW.Stop();
                }
            }
            m_disposed = true;
        }

        #endregion

        /// <summary>
        /// Holder kept in the logical call context so the count can be incremented in place across
        /// instances.
        /// </summary>
        internal class LogServerSoapExtension_ThreadConstructorCnt
        {
            public short Count = 0;
        }
    }

    #endregion

    #region Client

    /// <summary>
    /// Client-side extension on a web service proxy. It writes a begin record after the request is
    /// serialized and an end record after the response is deserialized. The end record merges in
    /// the server's timings read from the response header.
    /// </summary>
    public class LogClientSoapExtension : SoapExtension, IDisposable
    {
        /// <summary>
        /// Both dictionaries are created in Initialize, which the framework calls before
        /// ProcessMessage.
        /// </summary>
        private Dictionary<string, object> InputProps;
        private Dictionary<string, object> OutputProps;
        private bool m_disposed;
        /// <summary>
        /// Evaluated once per AppDomain for the "WebServiceCall" category at Information level with
        /// Medium event type.
        /// </summary>
        private static bool m_isLoggingWebServiceCallEnabled;
        private static ILogClientWseExtension m_ILogClientWseExtension;

        const string LOG_CATEGORY = "WebServiceCall";

        /// <summary>
        /// The message id sent in the client header and used for the begin record. It may be null,
        /// in which case Guid.Empty is sent.
        /// </summary>
        private Guid? Id { get; set; }
        /// <summary>
        /// DateTime ticks in UTC taken at BeforeSerialize; both begin and end timestamps are
        /// derived from it.
        /// </summary>
        private long BeforeSerialize_Start { get; set; }
        private Logger.LogMessageContext LogMessageContext { get; set; }

        static LogClientSoapExtension()
        {
            // ProcessMessage returns at once when this is false, but Initialize still runs for
            // every call.
            m_isLoggingWebServiceCallEnabled = Logger.CanLogMessage(LOG_CATEGORY, TraceEventType.Information, (int)LogEventType.Medium);

            MessageDispatchService.LogMessage("LogClientSoapExtension: Logging Enabled=" + m_isLoggingWebServiceCallEnabled, Logger.LogFile);

            if (!m_isLoggingWebServiceCallEnabled)
                return;
            try
            {
                string logClientWseExtType = Logger.ClientWseExtType;
                if (!logClientWseExtType.IsNullOrWhiteSpace())
                {
                    // Same format as the server setting: type name before the first comma,
                    // assembly name after it. Failures are logged and leave the field null.
                    var typeNameParts = logClientWseExtType.Split(',');
                    m_ILogClientWseExtension = Assembly.Load(typeNameParts[1]).CreateInstance(typeNameParts[0], true) as ILogClientWseExtension;
                }
            }
            catch (Exception ex)
            {
                MessageDispatchService.LogMessage(ex.ToString(), Logger.LogFile);
            }
        }

        private readonly Stopwatch SerializationSW = new Stopwatch();
        private readonly Stopwatch DeserializationSW = new Stopwatch();
        private readonly Stopwatch CallMethodSW = new Stopwatch();
        private readonly Stopwatch TotalDurationSW = new Stopwatch();

        public LogClientSoapExtension()
        {
        }

        /// <summary>
        /// The framework caches the object returned here per service type or method and hands the
        /// same object to Initialize of each new extension instance, so its flag is shared by later
        /// calls.
        /// </summary>
        public override object GetInitializer(Type serviceType)
        {
            return new ServiceProxyInitialization();
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return new ServiceProxyInitialization();
        }

        internal class ServiceProxyInitialization
        {
            /// <summary>
            /// Set by the first extension instance that receives this initializer, so only that
            /// instance logs InitService.
            /// </summary>
            public bool LoggedInitialization { get; set; }
        }

        internal ServiceProxyInitialization InitObj { get; set; }

        /// <summary>
        /// Only the first instance to see a given initializer keeps it in InitObj; later instances
        /// leave InitObj null and do not log InitService.
        /// </summary>
        public override void Initialize(object initializer)
        {
            var objInitialization = initializer as ServiceProxyInitialization;
            if (objInitialization != null && objInitialization.LoggedInitialization == false)
            {
                objInitialization.LoggedInitialization = true;
                InitObj = objInitialization;
            }

            // At VeryVerbose level each call gets its own new id. Otherwise the id is whatever
            // CurrentThread_LogMessageStack.Parent returns.
            this.Id = Logger.CanLogMessage(LOG_CATEGORY, TraceEventType.Information, (int)LogEventType.VeryVerbose) ?
                new Guid?(Guid.NewGuid()) : CurrentThread_LogMessageStack.Parent();
            // Fresh dictionaries for each instance, so properties never carry over between calls.
            this.InputProps = new Dictionary<string, object>();
            this.OutputProps = new Dictionary<string, object>();
        }


        public override Stream ChainStream(Stream stream)
        {
            return stream;
        }

        /// <summary>
        /// Client stages arrive in the order BeforeSerialize, AfterSerialize, BeforeDeserialize,
        /// AfterDeserialize. Each stage stops the stopwatch started by the previous one.
        /// </summary>
        public override void ProcessMessage(SoapMessage message)
        {

            if (!m_isLoggingWebServiceCallEnabled)
                return;

            if (!(message is SoapClientMessage))
                return;

            switch (message.Stage)
            {
                case SoapMessageStage.BeforeSerialize:
                    TotalDurationSW.Start();

                    // InitService flag is only set when a new instance of the proxy is used to communicate with the service.
                    // Clients that reuse the same proxy object, will not see this flag set.
                    if (InitObj != null)
                        OutputProps.Add("InitService", true);

                    var inArgs = SoapExtensionUtils.GetInArgsAsPropertyValue(message);
                    if (inArgs != null)
                        InputProps.Add("InArgs", inArgs);

                    // Taken after the InitService and input-argument work, so that work is not
                    // included in the serialization time.
                    this.BeforeSerialize_Start = DateTime.UtcNow.Ticks;
                    SerializationSW.Start();
                    break;

                case SoapMessageStage.AfterSerialize:
                    SerializationSW.Stop();

                    InputProps.Add("ReqSerialization", new TimeSpan(SerializationSW.Elapsed.Ticks));

                    InputProps.Add("Url", message.Url);

                    // Correlate the client and server Message Ids using a custom http header
                    var httpLogClientHeaderValue = LogClientHttpHeader.HttpHeader(
                        Id.HasValue ? Id.Value : Guid.Empty,
                        MessageDispatchService.ProcessInfo.ProcName,
                        MessageDispatchService.ProcessInfo.Machine);

                    long reqSize;
                    // ReqSize is logged only when the header could be attached. A content length
                    // of -1 is logged as "?".
                    if (AddHeader(message, httpLogClientHeaderValue, out reqSize))
                        InputProps.Add("ReqSize", reqSize >= 0 ? reqSize.ToString() : "?");

                    if (m_ILogClientWseExtension != null)
                    {
                        var tmpInputPropsFmWse = m_ILogClientWseExtension.LogProperties_BeforeMethodCall(message);

                        if (tmpInputPropsFmWse != null)
                            foreach (KeyValuePair<string, object> tmpInputProp in tmpInputPropsFmWse)
                                if (!InputProps.ContainsKey(tmpInputProp.Key) && tmpInputProp.Value != null)
                                    InputProps.Add(tmpInputProp.Key, tmpInputProp.Value);
                    }
                    // Begins the client record dated at BeforeSerialize_Start, using the proxy's
                    // short type name rather than the full name used on the server.
                    LogMessageContext = Logger.LogMessageBegin(
                        Id,
                        LOG_CATEGORY,
                        message.MethodInfo.DeclaringType.Name,
                        message.MethodInfo.Name,
                        TraceEventType.Information,
                        (int)LogEventType.Medium,
                        new DateTime(BeforeSerialize_Start,DateTimeKind.Utc),
                        InputProps, true);

                    CallMethodSW.Start();
                    break;

                case SoapMessageStage.BeforeDeserialize:
                    // The time between sending and the start of deserialization is the round trip,
                    // which includes the server's work and the wire time.
                    CallMethodSW.Stop();

                    OutputProps.Add("ReqMethodCall", TimeSpan.FromTicks(CallMethodSW.Elapsed.Ticks));

                    DeserializationSW.Start();
                    break;

                case SoapMessageStage.AfterDeserialize:
                    DeserializationSW.Stop();

                    # region Server Log Props
                    TraceEventType? traceEventType = null;
                    if (message.Exception != null)
                    {
                        OutputProps.Add("Exception", message.Exception);
                        traceEventType = TraceEventType.Error;
                    }
                    else
                    {
                        object returnValue;
                        var returnPropValComposite = SoapExtensionUtils.GetOutArgsAsPropertyValue(message, out returnValue);
                        if (returnPropValComposite != null)
                            OutputProps.Add("OutArgs", returnPropValComposite);

                        if (returnValue != null)
                            OutputProps.Add("ReturnValue", returnValue);
                    }                  

                    // The three measured client stages; any time outside them counts as client
                    // logging overhead (ReqLoggingOverhead).
                    var executeDuration = SerializationSW.Elapsed.Ticks + CallMethodSW.Elapsed.Ticks + DeserializationSW.Elapsed.Ticks;

                    long respSize;                    
                    bool binaryResponse;
                    // Reads the server's timing header and the response size. RespSize stays -1
                    // when neither an HTTP context response nor a WSE web request is available.
                    var serverInfo = GetHeader(message, out respSize, out binaryResponse);

                    OutputProps.Add("RespSize", respSize);                   

                    OutputProps.Add("RespDeserialization", DeserializationSW.Elapsed);

                    if (binaryResponse)
                        OutputProps.Add("BinaryResponse", binaryResponse);

                    long serverLogOverheadTicks = 0;
                    // Without the server header (a server not running the server extension), only
                    // client-side timings are logged and no server overhead is subtracted.
                    if (serverInfo != null)
                    {
                        OutputProps.Add("ReqDeserialization", TimeSpan.FromTicks(serverInfo.DeSerializationTicks));
                        OutputProps.Add("ReqMethod", TimeSpan.FromTicks(serverInfo.ExecutionTicks));
                        OutputProps.Add("RespSerialization", TimeSpan.FromTicks(serverInfo.SerializationTicks));
                        OutputProps.Add("RespLoggingOverhead", TimeSpan.FromTicks(serverInfo.LoggingOverheadTicks));
                        // WireTime is the round-trip time measured by the client minus the total
                        // reported by the server.
                        OutputProps.Add("WireTime", TimeSpan.FromTicks(CallMethodSW.Elapsed.Ticks - serverInfo.TotalTicks));

                        // A negative serialization value comes from the header sent at
                        // BeforeSerialize, before the server knew its serialization time. That
                        // time then falls inside WireTime.
                        if (serverInfo.SerializationTicks < 0)
                            OutputProps.Add("WireTime+RespSer", "True"); // WireTime includes response time

                        serverLogOverheadTicks = serverInfo.LoggingOverheadTicks;
                    }

                    #endregion Server Log Props

                    OutputProps.Add("ReqLoggingOverhead",
                                    TimeSpan.FromTicks(TotalDurationSW.Elapsed.Ticks - executeDuration));

                    
                    // when client overhead is considered as well, the start data has to be adjusted

                  
                    Logger.LogMessageEnd(
                        LogMessageContext, string.Empty,
                         traceEventType,
                         new DateTime(BeforeSerialize_Start + (executeDuration - serverLogOverheadTicks), DateTimeKind.Utc),
                         OutputProps
                         );

                    TotalDurationSW.Stop();

                    break;
            }
        }

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Same once-only stopwatch shutdown as the server extension.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!m_disposed)
            {
                if (disposing)
                {
                    SerializationSW.Stop();
                    DeserializationSW.Stop();
                    CallMethodSW.Stop();
                    TotalDurationSW.Stop();
                }
            }
            m_disposed = true;
        }
        #endregion

        /// <summary>
        /// Returns true only if the header was attached. contentLength stays -1 when no source was
        /// found.
        /// </summary>
        bool AddHeader(SoapMessage message, string headerLogPropNameValPairs, out long contentLength)
        {
            var added = false;
            contentLength = -1;
            // Inside an HTTP context, the header is added to the current incoming request, and
            // that request's content length is reported. Any exception there is swallowed and
            // leaves added false.
            if (HttpContext.Current != null)
            {
                var httpWebRequest = HttpContext.Current.Request;
                if (httpWebRequest != null)
                    try
                    {
                        httpWebRequest.Headers.Add(LogClientHttpHeader.LOG_CLIENT_HTTP_HEADER, headerLogPropNameValPairs);
                        contentLength = httpWebRequest.ContentLength;
                        added = true;
                    }
                    catch { }
            }
            else if (message is SoapClientMessage)
            {
                // Outside an HTTP context, the header can only be attached when the proxy is a WSE
                // WebServicesClientProtocol with a web request available.
                var objClient = ((SoapClientMessage)message).Client;
                if (objClient != null && objClient is WebServicesClientProtocol) // Is an Wse client configured?
                {
                    var request = ((WebServicesClientProtocol)objClient).RequestSoapContext.WebRequest;
                    if (request != null)
                    {
                        request.Headers.Add(LogClientHttpHeader.LOG_CLIENT_HTTP_HEADER, headerLogPropNameValPairs);
                        contentLength = request.ContentLength;
                        added = true;
                    }
                }
            }
            return added;
        }

        /// <summary>
        /// Reads the server timing header and response size from the same two sources as AddHeader.
        /// It returns null when the header is absent or no source is available.
        /// </summary>
        LogServerHttpHeader GetHeader(SoapMessage message, out long contentLength, out bool binaryResponse)
        {
            LogServerHttpHeader serverLogHeader = null;
            contentLength = -1;
            binaryResponse = false;
            if (HttpContext.Current != null)
            {
                var wr = HttpContext.Current.Response;
                if (wr != null)
                {
                    try
                    {
                        // Both reads are in a try block whose exceptions are ignored, leaving the
                        // defaults.
                        serverLogHeader = LogServerHttpHeader.Parse(wr.Headers.Get(LogServerHttpHeader.LOG_SERVER_HTTP_HEADER));

                        var contentLengthHeader = wr.Headers["Content-Length"];
                        if (!string.IsNullOrWhiteSpace(contentLengthHeader))
                        {
                            long parsedValue = -1;
                            if (long.TryParse(contentLengthHeader, out parsedValue))
                                contentLength = parsedValue;
                        }
                    }
                    catch { }
                }
            }
            else if (message is SoapClientMessage)
            {
                var objClient = ((SoapClientMessage)message).Client;
                if (objClient != null && objClient is WebServicesClientProtocol) // Is an Wse client configured?
                {
                    var wr = ((WebServicesClientProtocol)objClient).RequestSoapContext.WebRequest;
                    if (wr != null)
                    {
                        WebResponse soapWebResponse = null;
                        try
                        {
                            // A WebException for an HTTP error status still carries the response,
                            // so its headers can be read; any other exception leaves the response
                            // null.
                            soapWebResponse = wr.GetResponse();
                        }
                        catch (WebException ex)
                        {
                            soapWebResponse = ex.Response;
                        }
                        catch { }

                        if (soapWebResponse != null)
                        {
                            contentLength = soapWebResponse.ContentLength;

                            // Any non-empty Transfer-Encoding header marks the response as binary.
                            if (soapWebResponse.Headers != null && !string.IsNullOrEmpty(soapWebResponse.Headers.Get("Transfer-Encoding")))
                                binaryResponse = true;

                            serverLogHeader = LogServerHttpHeader.Parse(soapWebResponse.Headers.Get(LogServerHttpHeader.LOG_SERVER_HTTP_HEADER));
                        }
                    }
                }
            }
            return serverLogHeader;
        }

        /// <summary>
        /// Returns the WSE proxy's web request for client messages, or null for other messages and
        /// non-WSE proxies.
        /// </summary>
        WebRequest GetWebRequest(SoapMessage message)
        {
            WebRequest wr = null;
            if (message is SoapClientMessage)
            {
                var objClient = ((SoapClientMessage)message).Client;
                if (objClient != null && objClient is WebServicesClientProtocol) // Is an Wse client configured?
                    wr = ((WebServicesClientProtocol)objClient).RequestSoapContext.WebRequest;
            }
            return wr;
        }
    }

    #endregion
}
