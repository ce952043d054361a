/*
 * Collects server, vault, user name and password in a two-column table and signs in when OK is
 * clicked. OnOk opens the server, signs in to the vault with the typed password, and only when
 * that succeeds does it store a new Connection and set DialogResult to OK, which closes the modal
 * dialog. If the sign-in throws, the message is shown and the dialog stays open with the password
 * selected. Callers set Server, Vault, UserName and AutoLogin before showing the dialog and read
 * Connection afterwards. Connection stays null unless a sign-in succeeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;

namespace Autodesk.DataManagement.Client.Framework.Vault.Forms.Dialogs
{
    /// <summary>
    /// The sign-in dialog: server, vault, user name, password and automatic sign-in at start. OK
    /// signs in, and a refusal is shown while the dialog stays open.
    /// </summary>
    internal class LoginDialog : Form
    {
        /// <summary>
        /// Each control is given a Name so it can be looked up by that name from outside the
        /// dialog.
        /// </summary>
        private readonly TextBox m_serverTextBox = new TextBox { Name = "m_serverTextBox" };
        private readonly TextBox m_vaultTextBox = new TextBox { Name = "m_vaultTextBox" };
        private readonly TextBox m_userTextBox = new TextBox { Name = "m_userTextBox" };
        /// <summary>
        /// No property exposes the password; only OnOk reads this box's text.
        /// </summary>
        private readonly TextBox m_passwordTextBox = new TextBox { Name = "m_passwordTextBox", UseSystemPasswordChar = true };
        private readonly CheckBox m_autoLoginCheckBox = new CheckBox { Name = "m_autoLoginCheckBox", Text = "Sign in automatically at start", AutoSize = true };

        public LoginDialog()
        {
            Text = "Log In";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            // The table is 160 pixels high and the buttons sit at y 190, so this size holds both.
            ClientSize = new Size(360, 230);

            // The table has five rows: four label and field pairs, then the check box.
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, Height = 160, ColumnCount = 2, Padding = new Padding(10) };
            // Labels get a fixed 90-pixel column, and the fields take the rest of the width.
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(layout, "Server:", m_serverTextBox);
            AddRow(layout, "Vault:", m_vaultTextBox);
            AddRow(layout, "User name:", m_userTextBox);
            AddRow(layout, "Password:", m_passwordTextBox);
            // Column 1 puts the check box under the fields rather than under the labels.
            layout.Controls.Add(m_autoLoginCheckBox, 1, 4);

            // OK has no DialogResult, so clicking it does not close the dialog; OnOk sets the
            // result only after a successful sign-in.
            var ok = new Button { Name = "m_okButton", Text = "OK", Location = new Point(110, 190) };
            var cancel = new Button { Name = "m_cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(190, 190) };
            var help = new Button { Name = "m_helpButton", Text = "Help", Location = new Point(270, 190) };
            ok.Click += OnOk;
            help.Click += (s, e) => Framework.Forms.Library.ShowHelp(Currency.HelpIds.LoginDialog);
            Controls.AddRange(new Control[] { layout, ok, cancel, help });
            // Enter runs OnOk through AcceptButton, and Escape closes with Cancel through
            // CancelButton.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Reads are trimmed but writes are stored as given, so a value set as " srv " reads back
        /// as "srv".
        /// </summary>
        public string Server { get { return m_serverTextBox.Text.Trim(); } set { m_serverTextBox.Text = value; } }

        public string Vault { get { return m_vaultTextBox.Text.Trim(); } set { m_vaultTextBox.Text = value; } }

        public string UserName { get { return m_userTextBox.Text.Trim(); } set { m_userTextBox.Text = value; } }

        public bool AutoLogin { get { return m_autoLoginCheckBox.Checked; } set { m_autoLoginCheckBox.Checked = value; } }

        /// <summary>
        /// This is set only by OnOk after a successful sign-in; it is null after a cancel.
        /// </summary>
        public Connection Connection { get; private set; }

        /// <summary>
        /// The table has two columns and fills them in order, so each call puts the label in column
        /// 0 and the field beside it in column 1.
        /// </summary>
        private static void AddRow(TableLayoutPanel layout, string label, Control field)
        {
            field.Dock = DockStyle.Fill;
            layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(field);
        }

        private void OnOk(object sender, EventArgs e)
        {
            try
            {
                // Server, vault and user name are trimmed, but the password is passed exactly as
                // typed.
                var session = Connection.OpenServer(Server).SignIn(Vault, UserName, m_passwordTextBox.Text);
                Connection = new Connection(Server, session);
                // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The message box is owned by the dialog and uses its title; the dialog stays open
                // for another try.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Selecting the password lets the next keystrokes replace it.
                m_passwordTextBox.SelectAll();
            }
        }
    }
}
