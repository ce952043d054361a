namespace VaultClient.Preferences {
    internal class PrefPrMgr {
        /// <summary>
        /// Private so callers go through Instance.
        /// </summary>
        private PrefPrMgr() {
        }
        /// <summary>
        /// True clears saved prompt answers only for the current session; false clears them for
        /// good.
        /// </summary>
        public void Reset([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool sessionOnly) {
            Autodesk.DataManagement.Client.Framework.Forms.Library.PromptService.ResetConfigurations(sessionOnly);
        }
        public static PrefPrMgr Instance() {
            // The null check is not locked, so two threads arriving first could each build an
            // instance.
            if (m_instance == null) {
                m_instance = new PrefPrMgr();
            }
            return m_instance;
        }
        private static System.Collections.Generic.Dictionary<string, Autodesk.DataManagement.Client.Framework.Forms.Currency.PromptDefinition> m_promptIdToPromptDefMap = new System.Collections.Generic.Dictionary<string, Autodesk.DataManagement.Client.Framework.Forms.Currency.PromptDefinition>();
        private static bool m_bAlreadyRegisted = false;
        private static PrefPrMgr m_instance = null;
    }
}
