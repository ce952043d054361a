namespace Autodesk.Vault.Outlook.AddIn.Application
{
    /// <summary>
    /// The contract each add-in command implements.
    /// </summary>
    public interface IVaultCommand
    {
        /// <summary>
        /// Whether this command can run in current state.
        /// </summary>
        bool CanExecute(object parameter);

        /// <summary>
        /// Execute this command.
        /// </summary>
        void Execute(object parameter);

        /// <summary>
        /// The ID of this command.
        /// </summary>
        string CommandID();
    }
}
