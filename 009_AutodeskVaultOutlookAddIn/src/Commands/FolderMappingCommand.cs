/*
 * Copies the stored mapping and lets the mapping form edit the copy. On OK it makes the copy
 * current, writes it to StorageFilePath and registers the item-added handlers on the namespace.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Autodesk.Vault.Outlook.AddIn.Application;
using Autodesk.Vault.Outlook.AddIn.Dialogs;
using Autodesk.Vault.Outlook.AddIn.Utils;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Folder Mapping: the mapping dialog on the current mapping; OK stores the mapping in the
    /// add-in's storage folder and watches the newly mapped mail folders.
    /// </summary>
    internal class FolderMappingCommand : IVaultCommand
    {
        public const string ID = "OLVASSFOLDERMAPPING";

        public bool CanExecute(object parameter)
        {
            return VaultAppManager.Instance.IsLoggedIn;
        }

        public void Execute(object parameter)
        {
            var mappingParameter = parameter as FolderMappingCommandParameter;
            // Without a namespace parameter, no form opens and nothing changes.
            if (mappingParameter == null) { return; }

            // A copy, so cancelling the form leaves MappingData and the stored file as they were.
            var mapping = new SerializableDictionary<string, string>();
            if (VaultAppManager.Instance.MappingData != null)
            {
                foreach (var item in VaultAppManager.Instance.MappingData) { mapping.Add(item.Key, item.Value); }
            }

            using (var form = new OutlookFolderMappingForm(mappingParameter.NameSpace, mapping))
            {
                if (form.ShowDialog() != DialogResult.OK) { return; }
            }

            VaultAppManager.Instance.MappingData = mapping;
            // The storage folder may not exist yet on first use; CreateDirectory does nothing when
            // it already exists.
            Directory.CreateDirectory(VaultAppManager.Instance.StorageFolder);
            // Written as UTF-16 (Encoding.Unicode) XML.
            OutlookHelper.SerializeToXmlFile(mapping, VaultAppManager.Instance.StorageFilePath, Encoding.Unicode);
            OutlookHelper.RegisterItemAddEvents(mappingParameter.NameSpace);
        }

        public string CommandID()
        {
            return ID;
        }
    }
}
