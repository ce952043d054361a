// Stand-in for the log viewer program, which is not part of this project. It listens on the port
// it is given (-port N, -localonly for this machine only) and appends each record it receives, one
// line of XML, to DataManagement.Common.Messaging.Viewer.log beside itself.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LogViewerStandIn
{
    internal static class Program
    {
        private static readonly object s_lock = new object();

        private static void Main(string[] args)
        {
            int port = 48620;
            bool localOnly = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-port" && i + 1 < args.Length) { port = int.Parse(args[++i]); }
                else if (args[i] == "-localonly") { localOnly = true; }
            }

            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataManagement.Common.Messaging.Viewer.log");
            var listener = new TcpListener(localOnly ? IPAddress.Loopback : IPAddress.Any, port);
            listener.Start();
            Console.WriteLine("Log viewer stand-in listening on port " + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Receive(client, log)) { IsBackground = true }.Start();
            }
        }

        private static void Receive(TcpClient client, string log)
        {
            using (var reader = new StreamReader(client.GetStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lock (s_lock) { File.AppendAllText(log, line + Environment.NewLine); }
                }
            }
        }
    }
}
