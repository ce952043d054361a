/*
 * Closes a logged category: it carries the category name and an optional end time. Severity and
 * properties go to MessageBase, and all members are serialized as a data contract.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace DataManagement.Common.Messaging
{
    [DataContract]
    public class MessageEnd : MessageBase
    {
        /// <summary>
        /// A null severity becomes Information in the base constructor. Props is stored as given
        /// and may be null.
        /// </summary>
        public MessageEnd(ProcessInfo processInfo,
                                        Guid id,
                                        string category,
                                        TraceEventType? severity,
                                        DateTime? endTime,
                                        Dictionary<string, PropertyValue> props) : base(processInfo, id, severity, props)
        {
            Category = category;
            EndTime = endTime;
        }

        [DataMember]
        public string Category { get; private set; }

        [DataMember]
        public DateTime? EndTime { get; internal set; }

    }   // END of MessageEnd class.
}   // END of namespace DataManagement.Common.Messaging
