using Autodesk.Vault.Outlook.AddIn.Application;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Log In: the framework's sign-in dialog, then the session's data. The parameter is true for
    /// the automatic sign-in at start-up.
    /// </summary>
    internal class SignInCommand : IVaultCommand
    {
        public const string ID = "OLVASSLOGIN";

        public bool CanExecute(object parameter)
        {
            return !VaultAppManager.Instance.IsLoggedIn;
        }

        public void Execute(object parameter)
        {
            OutlookConnectionManager.Instance.SignIn(parameter is bool && (bool)parameter);
        }

        public string CommandID()
        {
            return ID;
        }
    }
}
