/*
 * Checks that calls into logged code produce log entries around what that code logs itself,
 * through three routes: a LoggingContextObject subclass whose methods carry LogMethod, a WCF
 * service and client wired with the server and client logging extensions, and a SOAP example run
 * as its own mono process. Each test makes a unique tag and runs the calls. It then reads the
 * shared log back through LoggingTests.AllMessages, or the example's own log files, and follows
 * ParentId links from an entry the called code logged up to the entries for the call. The Logging
 * collection keeps these tests from running in parallel with the other tests that write the same
 * log file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using DataManagement.Common.Logging;
using DataManagement.Common.Logging.Utils;
using DataManagement.Common.Messaging;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tests expect its LogMethod attributes to wrap each call in a begin entry named after the
    /// method and a matching end entry.
    /// </summary>
    public class Intercepted : LoggingContextObject
    {
        [LogMethod("Test", "Intercepted", 1)]
        public int Twice(int value, string tag)
        {
            // Logged inside the call, so the first test expects this entry's ParentId to be the Id
            // of the call's own begin entry.
            Logger.LogInformation("inside " + tag);
            return value * 2;
        }

        [LogMethod("Test", "Intercepted", 1)]
        public string CurrentSynchronizationContext()
        {
            // Reports the type name of the context the call runs under; the second test expects
            // ContextSynchronizationContext rather than the caller's.
            return SynchronizationContext.Current.GetType().Name;
        }
    }

    [ServiceContract]
    public interface IEchoService
    {
        [OperationContract]
        string Echo(string text, string password);

        [OperationContract]
        void Fail();
    }

    [ServiceContract]
    public interface IPingService
    {
        [OperationContract]
        string Ping(string text);
    }

    /// <summary>
    /// Implements both contracts so one ServiceHost serves both endpoints at one address; Echo logs
    /// from inside the operation, and Fail throws so that the fault path gets logged.
    /// </summary>
    public class EchoService : IEchoService, IPingService
    {
        public string Ping(string text)
        {
            return text;
        }

        public string Echo(string text, string password)
        {
            Logger.LogInformation("echo " + text);
            return text;
        }

        public void Fail()
        {
            throw new InvalidOperationException("failed on purpose");
        }
    }

    [Collection("Logging")]
    public class LoggingHandlerTests
    {
        [Fact]
        public void InterceptedCallsAreLoggedAroundWhatTheyLog()
        {
            // A fresh Guid makes the logged text unique, so Single finds only this test's entry in
            // a log file that other tests also write to.
            string tag = Guid.NewGuid().ToString();
            var intercepted = new Intercepted();
            Assert.Equal(8, intercepted.Twice(4, tag));

            var all = LoggingTests.AllMessages();
            var inside = all.OfType<Message>().Single(m => m.DisplayMessage == "inside " + tag);
            // The entry logged inside Twice points back, through its ParentId, to the begin entry
            // for the call itself.
            var call = all.OfType<Message>().Single(m => m.Id == inside.ParentId);
            Assert.Equal("Twice", call.DisplayMessage);
            // InArgs holds the call's arguments as properties keyed by parameter name; tag's value
            // must be the exact string passed in.
            Assert.Equal(tag, call.Props["InArgs"].Properties.Single(p => p.Key == "tag").Value.Value);
            // The call must also be closed by a MessageEnd that carries the begin entry's Id.
            Assert.Contains(all, m => m is MessageEnd && m.Id == call.Id);
        }

        [Fact]
        public void CallsRunWithTheContextsSynchronizationContextAndRestoreTheCallers()
        {
            var intercepted = new Intercepted();
            // This may be null when the test thread has no context; Assert.Same then checks that
            // it is still null afterwards.
            var previous = SynchronizationContext.Current;
            Assert.Equal("ContextSynchronizationContext", intercepted.CurrentSynchronizationContext());
            Assert.Same(previous, SynchronizationContext.Current);
        }

        [Fact]
        public void WcfCallsAreLoggedOnBothSidesWithMaskedPasswordsAndFaults()
        {
            string tag = Guid.NewGuid().ToString("N");
            string address = "http://127.0.0.1:48641/Echo";
            // The port is fixed, so it must be free on the loopback address; disposing the host
            // closes it before the log is read.
            using (var host = new ServiceHost(typeof(EchoService), new Uri(address)))
            {
                var binding = new BasicHttpBinding();
                host.AddServiceEndpoint(typeof(IEchoService), binding, "");
                // Both contracts share one binding object and the empty relative address, so they
                // listen on the same URL.
                host.AddServiceEndpoint(typeof(IPingService), binding, "");
                // Added to the description before Open, since the host builds its runtime from the
                // description when it opens.
                host.Description.Behaviors.Add(new LogServerWcfExtension());
                host.Open();
                var factory = new ChannelFactory<IEchoService>(new BasicHttpBinding(), new EndpointAddress(address));
                // Client-side logging is added only to this factory; the Ping factory below has
                // none, so Ping is expected only as a server entry.
                factory.Endpoint.Behaviors.Add(new LogClientWcfExtension());
                var client = factory.CreateChannel();
                Assert.Equal(tag, client.Echo(tag, "secret"));
                // The server's InvalidOperationException reaches the client as a FaultException or
                // a subclass of it, which ThrowsAny accepts.
                Assert.ThrowsAny<FaultException>(() => client.Fail());
                factory.Abort();
                var pingFactory = new ChannelFactory<IPingService>(new BasicHttpBinding(), new EndpointAddress(address));
                Assert.Equal(tag, pingFactory.CreateChannel().Ping(tag));
                pingFactory.Abort();
            }

            var all = LoggingTests.AllMessages();
            var inner = all.OfType<Message>().Single(m => m.DisplayMessage == "echo " + tag);
            var server = all.OfType<Message>().Single(m => m.Id == inner.ParentId);
            // Three levels are linked: the text Echo logged, the server entry for the operation,
            // and the client entry for the call, so the client's Id travels with the request.
            var clientCall = all.OfType<Message>().Single(m => m.Id == server.ParentId);
            Assert.Equal("WCFService", server.Category);
            Assert.Equal(address, server.Props["Url"].Value);
            var args = server.Props["InArgs"].Properties.ToDictionary(p => p.Key, p => p.Value.Value);
            Assert.Equal(tag, args["text"]);
            // The password argument is written as <hidden>, while text keeps its real value.
            Assert.Equal("<hidden>", args["password"]);
            Assert.Equal("WCFServiceCall", clientCall.Category);
            Assert.Equal("Echo", clientCall.DisplayMessage);

            // Fail carries no tag, so the file can hold more than one matching entry; Last takes
            // the latest, where Single would throw.
            var failed = all.OfType<Message>().Last(m => m.Category == "WCFService" && m.DisplayMessage == "Fail");
            var failedEnd = all.OfType<MessageEnd>().Single(m => m.Id == failed.Id);
            Assert.Equal(TraceEventType.Error, failedEnd.Severity);
            // The end entry carries Error severity and the exception's text in its Exception
            // property.
            Assert.Contains("failed on purpose", failedEnd.Props["Exception"].Value);
            // The second contract on the same address is logged too.
            Assert.Contains(all.OfType<Message>(), m => m.Category == "WCFService" && m.DisplayMessage == "Ping" && m.Props["InArgs"].Properties.Single().Value.Value == tag);
        }

        /// <summary>
        /// The SOAP example hosts its ASMX service in an ASP.NET domain, which changes the calling
        /// domain's configuration under Mono, so it runs in a process of its own here.
        /// </summary>
        [Fact]
        public void SoapCallsAreLoggedOnBothSidesWithMaskedPasswordsAndFaults()
        {
            // The example's build output, reached by going four directories up from the test
            // output and then down into examples.
            string dir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/LoggingSoap/bin/Debug/net48"));
            // Runs the example under mono with 48651 as its argument, and reads its standard
            // output through a pipe.
            var start = new ProcessStartInfo("mono", "LoggingSoapExample.exe 48651") { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            using (var example = Process.Start(start))
            {
                // All output is read before WaitForExit, because a full output pipe would block
                // the child while the test waited on it.
                Assert.Contains("SignIn: token-alice", example.StandardOutput.ReadToEnd());
                example.WaitForExit();
            }

            // The example writes its own client.log and server.log in its folder, apart from the
            // test's log file.
            var clientLog = new MessageLogReader(Path.Combine(dir, "client.log")).ReadMessages();
            var call = clientLog.OfType<Message>().Single(m => m.Category == "WebServiceCall" && m.DisplayMessage == "SignIn");
            Assert.Equal("<hidden>", call.Props["InArgs"].Properties.Single(p => p.Key == "password").Value.Value);
            var failed = clientLog.OfType<Message>().Single(m => m.Category == "WebServiceCall" && m.DisplayMessage == "Fail");
            Assert.Equal(TraceEventType.Error, clientLog.OfType<MessageEnd>().Single(m => m.Id == failed.Id).Severity);

            var serverLog = new MessageLogReader(Path.Combine(dir, "server.log")).ReadMessages();
            // The server entry is found by a ParentId equal to the client call's Id, which shows
            // that the client's message Id reached the server.
            var served = serverLog.OfType<Message>().Single(m => m.Category == "WebService" && m.ParentId == call.Id);
            Assert.Equal("<hidden>", served.Props["InArgs"].Properties.Single(p => p.Key == "password").Value.Value);
            // The request's headers, which carry credentials and cookies, are hidden among the server variables.
            Assert.Equal("<hidden>", served.Props["RequestServerVars"].Properties.Single(p => p.Key == "ALL_HTTP").Value.Value);
            // What the service logged while handling the call is nested under the server entry.
            Assert.Contains(serverLog.OfType<Message>(), m => m.DisplayMessage == "Signing in alice" && m.ParentId == served.Id);
            var servedFail = serverLog.OfType<Message>().Single(m => m.Category == "WebService" && m.DisplayMessage == "Fail");
            Assert.Equal(TraceEventType.Error, serverLog.OfType<MessageEnd>().Single(m => m.Id == servedFail.Id).Severity);
        }
    }
}
