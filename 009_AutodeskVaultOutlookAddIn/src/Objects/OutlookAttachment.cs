/*
 * Wraps an Outlook interop attachment, reading its file name, display name and embedded state once
 * at construction and marking it to be sent to the vault by default. Save writes the wrapped
 * attachment to disk through SaveAs, and Dispose releases the underlying COM object, so any saving
 * has to happen before disposal.
 */
using System;
using Autodesk.Vault.Outlook.AddIn.Utils;

using StringResources = Autodesk.Vault.Outlook.AddIn.Resources.Resource;

namespace Autodesk.Vault.Outlook.AddIn.Objects
{
    using Outlook = Microsoft.Office.Interop.Outlook;
    public class OutlookAttachment : IDisposable, IOutlookObject
    {
        public OutlookAttachment(Outlook.Attachment attachment)
        {
            this.ItemObject = attachment;
            this.FileName = attachment.FileName;
            this.DisplayName = attachment.DisplayName;
            // Computed once here, so later changes to the attachment's properties are not
            // reflected.
            this.IsEmbedded = IsEmbeddedAttachment(attachment);
            this.IsSendToVault = true;
        }

        /// <summary>
        /// Reads two MAPI properties through the attachment's PropertyAccessor. The attachment
        /// counts as embedded only when the first property equals 4 and the second string is
        /// non-empty. Any exception while reading yields false, and the finally block releases the
        /// accessor on every return path.
        /// </summary>
        private bool IsEmbeddedAttachment(Outlook.Attachment attachment)
        {
            Outlook.PropertyAccessor propAccessor = null;
            try
            {
                propAccessor = attachment.PropertyAccessor;

                int method = (int)propAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x37140003");

                if (method != 4)
                {
                    return false;
                }

                string contentID = (string)propAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E");

                return !string.IsNullOrEmpty(contentID);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                OutlookHelper.ReleaseComObject(propAccessor);
            }
        }

        public string DisplayName
        {
            get;
            private set;
        }

        public string FileName
        {
            get;
            private set;
        }

        public bool IsEmbedded
        {
            get;
            private set;
        }

        public void Dispose()
        {
            // Releases the wrapped attachment, which Save then relies on, so Save belongs before
            // this call.
            OutlookHelper.ReleaseComObject(this.ItemObject);
        }

        public void Save(string path)
        {
            SaveAs(this.ItemObject, path);
        }
 
        /// <summary>
        /// Writes nothing for an item that is not an Attachment; a failed save throws to the
        /// caller.
        /// </summary>
        public void SaveAs(object item, string path)
        {
            try
            {
                if (item is Outlook.Attachment attachment)
                {
                    attachment.SaveAsFile(path);
                }                
            }
            catch (Exception)
            {                
                // the caller reports the failure; nothing is checked in as if it were saved
                throw;
            }
        }

        /// <summary>
        /// Starts true from the constructor and stays writable, so callers can leave a single
        /// attachment out.
        /// </summary>
        public bool IsSendToVault { get; set; }

        public object ItemObject { get; private set; }
    }
}
