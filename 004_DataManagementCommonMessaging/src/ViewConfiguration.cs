/*
 * Holds a named view setup: a comment, the property columns with their sort settings, and a Guid,
 * all serialized as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace DataManagement.Common.Messaging
{
    [DataContract]
    public class ViewConfiguration
    {
        /// <summary>
        /// A public parameterless constructor. Every member is settable and starts as null or
        /// Guid.Empty.
        /// </summary>
        public ViewConfiguration() { }

        [DataMember]
        public string CfgName { get; set; }

        [DataMember]
        public string Comment { get; set; }

        [DataMember]
        public List<PropertyColumn> PropertyColumns { get; set; }

        [DataMember]
        public Guid VisibleMessage { get; set; }

    }   // END of ViewConfiguration class.
}   // END of namespace DataManagement.Common.Messaging
