/*
 * Writes and reads the "ServerLogProps" header string that reports server timings in ticks:
 * deserialization, execution, serialization, logging overhead and, optionally, a total. The two
 * HttpHeader overloads differ only in whether Total is written. Parse splits the value into
 * name=value tokens and keeps those whose name is known and whose value parses as a 64-bit
 * integer. Fields absent from the header stay at -1, and TotalTicks falls back to the sum of the
 * four parts when no Total was read.
 */
using System;

using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Internal
{
    class LogServerHttpHeader
    {
        public const string LOG_SERVER_HTTP_HEADER = "ServerLogProps";
        public const string LOG_HTTP_HEADER_NAMESPACE = "ns";
        const string PROP_NAME_DESERIALIZE = "DeSer";      // Amount of time it took to DeSerialize the service request parameters
        const string PROP_NAME_EXECUTION = "Exec";        // Amount of time it took to Execute the service method
        const string PROP_NAME_SERIALIZE = "Ser";          // Amount of time it took to Serialize the Service response
        const string PROP_NAME_LOGOVERHEADER = "OvHd";     // Amount of time that was used by the Logging System to append response timing feedback.
        const string PROP_NAME_TOTAL = "Total";            // Total time spent on Service Provider

        LogServerHttpHeader()
        {
            // -1 marks a timing that the parsed header did not contain.
            LoggingOverheadTicks = ExecutionTicks = DeSerializationTicks = SerializationTicks = -1;
        }

        /// <summary>
        /// Example: HttpHeader(10, 200, 15, 3) gives DeSer=10,Exec=200,Ser=15,OvHd=3.
        /// </summary>
        public static string HttpHeader(long deSerTicks, long executionTicks, long serTicks, long overheadTicks)
        {
            return string.Format("{0}={1},{2}={3},{4}={5},{6}={7}", 
                PROP_NAME_DESERIALIZE, deSerTicks, 
                PROP_NAME_EXECUTION, executionTicks, 
                PROP_NAME_SERIALIZE, serTicks,
                PROP_NAME_LOGOVERHEADER, overheadTicks);
        }

        /// <summary>
        /// Same as the overload above, with Total appended.
        /// </summary>
        public static string HttpHeader(long deSerTicks, long executionTicks, long serTicks, long overheadTicks, long totalTicks)
        {
            return string.Format("{0}={1},{2}={3},{4}={5},{6}={7},{8}={9}", 
                PROP_NAME_DESERIALIZE, deSerTicks, 
                PROP_NAME_EXECUTION, executionTicks, 
                PROP_NAME_SERIALIZE, serTicks,
                PROP_NAME_LOGOVERHEADER, overheadTicks,
                PROP_NAME_TOTAL, totalTicks);
        }

        public static LogServerHttpHeader Parse(string httpHeader)
        {
            // A null or blank header yields null rather than an instance full of -1 values.
            if (httpHeader.IsNullOrWhiteSpace())
                return null;

            // May have bad space issues....but this is a preformatted string from our logging framework, so will remove spaces.
            string[] tokens = httpHeader.Replace(" ", "").Split(',');
            if (tokens == null || tokens.Length < 1)
                return null;

            var logServerHttpHeader = new LogServerHttpHeader();
            foreach (string token in tokens)
            {
                string[] nameAndValue = token.Split('=');
                if (nameAndValue != null && nameAndValue.Length >= 2)
                {
                    string name = nameAndValue[0];
                    long longValue = 0;
                    // Tokens such as Exec= or Exec=abc fail to parse and are skipped, leaving that
                    // field at -1. Negative numbers are accepted.
                    if (Int64.TryParse(nameAndValue[1], out longValue))
                    {
                        switch (name)
                        {
                            case PROP_NAME_DESERIALIZE:
                                logServerHttpHeader.DeSerializationTicks = longValue;
                                break;
                            case PROP_NAME_EXECUTION:
                                logServerHttpHeader.ExecutionTicks = longValue;
                                break;
                            case PROP_NAME_SERIALIZE:
                                logServerHttpHeader.SerializationTicks = longValue;
                                break;
                            case PROP_NAME_LOGOVERHEADER:
                                logServerHttpHeader.LoggingOverheadTicks = longValue;
                                break;
                            case PROP_NAME_TOTAL:
                                // A parsed Total overrides the computed sum even when it differs
                                // from it.
                                logServerHttpHeader._TotalTicks = longValue;
                                break;
                        }
                    }
                }
            }
            return logServerHttpHeader;
        }

        public long DeSerializationTicks { get; private set; }
        public long ExecutionTicks { get; private set; }
        public long SerializationTicks { get; private set; }
        public long LoggingOverheadTicks { get; private set; }
        private Nullable<long> _TotalTicks { get; set; }
        /// <summary>
        /// Example: DeSer=10,Exec=200,Ser=15,OvHd=3 with no Total gives 228. Each absent part adds
        /// its -1, so Exec=200 alone gives 197.
        /// </summary>
        public long TotalTicks { get { return _TotalTicks == null ? DeSerializationTicks + ExecutionTicks + SerializationTicks + LoggingOverheadTicks : _TotalTicks.Value; } }
    }
}
