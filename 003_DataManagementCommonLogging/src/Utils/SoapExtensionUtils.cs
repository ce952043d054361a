using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;

using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Configuration;
using System.Web.Services.Configuration;
using System.Security.Permissions;

using DataManagement.Common.Logging.Internal;
using DataManagement.Common.Logging.Manager;
using DataManagement.Common.Messaging.Utils;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// WSE/WCF helper functions
    /// </summary>
    public static class SoapExtensionUtils
    {
        /// <summary>
        /// Registration edits the live web services configuration through non-public members, so
        /// the caller needs unrestricted reflection permission.
        /// </summary>
        [ReflectionPermission(SecurityAction.Demand, Unrestricted = true)]
        public static void RegisterSoapExtension(Type type, Int32 priority, PriorityGroup group)
        {
            // Only strict subclasses pass; SoapExtension itself is rejected as well as unrelated
            // types.
            if (!type.IsSubclassOf(typeof(SoapExtension)))
                throw new ArgumentException("Type must be derived from SoapExtension.", "type");

            // Zero and negative priorities are rejected before any configuration is touched.
            if (priority < 1)
                throw new ArgumentOutOfRangeException("priority", priority, "Priority must be greater or equal to 1.");

            // This is the section already loaded for the running application, so the added
            // extension affects later calls in this process.
            WebServicesSection webServicesSection = WebServicesSection.Current;

            // workaround: SoapExtensionTypeCollections are read-only after the collection had been fetched first
            // but we only want to modify the element collection, not replace complete configuration object
            // (the field is the .NET Framework's own; Mono has none, and its collection is not read-only)
            typeof(ConfigurationElementCollection)
                .GetField("bReadOnly", BindingFlags.Instance | BindingFlags.NonPublic)
                ?.SetValue(webServicesSection.SoapExtensionTypes, false);

            // The type is added to the collection while its read-only flag is cleared, between the
            // flag being unset and set again below.
            webServicesSection.SoapExtensionTypes.Add(
                new SoapExtensionTypeElement(type, priority, group));
                            

            // workaround for NullReferenceException:
            // The "modified" flag is not reset by WebServicesSection (parent element),
            // only by the top level Settings object when the Configuration object is closed 
            typeof(ConfigurationElement)
                .GetMethod("ResetModified", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(webServicesSection.SoapExtensionTypes, null);

            // similar bug with read-only flag - if not removed - new collections cannot be added to faked configuration object
            typeof(ConfigurationElement)
            .GetMethod("SetReadOnly", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(webServicesSection.SoapExtensionTypes, null);
        }

        // Retrieve SOAP input parameters as string name/value pairs
        internal static PropertyValueObjectComposite GetInArgsAsPropertyValue(SoapMessage message)
        {
            // A null message gives null rather than an empty composite.
            if (message == null)
                return null;

            PropertyValueObjectComposite propVal = null;
            // Methods with no input parameters also give null, so callers must handle null in both
            // cases.
            int numInArgs = message.MethodInfo.InParameters.Length;

            if (numInArgs > 0)
            {
                Dictionary<string, object> argsInDict = new Dictionary<string, object>();

                for (int i = 0; i < numInArgs; i++)
                {
                    // Don't log Sensitive parameter values that users want to hide 
                    string key = message.MethodInfo.InParameters[i].Name;
                    // Any parameter whose name contains "password" in any casing is logged as
                    // "<hidden>", e.g. "userPassword" or "PASSWORDHASH"; its real value is never
                    // read.
                    object value = key.Contains("password", StringComparison.OrdinalIgnoreCase) ? "<hidden>" : message.GetInParameterValue(i);
                    // Parameter names are unique within a method, so Add does not throw on
                    // duplicate keys here.
                    argsInDict.Add(key, value);
                }

                propVal = new PropertyValueObjectComposite(argsInDict);
            }
            return propVal;
        }

        /// <summary>
        /// A request's server variables that carry credentials, authorization headers or cookies:
        /// AUTH_PASSWORD, HTTP_AUTHORIZATION, HTTP_COOKIE, and ALL_HTTP and ALL_RAW, which repeat
        /// every header.
        /// </summary>
        internal static bool IsSecretServerVariable(string name)
        {
            return name.Contains("password", StringComparison.OrdinalIgnoreCase) || name.Contains("authorization", StringComparison.OrdinalIgnoreCase)
                || name.Contains("cookie", StringComparison.OrdinalIgnoreCase) || name == "ALL_HTTP" || name == "ALL_RAW";
        }

        // Retrieve SOAP output parameters as string name/value pairs
        internal static PropertyValueObjectComposite GetOutArgsAsPropertyValue(SoapMessage message, out object retValue)
        {
            retValue = null;
            // When the call faulted, neither the return value nor the output arguments are read
            // and retValue stays null.
            if (message == null || message.Exception != null)
                return null;

            // The return value is read only for non-void methods; for void ones retValue stays
            // null.
            if(message.MethodInfo.IsVoid == false)
                retValue = message.GetReturnValue();

            PropertyValueObjectComposite propVal = null;

            // Output values are logged as they are, with no password masking.
            int numOutArgs = message.MethodInfo.OutParameters.Length;
            if (numOutArgs > 0)
            {
                Dictionary<string, object> argsOutDict = new Dictionary<string, object>();
                for (int i = 0; i < numOutArgs; i++)
                    argsOutDict.Add(message.MethodInfo.OutParameters[i].Name, message.GetOutParameterValue(i));

                propVal = new PropertyValueObjectComposite(argsOutDict);
            }
            return propVal;
        }

        /// <summary>
        /// Copies the remaining text from the current position of fromStream; the reader and writer
        /// are not disposed, so both streams stay open for the caller.
        /// </summary>
        internal static void CopyStream(Stream fromStream, Stream toStream)
        {
            StreamReader sr = new StreamReader(fromStream);
            StreamWriter sw = new StreamWriter(toStream);

            string logText = sr.ReadToEnd();
            sw.Write(logText);
            // Without this flush the text could stay in the writer's buffer and never reach
            // toStream.
            sw.Flush();
        }
    }
}
