/*
 * Describes the process a message came from, and carries a ViewContext that is not serialized and
 * records how the message was loaded. Equality and hash code come from InternalId: the source file
 * name when the message was read from a file, and otherwise UniqueId.
 */
using System;
using System.Runtime.Serialization;

namespace DataManagement.Common.Messaging
{
    [DataContract]
    public class ProcessInfo
    {
        /// <summary>
        /// DataContractSerializer does not run initializers, so after deserialization this field is
        /// null until the ViewContext getter first creates it.
        /// </summary>
        private ViewContext m_viewCtxt = new ViewContext();

        public ProcessInfo(int id, Guid uniqueId, string name, string procName, string machine, DateTime startTime)
        {
            Id = id;
            UniqueId = uniqueId;
            // An empty or whitespace name falls back to procName. For example ("", g, "svc", ...)
            // gives Name "svc".
            Name = string.IsNullOrWhiteSpace(name) ? procName : name;
            ProcName = procName;
            Machine = machine;
            StartTime = startTime;
        }


        [DataMember]
        public int Id { get; internal set; }


        [DataMember]
        public Guid UniqueId { get; internal set; }


        /// <summary>
        /// For unmanaged code this is specified. This can be non-inception enabled applications.
        /// I need the name to know if I've seen this unmanaged process yet or not.
        /// </summary>
        [DataMember]
        public string Name { get; internal set; }


        [DataMember]
        public string ProcName { get; internal set; }


        [DataMember]
        public string Machine { get; internal set; }


        [DataMember]
        public DateTime StartTime { get; internal set; }


        public ViewContext ViewContext
        {
            get
            {
                if (m_viewCtxt == null) { m_viewCtxt = new ViewContext(); }
                return m_viewCtxt;
            }
            set { m_viewCtxt = value; }
        }


        public string NameAndMachineId { get { return Name + "+" + Machine; } }
        /// <summary>
        /// Two ProcessInfo objects read from the same file compare equal even when their UniqueId
        /// values differ. Setting FromFileName changes the hash, so it should not change while the
        /// object is used as a dictionary key.
        /// </summary>
        internal string InternalId
        {
            get
            {
                if (!string.IsNullOrEmpty(ViewContext.FromFileName))
                {
                    return ViewContext.FromFileName;
                }

                return UniqueId.ToString();
            }
        }




        public override bool Equals(object obj)
        {
            if (!(obj is ProcessInfo)) { return false; }
            var other = (ProcessInfo)obj;
            return InternalId.Equals(other.InternalId);
        }


        public override int GetHashCode()
        {
            return InternalId.GetHashCode();
        }

    }   // END of ProcessInfo class.
}   // END of namespace DataManagement.Common.Messaging
