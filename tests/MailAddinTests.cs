/*
 * Drives the host example as a separate mono process. Host writes a script of commands to its
 * standard input, ends it with quit, and returns everything the host printed; the tests search
 * that text for ribbon states, dialog text and markers. The constructor clears the example's
 * server data and StandIn.log, and each test object has its own settings folder, so each test
 * starts from nothing. Steps that must survive a restart run in separate Host calls. Button picks
 * a ribbon button's line, and Vault and StandInLog read what the host left on disk. The last test
 * instead calls the add-in in-process and inspects its private queue by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The add-in as a person uses it: in the host example (the mail program's part), whose
    /// commands press ribbon buttons and work the add-in's dialogs. Each test starts the host with
    /// a fresh document server and fresh user settings.
    /// </summary>
    [Collection("Logging")]
    public class MailAddinTests
    {
        /// <summary>
        /// The example's build output, reached from the test output directory; the host runs there
        /// and keeps its server data below it.
        /// </summary>
        private static readonly string HostFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/MailHost/bin/Debug/net48"));
        /// <summary>
        /// A new folder name per test object; xUnit builds one object per test, so each test's host
        /// gets its own settings.
        /// </summary>
        private readonly string m_settings = Path.Combine(Path.GetTempPath(), "mailhost-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Signs in with the user name only, leaving the password field as the dialog opens it.
        /// </summary>
        private const string SignIn = "press buttonLogIn\nset m_userTextBox Administrator\nclick m_okButton";

        public MailAddinTests()
        {
            string vault = Path.Combine(HostFolder, "server-data", "Vault");
            // The folder is deleted recursively only when present, since Directory.Delete throws
            // on a missing folder; File.Delete does not throw when the file is absent.
            if (Directory.Exists(vault)) { Directory.Delete(vault, true); }
            File.Delete(Path.Combine(HostFolder, "StandIn.log"));
        }

        /// <summary>Runs the host with the commands (one a line) and returns what it printed.</summary>
        private string Host(string commands)
        {
            var start = new ProcessStartInfo("mono", "MailHost.exe")
            {
                WorkingDirectory = HostFolder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            // Mono takes the per-user configuration folder from XDG_CONFIG_HOME, so the host's
            // saved settings land in this test's folder.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = m_settings;
            // MONO_IOMAP=all makes Mono tolerate differences in case and in backslashes in the
            // host's file paths.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var host = Process.Start(start))
            {
                // The whole script is written at once; quit ends the host, so that ReadToEnd
                // returns.
                host.StandardInput.WriteLine(commands + "\nquit");
                // Output is read to the end before WaitForExit, so a full pipe cannot block the
                // host.
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                return output;
            }
        }

        private static string Button(string ribbon, string id)
        {
            // Takes the last line whose trimmed text starts with the id followed by a space, so
            // that "buttonLog" would not match buttonLogout; it throws if no line matches.
            return ribbon.Split('\n').Last(l => l.Trim().StartsWith(id + " "));
        }

        private static XElement Vault
        {
            // Reloaded on each access, so it shows the file as it stands after the last host run.
            get { return XElement.Load(Path.Combine(HostFolder, "server-data", "Vault", "vault.xml")); }
        }

        private static string StandInLog
        {
            get { return File.ReadAllText(Path.Combine(HostFolder, "StandIn.log")); }
        }

        [Fact]
        public void TheRibbonFollowsSigningInAndOutAndAWrongPasswordIsRefused()
        {
            string output = Host("ribbon\npress buttonLogIn\nset m_userTextBox jdoe\nset m_passwordTextBox wrong\nclick m_okButton\ndialog\nclick OK\nclick m_cancelButton\nribbon\n" +
                                 "press buttonLogIn\nset m_userTextBox jdoe\nset m_passwordTextBox secret\nclick m_okButton\nribbon\npress buttonLogout\nribbon");
            // The first ribbon is the one shown at start-up.
            string[] ribbons = output.Split(new[] { "tabAutodeskVault" }, StringSplitOptions.None).Skip(2).ToArray();

            // Five ribbon prints, the start-up one plus four commands, split the output into six
            // pieces; skipping the text before the first print and the start-up ribbon leaves
            // four.
            Assert.Equal(4, ribbons.Length);
            // Before signing in, Log In is shown and enabled, while Add File is disabled.
            Assert.Contains("Log In           visible=True  enabled=True", Button(ribbons[0], "buttonLogIn"));
            Assert.Contains("enabled=False", Button(ribbons[0], "buttonAddFile"));
            Assert.Contains("The user name or password is not valid.", output);
            // After the refused password and the cancel, Log In is still enabled.
            Assert.Contains("enabled=True", Button(ribbons[1], "buttonLogIn"));
            Assert.Contains("enabled=False", Button(ribbons[2], "buttonLogIn"));
            Assert.Contains("enabled=True", Button(ribbons[2], "buttonLogout"));
            Assert.Contains("enabled=True", Button(ribbons[2], "buttonAddFile"));
            // Signed in as this user, Settings is hidden.
            Assert.Contains("visible=False", Button(ribbons[2], "buttonSettings"));
            Assert.Contains("enabled=True", Button(ribbons[3], "buttonLogIn"));
            Assert.Contains("enabled=False", Button(ribbons[3], "buttonAddFile"));
        }

        [Fact]
        public void AutomaticSignInOpensTheSignInDialogAtTheNextStartUntilItIsCleared()
        {
            // The first run ticks automatic sign-in and signs in. The second run lists the dialog
            // open at start-up, toggles the box off and signs in again.
            Host("press buttonLogIn\nset m_userTextBox jdoe\nset m_passwordTextBox secret\ncheck m_autoLoginCheckBox\nclick m_okButton");
            string output = Host("dialog\ncheck m_autoLoginCheckBox\nset m_passwordTextBox secret\nclick m_okButton\nribbon");
            // The last ribbon print is the one made after signing in.
            string ribbon = output.Split(new[] { "tabAutodeskVault" }, StringSplitOptions.None).Last();

            Assert.Contains("[x] Sign in automatically at start", output);
            Assert.Contains("enabled=False", Button(ribbon, "buttonLogIn"));
            Assert.Contains("enabled=True", Button(ribbon, "buttonLogout"));
            // Once the option has been cleared, a third start opens no dialog.
            Assert.Contains("no dialog is open", Host("dialog"));
        }

        [Fact]
        public void HelpAndGoToVaultStartTheirPrograms()
        {
            // Help is pressed on the ribbon and in the sign-in dialog; then the user signs in and
            // presses Go To Vault.
            Host("press buttonHelp\npress buttonLogIn\nclick m_helpButton\nclick m_cancelButton\n" + SignIn + "\npress buttonGoToVault");
            // The host has exited by now; the pause gives the programs it started time to write
            // StandIn.log.
            System.Threading.Thread.Sleep(2000);

            // The newline right after index.html shows that the ribbon's Help call passed no
            // context argument.
            Assert.Contains("started with: help/index.html" + Environment.NewLine, StandInLog);
            Assert.Contains("started with: help/index.html?contextId=ID_expvaultopenref", StandInLog);
            Assert.Contains("started with: -server localhost -vault Vault -user Administrator", StandInLog);
        }

        [Fact]
        public void FolderMappingIsStoredAndFoundAgainAtTheNextSignIn()
        {
            // The 56-character name is one over the 55 the message allows, so it is refused; Mail
            // is then created and mapped to Inbox. Mapping Inbox again is refused, and Projects is
            // mapped to the same folder with the remove option toggled. After signing out and back
            // in, the mapping dialog lists both mappings.
            string output = Host(SignIn + "\npress buttonFolderMapping\nclick m_addButton\npick Mailbox/Inbox\nclick m_newFolderButton\n" +
                                 "set m_nameTextBox " + new string('x', 56) + "\nclick m_okButton\ndialog\nclick OK\nset m_nameTextBox Mail\nclick m_okButton\nclick m_okButton\n" +
                                 "click m_addButton\npick Mailbox/Inbox\ndialog\nclick OK\n" +
                                 "click m_addButton\npick Mailbox/Projects\nnode $/Mail\nclick m_okButton\ncheck m_removeCheckBox\nclick m_okButton\n" +
                                 "press buttonLogout\n" + SignIn + "\npress buttonFolderMapping\ndialog\nclick m_cancelButton");

            Assert.Contains("Folder name must be between 0 and 55 characters.", output);
            Assert.Contains("Folder name \"Mailbox/Inbox\" already exists in Outlook.", output);
            Assert.Contains("Mailbox/Inbox -> $/Mail; Mailbox/Projects -> $/Mail", output);
            Assert.Contains("[ ] Warn when mail is removed", output);
            // The new folder is kept in vault.xml.
            Assert.Contains(Vault.Elements("folder"), f => (string)f.Attribute("name") == "Mail");
        }

        [Fact]
        public void SettingsAreForPermittedUsersAndCheckInSetsTheMappedProperties()
        {
            // A user who may not change settings signs in and out first; then the permitted user
            // sets two mappings, and a later sign-in lists them again. Add File with no mail
            // selected is refused, then two Inbox mails are selected and Add File runs: cancelled
            // once, into $ once, and once more.
            string output = Host("press buttonLogIn\nset m_userTextBox jdoe\nset m_passwordTextBox secret\nclick m_okButton\nribbon\npress buttonLogout\n" + SignIn +
                                 "\npress buttonSettings\nset m_conversationComboBox Mail Conversation\nset m_sentOnComboBox Mail Sent On\nclick m_okButton\n" +
                                 "press buttonLogout\n" + SignIn + "\npress buttonSettings\ndialog\nclick m_cancelButton\n" +
                                 "explorer\npress buttonAddFile\ndialog\nclick OK\n" +
                                 "select Mailbox/Inbox 1,2\npress buttonAddFile\nclick m_cancelButton\npress buttonAddFile\nnode $\nclick m_okButton\ndialog\nclick OK\n" +
                                 "press buttonAddFile\nclick m_okButton\nclick OK");

            // Only the output before the first sign-out marker is searched, since that part holds
            // the first user's ribbon.
            Assert.Contains("visible=False", Button(output.Substring(0, output.IndexOf("(buttonLogout done)")), "buttonSettings"));
            Assert.Contains("= Mail Conversation", output);
            Assert.Contains("= Mail Sent On", output);
            Assert.Contains("No outlook emails are selected.", output);
            Assert.Contains("All Attachments/Body/Properties have been successfully check-in.", output);
            Assert.DoesNotContain("error:", output);

            var files = Vault.Elements("file").ToList();
            // Two mail files and bracket.dwg, in the order they were checked in.
            Assert.Equal(new[] { "Kick-off meeting.msg", "Drawings for review.msg", "bracket.dwg" }, files.Select(f => (string)f.Attribute("name")));
            var mail = files[1];
            // The second mail file has one property per mapped setting, two here.
            Assert.Equal(new[] { "103", "104" }, mail.Elements("property").Select(p => (string)p.Attribute("definition")));
            // Its stored content, named by its content attribute, holds the mail's data, including
            // its subject.
            Assert.Contains("<subject>Drawings for review</subject>", File.ReadAllText(Path.Combine(HostFolder, "server-data", "Vault", (string)mail.Attribute("content"))));
        }

        [Fact]
        public void RemovingMailFromAMappedFolderWarnsAsTheMappingAsks()
        {
            // Inbox is mapped with default options and a mail is removed, which warns; the remove
            // option is then toggled, and a second removal opens no dialog.
            string output = Host(SignIn + "\npress buttonFolderMapping\nclick m_addButton\npick Mailbox/Inbox\nclick m_okButton\nclick m_okButton\n" +
                                 "remove Mailbox/Inbox 1\ndialog\nclick OK\n" +
                                 "press buttonFolderMapping\ncheck m_removeCheckBox\nclick m_okButton\nremove Mailbox/Inbox 1\ndialog");

            // The number of warnings is the number of pieces minus one: one occurrence splits the
            // output into two pieces.
            Assert.Equal(1, output.Split(new[] { "Selected outlook email is removed." }, StringSplitOptions.None).Length - 1);
            Assert.Contains("no dialog is open", output);
        }
    
        [Fact]
        public void NewMailInAMappedFolderIsQueuedForItsServerFolder()
        {
            // Runs in this process against the interop types, without the host.
            var application = new Microsoft.Office.Interop.Outlook.Application();
            var inbox = application.Session.AddFolder(application.Session.AddFolder(null, "Mailbox"), "Inbox");
            var other = application.Session.AddFolder(null, "Other");
            // The manager is a shared instance, so its login flag is reset in finally.
            var manager = Autodesk.Vault.Outlook.AddIn.Application.VaultAppManager.Instance;
            // Only the inbox is mapped, keyed by its EntryID, so the mail added to the other
            // folder must not be queued.
            manager.MappingData = new Autodesk.Vault.Outlook.AddIn.Utils.SerializableDictionary<string, string> { { inbox.EntryID, "$/Mail" } };
            manager.IsLoggedIn = true;
            try
            {
                Autodesk.Vault.Outlook.AddIn.Utils.OutlookHelper.RegisterItemAddEvents(application.Session);
                inbox.Items.Add(new Microsoft.Office.Interop.Outlook.MailItem { Subject = "queued" });
                other.Items.Add(new Microsoft.Office.Interop.Outlook.MailItem { Subject = "not mapped" });

                // itemsTobeProcessed is private and static, so it is read by reflection; it maps
                // each queued item to its server folder.
                var queue = (System.Collections.IDictionary)typeof(Autodesk.Vault.Outlook.AddIn.Utils.OutlookHelper)
                    .GetField("itemsTobeProcessed", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                var queued = queue.Keys.Cast<Autodesk.Vault.Outlook.AddIn.Objects.OutlookItem>().ToList();
                Assert.Equal(new[] { "queued" }, queued.Select(i => i.Subject));
                Assert.Equal("$/Mail", queue[queued[0]]);
                // Cleared so that the queued item does not stay in the static queue after the
                // test.
                queue.Clear();
            }
            finally
            {
                // Signs out again, even if an assertion failed, and repeats the registration with
                // the flag off.
                manager.IsLoggedIn = false;
                Autodesk.Vault.Outlook.AddIn.Utils.OutlookHelper.RegisterItemAddEvents(application.Session);
            }
        }
    }
}
