/*
 * Holds the add-in's single Vault connection and drives sign-in, sign-out and server edition
 * checks. SignIn and SignOut show the framework's login or logout dialogs, store the resulting
 * connection and copy it into the shared ConnectionManager so other code uses the same one.
 * LoginTasks then reports success and calls PostSignIn only when that connection exists and is
 * connected. The edition checks read the stored connection's server, so they need a prior sign-in.
 */
using System;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Forms.Settings;
using Autodesk.DataManagement.Client.Framework.Vault;

using Connectivity.Application.VaultBase;

namespace Autodesk.Vault.OfficeAddinCommon
{
    public class LoginManager
    {
        /// <summary>
        /// Created eagerly; the private constructor leaves Instance as the only way to reach it.
        /// </summary>
        private static LoginManager m_instance = new LoginManager();

        private Connection m_vdfConnection;
        private VaultProductRequirements m_vaultProductRequirements = new VaultProductRequirements();

        private string m_addinFilepath;

        private LoginManager()
        {
            // Keeps the folder of the running assembly, cut at the last backslash:
            // "C:\Addins\X.dll" gives "C:\Addins"; with no backslash the field stays null.
            string fileName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int loc = fileName.LastIndexOf( @"\" );
            if( loc != -1 )
            {
                m_addinFilepath = fileName.Substring( 0, loc );
            }
        }

        public static LoginManager Instance
        {
            get { return m_instance; }
        }

        public Connection Connection
        {
            get { return m_vdfConnection; }
        }

        public bool SignIn( bool bAutoSignin )
        {
            LoginSettings settings = new LoginSettings();

            // True lets the login use the current Windows user; false turns automatic login off.
            settings.AutoLoginMode = bAutoSignin ?
                                     LoginSettings.AutoLoginModeValues.CurrentWindowsUser :
                                     LoginSettings.AutoLoginModeValues.NoAutoLogin;

            m_vdfConnection = Autodesk.DataManagement.Client.Framework.Vault.Forms.Library.Login( settings );

            ConnectionManager.Instance.Connection = Connection;

            // A null or disconnected connection makes this return false.
            return LoginTasks();
        }

        public bool SignOut( bool bReLogin )
        {
            // PreSignOut runs on both the re-login and the plain sign-out path, before the
            // connection changes.
            VaultExplorerAppBase.Instance.VaultManager.PreSignOut( Connection );

            if( bReLogin )
            {
                LoginSettings settings = new LoginSettings();

                // The connection the logout dialog returns replaces the old one and then goes
                // through the same checks as SignIn.
                m_vdfConnection = Autodesk.DataManagement.Client.Framework.Vault.Forms.Library.Logout( Connection, null, settings );

                ConnectionManager.Instance.Connection = m_vdfConnection;
                return LoginTasks();
            }

            bool loggedOut = DataManagement.Client.Framework.Vault.Library.ConnectionManager.LogOut( Connection );

            // Both references are cleared whether or not LogOut reported success.
            m_vdfConnection = null;
            ConnectionManager.Instance.Connection = null;

            return loggedOut;
        }

        public bool IsBaseVaultServer()
        {
            // Any higher edition makes this false, so it is true only for a server supporting the
            // base Vault product alone; a Workgroup server returns false here.
            if( DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Professional )
            || DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Collaboration )
            || DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Workgroup ) )
            {
                return false;
            }

            return DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Vault );
        }

        public bool IsWorkgroupServer()
        {
            // Professional or Collaboration support rules Workgroup out, so only a server whose
            // highest edition is Workgroup returns true.
            if( DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Professional )
            || DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Collaboration ) )
            {
                return false;
            }

            return DataManagement.Client.Framework.Vault.Library.ConnectionManager.IsProductSupported( m_vdfConnection.Server, m_vaultProductRequirements.Workgroup );
        }

        public bool IsLoginIn()
        {
            if( ( m_vdfConnection != null ) && m_vdfConnection.IsConnected )
            {
                return true;
            }
            return false;
        }

        private bool LoginTasks()
        {
            bool success = false;

            if( ( m_vdfConnection != null ) && m_vdfConnection.IsConnected )
            {
                VaultExplorerAppBase.Instance.VaultManager.PostSignIn( Connection );

                success = true;
            }
            return success;
        }
    }
}
