/*
 * Marks a break in the message stream: an id, an optional start time and optional break text,
 * serialized like the other records.
 */
using System;
using System.Runtime.Serialization;


namespace DataManagement.Common.Messaging
{
    [DataContract]
    public class MessageBreak : MessageBase
    {
        /// <summary>
        /// Passes null severity and null props, so every break has Information severity and a null
        /// Props dictionary.
        /// </summary>
        public MessageBreak(ProcessInfo processInfo,
                           Guid id,
                           DateTime? startTime,
                           string message = null) : base(processInfo, id, null, null)
        {
            StartTime = startTime;
            BreakMessage = message;
        }


        [DataMember]
        public DateTime? StartTime { get; internal set; }

        [DataMember]
        public string BreakMessage { get; private set; }

    }   // END of MessageBreak class.
}   // END of namespace DataManagement.Common.Messaging
