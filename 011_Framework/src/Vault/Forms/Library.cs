using System;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings;
using ApplicationPreferences = Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences;

namespace Autodesk.DataManagement.Client.Framework.Vault.Forms
{
    /// <summary>
    /// The framework's vault dialogs: signing in and out.
    /// </summary>
    public static class Library
    {
        /// <summary>
        /// Shows the sign-in dialog, filled with the last sign-in, and returns the connection, or
        /// null when the person cancels. The document server has no Windows sign-in, so automatic
        /// sign-in (CurrentWindowsUser) shows the same dialog.
        /// </summary>
        public static Connection Login(LoginSettings settings)
        {
            using (var dialog = new Dialogs.LoginDialog())
            {
                dialog.Server = ApplicationPreferences.Get("Login", "Server", "localhost");
                dialog.Vault = ApplicationPreferences.Get("Login", "Vault", "Vault");
                dialog.UserName = ApplicationPreferences.Get("Login", "UserName", Environment.UserName);
                dialog.AutoLogin = ApplicationPreferences.Get("Login", "AutoLogin", false);
                if (dialog.ShowDialog() != DialogResult.OK) { return null; }

                ApplicationPreferences.Set("Login", "Server", dialog.Server);
                ApplicationPreferences.Set("Login", "Vault", dialog.Vault);
                ApplicationPreferences.Set("Login", "UserName", dialog.UserName);
                ApplicationPreferences.Set("Login", "AutoLogin", dialog.AutoLogin);
                ApplicationPreferences.Save();
                return dialog.Connection;
            }
        }

        /// <summary>
        /// Signs the connection out and shows the sign-in dialog again: the new connection, or null.
        /// </summary>
        public static Connection Logout(Connection connection, IWin32Window owner, LoginSettings settings)
        {
            Vault.Library.ConnectionManager.LogOut(connection);
            return Login(settings);
        }
    }
}
