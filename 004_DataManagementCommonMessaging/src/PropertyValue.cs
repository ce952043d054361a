using System.Collections.Generic;
using System.Runtime.Serialization;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Messaging
{
    /// <summary>
    /// One property value, either a leaf or a tree node. Value and ExtendedValue are never null
    /// after construction, although deserialization bypasses the constructors and may leave them
    /// null.
    /// </summary>
    [DataContract]
    public class PropertyValue
    {
        // Value is REQUIRED.   // ExtendedValue is empty.  // IsExtendedValueAnErrorMsg is false
        public PropertyValue(string value) : this(value, string.Empty, false)
        {
        }


        // Value can be empty and ExtendedValue can be null.
        // Values get normalized to empty strings. 'null' is not a valid value of properties.
        public PropertyValue(string value, string extendedValue, bool isExtendedValueAnErrorMsg)
        {
            // For example, PropertyValue(null, null, false) gives Value "" and ExtendedValue "".
            Value = value == null ? string.Empty : value;
            ExtendedValue = extendedValue == null ? string.Empty : extendedValue;
            IsExtendedValueAnErrorMsg = isExtendedValueAnErrorMsg;
            Properties = null;
        }


        // Tree.
        public PropertyValue(string value, List<KeyValuePair<string, PropertyValue>> properties) : this(value)
        {
            // Property order is kept, and duplicate keys are allowed because this is a list, not a
            // dictionary.
            Properties = properties;
        }


        [DataMember]
        public string Value { get; internal set; }

        [DataMember]
        public string ExtendedValue { get; internal set; }

        [DataMember]
        public List<KeyValuePair<string, PropertyValue>> Properties { get; internal set; }

        /// <summary>
        /// A whitespace-only ExtendedValue counts as having none.
        /// </summary>
        public bool HasExtendedValue { get { return !ExtendedValue.IsNullOrWhiteSpace(); } }
        /// <summary>
        /// Not a data member, so it reads as false after a round trip through the log.
        /// </summary>
        public bool IsExtendedValueAnErrorMsg { get; private set; }
        public bool HasProperties { get { return Properties != null && Properties.Count > 0; } }

    }   // END of PropertyValue class.
}   // END of namespace DataManagement.Common.Messaging
