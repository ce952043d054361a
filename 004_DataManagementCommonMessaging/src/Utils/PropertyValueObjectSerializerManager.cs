using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace DataManagement.Common.Messaging.Utils
{
    /// <summary>
    /// Serializes an object with the DataContractSerializer of its own type into one line of XML,
    /// whose element name is the type's name.
    /// </summary>
    public static class PropertyValueObjectSerializerManager
    {
        public static bool SerializeObjectToString(object obj, out string serializedObject)
        {
            serializedObject = string.Empty;
            if (obj == null) { return false; }

            try
            {
                var serializer = new DataContractSerializer(obj.GetType());
                var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false, NewLineHandling = NewLineHandling.Entitize };
                using (var text = new StringWriter())
                {
                    using (var writer = XmlWriter.Create(text, settings))
                    {
                        serializer.WriteObject(writer, obj);
                    }
                    serializedObject = text.ToString();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }   // END of PropertyValueObjectSerializerManager class.
}   // END of namespace DataManagement.Common.Messaging.Utils
