using System;
using System.Collections;
using System.Collections.Generic;

namespace DataManagement.Common.Messaging.Utils
{
    /// <summary>
    /// Wraps a value that is logged as a message property. The value is turned into its
    /// PropertyValue (text, and the serialized form when that is asked for) when the message is sent.
    /// </summary>
    public class PropertyValueObject
    {
        public PropertyValueObject(object obj)
        {
            Object = obj;
        }

        public object Object { get; private set; }

        /// <summary>
        /// The value's text; its serialized form goes into ExtendedValue when serializeProperties is
        /// set, cut to maxLength characters when maxLength is positive. A value that cannot be
        /// serialized gives the error text in ExtendedValue instead.
        /// </summary>
        public virtual PropertyValue ToPropertyValue(bool serializeProperties, int maxLength)
        {
            return ToPropertyValue(Object, serializeProperties, maxLength);
        }

        internal static PropertyValue ToPropertyValue(object value, bool serializeProperties, int maxLength)
        {
            if (value is PropertyValueObject) { return ((PropertyValueObject)value).ToPropertyValue(serializeProperties, maxLength); }
            if (value is PropertyValue) { return (PropertyValue)value; }
            if (value == null) { return new PropertyValue(string.Empty); }

            if (!(value is string) && value is IDictionary)
            {
                var dict = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in (IDictionary)value) { dict[Convert.ToString(entry.Key)] = entry.Value; }
                return new PropertyValueObjectComposite(dict).ToPropertyValue(serializeProperties, maxLength);
            }

            string text = Convert.ToString(value);
            if (!serializeProperties || value is string || value.GetType().IsPrimitive)
            {
                return new PropertyValue(Cut(text, maxLength));
            }

            string serialized;
            if (PropertyValueObjectSerializerManager.SerializeObjectToString(value, out serialized))
            {
                return new PropertyValue(Cut(text, maxLength), Cut(serialized, maxLength), false);
            }
            return new PropertyValue(Cut(text, maxLength), "The value of type " + value.GetType().FullName + " cannot be serialized.", true);
        }

        private static string Cut(string text, int maxLength)
        {
            if (text == null || maxLength <= 0 || text.Length <= maxLength) { return text; }
            return text.Substring(0, maxLength);
        }

    }   // END of PropertyValueObject class.
}   // END of namespace DataManagement.Common.Messaging.Utils
