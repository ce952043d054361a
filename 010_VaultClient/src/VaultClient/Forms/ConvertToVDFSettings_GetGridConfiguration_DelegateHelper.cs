/*
 * Holds one grid configuration and returns it from a method that takes an entity, so one fixed
 * configuration can be given wherever a per-entity configuration lookup is expected.
 */
namespace VaultClient.Forms {
    internal class ConvertToVDFSettings_GetGridConfiguration_DelegateHelper {
        private readonly Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls.VaultBrowserControl.Configuration m_gridConfiguration;
        public ConvertToVDFSettings_GetGridConfiguration_DelegateHelper(Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls.VaultBrowserControl.Configuration gridConfiguration) {
            m_gridConfiguration = gridConfiguration;
        }
        /// <summary>
        /// The entity argument is not read, so every call, for any entity or null, returns the
        /// instance given to the constructor.
        /// </summary>
        public Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls.VaultBrowserControl.Configuration GetGridConfiguration(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity entity) {
            return m_gridConfiguration;
        }
    }
}
