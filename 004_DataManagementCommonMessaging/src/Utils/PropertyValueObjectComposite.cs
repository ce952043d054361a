using System.Collections.Generic;

namespace DataManagement.Common.Messaging.Utils
{
    /// <summary>
    /// A named set of values (a call's arguments, say) logged as one property: a PropertyValue tree
    /// whose nodes keep the order of the given values.
    /// </summary>
    public class PropertyValueObjectComposite : PropertyValueObject
    {
        public PropertyValueObjectComposite(IDictionary<string, object> values) : base(values)
        {
            Values = values;
        }

        public IDictionary<string, object> Values { get; private set; }

        public override PropertyValue ToPropertyValue(bool serializeProperties, int maxLength)
        {
            var properties = new List<KeyValuePair<string, PropertyValue>>();
            if (Values != null)
            {
                foreach (var item in Values)
                {
                    properties.Add(new KeyValuePair<string, PropertyValue>(item.Key, ToPropertyValue(item.Value, serializeProperties, maxLength)));
                }
            }
            return new PropertyValue(properties.Count.ToString(), properties);
        }

    }   // END of PropertyValueObjectComposite class.
}   // END of namespace DataManagement.Common.Messaging.Utils
