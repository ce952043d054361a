using System;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.DataManagement.Client.Framework.Vault
{
    /// <summary>
    /// The framework's vault services that need no dialog.
    /// </summary>
    public static class Library
    {
        public static class ConnectionManager
        {
            private static readonly string[] s_editions = { "Vault", "Workgroup", "Collaboration", "Professional" };

            public static bool LogOut(Connection connection)
            {
                if (connection == null || !connection.IsConnected) { return false; }
                connection.Session.SignOut();
                return true;
            }

            /// <summary>
            /// Whether the server runs the product or one that includes it: each edition includes
            /// the ones before it (Vault, Workgroup, Collaboration, Professional).
            /// </summary>
            public static bool IsProductSupported(string server, string product)
            {
                int edition = Array.IndexOf(s_editions, Connection.OpenServer(server).Edition);
                int required = Array.IndexOf(s_editions, product);
                return required >= 0 && edition >= required;
            }
        }
    }
}
