/*
 * Fills two drop-down lists with every property definition from the server and preselects the ones
 * whose ids match the stored CONVERSATIONID and SENTON vault options. On OK it writes the ids of
 * the chosen definitions back to those options.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using Autodesk.Vault.Outlook.AddIn.Utils;

namespace Autodesk.Vault.Outlook.AddIn.Dialogs
{
    /// <summary>
    /// The add-in's settings: which file property definitions hold a mail's conversation id and
    /// its sent-on date. OK stores them as the vault's options.
    /// </summary>
    public class SettingsDialog : global::Connectivity.Common.CommonDialog
    {
        /// <summary>
        /// The DropDownList style allows only picking one of the listed definitions; free text
        /// cannot be typed.
        /// </summary>
        private readonly ComboBox m_conversationComboBox = new ComboBox { Name = "m_conversationComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(170, 12), Width = 200 };
        private readonly ComboBox m_sentOnComboBox = new ComboBox { Name = "m_sentOnComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(170, 44), Width = 200 };

        public SettingsDialog()
        {
            Text = "Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(385, 120);

            // A null result becomes an empty array, so both lists come up empty rather than
            // failing.
            PropDef[] definitions = VaultServices.GetAllPropertyDefinitions() ?? new PropDef[0];
            Fill(m_conversationComboBox, definitions, VaultServices.GetVaultOption(VaultServices.CONVERSATIONID_OPTION_NAME));
            Fill(m_sentOnComboBox, definitions, VaultServices.GetVaultOption(VaultServices.SENTON_OPTION_NAME));

            var ok = new Button { Name = "m_okButton", Text = "OK", Location = new Point(214, 84) };
            var cancel = new Button { Name = "m_cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(295, 84) };
            ok.Click += OnOk;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Conversation id property:", AutoSize = true, Location = new Point(12, 15) },
                m_conversationComboBox,
                new Label { Text = "Sent-on date property:", AutoSize = true, Location = new Point(12, 47) },
                m_sentOnComboBox, ok, cancel
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private static void Fill(ComboBox comboBox, PropDef[] definitions, string selectedId)
        {
            // Both lists get the same definitions as objects, so the PropDef itself is the item
            // OnOk reads back.
            comboBox.Items.AddRange(definitions.Cast<object>().ToArray());
            // Ids are compared as strings, the same form OnOk stores. An unset option, or an id no
            // longer listed, leaves nothing selected.
            comboBox.SelectedItem = definitions.FirstOrDefault(d => d.Id.ToString() == selectedId);
        }

        private void OnOk(object sender, EventArgs e)
        {
            var conversation = m_conversationComboBox.SelectedItem as PropDef;
            var sentOn = m_sentOnComboBox.SelectedItem as PropDef;
            // A list left without a selection writes nothing, so that stored option stays as it
            // was.
            if (conversation != null) { VaultServices.SetVaultOption(VaultServices.CONVERSATIONID_OPTION_NAME, conversation.Id.ToString()); }
            if (sentOn != null) { VaultServices.SetVaultOption(VaultServices.SENTON_OPTION_NAME, sentOn.Id.ToString()); }
            // Closes the form with OK; Cancel closes it without writing either option.
            DialogResult = DialogResult.OK;
        }
    }
}
