/*
 * Signs out through OutlookConnectionManager, passing false. The command is enabled only while
 * VaultAppManager reports a signed-in session.
 */
using Autodesk.Vault.Outlook.AddIn.Application;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Log Out.
    /// </summary>
    internal class SignOutCommand : IVaultCommand
    {
        public const string ID = "OLVASSLOGOUT";

        public bool CanExecute(object parameter)
        {
            return VaultAppManager.Instance.IsLoggedIn;
        }

        public void Execute(object parameter)
        {
            OutlookConnectionManager.Instance.SignOut(false);
        }

        public string CommandID()
        {
            return ID;
        }
    }
}
