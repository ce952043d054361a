namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Currency
{
    /// <summary>
    /// The help ids of the framework's vault dialogs, which a custom help provider maps to topics.
    /// </summary>
    public static class HelpIds
    {
        public const string LoginDialog = "Vault.LoginDialog";
        public const string LogoutDialog = "Vault.LogoutDialog";
        public const string AcquireFilesDialog = "Vault.AcquireFilesDialog";
    }
}
