using System;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace DataManagement.Common.Logging.Utils
{
    /// <summary>
    /// Client side of WCF logging: an endpoint behavior that installs LogClientWcfInspector, which
    /// logs each outgoing call and sends its log header. Add it to a client endpoint's behaviors,
    /// or in the client config:
    ///     <endpointBehaviors><behavior name="LogClient"><logClientWcfExtension /></behavior></endpointBehaviors>
    ///     <behaviorExtensions><add name="logClientWcfExtension" type="DataManagement.Common.Logging.Utils.LogClientWcfExtension+ExtensionElement, DataManagement.Common.Logging"/></behaviorExtensions>
    /// </summary>
    public class LogClientWcfExtension : IEndpointBehavior
    {
        void IEndpointBehavior.AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        void IEndpointBehavior.ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(new LogClientWcfInspector(endpoint.Contract.Name));

            // Each operation's formatter is set by the operation's own behaviors. Where they have run
            // already (Mono), the formatter is wrapped now; where they run after this one (.NET), an
            // operation behavior of its own wraps it then.
            foreach (OperationDescription description in endpoint.Contract.Operations)
            {
                ClientOperation operation = clientRuntime.Operations.FirstOrDefault(o => o.Name == description.Name);
                if (operation != null && operation.Formatter != null)
                {
                    // Mono's client runs no parameter inspectors: the formatter calls the
                    // inspector's BeforeCall and AfterCall around the call instead.
                    var inspector = new LogClientWcfInspector(operation.SyncMethod, operation.Formatter);
                    operation.Formatter = new ParameterInspectingFormatter(inspector, operation.Name);
                }
                else if (!description.Behaviors.Contains(typeof(OperationBehavior)))
                {
                    description.Behaviors.Add(new OperationBehavior());
                }
            }
        }

        void IEndpointBehavior.ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        void IEndpointBehavior.Validate(ServiceEndpoint endpoint)
        {
        }

        private class OperationBehavior : IOperationBehavior
        {
            public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
            {
                Install(clientOperation);
            }

            internal static void Install(ClientOperation clientOperation)
            {
                var inspector = new LogClientWcfInspector(clientOperation.SyncMethod, clientOperation.Formatter);
                clientOperation.Formatter = inspector;
                clientOperation.ParameterInspectors.Add(inspector);
            }

            public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
            {
            }

            public void Validate(OperationDescription operationDescription)
            {
            }
        }

        private class ParameterInspectingFormatter : IClientMessageFormatter
        {
            [ThreadStatic]
            private static object s_correlationState;

            private readonly LogClientWcfInspector m_inspector;
            private readonly string m_operationName;

            public ParameterInspectingFormatter(LogClientWcfInspector inspector, string operationName)
            {
                m_inspector = inspector;
                m_operationName = operationName;
            }

            public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
            {
                s_correlationState = ((IParameterInspector)m_inspector).BeforeCall(m_operationName, parameters);
                return ((IClientMessageFormatter)m_inspector).SerializeRequest(messageVersion, parameters);
            }

            public object DeserializeReply(Message message, object[] parameters)
            {
                object result = ((IClientMessageFormatter)m_inspector).DeserializeReply(message, parameters);
                ((IParameterInspector)m_inspector).AfterCall(m_operationName, null, result, s_correlationState);
                return result;
            }
        }

        public class ExtensionElement : BehaviorExtensionElement
        {
            protected override object CreateBehavior()
            {
                return new LogClientWcfExtension();
            }

            public override Type BehaviorType
            {
                get { return typeof(LogClientWcfExtension); }
            }
        }
    }
}
