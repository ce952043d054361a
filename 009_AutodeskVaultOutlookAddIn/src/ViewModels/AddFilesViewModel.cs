using System;
using System.Collections.Generic;
using System.Text;
using Connectivity.Services.Document;
using Connectivity.Application.VaultBase;
using Autodesk.Vault.Outlook.AddIn.Application;
using Autodesk.Vault.Outlook.AddIn.Objects;
using Autodesk.Vault.Outlook.AddIn.Utils;
using System.Windows;
using System.IO;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using System.Windows.Threading;
using File = System.IO.File;


namespace Autodesk.Vault.Outlook.AddIn.ViewModels
{
    /// <summary>
    /// The view model holding the data for checking in Outlook items
    /// </summary>
    public class AddFilesViewModel 
    {
        /// <summary>
        /// Key under which the last check-in folder path is stored in the preference data.
        /// </summary>
        private const string PREFERCHECKINFOLDER = "OUTLOOKCHECKINFOLDER";

        private Folder m_targetLocationInVault;
        private string m_comments = string.Empty;
        private List<OutlookItem> m_items;
        
        #region constructor
        public AddFilesViewModel()
        {
            m_items = new List<OutlookItem>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Target location in Vault
        /// </summary>
        public Folder TargetLocationInVault
        {
            get { return m_targetLocationInVault; }
            set { m_targetLocationInVault = value; }
        }

        /// <summary>
        /// The Comments to use check in
        /// </summary>
        public string Comments
        {
            get { return m_comments; }
            set { m_comments = value; }
        }

        /// <summary>
        /// The selected items in Outlook Explorer view
        /// </summary>
        public List<OutlookItem> Items
        {
            get { return m_items; }
        }

        /// <summary>
        /// To determine if it should open up dialogue UI to get location and comment
        /// </summary>
        public bool IsSilent { get; set; }
        public bool IsMapped { get; set; }
        #endregion

        #region Help Functions
        public Folder GetPreferenceCheckInFolder()
        {           //get the cache preference
            // Returns null when no preferences are loaded, the key is absent, or the stored path
            // cannot be resolved on the current connection; a lookup exception is treated as a
            // missing folder.
            if (VaultAppManager.Instance.PreferenceData == null)
                return null;
            string strTargetFolder;
            Folder vaultFolder;
            if (VaultAppManager.Instance.PreferenceData.ContainsKey(PREFERCHECKINFOLDER))
            {
                strTargetFolder = VaultAppManager.Instance.PreferenceData[PREFERCHECKINFOLDER];
                try
                {
                    vaultFolder = FolderServices.Instance.GetFolderByPath(ConnectionManager.Instance.Connection, strTargetFolder);
                }
                catch
                {
                    vaultFolder = null;
                }
            }
            else
                return null;
            return vaultFolder;
        }

        public void SavePreferenceCheckInFolder(string vaultFolderName)
        {           //save the folder to cache preference
            try
            {
                // Preference data is created on first save so the key can be stored even when no
                // preference file was loaded.
                if (VaultAppManager.Instance.PreferenceData == null)
                    VaultAppManager.Instance.PreferenceData = new Utils.SerializableDictionary<string, string>();

                VaultAppManager.Instance.PreferenceData[PREFERCHECKINFOLDER] = vaultFolderName;

                // The old file is deleted and the whole dictionary written again, creating the
                // storage folder if it does not yet exist.
                if (File.Exists(VaultAppManager.Instance.PreferenceFilePath))
                    File.Delete(VaultAppManager.Instance.PreferenceFilePath);

                if (!Directory.Exists(VaultAppManager.Instance.StorageFolder))
                {
                    Directory.CreateDirectory(VaultAppManager.Instance.StorageFolder);
                }
                // Written as Unicode XML; any failure in this method is swallowed, so the
                // in-memory preference can remain set even when the file was not written.
                OutlookHelper.SerializeToXmlFile(VaultAppManager.Instance.PreferenceData, VaultAppManager.Instance.PreferenceFilePath, System.Text.Encoding.Unicode);
            }
            catch (Exception)
            {
                //Ignore. Do not show up to the user for the failure to write into preference file
            }
        }
        #endregion
    }
}
