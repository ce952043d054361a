/*
 * Maps help IDs raised by the Vault framework dialogs to this add-in's own help topic IDs and
 * forwards matching requests to the shared help manager. The constructor seeds the login, logout,
 * acquire-files and prompt-configuration dialogs, and RegisterHelpTopic can add entries later.
 */
using Autodesk.DataManagement.Client.Framework.Forms.Interfaces;
using System.Collections.Generic;
using Connectivity.Common;

namespace Autodesk.Vault.OfficeAddinCommon
{
    public class HelpProvider : ICustomHelpProvider
    {
        private Dictionary<string, string> m_vdfIdToHelpTopic = new Dictionary<string, string>();


        public HelpProvider()
        {
            m_vdfIdToHelpTopic[Autodesk.DataManagement.Client.Framework.Vault.Forms.Currency.HelpIds.LoginDialog] = "ID_expvaultopenref";
            m_vdfIdToHelpTopic[Autodesk.DataManagement.Client.Framework.Vault.Forms.Currency.HelpIds.LogoutDialog] = "ID_expvaultlogoutref";
            m_vdfIdToHelpTopic[Autodesk.DataManagement.Client.Framework.Vault.Forms.Currency.HelpIds.AcquireFilesDialog] = "ID_GetCheckoutFiles";
            m_vdfIdToHelpTopic[Autodesk.DataManagement.Client.Framework.Forms.Currency.HelpIds.PromptConfigurationDialog] = "ID_options_promptsPage";
        }

        #region ICustomHelpProvider Members

        /// <summary>
        /// The framework can ask this first; it answers yes only for IDs present in the map.
        /// </summary>
        public bool CanShowHelp(string helpId, object helpContext)
        {
            return m_vdfIdToHelpTopic.ContainsKey(helpId);
        }

        public void ShowHelp(string helpId, object helpContext)
        {
            // The key check keeps an unmapped ID from throwing on the dictionary lookup and simply
            // shows nothing.
            if (m_vdfIdToHelpTopic.ContainsKey(helpId))
            {
                HelpManager.Instance.RedirectHelp(m_vdfIdToHelpTopic[helpId], string.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Indexer assignment means registering an existing ID replaces its topic instead of
        /// throwing.
        /// </summary>
        public void RegisterHelpTopic(string helpId, string HelpTopicId)
        {
            m_vdfIdToHelpTopic[helpId] = HelpTopicId;
        }
    }
}
