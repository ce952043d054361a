using System.Collections.Generic;
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.Vault.OfficeAddinCommon;
using Autodesk.Vault.Outlook.AddIn.Commands;
using Autodesk.Vault.Outlook.AddIn.Utils;

namespace Autodesk.Vault.Outlook.AddIn.Application
{
    /// <summary>
    /// The add-in's state for the signed-in session (its mapping and preference data and where they
    /// are stored) and its commands, which the ribbon runs by their ids.
    /// </summary>
    public class VaultAppManager
    {
        private static readonly VaultAppManager s_instance = new VaultAppManager();

        private readonly Dictionary<string, IVaultCommand> m_commands = new Dictionary<string, IVaultCommand>();

        private VaultAppManager()
        {
        }

        public static VaultAppManager Instance { get { return s_instance; } }

        public bool IsLoggedIn { get; set; }

        public bool CanSetVaultOption { get; set; }

        /// <summary>Mail folder EntryIDs to server folder paths, and the mapping's two choices.</summary>
        public SerializableDictionary<string, string> MappingData { get; set; }

        public SerializableDictionary<string, string> PreferenceData { get; set; }

        public string StorageFolder { get; set; }

        public string StorageFilePath { get; set; }

        public string PreferenceFilePath { get; set; }

        /// <summary>
        /// Registers the commands, hands the add-in's help to the framework's dialogs, and signs in
        /// at once where the person chose automatic sign-in.
        /// </summary>
        public void Init()
        {
            if (m_commands.Count == 0)
            {
                foreach (IVaultCommand command in new IVaultCommand[]
                {
                    new SignInCommand(), new SignOutCommand(), new GoToVaultCommand(), new HelpCommand(),
                    new CheckInCommand(), new FolderMappingCommand(), new SettingsCommand()
                })
                {
                    m_commands[command.CommandID()] = command;
                }
            }
            Library.CustomHelpProvider = new HelpProvider();

            if (OutlookConnectionManager.Instance.IsAutoLogin())
            {
                Execute(true, SignInCommand.ID);
            }
        }

        public bool CanExecute(object parameter, string commandId)
        {
            IVaultCommand command;
            return commandId != null && m_commands.TryGetValue(commandId, out command) && command.CanExecute(parameter);
        }

        public void Execute(object parameter, string commandId)
        {
            IVaultCommand command;
            if (commandId != null && m_commands.TryGetValue(commandId, out command))
            {
                command.Execute(parameter);
            }
        }
    }
}
