/*
 * Opens the add-in's help through HelpManager; the command is enabled whether or not anyone is
 * signed in.
 */
using Autodesk.Vault.Outlook.AddIn.Application;
using Connectivity.Common;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Help: the add-in's help, from its first page.
    /// </summary>
    internal class HelpCommand : IVaultCommand
    {
        public const string ID = "OLVASSHELP";

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // Both arguments are empty, so no particular page is named.
            HelpManager.Instance.RedirectHelp(string.Empty, string.Empty);
        }

        public string CommandID()
        {
            return ID;
        }
    }
}
