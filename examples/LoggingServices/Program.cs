// Short example of the logging library's service handlers: a WCF service on 127.0.0.1 with
// LogServerWcfExtension, called by a client with LogClientWcfExtension. The log file is read back
// and printed.
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using DataManagement.Common.Logging;
using DataManagement.Common.Logging.Utils;
using DataManagement.Common.Messaging;

namespace LoggingServicesExample
{
    [ServiceContract]
    public interface IAccountService
    {
        [OperationContract]
        string SignIn(string user, string password);

        [OperationContract]
        void Fail();
    }

    public class AccountService : IAccountService
    {
        public string SignIn(string user, string password)
        {
            Logger.LogInformation("Signing in " + user);
            return "token-" + user;
        }

        public void Fail()
        {
            throw new InvalidOperationException("The service failed");
        }
    }

    internal static class Program
    {
        private static void Main(string[] args)
        {
            string address = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "48640") + "/AccountService";
            using (var host = new ServiceHost(typeof(AccountService), new Uri(address)))
            {
                // The empty relative address puts the endpoint at the base address itself.
                host.AddServiceEndpoint(typeof(IAccountService), new BasicHttpBinding(), "");
                // The behavior is added before Open, because a ServiceHost's description is
                // applied when it opens.
                host.Description.Behaviors.Add(new LogServerWcfExtension());
                host.Open();

                var factory = new ChannelFactory<IAccountService>(new BasicHttpBinding(), new EndpointAddress(address));
                // The client behavior is added before CreateChannel, so the channel is built with
                // it.
                factory.Endpoint.Behaviors.Add(new LogClientWcfExtension());
                var client = factory.CreateChannel();
                Console.WriteLine("SignIn: " + client.SignIn("alice", "secret"));
                // The service's exception reaches the client as a FaultException, which is caught
                // so the example goes on.
                try { client.Fail(); }
                catch (FaultException ex) { Console.WriteLine("Fail: " + ex.Message); }
                ((IClientChannel)client).Close();
                // The channel and factory are closed before the host is disposed at the end of the
                // using block.
                factory.Close();
            }

            Logger.WaitForEmptyMessageQueue(5000);
            foreach (var record in new MessageLogReader("services.log").ReadMessages())
            {
                var message = record as Message;
                // A null Props is replaced by an empty dictionary, so the join below still works.
                var props = record.Props ?? new System.Collections.Generic.Dictionary<string, PropertyValue>();
                // Properties whose key starts with "Calling" are left out of the output.
                Console.WriteLine("{0} {1} [{2}] {3} {4}: {5}", record.Id, message != null ? "parent " + message.ParentId + " " + message.Category : "end", record.Severity,
                                  message != null ? message.SubCategory : "", message != null ? message.DisplayMessage : "",
                                  string.Join(", ", props.Where(p => !p.Key.StartsWith("Calling")).Select(p => p.Key + "=" + Describe(p.Value))));
            }
        }

        private static string Describe(PropertyValue value)
        {
            // Nested property values are written recursively as {key=value, ...}; a value without
            // properties prints its Value.
            return value.HasProperties ? "{" + string.Join(", ", value.Properties.Select(p => p.Key + "=" + Describe(p.Value))) + "}" : value.Value;
        }
    }
}
