using System.Windows.Forms;

namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls
{
    /// <summary>
    /// The framework's grid that browses the server's entities, laid out by a Configuration.
    /// </summary>
    public class VaultBrowserControl : UserControl
    {
        /// <summary>
        /// The grid's layout.
        /// </summary>
        public class Configuration
        {
        }
    }
}
