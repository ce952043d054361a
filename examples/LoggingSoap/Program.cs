// Short example of the logging library's SOAP extensions: an ASMX service with
// LogServerSoapExtension (registered in its web.config), hosted on 127.0.0.1 by AspNetHost, called
// by a WSE client proxy with LogClientSoapExtension (registered in the client's App.config), which
// sends its log header so the service's entries nest in the call's. Both logs are printed.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Configuration;
using System.Web.Services.Protocols;
using DataManagement.Common.Logging;
using DataManagement.Common.Logging.Utils;
using DataManagement.Common.Messaging;

namespace LoggingSoapExample
{
    /// <summary>
    /// Client proxy whose binding name and namespace must agree with the service's, so that the
    /// SOAP actions below are understood by it.
    /// </summary>
    [WebServiceBinding(Name = "AccountServiceSoap", Namespace = "http://example.org/logging")]
    public class AccountServiceClient : Microsoft.Web.Services3.WebServicesClientProtocol
    {
        /// <summary>
        /// The action URI is sent as the SOAPAction header, by which the ASMX service picks the
        /// method to run, so it must match the service's.
        /// </summary>
        [SoapDocumentMethod("http://example.org/logging/SignIn")]
        public string SignIn(string user, string password)
        {
            // Invoke returns the response's values in order, and element 0 is the method's return
            // value, cast back to string.
            return (string)Invoke("SignIn", new object[] { user, password })[0];
        }

        [SoapDocumentMethod("http://example.org/logging/Fail")]
        public void Fail()
        {
            // No value is read back; a fault from the service comes out of Invoke as a
            // SoapException.
            Invoke("Fail", new object[0]);
        }
    }

    internal static class Program
    {
        /// <summary>
        /// Order matters: the site's bin folder is filled before the host starts, both calls run
        /// while it is up, and the logs are read only after it stops.
        /// </summary>
        private static void Main(string[] args)
        {
            // The optional first argument is the port, and int.Parse throws on text that is not a
            // number; without it 48650 is used.
            int port = args.Length > 0 ? int.Parse(args[0]) : 48650;
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string site = Path.Combine(baseDir, "site");
            // The ASP.NET host loads assemblies from the site's bin folder, so every .dll and .exe
            // next to this program is copied there, overwriting older copies.
            Directory.CreateDirectory(Path.Combine(site, "bin"));
            foreach (string dll in Directory.GetFiles(baseDir, "*.dll").Concat(Directory.GetFiles(baseDir, "*.exe")))
            {
                File.Copy(dll, Path.Combine(site, "bin", Path.GetFileName(dll)), true);
            }

            // Stopped in the finally block, so the port is freed even when a call throws something
            // other than a SoapException.
            var server = AspNetHost.Start(site, port);
            try
            {

                var client = new AccountServiceClient { Url = "http://127.0.0.1:" + port + "/AccountService.asmx" };
                Console.WriteLine("SignIn: " + client.SignIn("alice", "secret"));
                // Fail is expected to fault, and only the first line of the fault's message is
                // printed.
                try { client.Fail(); }
                catch (SoapException ex) { Console.WriteLine("Fail: " + ex.Message.Split('\n')[0]); }
                // Log entries go through a message queue; waiting up to 5000 ms for it to drain,
                // and then a further second, happens before the host stops, so both files hold the
                // calls' entries.
                Logger.WaitForEmptyMessageQueue(5000);
                Thread.Sleep(1000);
            }
            finally
            {
                server.Stop();
            }

            Print("client.log");
            Print("server.log");
        }

        private static void Print(string log)
        {
            Console.WriteLine(log + ":");
            // A record that is not a Message is printed as "end", with only its Id, severity and
            // properties.
            foreach (var record in new MessageLogReader(log).ReadMessages())
            {
                var message = record as Message;
                // Props may be null; an empty dictionary keeps the Where and Join below from
                // throwing.
                var props = record.Props ?? new System.Collections.Generic.Dictionary<string, PropertyValue>();
                // Properties whose key starts with "Calling", and RequestServerVars, are left out
                // of the printed line.
                Console.WriteLine("  {0} {1} [{2}] {3} {4}: {5}", record.Id, message != null ? "parent " + message.ParentId + " " + message.Category : "end", record.Severity,
                                  message != null ? message.SubCategory : "", message != null ? message.DisplayMessage : "",
                                  string.Join(", ", props.Where(p => !p.Key.StartsWith("Calling") && p.Key != "RequestServerVars").Select(p => p.Key + "=" + Describe(p.Value))));
            }
        }

        private static string Describe(PropertyValue value)
        {
            // Nested values are printed recursively in braces, for example A=1 and B holding C=2
            // prints as A=1, B={C=2}; a value without properties prints its Value.
            return value.HasProperties ? "{" + string.Join(", ", value.Properties.Select(p => p.Key + "=" + Describe(p.Value))) + "}" : value.Value;
        }
    }
}
