/*
 * Wraps one fixed browser grid configuration so that a method taking an entity can hand it back,
 * giving every entity the same configuration.
 */
namespace VaultClient.Extension
{
    internal class ConvertToVDFSettings_GetGridConfiguration_DelegateHelper
    {
        public ConvertToVDFSettings_GetGridConfiguration_DelegateHelper(Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls.VaultBrowserControl.Configuration gridConfiguration)
        {
            this.m_gridConfiguration = gridConfiguration;
        }

        /// <summary>
        /// The entity argument is not read, so every call returns the configuration passed to the
        /// constructor.
        /// </summary>
        public Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls.VaultBrowserControl.Configuration GetGridConfiguration(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity entity)
        {
            return this.m_gridConfiguration;
        }

        private readonly Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls.VaultBrowserControl.Configuration m_gridConfiguration;
    }
}
