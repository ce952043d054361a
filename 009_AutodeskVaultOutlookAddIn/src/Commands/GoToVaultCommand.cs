/*
 * Builds the client's path from the Vault.DesktopClient setting and the add-in assembly's folder.
 * If the setting is blank or the file is missing, it warns and stops; otherwise it starts the
 * client, passing the current server, vault and user when signed in.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using Autodesk.Vault.Outlook.AddIn.Application;
using Autodesk.Vault.Outlook.AddIn.Resources;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Go To Vault: starts the desktop client that the setting Vault.DesktopClient names (relative
    /// to the add-in's folder), on the signed-in server and vault.
    /// </summary>
    internal class GoToVaultCommand : IVaultCommand
    {
        public const string ID = "OLVASSGOTOVAULT";

        public bool CanExecute(object parameter)
        {
            // Always available, signed in or not; without a session the client starts with no
            // arguments.
            return true;
        }

        public void Execute(object parameter)
        {
            string client = ConfigurationManager.AppSettings["Vault.DesktopClient"];
            string path = string.IsNullOrEmpty(client) ? null : Path.Combine(Path.GetDirectoryName(typeof(GoToVaultCommand).Assembly.Location), client);
            if (path == null || !File.Exists(path))
            {
                Library.ShowMessage(Resource.Error_GoToVault_VaultNotInstall, Resource.Error_GoToVault_Title, ButtonConfiguration.Warning);
                return;
            }

            var connection = OutlookConnectionManager.Instance.VDFConnection;
            // For server S, vault V and user U this gives -server "S" -vault "V" -user "U"; the
            // quotes keep names with spaces whole.
            string arguments = OutlookConnectionManager.Instance.IsLoggedIn
                             ? "-server \"" + connection.Server + "\" -vault \"" + connection.Vault + "\" -user \"" + connection.UserName + "\""
                             : string.Empty;
            try
            {
                // UseShellExecute false starts the executable directly; any failure to start shows
                // Error_GoToVault_Failed instead of throwing.
                Process.Start(new ProcessStartInfo(path, arguments) { UseShellExecute = false });
            }
            catch (Exception)
            {
                Library.ShowMessage(Resource.Error_GoToVault_Failed, Resource.Error_GoToVault_Title, ButtonConfiguration.Warning);
            }
        }

        public string CommandID()
        {
            return ID;
        }
    }
}
