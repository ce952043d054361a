using System.Configuration;
using DocumentServer;

namespace Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections
{
    /// <summary>
    /// A signed-in connection to a vault of the document server.
    /// </summary>
    public class Connection
    {
        internal Connection(string server, Session session)
        {
            Server = server;
            Session = session;
        }

        public string Server { get; private set; }

        public string Vault { get { return Session.VaultName; } }

        public string UserName { get { return Session.User.Name; } }

        public long UserID { get { return Session.User.Id; } }

        public bool IsConnected { get { return Session.IsOpen; } }

        internal Session Session { get; private set; }

        /// <summary>
        /// The document server of the given name, kept in the data folder that the setting
        /// DocumentServer.DataFolder names (relative to the program's folder).
        /// </summary>
        internal static DocumentServer.Server OpenServer(string server)
        {
            string dataFolder = ConfigurationManager.AppSettings["DocumentServer.DataFolder"] ?? "server-data";
            var documentServer = DocumentServer.Server.Open(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, dataFolder));
            if (!string.Equals(documentServer.Name, server, System.StringComparison.OrdinalIgnoreCase))
            {
                throw new System.Net.WebException("The server '" + server + "' cannot be reached.");
            }
            return documentServer;
        }
    }
}
