using System;
using System.IO;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

using Autodesk.Vault.Outlook.AddIn.Resources;
using Autodesk.Vault.Outlook.AddIn.Utils;
using Autodesk.Vault.OfficeAddinCommon;

using Connectivity.Application.VaultBase;

using static Autodesk.DataManagement.Client.Framework.Forms.Library;

namespace Autodesk.Vault.Outlook.AddIn.Application
{
    /// <summary>
    /// Process-wide singleton; the only instance is created by the static field initializer and the
    /// constructor is private.
    /// </summary>
    class OutlookConnectionManager
    {
        /// <summary>
        /// Instance of this class.
        /// </summary>
        public static OutlookConnectionManager Instance
        {
            get
            {
                // Never null, since m_instance is initialized eagerly when the type is first used.
                return m_instance;
            }
        }

        private OutlookConnectionManager()
        {

        }

        /// <summary>
        /// VDF connection to the Vault server.
        /// </summary>
        public Connection VDFConnection
        {
            get
            {
                // Forwards to LoginManager on every read, so it reflects the current session and
                // may be null before sign-in.
                return LoginManager.Instance.Connection;
            }
        }

        /// <summary>
        /// Wether the login is logined when open the plug-in.
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                // The null check comes first so a read before any sign-in returns false instead of
                // throwing.
                return (VDFConnection != null) && VDFConnection.IsConnected;
            }
        }

        /// <summary>
        /// Check if the server is the restricted server.
        /// </summary>
        public bool IsBaseVaultServer()
        {
            return LoginManager.Instance.IsBaseVaultServer();
        }

        /// <summary>
        /// Check wether the login is a auto login at the start up of the plug-in.
        /// </summary>
        public bool IsAutoLogin()
        {
            // Reloads preferences from storage each call so a change saved since start-up is seen.
            ApplicationPreferences.Load();
            // Defaults to false when the "Login"/"AutoLogin" entry is absent.
            return ApplicationPreferences.Get("Login", "AutoLogin", false);
        }

        /// <summary>
        /// Perform the login operation.
        /// </summary>
        /// <param name="bAutoSignin">bool : Wether login automaticly when start the plug-in.</param>
        /// <returns>True if successful.</returns>
        public bool SignIn(bool bAutoSignin)
        {
            bool bSuccess = false;
            try
            {
                // Any exception from sign-in or the follow-up steps is shown to the user and the
                // method returns false, never rethrown.
                bSuccess = LoginManager.Instance.SignIn(bAutoSignin);
                if (bSuccess)
                {
                    // This flag is set before OnApplicationSignIn so the sign-in handlers see it.
                    VaultExplorerAppBase.Instance.IsADPSupport = false;
                    VaultExplorerAppBase.Instance.OnApplicationSignIn();
                    // Runs only after a successful sign-in, so the storage paths and loaded
                    // mappings belong to the new session.
                    Update();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex, Resource.Caption_MessageBox_Error);
            }

            return bSuccess;
        }

        /// <summary>
        /// Perform the logout operation.
        /// </summary>
        /// <param name="bReLogin">bool : Wether automaticly login again when logout process finished.</param>
        public bool SignOut(bool bReLogin)
        {
            try
            {
                // Update afterwards marks the add-in signed out when the connection is gone and
                // drops the previous session's paths and data from VaultAppManager.
                LoginManager.Instance.SignOut(bReLogin);
                Update();
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex, Resource.Caption_MessageBox_Error);
                return false;
            }
        }

        /// <summary>
        /// Update Outlook environment settings.
        /// </summary>
        private void Update()
        {
            // Without an open connection the add-in is marked signed out, with no storage paths
            // or mapping and preference data.
            if (VDFConnection != null && VDFConnection.IsConnected)
            {
                const string OUTLOOKPREFERENCES = @"\Autodesk\Microsoft Outlook\Mapping";
                const string MAPPINGDATANAME = "Data.xml";
                const string OUTLOOKPREFERENCEFILE = "PreData.xml";

                string vaultServer = string.Empty;
                // A server of "host:port" becomes the two folders host\port, because ':' cannot
                // appear in a folder name; "srv:8080" gives "srv\8080".
                string[] serverInfo = VDFConnection.Server.Split(':');

                // With more than one ':' vaultServer stays empty and the user folder sits directly
                // under Mapping.
                if (serverInfo.Length == 1)
                    vaultServer = serverInfo[0];
                else if (serverInfo.Length == 2)
                    vaultServer = serverInfo[0] + Path.DirectorySeparatorChar + serverInfo[1];

                // Files are kept per server, user and vault, for example
                // %APPDATA%\Autodesk\Microsoft Outlook\Mapping\srv\8080\jdoe\Vault\Data.xml.
                string storageFolder
                    = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                    + OUTLOOKPREFERENCES
                    + Path.DirectorySeparatorChar
                    + vaultServer
                    + Path.DirectorySeparatorChar
                    + VDFConnection.UserName
                    + Path.DirectorySeparatorChar
                    + VDFConnection.Vault;
                string storageFilePath = storageFolder + Path.DirectorySeparatorChar + MAPPINGDATANAME;
                string preferenceFilePath = storageFolder + Path.DirectorySeparatorChar + OUTLOOKPREFERENCEFILE;

                // Set before the data loads, along with IsLoggedIn, so these flags match the new
                // connection.
                VaultAppManager.Instance.CanSetVaultOption = VaultServices.CanSetVaultOption(VDFConnection.UserID);
                VaultAppManager.Instance.IsLoggedIn = true;

                VaultAppManager.Instance.StorageFolder = storageFolder;
                VaultAppManager.Instance.StorageFilePath = storageFilePath;
                VaultAppManager.Instance.PreferenceFilePath = preferenceFilePath;

                // Both files are read as UTF-16 (UnicodeEncoding.Unicode); the "as" cast yields
                // null when the result is not a string dictionary.
                VaultAppManager.Instance.MappingData = OutlookHelper.DeserializeFromXmlFile(
                    VaultAppManager.Instance.StorageFilePath,
                    typeof(SerializableDictionary<string, string>),
                    System.Text.UnicodeEncoding.Unicode) as SerializableDictionary<string, string>;
                VaultAppManager.Instance.PreferenceData = OutlookHelper.DeserializeFromXmlFile(
                    VaultAppManager.Instance.PreferenceFilePath,
                    typeof(SerializableDictionary<string, string>),
                    System.Text.UnicodeEncoding.Unicode) as SerializableDictionary<string, string>;
            }
            else
            {
                VaultAppManager.Instance.IsLoggedIn = false;
                VaultAppManager.Instance.StorageFolder = null;
                VaultAppManager.Instance.StorageFilePath = null;
                VaultAppManager.Instance.PreferenceFilePath = null;
                VaultAppManager.Instance.MappingData = null;
                VaultAppManager.Instance.PreferenceData = null;
            }
        }

        /// <summary>
        /// Privater reference to this class.
        /// </summary>
        private static OutlookConnectionManager m_instance = new OutlookConnectionManager();
    }
}
