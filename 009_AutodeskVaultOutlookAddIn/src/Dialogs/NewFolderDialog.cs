/*
 * Builds a fixed-size modal form with the parent folder's path, a name box, and OK and Cancel
 * buttons. OK checks the trimmed name and closes the form only when the name passes, so callers
 * read FolderName after a DialogResult of OK.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Forms;
using Autodesk.DataManagement.Client.Framework.Forms.Currency;
using Autodesk.Vault.Outlook.AddIn.Resources;
using ServicesVault = Connectivity.Services.Document;

namespace Autodesk.Vault.Outlook.AddIn.Dialogs
{
    /// <summary>
    /// Asks the name of a new server folder under the given one. A name that is empty, longer than
    /// 55 characters or holds characters a folder can't have is refused with Error_InvalidFolderName.
    /// </summary>
    public class NewFolderDialog : global::Connectivity.Common.CommonDialog
    {
        private const int MaxFolderNameLength = 55;
        /// <summary>
        /// The only control kept in a field, because FolderName reads it after the dialog closes.
        /// </summary>
        private readonly TextBox m_nameTextBox = new TextBox { Name = "m_nameTextBox", Location = new Point(12, 52), Width = 316 };

        public NewFolderDialog(ServicesVault.Folder parentFolder)
        {
            Text = "New Folder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 125);

            var ok = new Button { Name = "m_okButton", Text = "OK", Location = new Point(172, 88) };
            // Only Cancel carries a DialogResult; OK has none, so OK closes the form solely
            // through OnOk.
            var cancel = new Button { Name = "m_cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 88) };
            ok.Click += OnOk;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "In " + parentFolder.FullName, AutoSize = true, Location = new Point(12, 10) },
                new Label { Text = "Name:", AutoSize = true, Location = new Point(12, 34) },
                m_nameTextBox, ok, cancel
            });
            // Pressing Enter goes through OnOk's checks just like a click, and Escape cancels.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string FolderName
        {
            // The text is trimmed on every read, so "  Drawings  " is checked and returned as
            // "Drawings", which is 8 characters.
            get { return m_nameTextBox.Text.Trim(); }
        }

        private void OnOk(object sender, EventArgs e)
        {
            // A 56-character name or "A/B" fails here. The extra check refuses '/' and '\'
            // whatever the platform's invalid list holds.
            if (FolderName.Length == 0 || FolderName.Length > MaxFolderNameLength
                || FolderName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || FolderName.IndexOfAny(new[] { '/', '\\' }) >= 0)
            {
                Library.ShowMessage(Resource.Error_InvalidFolderName, Text, ButtonConfiguration.Warning);
                return;
            }
            // Setting DialogResult on the modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
