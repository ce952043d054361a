/*
 * Builds a modal dialog in code that lists remembered prompt answers: session answers first,
 * marked "(this session)", then the stored ones from the Prompts preference category. Reset All
 * forgets both kinds and empties the list. The using block disposes the form once ShowDialog
 * returns.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.DataManagement.Client.Framework.Forms
{
    public static partial class Library
    {
        /// <summary>
        /// Shows the answers remembered for the framework's prompts (for this session, and stored)
        /// and lets the person forget them all, so that each prompt asks again.
        /// </summary>
        public static void ConfigurePrompts(IWin32Window owner)
        {
            using (var dialog = new Form { Text = "Configure Prompts", ClientSize = new Size(360, 240), FormBorderStyle = FormBorderStyle.FixedDialog,
                                           StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var label = new Label { Text = "Remembered answers to prompts:", Location = new Point(12, 12), AutoSize = true };
                var answers = new ListBox { Name = "m_answersListBox", Location = new Point(12, 34), Size = new Size(336, 160) };
                var reset = new Button { Name = "m_resetButton", Text = "Reset All", Location = new Point(12, 205), Size = new Size(90, 25) };
                var close = new Button { Name = "m_closeButton", Text = "Close", Location = new Point(273, 205), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
                // For example, a session answer "Overwrite" = "Yes" shows as "Overwrite: Yes (this
                // session)". GetCategory strips the "Prompts/" prefix from stored keys.
                answers.Items.AddRange(PromptService.SessionAnswers.Select(a => a.Key + ": " + a.Value + " (this session)")
                    .Concat(ApplicationPreferences.GetCategory(PromptService.Category).Select(a => a.Key + ": " + a.Value)).ToArray());
                reset.Click += (sender, e) =>
                {
                    // Passing false also removes the stored answers and saves the preferences
                    // file.
                    PromptService.ResetConfigurations(false);
                    answers.Items.Clear();
                };
                dialog.Controls.AddRange(new Control[] { label, answers, reset, close });
                // Escape now clicks Close, whose Cancel result ends ShowDialog.
                dialog.CancelButton = close;
                // Blocks until the dialog is closed, modal to owner.
                dialog.ShowDialog(owner);
            }
        }
    }
}
