/*
 * Identifies a thread by its Id together with an instance Guid; equality and hashing use only
 * those two values. Description and UIThreadID are stored but play no part in comparisons.
 */
using System;
using System.Runtime.Serialization;

namespace DataManagement.Common.Messaging
{
    [DataContract]
    public class ThreadInfo
    {
        public ThreadInfo(int threadId, Guid instanceId, string description, int uiThreadID)
        {
            Id = threadId;
            InstanceId = instanceId;
            Description = description;
            UIThreadID = uiThreadID;
        }

        [DataMember]
        public int Id { get; internal set; }

        [DataMember]
        public Guid InstanceId { get; internal set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int UIThreadID { get; internal set; }


        /// <summary>
        /// Two objects that share an Id but have different InstanceId values are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ThreadInfo)) { return false; }
            var other = (ThreadInfo)obj;
            if (Id.Equals(other.Id))
            {
                return InstanceId.Equals(other.InstanceId);
            }
            return false;
        }


        /// <summary>
        /// Hashes the string formed from the two hash codes. Int32 hashes to itself, so Id 7 gives
        /// "7-" followed by the Guid's hash, and equal objects give equal strings.
        /// </summary>
        public override int GetHashCode()
        {
            return (Id.GetHashCode() + "-" +
                    InstanceId.GetHashCode()).GetHashCode();
        }

    }   // END of ThreadInfo class.
}   // END of namespace DataManagement.Common.Messaging
