/*
 * Execute picks or confirms the target server folder, makes a new working folder under the temp
 * path, and passes each marked mail to CheckIn. CheckIn saves the mail and its marked attachments
 * there and adds them to that folder. IsCheckedIn lets CheckIn skip a mail the vault already
 * holds, and FileName turns subjects and attachment names into file names. The m_running flag is
 * the only state kept between calls and blocks a second run while one is going. The finally block
 * clears the flag and removes the working folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using Autodesk.Vault.Outlook.AddIn.Application;
using Autodesk.Vault.Outlook.AddIn.Dialogs;
using Autodesk.Vault.Outlook.AddIn.Objects;
using Autodesk.Vault.Outlook.AddIn.Resources;
using Autodesk.Vault.Outlook.AddIn.Utils;
using Autodesk.Vault.Outlook.AddIn.ViewModels;
using Connectivity.Application.VaultBase;
using Connectivity.Request.Foundation.Proxies;

namespace Autodesk.Vault.Outlook.AddIn.Commands
{
    /// <summary>
    /// Check-In: each mail of the view model is saved as a .msg file and checked in, with its
    /// attachments, to the server folder that the person picks (or the mapped one, silently). Where
    /// the settings map file properties to a mail's conversation id and sent-on date, they are set,
    /// and a mail whose conversation already holds a file sent at the same time is not checked in
    /// again.
    /// </summary>
    internal class CheckInCommand : IVaultCommand
    {
        public const string ID = "OLVASSADDFILE";
        private const string ConversationIDPropertyName = "ConversationID";
        /// <summary>
        /// The round-trip format, applied to the UTC time, gives text like
        /// yyyy-MM-ddTHH:mm:ss.fffffffZ. The same mail therefore yields the same string on any
        /// machine, so an exact string match can find it.
        /// </summary>
        private const string SentOnFormat = "o";

        private bool m_running;

        public bool CanExecute(object parameter)
        {
            return VaultAppManager.Instance.IsLoggedIn && !m_running;
        }

        public void Execute(object parameter)
        {
            var viewModel = parameter as AddFilesViewModel;
            if (viewModel == null || m_running) { return; }

            m_running = true;
            string workFolder = Path.Combine(Path.GetTempPath(), "VaultOutlook", Guid.NewGuid().ToString("N"));
            try
            {
                if (!viewModel.IsSilent)
                {
                    using (var dialog = new SelectVaultLocationDialog(viewModel.TargetLocationInVault == null ? string.Empty : viewModel.TargetLocationInVault.FullName))
                    {
                        // Cancel, or OK with no folder chosen, ends the run; the finally block
                        // still resets m_running.
                        if (dialog.ShowDialog() != DialogResult.OK || dialog.SelectFolder == null) { return; }
                        viewModel.TargetLocationInVault = dialog.SelectFolder;
                    }
                }
                // In silent mode the folder comes from the mapping already set on the view model;
                // without one, nothing is checked in and no message is shown.
                if (viewModel.TargetLocationInVault == null) { return; }

                Directory.CreateDirectory(workFolder);
                PropDef[] mapping = VaultServices.GetMappingPropDefs();
                // This loop runs inside the try, so an exception on one mail stops the remaining
                // ones. Mails already added stay in the vault, and one error message is shown.
                foreach (OutlookItem item in viewModel.Items.Where(i => i.IsSendToVault))
                {
                    CheckIn(viewModel, item, mapping, workFolder);
                }

                if (!viewModel.IsSilent)
                {
                    Library.ShowMessage(Resource.Checkin_Success_Message, Resource.CommonMessage_Caption, ButtonConfiguration.Ok);
                }
            }
            catch (Exception ex)
            {
                Library.ShowError(ex, Resource.Caption_CheckIn_Exception);
            }
            finally
            {
                m_running = false;
                // An IOException while deleting, such as from a file still held open, is swallowed
                // so a leftover file does not turn a finished run into an error.
                try { if (Directory.Exists(workFolder)) { Directory.Delete(workFolder, true); } }
                catch (IOException) { }
            }
        }

        public string CommandID()
        {
            return ID;
        }

        private static void CheckIn(AddFilesViewModel viewModel, OutlookItem item, PropDef[] mapping, string workFolder)
        {
            string conversationId = OutlookHelper.GetString(item.ItemObject, ConversationIDPropertyName);
            string sentOn = item.SentOn.ToUniversalTime().ToString(SentOnFormat, CultureInfo.InvariantCulture);
            // The mail is checked in without any duplicate check when mapping is null or the mail
            // has no conversation id.
            if (mapping != null && !string.IsNullOrEmpty(conversationId) && IsCheckedIn(conversationId, sentOn, mapping))
            {
                return;
            }

            // The .msg name comes from the subject; for example, the subject "Re: Q1/Q2?" gives
            // "Re_ Q1_Q2_.msg".
            string mailFile = Path.Combine(workFolder, FileName(item.Subject) + ".msg");
            item.Save(mailFile);
            var file = viewModel.TargetLocationInVault.AddFileRequest(mailFile, viewModel.Comments, null, null, FileClassification.None, false);
            // The first mapped definition gets the conversation id and the second the sent-on
            // text, the same pair IsCheckedIn reads back.
            if (mapping != null && file != null)
            {
                PropertyServiceMethods.SetProperties(ConnectionManager.Instance.Connection, "FILE", file.Id, new[]
                {
                    new PropInst { EntityId = file.Id, PropDefId = mapping[0].Id, Val = conversationId },
                    new PropInst { EntityId = file.Id, PropDefId = mapping[1].Id, Val = sentOn }
                });
            }

            // Attachments are added only when their mail is, since a skipped mail returns above;
            // they go to the same folder with the same comment but get no properties.
            foreach (OutlookAttachment attachment in item.Attachments.Where(a => a.IsSendToVault))
            {
                string attachmentFile = Path.Combine(workFolder, FileName(attachment.FileName));
                attachment.Save(attachmentFile);
                viewModel.TargetLocationInVault.AddFileRequest(attachmentFile, viewModel.Comments, null, null, FileClassification.None, false);
            }
        }

        /// <summary>
        /// Whether a file of the conversation, sent at the same time, is in the vault already.
        /// </summary>
        private static bool IsCheckedIn(string conversationId, string sentOn, PropDef[] mapping)
        {
            // Each file whose conversation property holds this id is a candidate; a null list
            // means there are none.
            List<Autodesk.Connectivity.WebServices.File> files = VaultServices.FindFilesByPropertyValue(conversationId, mapping[0].Id);
            if (files == null) { return false; }
            foreach (var file in files)
            {
                PropInst sent = VaultServices.GetProperties(new[] { file.Id }, new[] { mapping[1].Id });
                // A match needs the stored sent-on value to be a string equal to sentOn, character
                // for character, and the file to still be found in a folder.
                if (sent != null && sentOn.Equals(sent.Val as string) && VaultServices.GetFolderByFileMasterId(file.MasterId) != null)
                {
                    return true;
                }
            }
            return false;
        }

        private static string FileName(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) { name = "Untitled"; }
            // The path and wildcard characters are replaced with '_' along with the platform's
            // invalid file-name characters.
            foreach (char c in Path.GetInvalidFileNameChars().Concat(new[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }))
            {
                name = name.Replace(c, '_');
            }
            return name.Trim();
        }
    }
}
