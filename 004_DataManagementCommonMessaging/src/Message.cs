/*
 * Holds one log record: category, subcategory, display text, priority, start time and the thread
 * it came from, plus an optional parent id and parent thread that let records be linked. Id,
 * process, severity and property bag come from MessageBase. Every member is a data member, so
 * DataContractSerializer can rebuild the record from the XML that MessageLogReader reads. Setters
 * are private, except StartTime, which code in this assembly may change after construction.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace DataManagement.Common.Messaging
{
    [DataContract]
    public class Message : MessageBase
    {
        /// <summary>
        /// Stores each argument as given, with no checks. Severity is passed to the base as a
        /// non-null value, so the base's Information fallback never applies to this type.
        /// </summary>
        public Message(ProcessInfo process,
                                  Guid id,
                                  Guid? parentId,                    // Id of the parent Message.
                                  string category,
                                  string subCategory,
                                  string message,
                                  int priority,
                                  TraceEventType severity,
                                  DateTime? startTime,
                                  ThreadInfo threadInfo,
                                  ThreadInfo parentThreadInfo,            // may be null
                                  Dictionary<string, PropertyValue> props,
                                  bool isBeginMessage) : base(process, id, severity, props)
        {

            ParentId = parentId;
            Category = category;
            SubCategory = subCategory;
            DisplayMessage = message;
            StartTime = startTime;
            Priority = priority;
            ThreadInfo = threadInfo;
            ParentThreadInfo = parentThreadInfo;
            IsBeginMessage = isBeginMessage;
        }


        [DataMember]
        public Guid? ParentId { get; private set; }


        [DataMember]
        public string Category { get; private set; }


        [DataMember]
        public string SubCategory { get; private set; }


        [DataMember]
        public string DisplayMessage { get; private set; }


        [DataMember]
        public int Priority { get; private set; }


        [DataMember]
        public DateTime? StartTime { get; internal set; }


        [DataMember]
        public ThreadInfo ThreadInfo { get; private set; }


        [DataMember]
        public ThreadInfo ParentThreadInfo { get; private set; }


        [DataMember]
        public bool IsBeginMessage { get; private set; }

    }   // END of Message class.
}   // END of namespace DataManagement.Common.Messaging
