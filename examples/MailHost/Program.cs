// Short example that plays the mail program's part for the add-in, and no more: it creates the
// stand-in mail application with a few folders and mail, loads Addin as the mail program does
// (OnConnection, GetCustomUI, OnLoad, OnStartupComplete), shows the ribbon that the add-in
// describes and calls OnAction when a button is pressed. A person types commands (help lists
// them); the add-in's dialogs open as real windows and are used through the same commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Vault.Outlook.AddIn;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MailHost
{
    /// <summary>
    /// The control passed to the add-in's ribbon callbacks; Id and Tag are copied from the ribbon
    /// XML that the add-in returns.
    /// </summary>
    internal class RibbonControl : IRibbonControl
    {
        public string Id { get; set; }
        public string Tag { get; set; }
    }

    /// <summary>
    /// Handed to the add-in in OnLoad. Invalidate queries no callbacks again: it only raises
    /// Invalidated, which prints a note.
    /// </summary>
    internal class Ribbon : IRibbonUI
    {
        public Action Invalidated;

        public void Invalidate()
        {
            if (Invalidated != null) { Invalidated(); }
        }
    }

    internal static class Program
    {
        /// <summary>
        /// The application given to the add-in in OnConnection; its Session holds the folders that
        /// CreateMail builds.
        /// </summary>
        private static readonly Outlook.Application s_application = new Outlook.Application();
        private static readonly Addin s_addin = new Addin();
        /// <summary>
        /// Every element of the ribbon XML that has an id, in document order; filled once in Load
        /// and read by press and ShowRibbon.
        /// </summary>
        private static readonly List<RibbonControl> s_controls = new List<RibbonControl>();
        /// <summary>
        /// Set by "pick" once s_pickedFolder holds the answer, releasing the blocked folder picker.
        /// </summary>
        private static readonly AutoResetEvent s_picked = new AutoResetEvent(false);
        private static Outlook.MAPIFolder s_pickedFolder;
        private static Form s_mainWindow;
        /// <summary>
        /// How many commands are running on the window thread, counting those nested inside
        /// dialogs; the start counts as one.
        /// </summary>
        private static int s_depth;
        /// <summary>
        /// The Idle handler lets the console read the next command once more dialogs than this are
        /// open; int.MaxValue turns this off, and 0 fires at the first dialog.
        /// </summary>
        private static int s_waitFor = int.MaxValue;
        /// <summary>
        /// Set whenever the console may read the next command; ReadCommands waits on it before
        /// reading each line.
        /// </summary>
        private static readonly AutoResetEvent s_ready = new AutoResetEvent(false);

        /// <summary>
        /// Windows Forms needs its UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            CreateMail();
            // Kept minimized and out of the taskbar, yet it owns the message loop through which
            // the console thread's Invoke and BeginInvoke calls run.
            s_mainWindow = new Form { Text = "Mail", ShowInTaskbar = false, WindowState = FormWindowState.Minimized };
            s_mainWindow.Load += (s, e) =>
            {
                // OnConnection and OnStartupComplete take this array by ref; it is passed empty.
                Array custom = new object[0];
                s_addin.OnConnection(s_application, Extensibility.ext_ConnectMode.ext_cm_Startup, s_addin, ref custom);
                // Each element with an id attribute becomes a control, whether or not it has a
                // tag.
                foreach (var button in XDocument.Parse(s_addin.GetCustomUI("Microsoft.Outlook.Explorer")).Descendants()
                                                .Where(x => x.Attribute("id") != null))
                {
                    s_controls.Add(new RibbonControl { Id = (string)button.Attribute("id"), Tag = (string)button.Attribute("tag") });
                }
                var ribbon = new Ribbon { Invalidated = () => Console.WriteLine("(the ribbon is refreshed: type 'ribbon' to see it)") };
                s_addin.OnLoad(ribbon);
                Console.WriteLine("Type 'help' for the commands.");
                // The start runs as the first command: commands are read once it is done, or once the
                // add-in waits for the person in a dialog (automatic sign-in).
                s_depth = 1;
                // With the wait at 0, the Idle handler frees the console as soon as the add-in
                // opens any dialog during start-up.
                s_waitFor = 0;
                // A background thread, so it does not keep the process alive; it blocks on s_ready
                // first.
                new Thread(ReadCommands) { IsBackground = true }.Start();
                // Runs on the window thread inside Load; a modal dialog opened here runs its own
                // message loop, where Idle still fires and BeginInvoke'd commands still run.
                s_addin.OnStartupComplete(ref custom);
                ShowRibbon();
                // Start-up is finished, so the console may read again.
                s_depth = 0;
                s_waitFor = int.MaxValue;
                s_ready.Set();
            };
            System.Windows.Forms.Application.Idle += (s, e) =>
            {
                // Raised whenever the window thread's queue empties, inside a modal loop too. More
                // dialogs than s_waitFor means the running command now waits for the person, so
                // the console is freed; the reset keeps this from firing twice.
                if (OpenDialogs() > s_waitFor) { s_waitFor = int.MaxValue; s_ready.Set(); }
            };
            System.Windows.Forms.Application.Run(s_mainWindow);
        }

        private static void CreateMail()
        {
            var session = s_application.Session;
            var mailbox = session.AddFolder(null, "Mailbox");
            var inbox = session.AddFolder(mailbox, "Inbox");
            var projects = session.AddFolder(mailbox, "Projects");
            session.AddFolder(mailbox, "Sent Items");
            AddMail(inbox, "Kick-off meeting", "Agenda for Monday.", null);
            AddMail(inbox, "Drawings for review", "Please review the attached drawings.", "bracket.dwg");
            AddMail(projects, "Bracket revision B", "Revision B is attached.", "bracket-b.dwg");
            var explorer = new Outlook.Explorer();
            s_application.ActiveWindowObject = explorer;
            // Called by the session when the add-in asks for a folder. It frees the console, then
            // blocks the calling thread until "pick" answers; a bare "pick" answers null, which
            // cancels.
            session.FolderPicker = () =>
            {
                Console.WriteLine("The mail program asks for a mail folder: type 'pick <folder path>', or 'pick' to cancel.");
                s_ready.Set();
                s_picked.WaitOne();
                return s_pickedFolder;
            };
        }

        private static void AddMail(Outlook.MAPIFolder folder, string subject, string body, string attachment)
        {
            // SentOn moves earlier with each mail already in the folder: the first gets now minus
            // 1 minute, the second now minus 2.
            var mail = new Outlook.MailItem
            {
                Subject = subject, ConversationTopic = subject, Body = body, SenderName = "Pat Smith", To = Environment.UserName,
                Sent = true, SentOn = DateTime.Now.AddMinutes(-folder.Items.Count - 1)
            };
            // The attachment's content is the text "content of" and its name, encoded as UTF-8.
            if (attachment != null) { mail.Attachments.Add(attachment, Encoding.UTF8.GetBytes("content of " + attachment)); }
            folder.Items.Add(mail);
        }

        private static void ReadCommands()
        {
            string line;
            // Waits until the start finishes or opens a dialog.
            s_ready.WaitOne();
            while ((line = Console.ReadLine()) != null)
            {
                // The first word is the command and the trimmed rest is its argument; an empty
                // line gives an empty command, which goes on to DialogCommands.
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
                // Handled here, not through BeginInvoke, because the window thread is blocked
                // inside the folder picker and could not run it.
                if (words[0] == "pick")
                {
                    s_pickedFolder = argument.Length == 0 ? null : FindFolder(argument);
                    s_picked.Set();
                    // Waits until the command that asked for the folder opens a dialog or
                    // finishes.
                    s_ready.WaitOne();
                    continue;
                }
                if (words[0] == "quit")
                {
                    // Invoke waits for Quit; closing the main window ends Application.Run, and
                    // with it the process and this background thread.
                    s_mainWindow.Invoke(new Action(Quit));
                    return;
                }
                // Runs on the mail program's window thread. The next command is read once every command
                // is done, or once one waits for the person in a dialog that it opened.
                s_mainWindow.BeginInvoke(new Action(() =>
                {
                    // The dialogs open before this command; a rise above this count means the
                    // command now waits for the person.
                    int dialogs = OpenDialogs();
                    s_waitFor = dialogs;
                    // A depth above 1 means this command runs inside the modal loop of a dialog
                    // that an earlier command opened.
                    s_depth++;
                    // Errors such as a bad folder name or number are printed, and reading goes on.
                    try { Run(words[0], argument); }
                    catch (Exception ex) { Console.WriteLine("error: " + ex.Message); }
                    // For example, a command at depth 2 clicks OK in the only dialog: afterwards 0
                    // are open, fewer than the 1 it started with, so s_waitFor becomes 0 and the
                    // console waits until the outer command opens a dialog or ends.
                    s_depth--;
                    // A command that closed a dialog is followed once the add-in opens the next one
                    // or is done.
                    if (s_depth == 0 || OpenDialogs() >= dialogs) { s_waitFor = int.MaxValue; s_ready.Set(); }
                    else { s_waitFor = OpenDialogs(); }
                }));
                // One command at a time: the next line is read only after s_ready is set.
                s_ready.WaitOne();
            }
        }

        /// <summary>The dialogs open for the person: shown, and not closing.</summary>
        private static int OpenDialogs()
        {
            // Counts every form except the main window, modal or not.
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().Count(f => f != s_mainWindow && f.Visible && f.DialogResult == DialogResult.None);
        }

        private static void Run(string command, string argument)
        {
            switch (command)
            {
                case "help":
                    Console.WriteLine(
                        "ribbon                      the add-in's ribbon: label, tips, visible, enabled\n" +
                        "press <button id>           press a ribbon button (OnAction)\n" +
                        "folders                     the mail folders and their mail\n" +
                        "select <folder> <n>[,<n>]   select mail in the folder view\n" +
                        "open <folder> <n>           open one mail in its own window\n" +
                        "explorer                    back to the folder view\n" +
                        "newmail <folder>|<subject>[|<attachment>]   a new mail arrives in a folder\n" +
                        "remove <folder> <n>         remove a mail from a folder\n" +
                        "pick <folder>               answer the mail program's folder picker\n" +
                        "dialog                      the open dialog's controls\n" +
                        "set <control> <text>        type into a text box, or choose an item of a list\n" +
                        "check <control>             tick or clear a check box\n" +
                        "click <control or text>     click a button of the open dialog\n" +
                        "node <path>                 select a node of the dialog's tree (a/b/c)\n" +
                        "row <n>                     select a row of the dialog's list\n" +
                        "quit                        close the mail program (OnDisconnection)");
                    break;
                case "ribbon": ShowRibbon(); break;
                case "press":
                    // Only ids taken from the add-in's ribbon XML are found.
                    var control = s_controls.FirstOrDefault(c => c.Id == argument);
                    if (control == null) { Console.WriteLine("no such button"); break; }
                    // GetVisible and GetEnabled are asked on every press, and a hidden or disabled
                    // button is not pressed.
                    if (!s_addin.GetVisible(control) || !s_addin.GetEnabled(control)) { Console.WriteLine(argument + " is hidden or disabled"); break; }
                    s_addin.OnAction(control);
                    Console.WriteLine("(" + argument + " done)");
                    break;
                case "folders":
                    foreach (var folder in s_application.Session.Folders)
                    {
                        Console.WriteLine(folder.FolderPath);
                        int n = 0;
                        // Mail is numbered from 1 within each folder; select, open and remove take
                        // these numbers.
                        foreach (Outlook.MailItem mail in folder.Items) { Console.WriteLine("  " + ++n + ". " + mail.Subject + " (" + mail.Attachments.Count + " attachments)"); }
                    }
                    break;
                case "select":
                    {
                        // The folder path may hold spaces, so the number is what follows the last
                        // space; with no space the split is -1 and Substring throws, which is
                        // printed as an error.
                        int split = argument.LastIndexOf(' ');
                        var folder = FindFolder(argument.Substring(0, split));
                        // A new explorer each time, so the selection replaces the previous one
                        // rather than adding to it.
                        var explorer = new Outlook.Explorer();
                        // For example, "Mailbox/Inbox 1,2" selects that folder's first two mails.
                        foreach (string n in argument.Substring(split + 1).Split(',')) { explorer.Selection.Add(Mail(folder, n)); }
                        s_application.ActiveWindowObject = explorer;
                        Console.WriteLine(explorer.Selection.Count + " selected");
                    }
                    break;
                case "open":
                    {
                        int split = argument.LastIndexOf(' ');
                        // The active window becomes an inspector whose current item is that one
                        // mail.
                        s_application.ActiveWindowObject = new Outlook.Inspector { CurrentItem = Mail(FindFolder(argument.Substring(0, split)), argument.Substring(split + 1)) };
                        Console.WriteLine("opened");
                    }
                    break;
                case "explorer":
                    // A new explorer with an empty selection.
                    s_application.ActiveWindowObject = new Outlook.Explorer();
                    break;
                case "newmail":
                    {
                        // Fields are split on "|" because subjects hold spaces; with fewer than
                        // two parts, parts[1] throws and the error is printed.
                        string[] parts = argument.Split('|');
                        AddMail(FindFolder(parts[0]), parts[1], "New mail.", parts.Length > 2 ? parts[2] : null);
                        Console.WriteLine("mail added");
                    }
                    break;
                case "remove":
                    {
                        int split = argument.LastIndexOf(' ');
                        var folder = FindFolder(argument.Substring(0, split));
                        folder.Items.Remove((Outlook.MailItem)Mail(folder, argument.Substring(split + 1)));
                        Console.WriteLine("mail removed");
                    }
                    break;
                default:
                    // Every other command is taken as a dialog command.
                    DialogCommands.Run(command, argument);
                    break;
            }
        }

        private static void ShowRibbon()
        {
            foreach (var control in s_controls)
            {
                // An element without a tag is listed unindented with only its label; tagged
                // elements are indented with their states.
                if (control.Tag == null)
                {
                    Console.WriteLine("{0,-20} {1}", control.Id, s_addin.GetLabel(control));
                    continue;
                }
                string image;
                // A throwing GetImage is shown as the exception's type instead of ending the
                // listing.
                try { image = s_addin.GetImage(control) == null ? "none" : "yes"; }
                catch (Exception ex) { image = "not shown (" + ex.GetType().Name + ")"; }
                // The empty string padded to 25 places indents the tip line; line breaks in the
                // tips are replaced, so each tip stays on one line.
                Console.WriteLine("  {0,-20} {1,-16} visible={2,-5} enabled={3,-5} image={4}\n{5,25}tip: {6}",
                                  control.Id, s_addin.GetLabel(control), s_addin.GetVisible(control), s_addin.GetEnabled(control), image,
                                  "", (s_addin.GetScreentip(control) + " / " + s_addin.GetSupertip(control)).Replace("\n", " "));
            }
        }

        private static Outlook.MAPIFolder FindFolder(string path)
        {
            // Ignores case and slashes at either end: a FolderPath of \\Mailbox\Inbox is compared
            // as Mailbox/Inbox, so "mailbox/inbox/" finds it.
            var folder = s_application.Session.Folders.FirstOrDefault(f => f.FolderPath.Trim('\\').Replace('\\', '/').Equals(path.Trim('/'), StringComparison.OrdinalIgnoreCase));
            if (folder == null) { throw new ArgumentException("no mail folder " + path); }
            return folder;
        }

        private static object Mail(Outlook.MAPIFolder folder, string number)
        {
            // n counts from 1; 0 or a number past the end throws from ElementAt, and text that is
            // not a number throws from int.Parse.
            return folder.Items.Cast<object>().ElementAt(int.Parse(number) - 1);
        }

        private static void Quit()
        {
            Array custom = new object[0];
            // The add-in is told of the host's shutdown before the window closes.
            s_addin.OnDisconnection(Extensibility.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            s_mainWindow.Close();
        }
    }
}
