using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Connectivity.Application.VaultBase
{
    /// <summary>
    /// The application's current connection, which the services use.
    /// </summary>
    public class ConnectionManager
    {
        private static readonly ConnectionManager s_instance = new ConnectionManager();

        public static ConnectionManager Instance { get { return s_instance; } }

        public Connection Connection { get; set; }
    }
}
