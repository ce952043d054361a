/*
 * Gives a lazily created single instance whose Reset passes its sessionOnly flag straight to the
 * VDF prompt service's ResetConfigurations.
 */
using System.Collections.Generic;
using VDF = Autodesk.DataManagement.Client.Framework;

namespace VaultClient.Preferences
{
    internal class PrefPrMgr
    {
        private static PrefPrMgr m_instance;

        /// <summary>
        /// Private, so callers get the object only through Instance.
        /// </summary>
        private PrefPrMgr()
        {
        }

        public void Reset(bool sessionOnly)
        {
            VDF.Forms.Library.PromptService.ResetConfigurations(sessionOnly);
        }

        /// <summary>
        /// Creates the instance on the first call, and every later call returns that same object.
        /// </summary>
        public static PrefPrMgr Instance()
        {
            if (m_instance == null)
            {
                m_instance = new PrefPrMgr();
            }
            return m_instance;
        }

        private static Dictionary<string, VDF.Forms.Currency.PromptDefinition> m_promptIdToPromptDefMap = new Dictionary<string, VDF.Forms.Currency.PromptDefinition>();
        private static bool m_bAlreadyRegistered = false;
    }
}
