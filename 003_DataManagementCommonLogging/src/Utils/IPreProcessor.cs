using System;
using System.Collections.Generic;
using System.ServiceModel;

using System.Runtime.Remoting.Messaging;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Lets a client-side SOAP extension add its own properties before the call runs.
    /// </summary>
    public interface ILogClientWseExtension
    {
        IDictionary<string, object> LogProperties_BeforeMethodCall(System.Web.Services.Protocols.SoapMessage message);
    }

    /// <summary>
    /// Client-side WCF version; it gets no message, so any details must come from ambient state.
    /// </summary>
    public interface ILogClientWcfExtension
    {
        IDictionary<string, object> LogProperties_BeforeMethodCall();
    }

    public interface ILogServerWseExtension
    {
        IDictionary<string, object> LogProperties_BeforeMethodCall(System.Web.Services.Protocols.SoapMessage message);
    }

    public interface ILogServerWcfExtension
    {
        IDictionary<string, object> LogProperties_BeforeMethodCall();
    }

    /// <summary>
    /// Runs before a remoting call; it adds entries to the shared properties dictionary in place.
    /// </summary>
    public interface IPreProcessor
    {
        void Process(IMessage msg, Dictionary<string, object> properties);
    }

    /// <summary>
    /// Runs after a call with either its return value or its exception, and may add log properties.
    /// </summary>
    public interface IPostProcessor
    {
        void Process(IMessage callMsg, object retVal, Exception ex, Dictionary<string, object> properties);
    }

    /// <summary>
    /// Server-side hook; properties it returns after deserialization join the event's log
    /// properties.
    /// </summary>
    public interface ILogServerExtension
    {
        /// <summary>
        /// Validate that logging operations are being performed by a properly configured LogServer.
        /// </summary>
        void ValidateCompatibility();

        // Mandating a generic signature enables us to share generic processing of all logging events
        Dictionary<string, object> AfterDeserializeLogProperties(System.Web.Services.Protocols.SoapMessage message);
    }
}
