using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// Equality is per object instance, through a Guid made at construction, not through Id. Two
    /// records with the same Id are still unequal.
    /// </summary>
    [DataContract]
    public abstract class MessageBase
    {
        public MessageBase(ProcessInfo process, Guid id, TraceEventType? severity, Dictionary<string, PropertyValue> props)
        {
            Id = id;
            // Each constructed object gets a fresh Guid, so equal Ids never make two messages
            // equal.
            _InternalId = Guid.NewGuid();
            // A null severity defaults to Information.
            Severity = severity.HasValue ? severity.Value : TraceEventType.Information;
            Process = process;
            Props = props;
        }


        [DataMember]
        public Guid Id { get; set; }


        //============================================================
        // This is the equivilent to:
        // 1). PID for unmanaged code applications.
        // 2). AppDomain.CurrentDomain.Id for managed-code applications.
        //============================================================
        [DataMember]
        public ProcessInfo Process { get; set; }


        [DataMember]
        public TraceEventType Severity { get; set; }


        [DataMember]
        public Dictionary<string, PropertyValue> Props { get; internal set; }


        [DataMember]
        public string ViewStyle { get; set; }

        /// <summary>
        /// Not a data member. DataContractSerializer does not run constructors, so a deserialized
        /// message gets its own Guid from SetInternalIdOnDeserializing.
        /// </summary>
        protected Guid _InternalId { get; private set; }

        [OnDeserializing]
        private void SetInternalIdOnDeserializing(StreamingContext context)
        {
            _InternalId = Guid.NewGuid();
        }

        /// <summary>
        /// Set only by the reader on the final record it delivers. It is not serialized.
        /// </summary>
        public bool IsLastMesssageInFile { get; set; }


        // overridees GetHashCode() AND .Equals(), because I may pass this object
        // as a key or member of a Dictionary or Hashset.
        // I want the Dictionary and HashSet to perform better than O(n), so I need
        // GetHashCode() to do it's thing. And, by default, the 'Equals()' method
        // uses a pointer equals by default. The default implementation is correct,
        // but I need to use my own checking because of how they may connect dynamically.
        public override bool Equals(object obj)
        {
            if (!(obj is MessageBase)) { return false; }

            var other = (MessageBase)obj;
            return _InternalId.Equals(other._InternalId);
        }


        public override int GetHashCode()
        {
            return _InternalId.GetHashCode();
        }
    }   // END of abstract Message class.
}   // END of namespace DataManagement.Common.Messaging
