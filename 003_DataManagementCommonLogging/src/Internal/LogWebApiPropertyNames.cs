using System;

namespace DataManagement.Common.Logging.Internal
{
    /// <summary>
    /// Property keys used on client and server log events; the same text on both sides lets
    /// matching fields be paired.
    /// </summary>
    class LogWebApiPropertyNames
    {
        #region ClientEvent Property names
    public class Client
    {
        // Config:
        public const string LoggingLibrary = "DataManagement.Common.Logging";

        // Constants:
        public const string URL = "Url";

        // After Serialization....before RestSharp call:
        public const string INARGS = "InArgs";

        // After RestSharp call.Execute():   
        public const string REQ_SERIALIZATION = "ReqSerialization";
        /// <summary>
        /// The client and server events share this key text; only the side of the event tells them
        /// apart.
        /// </summary>
        public const string REQ_PACKETSIZE = "ReqSize";
        /// <summary>
        /// Same key text as the server's DESERIALIZATION, so both sides can be compared directly.
        /// </summary>
        public const string REQ_DESERIALIZATION = "ReqDeserialization"; 
        /// <summary>
        /// Also shares its text with the server's METHOD property, "ReqMethod".
        /// </summary>
        public const string REQ_CALL = "ReqMethodCall";
        /// <summary>
        /// Same text as Server.METHOD, so request method values can be matched across both sides.
        /// </summary>
        public const string REQ_METHOD = "ReqMethod";
        /// <summary>
        /// Server.EXCEPTION uses the same key as well.
        /// </summary>
        public const string EXCEPTION = "Exception";

        // After Client log event.LogCalculate():   
        public const string RESP_PACKETSIZE = "RespSize";
        /// <summary>
        /// OUTARGS, RETURN_VALUE and the response size and timing keys below match the server's
        /// keys of the same meaning.
        /// </summary>
        public const string RESP_OUTARGS = "OutArgs";
        public const string RESP_RETURN_VAL = "ReturnValue";
        public const string RESP_SERIALIZATION = "RespSerialization";
        public const string RESP_LOG_OVERHEAD = "RespLoggingOverhead";

        // After Client log event.LogCalculate():   
        public const string RESP_TOTAL = "RespTotal";                           // Total time it time client spent calling Service Provider 

        // Client Execution Time = (Time for actual service provider execution) + (Client request Serialization/Deserialization) + (Client Response Serialization/Deserialization) + (Client/Server Communication Time)   
        public const string WIRE_TIME = "WireTime";
        /// <summary>
        /// The '+' is part of the key text itself, not an operator.
        /// </summary>
        public const string WIRE_TIME_AND_RESP_SERIALIZATION = "WireTime+RespSer"; 
                
        // From the Http Response Headers...Will always be there for successful calls.  Will be null if exception was thrown from service provider       
        public const string RESP_DESERIALIZATION = "RespDeserialization";

        // Request Log Event Overhead...
        public const string REQ_LOG_OVERHEAD = "ReqLoggingOverhead";

        /// <summary>
        /// Marks a response that is binary data rather than a SOAP response.
        /// </summary>
        public const string BINARY_RESPONSE = "BinaryResponse";

        /// <summary>
        /// Same key as Server.INITIALIZED_SERVICE.
        /// </summary>
        public const string INITIALIZED_SERVICE = "InitService";
    }
    #endregion

    #region Server Event Property Names
    /// <summary>
    /// Keys written on server side log events.
    /// </summary>
    public class Server
    {
        // Constants:
        public const string URL = "Url";

        //The body of the wire request
        public const string DESERIALIZATION = "ReqDeserialization";

        //After IParameters Deserialization
        public const string INARGS = "InArgs";

        //Environment.ProcessName
        public const string PROC = "ReqProc";

        //Environment.MachineName
        public const string MACHINE = "ReqMachine";

        //The server request packet size
        public const string REQ_PACKETSIZE = "ReqSize";

        //HttpRequest.RequestServerVars
        public const string SERVERVARS = "RequestServerVars";

        //HttpRequest.UserHostAddress
        public const string USERHOSTADDRESS = "UserHostAddress";

        //Whether or not the Service provider as initialized during the request
        public const string INITIALIZED_SERVICE = "InitService";

        // Always called...even in exception case
        public const string METHOD = "ReqMethod";
        /// <summary>
        /// Also logged when the call fails; see METHOD above.
        /// </summary>
        public const string EXCEPTION = "Exception";

        // After Log Utils extracts Http Out Args from underlying HttpContext
        public const string OUTARGS = "OutArgs";
        /// <summary>
        /// Comes from the same source as OutArgs.
        /// </summary>
        public const string RETURN_VALUE = "ReturnValue";

        // The server response packet size
        public const string RESP_PACKETSIZE = "RespSize";

        //The total time it took for the server to serialize the response
        public const string SERIALIZATION = "RespSerialization";

        //The total time of server side logging overhead (to append to response header)
        public const string LOGGING_OVERHEAD = "RespLoggingOverhead";
    }
    #endregion
    }
}
