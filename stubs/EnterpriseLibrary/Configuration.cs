// Stand-in for the Enterprise Library logging block: its configuration types.
using System;
using System.Configuration;
using System.Xml;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    /// <summary>
    /// The handler of the loggingConfiguration section: it hands the section's XML to the writer.
    /// </summary>
    public class LoggingSettings : IConfigurationSectionHandler
    {
        public const string SectionName = "loggingConfiguration";

        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }

    /// <summary>
    /// Marks a trace listener that the configuration creates by its type, with its own attributes.
    /// </summary>
    public class CustomTraceListenerData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; private set; }
    }
}
