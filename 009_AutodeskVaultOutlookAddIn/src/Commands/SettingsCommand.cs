using Autodesk.Vault.Outlook.AddIn.Application;
using Autodesk.Vault.Outlook.AddIn.Dialogs;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Settings: which file properties hold a mail's conversation id and sent-on date, for users
    /// who may set the vault's options.
    /// </summary>
    internal class SettingsCommand : IVaultCommand
    {
        public const string ID = "OLVASSSETTINGS";

        public bool CanExecute(object parameter)
        {
            return VaultAppManager.Instance.IsLoggedIn && VaultAppManager.Instance.CanSetVaultOption;
        }

        public void Execute(object parameter)
        {
            using (var dialog = new SettingsDialog())
            {
                dialog.ShowDialog();
            }
        }

        public string CommandID()
        {
            return ID;
        }
    }
}
