using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Connectivity.Application.VaultBase
{
    /// <summary>
    /// The application's side of signing in and out: which connection its vault work runs on.
    /// </summary>
    public class VaultExplorerAppBase
    {
        private static readonly VaultExplorerAppBase s_instance = new VaultExplorerAppBase();

        public static VaultExplorerAppBase Instance { get { return s_instance; } }

        public VaultManager VaultManager { get; } = new VaultManager();

        /// <summary>Whether the signed-in server takes part in a replicated (ADP) setup.</summary>
        public bool IsADPSupport { get; set; }

        /// <summary>
        /// Called once a sign-in has succeeded: the application's preferences are read again for
        /// the new session.
        /// </summary>
        public void OnApplicationSignIn()
        {
            Library.ApplicationPreferences.Load();
        }
    }

    /// <summary>
    /// Keeps the connection that is signed in.
    /// </summary>
    public class VaultManager
    {
        public Connection SignedInConnection { get; private set; }

        public void PostSignIn(Connection connection)
        {
            SignedInConnection = connection;
        }

        public void PreSignOut(Connection connection)
        {
            if (SignedInConnection == connection) { SignedInConnection = null; }
        }
    }
}
