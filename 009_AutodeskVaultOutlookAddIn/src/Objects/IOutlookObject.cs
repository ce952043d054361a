using System;

namespace Autodesk.Vault.Outlook.AddIn.Objects
{
    /// <summary>
    /// Wraps an Outlook COM item so it can be written to disk or sent to the vault.
    /// </summary>
    public interface IOutlookObject
    {
        /// <summary>
        /// Whether this object should be sent to the vault.
        /// </summary>
        bool IsSendToVault { get; set; }

        /// <summary>
        /// The source com object.
        /// </summary>
        object ItemObject { get; }

        /// <summary>
        /// Save the file to specific directory.
        /// </summary>
        /// <param name="path">string : Path of this file.</param>
        void Save(string path);

        /// <summary>
        /// Copy or Move this object to specified folder.
        /// </summary>
        /// <param name="item">object : Outlook Folder Object or Explorer Object the objcet will be copy or move to. </param>
        /// <param name="path">string : The is moving or copying from.</param>
        void SaveAs(object item, string path);
    }
}
