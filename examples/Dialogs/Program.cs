// Short example that opens the dialogs of part 002 as a calling program does: the options dialog,
// the check-in settings dialog or the get/check-out dialog for one file with three revisions.
// A person works the dialog through typed commands (help lists them); afterwards the example
// prints what the caller reads back and the check-in/check-out preferences, as stored.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Connectivity.Common.SharedLibCSharp;
using Connectivity.CVC.Forms;
using Connectivity.CVC.Forms.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MailHost;
using Preferences = Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences;
using WS = Autodesk.Connectivity.WebServices;

namespace DialogsExample
{
    /// <summary>The latest version, as the caller offers it first in the revision list.</summary>
    internal class LatestVersionRow : RevisionSelectionDropDownControl.IDataRow
    {
        /// <summary>
        /// This row carries no file version, unlike the FileVersionsDataRow rows built in
        /// ShowGetCheckOut, and it gives only this fixed text.
        /// </summary>
        public override string ToString() { return "Latest version"; }
    }

    /// <summary>
    /// A hidden host form's Shown handler opens one dialog modally on the UI thread. Meanwhile a
    /// background thread reads console commands and hands each one to the UI thread.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The host is minimized and kept out of the taskbar. It owns the dialogs, and the reader
        /// thread calls Invoke and BeginInvoke on it to reach the UI thread. OpenDialogs leaves it
        /// out of its count.
        /// </summary>
        private static Form s_host;
        /// <summary>
        /// The UI thread signals this after each command has run. Because it resets automatically,
        /// each wait consumes one signal.
        /// </summary>
        private static readonly AutoResetEvent s_done = new AutoResetEvent(false);

        [STAThread]
        private static int Main(string[] args)
        {
            // The first argument chooses the dialog. The second is the checkout status unless it
            // is "nodelete", and "nodelete" anywhere turns delete support off. For example,
            // "settings close nodelete" gives dialog "settings", type CheckInDlgOnFileClose and
            // deleteSupported false; status becomes "close", which the settings case does not use.
            string dialog = args.Length > 0 ? args[0] : "options";
            bool deleteSupported = !args.Contains("nodelete");
            string status = args.Length > 1 && args[1] != "nodelete" ? args[1] : "eNotCheckedOut";
            s_host = new Form { Text = "Dialogs", ShowInTaskbar = false, WindowState = FormWindowState.Minimized };
            s_host.Shown += (sender, e) =>
            {
                // The reader starts before the dialog opens because ShowDialog blocks this handler
                // until the dialog closes. Making it a background thread lets the process end
                // while it still waits on the console.
                new Thread(ReadCommands) { IsBackground = true }.Start();
                Console.WriteLine("Type 'help' for the commands.");
                switch (dialog)
                {
                    case "options": ShowOptions(deleteSupported); break;
                    case "settings": ShowSettings(args.Contains("close") ? OptionSettingDlgType.CheckInDlgOnFileClose : OptionSettingDlgType.CheckInDlg, deleteSupported); break;
                    // The checkout dialog opens only when the status is the exact, case-sensitive
                    // name of a CheckedOutStatus member; otherwise the usage line is printed.
                    case "checkout" when Enum.IsDefined(typeof(Util.CheckedOutStatus), status): ShowGetCheckOut(status); break;
                    default: Console.WriteLine("usage: DialogsExample.exe options|settings [close]|checkout [status] [nodelete]"); break;
                }
                // This runs once the dialog has closed. Closing the host ends Application.Run, and
                // Main then returns 0.
                PrintPreferences();
                s_host.Close();
            };
            // The message loop runs here, and Shown fires once the host has appeared.
            System.Windows.Forms.Application.Run(s_host);
            return 0;
        }

        private static void ShowOptions(bool deleteSupported)
        {
            using (var dialog = new OptionDlg(true, true, deleteSupported))
            {
                // Asking for the settings help only prints a line.
                dialog.OnOptionSettingsHelp += (sender, e) => Console.WriteLine("(help of the settings dialog)");
                Console.WriteLine("Options: " + dialog.ShowDialog(s_host));
            }
        }

        private static void ShowSettings(OptionSettingDlgType type, bool deleteSupported)
        {
            using (var dialog = new OptionSettingsDlg(type, true, true, deleteSupported))
            {
                DialogResult result = dialog.ShowDialog(s_host);
                Console.WriteLine(dialog.Text + ": " + result);
                // The dialog sets the preferences; its caller writes them out.
                if (result == DialogResult.OK) { Preferences.Save(); }
            }
        }

        private static void ShowGetCheckOut(string status)
        {
            // Builds one folder and two file versions of the same master, 10. For example,
            // version(2, "B", "Released") wraps a File with Id 12, MasterId 10 and VerNum 2.
            var folder = new Connectivity.Services.Document.Folder(new WS.Folder { Id = 2, Name = "Brackets", FullName = "$/Designs/Brackets" });
            Func<int, string, string, RevisionSelectionDropDownControl.IDataRow> version = (number, revision, state) =>
                new RevisionSelectionDropDownControl.FileVersionsDataRow(
                    new Connectivity.Services.Document.FileVersion(new Connectivity.Services.Document.File(
                        new WS.File { Id = 10 + number, MasterId = 10, Name = "bracket.ipt", VerNum = number }, folder)), revision, state);
            using (var dialog = new GetCheckOutForm())
            {
                // The status name is parsed to its enum member and passed as an int.
                dialog.FileCheckedOutStatus = (int)Enum.Parse(typeof(Util.CheckedOutStatus), status);
                dialog.InitTreeList(folder.FullName, "bracket.ipt", "C", "Work in Progress", false, 3);
                // The list order puts the latest-version row first, then version 2, then version
                // 1.
                dialog.InitRevisionSelectionDropDownControl(new List<RevisionSelectionDropDownControl.IDataRow>
                {
                    new LatestVersionRow(), version(2, "B", "Released"), version(1, "A", "Released")
                });
                DialogResult result = dialog.ShowDialog(s_host);
                Console.WriteLine("Get/check out: " + result);
                Console.WriteLine("  Checked: " + dialog.Checked + ", Disabled: " + dialog.Disabled);
                // A null SelectedServerFile is printed as the latest version, which matches the
                // LatestVersionRow choice.
                Console.WriteLine("  SelectedServerFile: " + (dialog.SelectedServerFile == null ? "(the latest version)"
                                  : dialog.SelectedServerFile.FullName + " version " + dialog.SelectedServerFile.VersionNumber));
                Console.WriteLine("  Comments: " + dialog.Comments);
            }
        }

        private static void PrintPreferences()
        {
            // Load reads the preferences back from storage, so what is printed is what was saved,
            // not only what is held in memory.
            Preferences.Load();
            Console.WriteLine("Preferences (as stored):");
            foreach (Type type in new[] { typeof(GeneralOptions), typeof(SuppressCheckInDialog), typeof(SuppressCheckInDialogOnFileClose),
                                          typeof(SuppressCheckOutDialog), typeof(SuppressCheckOutDialogOnFileOpen), typeof(SuppressUndoCheckOutDialog) })
            {
                // Each public property is read with a null target, that is as a static property,
                // and printed as Name=value.
                Console.WriteLine("  " + type.Name + ": " + string.Join(", ", type.GetProperties().Select(p => p.Name + "=" + p.GetValue(null))));
            }
        }

        private static void ReadCommands()
        {
            // The first command is for the dialog, once it is open.
            while ((int)s_host.Invoke(new Func<int>(OpenDialogs)) == 0) { Thread.Sleep(50); }
            string line;
            // ReadLine returns null when the input ends, which ends the loop.
            while ((line = Console.ReadLine()) != null)
            {
                // Only the first space splits the line. For example, "set m_x some text" gives the
                // command "set" and the argument "m_x some text".
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
                // The count is taken before the command runs, so the wait below can notice a
                // dialog that the command opens.
                int dialogs = (int)s_host.Invoke(new Func<int>(OpenDialogs));
                // BeginInvoke is used instead of Invoke because a command that opens a modal
                // dialog does not return until that dialog closes. s_done is set even when the
                // command fails, so the wait always ends.
                s_host.BeginInvoke(new Action(() =>
                {
                    try { Run(words[0], argument); }
                    catch (Exception ex) { Console.WriteLine("error: " + ex.Message); }
                    s_done.Set();
                }));
                // The next command is read once this one is done, or once it opened a dialog that
                // waits for the person.
                while (!s_done.WaitOne(50) && (int)s_host.Invoke(new Func<int>(OpenDialogs)) <= dialogs) { }
                // What the command changed is drawn before the person goes on.
                s_host.Invoke(new Action(System.Windows.Forms.Application.DoEvents));
            }
            // When the input ends with no dialog open, the thread simply returns.
            if ((int)s_host.Invoke(new Func<int>(OpenDialogs)) == 0) { return; }
            Console.WriteLine("(the input ended while a dialog was open)");
            // The process ends with code 1 even though a modal dialog is still showing.
            Environment.Exit(1);
        }

        private static int OpenDialogs()
        {
            // A dialog that has already set its DialogResult is closing, so only visible forms
            // whose result is still None are counted.
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().Count(f => f != s_host && f.Visible && f.DialogResult == DialogResult.None);
        }

        private static void Run(string command, string argument)
        {
            // The top dialog and its tree list are looked up again for each command; tree is null
            // when no dialog is open or the dialog has no m_treelist.
            Form dialog = DialogCommands.TopDialog();
            TreeList tree = dialog == null ? null : dialog.Controls.Find("m_treelist", true).OfType<TreeList>().FirstOrDefault();
            switch (command)
            {
                case "help":
                    Console.WriteLine(
                        "dialog                      the open dialog's controls\n" +
                        "check <control>             tick or clear a check box, choose an option\n" +
                        "set <control> <text>        choose an item of a list (m_revisionComboBox), type into a text box\n" +
                        "click <control or text>     click a button of the open dialog\n" +
                        "rows                        the rows of the file list and the label below it\n" +
                        "space <n>                   press the space bar on row n of the file list\n" +
                        "clickstate <n>              click the state image of row n of the file list\n" +
                        "comment <text>              add a comment (the comment button's popup)");
                    return;
                case "rows":
                    // This break and the others below fall through to the "can't" message after
                    // the switch.
                    if (tree == null) { break; }
                    int row = 0;
                    foreach (TreeListNode node in Rows(tree.Nodes))
                    {
                        // Rows are numbered from 1 and indented two spaces per level. The row's
                        // non-null column values are joined, and its Tag is shown in brackets.
                        Console.WriteLine("  {0}. {1}{2} [{3}]", ++row, new string(' ', node.Level * 2),
                                          string.Join(" | ", Enumerable.Range(0, tree.Columns.Count).Select(i => node.GetValue(i)).Where(v => v != null)), node.Tag);
                    }
                    Console.WriteLine("  " + dialog.Controls.Find("m_lbCheckOutFile", true)[0].Text);
                    return;
                case "space":
                    if (tree == null) { break; }
                    // The argument is 1-based, so "space 3" focuses the third visible row. A
                    // non-number or an out-of-range row throws, and ReadCommands prints that as an
                    // error.
                    tree.FocusedNode = Rows(tree.Nodes).ElementAt(int.Parse(argument) - 1);
                    DialogCommands.Raise(tree, "OnKeyDown", new KeyEventArgs(Keys.Space));
                    return;
                case "clickstate":
                    if (tree == null) { break; }
                    // The search below scans every pixel row by row from the top left. First
                    // throws when the row's state image is not visible in the tree.
                    TreeListNode target = Rows(tree.Nodes).ElementAt(int.Parse(argument) - 1);
                    // Where the row's state image is, as the tree list tells by hit testing.
                    Point point = Enumerable.Range(0, tree.Height).SelectMany(y => Enumerable.Range(0, tree.Width).Select(x => new Point(x, y)))
                                            .First(p => { var info = tree.CalcHitInfo(p); return info.Node == target && info.HitInfoType == HitInfoType.StateImage; });
                    // A button down followed by a button up at the same point makes a click.
                    DialogCommands.Raise(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                    DialogCommands.Raise(tree, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                    return;
                case "comment":
                    if (dialog == null) { break; }
                    // Clicking the comment button comes first; then the text is written into the
                    // rich text box inside the popup control.
                    DialogCommands.Run("click", "m_btAddComment");
                    var popup = dialog.Controls.Find("m_commentPopupContainerEdit", true).OfType<PopupContainerEdit>().First().Properties.PopupControl;
                    popup.Controls.Find("m_richTextBoxComments", true)[0].Text = argument;
                    return;
                default:
                    DialogCommands.Run(command, argument);
                    return;
            }
            Console.WriteLine("can't " + command + " " + argument + " here");
        }

        /// <summary>
        /// Nodes are yielded depth-first in display order, descending only into expanded nodes, so
        /// the numbers match the rows a person sees.
        /// </summary>
        private static IEnumerable<TreeListNode> Rows(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                if (!node.Expanded) { continue; }
                foreach (TreeListNode child in Rows(node.Nodes)) { yield return child; }
            }
        }
    }
}
