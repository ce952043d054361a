/*
 * Writes and reads the comma-separated name=value string sent in the "ClientLogProps" HTTP header.
 * It carries a parent message id, a process name and a machine name. HttpHeader produces the
 * string, and Parse reads it back from either an HttpContext or a raw value. Parse returns null
 * for a missing context, request or blank value, and ignores unknown names, so absent fields keep
 * their defaults: empty strings and Guid.Empty.
 */
using System;

using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Internal
{
    internal class LogClientHttpHeader
    {
        public const string LOG_CLIENT_HTTP_HEADER = "ClientLogProps";
        const string PROP_NAME_MESSAGE_ID = "Id";          // Unique logger call instance identifier
        const string PROP_NAME_PROC_NM = "PName";          // Client application name
        const string PROP_NAME_MACHINE = "Mach";           // Client machine identifier

        /// <summary>
        /// Private, so instances come only from Parse.
        /// </summary>
        LogClientHttpHeader()
        {
            ProcessName = Machine = string.Empty;
        }

        public static string HttpHeader(Guid parentMessageId, string appName, string machine)
        {
            // Example: Id=<guid>,PName=app,Mach=host. For Parse to read values back unchanged,
            // appName and machine must hold no comma, equals sign or space, since Parse strips
            // spaces and splits on both.
            return string.Format("{0}={1},{2}={3},{4}={5}", PROP_NAME_MESSAGE_ID, parentMessageId, PROP_NAME_PROC_NM, appName, PROP_NAME_MACHINE, machine);
        }

        public static LogClientHttpHeader Parse(System.Web.HttpContext httpContext)
        {
            if (httpContext == null || httpContext.Request == null)
                return null;

            return Parse(httpContext.Request.Headers.Get(LOG_CLIENT_HTTP_HEADER));
        }

        public static LogClientHttpHeader Parse(string httpHeaderValueString)
        {
            if (httpHeaderValueString.IsNullOrWhiteSpace())
                return null;

            // May have bad space issues....but this is a preformatted string from our logging framework, so will remove spaces.
            string[] tokens = httpHeaderValueString.Replace(" ", "").Split(',');
            if (tokens == null || tokens.Length < 1)
                return null;

            var logClientHttpHeader = new LogClientHttpHeader();

            foreach (string token in tokens)
            {
                // Only the first two parts are used, so any text after a second '=' in a value is
                // dropped.
                string[] nameAndValue = token.Split('=');
                if (nameAndValue != null && nameAndValue.Length >= 2)
                {
                    string name = nameAndValue[0];
                    string stringValue = nameAndValue[1];
                    switch (name)
                    {
                        case PROP_NAME_MESSAGE_ID:
                            // A malformed id is swallowed and ParentMessageId stays Guid.Empty,
                            // while the other tokens are still read.
                            try
                            {
                                logClientHttpHeader.ParentMessageId = new Guid(stringValue);
                            }
                            catch 
                            { 
                            }
                            break;
                        case PROP_NAME_PROC_NM:
                            logClientHttpHeader.ProcessName = stringValue;
                            break;
                        case PROP_NAME_MACHINE:
                            logClientHttpHeader.Machine = stringValue;
                            break;
                    }
                }
            }
            return logClientHttpHeader;
        }

        public Guid ParentMessageId { get; private set; }
        public string ProcessName { get; private set; }
        public string Machine { get; private set; }
    }
}
