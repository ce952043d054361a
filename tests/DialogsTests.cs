/*
 * Runs the dialogs example program under mono as a child process for each step, types text
 * commands into its standard input and checks the text it prints. Help launches are checked in
 * StandIn.log in the example's folder. Each test instance has its own settings folder, set through
 * XDG_CONFIG_HOME. Dialog choices stored by one Run are therefore read back by the next Run of the
 * same test, but no test sees another's. One test writes preferences in this process with
 * Preferences.Save and then checks that the example reads them back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Connectivity.CVC.Forms;
using Xunit;
using Preferences = Autodesk.DataManagement.Client.Framework.Forms.Library.ApplicationPreferences;

namespace Tests
{
    /// <summary>
    /// The dialogs of 002 as a calling program opens them and a person works them: in the dialogs
    /// example, with fresh user settings for each test.
    /// </summary>
    [Collection("Logging")]
    public class DialogsTests
    {
        /// <summary>
        /// Four levels up from the test's build folder, then into the example's net48 build output,
        /// so the example must be built before the tests run.
        /// </summary>
        private static readonly string ExampleFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../examples/Dialogs/bin/Debug/net48"));
        /// <summary>
        /// Only a name is made here; the Guid gives every test instance a separate settings folder.
        /// </summary>
        private readonly string m_settings = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Each test instance starts with no StandIn.log, so the help assertion sees only lines
        /// written during this test; File.Delete does nothing when the file is absent.
        /// </summary>
        public DialogsTests()
        {
            File.Delete(Path.Combine(ExampleFolder, "StandIn.log"));
        }

        /// <summary>Opens the dialog that the arguments name, types the commands and returns what the example printed.</summary>
        private string Run(string arguments, string commands)
        {
            // The first argument picks the dialog (options, settings or checkout); any further
            // words, such as close, nodelete or eCheckedOutByMe, change its setup.
            var start = new ProcessStartInfo("mono", "DialogsExample.exe " + arguments)
            {
                WorkingDirectory = ExampleFolder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            // Points the example's stored user settings at this test's folder, which is how
            // choices saved in one Run reach the next.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = m_settings;
            // Makes mono ignore case and backslash differences in file paths.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var example = Process.Start(start))
            {
                // Commands are separated by newlines; all of them go in at once, and closing the
                // input ends it, so the example stops once it has read the last one.
                example.StandardInput.WriteLine(commands);
                example.StandardInput.Close();
                // Reading to the end before WaitForExit keeps the child from blocking on a full
                // output pipe.
                string output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void TheOptionsDialogSavesOnApplyAndOkRestoresOnCancelAndOpensSettingsPromptsAndHelp()
        {
            string first = Run("options", "check m_checkInCheckBox\nclick m_applyButton\ncheck m_checkInOnCloseCheckBox\nclick m_cancelButton");
            string second = Run("options", "dialog\nclick m_checkInSettingsButton\ncheck m_keepCheckBox\nclick m_okBtn\nclick m_helpButton\n" +
                                           "click m_promptsButton\ndialog\nclick m_closeButton\nclick m_okButton");

            Assert.Contains("Options: Cancel", first);
            Assert.Contains("SuppressCheckInDialog: SuppressSetting=True, KeepCheckedOutSetting=False,", first);
            Assert.Contains("SuppressCheckInDialogOnFileClose: SuppressSetting=False,", first);
            // The second Run shows the tick saved by Apply in the first Run.
            Assert.Contains("[x] Suppress the Check In dialog", second);
            Assert.Contains("Configure Prompts:", second);
            Assert.Contains("Options: OK", second);
            Assert.Contains("SuppressCheckInDialog: SuppressSetting=True, KeepCheckedOutSetting=True,", second);
            // The help button starts a program that appends its arguments to StandIn.log,
            // including the options page's context id.
            Assert.Contains("contextId=ID_options_Page.htm", File.ReadAllText(Path.Combine(ExampleFolder, "StandIn.log")));
        }

        [Fact]
        public void KeepAndDeleteExcludeEachOtherAreStoredPerDialogTypeAndDeleteNeedsItsSupport()
        {
            // settings edits the check-in dialog's stored choices, settings close the on-close
            // ones, and both share this test's folder.
            string checkIn = Run("settings", "check m_deleteCheckBox\ndialog\nclick m_okBtn");
            string onClose = Run("settings close", "check m_keepCheckBox\ncheck m_deleteCheckBox\ndialog\nclick m_okBtn");
            // Each dialog command prints a block headed Check In Options:, so piece 1 is the state
            // before the keep box is ticked and unticked, and piece 2 is the state after.
            string[] unsupported = Run("settings nodelete", "dialog\ncheck m_keepCheckBox\ncheck m_keepCheckBox\ndialog\nclick m_cancelBtn").Split(new[] { "Check In Options:" }, StringSplitOptions.None);

            // Ticking delete disables keep.
            Assert.Contains("[ ] Keep files checked out (disabled)", checkIn);
            Assert.Contains("SuppressCheckInDialog: SuppressSetting=False, KeepCheckedOutSetting=False, DeleteWorkingCopy=True,", checkIn);
            Assert.Contains("SuppressCheckInDialogOnFileClose: SuppressSetting=False, KeepCheckedOutSetting=False, DeleteWorkingCopy=False,", checkIn);
            // Once keep is ticked, delete is disabled, so the later check leaves it off.
            Assert.Contains("[ ] Delete the working copy (disabled)", onClose);
            Assert.Contains("SuppressCheckInDialogOnFileClose: SuppressSetting=False, KeepCheckedOutSetting=True, DeleteWorkingCopy=False,", onClose);
            // The check-in choice stored by the first Run is untouched by the on-close edit.
            Assert.Contains("SuppressCheckInDialog: SuppressSetting=False, KeepCheckedOutSetting=False, DeleteWorkingCopy=True,", onClose);
            // Without delete support the stored choice is not shown, and unticking keep leaves delete off.
            Assert.Contains("[ ] Delete the working copy (disabled)", unsupported[1]);
            Assert.Contains("[ ] Delete the working copy (disabled)", unsupported[2]);
        }

        [Fact]
        public void ThePreferencesOfOtherProgramsDialogsAreKeptByCategoryForTheNextRun()
        {
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The process-wide variable is changed so that Load and Save use this test's folder;
            // the finally block restores it and reloads, so later code here reads the original
            // settings.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_settings);
            try
            {
                Preferences.Load();
                // These are the defaults when no settings file exists: include-children is on for
                // check out and off for check out on file open.
                Assert.True(SuppressCheckOutDialog.IncludeChildren);
                Assert.False(SuppressCheckOutDialogOnFileOpen.IncludeChildren);
                SuppressCheckOutDialog.GetLatestVersion = true;
                SuppressUndoCheckOutDialog.ReplaceWorkingCopy = true;
                GeneralOptions.UseLargeStatusIcons = true;
                Preferences.Save();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
                Preferences.Load();
            }

            // Cancelling saves nothing, so the printed values are the ones written by Save above.
            string output = Run("settings", "click m_cancelBtn");

            Assert.Contains("GeneralOptions: UseLargeStatusIcons=True", output);
            Assert.Contains("SuppressCheckOutDialog: SuppressSetting=False, GetLatestVersion=True, IncludeChildren=True,", output);
            Assert.Contains("SuppressCheckOutDialogOnFileOpen: SuppressSetting=False, GetLatestVersion=False, IncludeChildren=False,", output);
            Assert.Contains("SuppressUndoCheckOutDialog: SuppressSetting=False, ReplaceWorkingCopy=True,", output);
        }

        [Fact]
        public void TheDialogTextsComeFromThePartsResourcesAndAMissingOneShowsItsName()
        {
            Assert.Equal("Check In Options", ResourceUtil.GetString("SettingDlgTitle_CheckIn"));
            // A missing key gives a format string with the key's name and ten placeholders.
            Assert.Equal("Missing:{0} {1} {2} {3} {4} {5} {6} {7} {8} {9}", ResourceUtil.GetString("Missing"));
        }

        [Fact]
        public void TheGetCheckOutDialogShowsTheFileAsListOrTreeTicksItAndGivesBackTheChosenRevisionAndComment()
        {
            // Each rows command prints a list starting at row 1, so splitting on it gives the five
            // listings in order as pieces 1 to 5; the last piece also holds the final result.
            string[] rows = Run("checkout", "rows\ncheck m_rbtTreeView\nrows\nspace 2\nrows\nclickstate 2\nrows\n" +
                                            "set m_revisionComboBox B (2, Released) - bracket.ipt\nrows\ncomment Needs a new hole.\nclick m_btOK")
                            .Split(new[] { "  1. " }, StringSplitOptions.None);

            // In list view the single file is ticked at the start, along with the note on where
            // its working copy goes.
            Assert.StartsWith("bracket.ipt | C | Work in Progress [Checked]\n  Checking out the file \"bracket.ipt\" will create a working copy in <b>$/Designs/Brackets</b>.", rows[1]);
            Assert.StartsWith("$/Designs/Brackets [Checked]\n  2.   bracket.ipt | C | Work in Progress [Checked]", rows[2]);
            // Space on row 2 unticks the file, and its folder follows.
            Assert.StartsWith("$/Designs/Brackets [Unchecked]\n  2.   bracket.ipt | C | Work in Progress [Unchecked]\n  The File \"bracket.ipt\" is not checked out.", rows[3]);
            // Clicking the state of row 2 ticks both again.
            Assert.StartsWith("$/Designs/Brackets [Checked]\n  2.   bracket.ipt | C | Work in Progress [Checked]", rows[4]);
            // An older revision is shown, not to be checked out.
            Assert.StartsWith("$/Designs/Brackets [Unchecked]\n  2.   bracket.ipt | B | Released [Unchecked]", rows[5]);
            // The chosen revision B is revision 2, which is returned unticked and disabled,
            // together with the typed comment.
            Assert.Contains("Get/check out: OK\n  Checked: False, Disabled: True\n  SelectedServerFile: $/Designs/Brackets/bracket.ipt version 2\n  Comments: Needs a new hole.", rows[5]);
        }

        [Fact]
        public void AFileCheckedOutIsLockedAndTheLatestRevisionCanBeChosenAgain()
        {
            // A file already checked out by me stays ticked, and the space does not untick it.
            string byMe = Run("checkout eCheckedOutByMe", "space 1\nrows\nclick m_btOK");
            // A file checked out by someone else cannot be ticked by clicking.
            string byOther = Run("checkout eCheckedOutByOther", "clickstate 1\nrows\nclick m_btOK");
            // Choosing an older revision and then the latest makes the row tickable again, and no
            // single version is returned.
            string latestAgain = Run("checkout", "set m_revisionComboBox A (1, Released) - bracket.ipt\nset m_revisionComboBox Latest version\nrows\nclick m_btOK");

            Assert.Contains("1. bracket.ipt | C | Work in Progress [Checked]", byMe);
            Assert.Contains("Checked: True, Disabled: True", byMe);
            Assert.Contains("1. bracket.ipt | C | Work in Progress [Unchecked]\n  The File \"bracket.ipt\" is not checked out.", byOther);
            Assert.Contains("Checked: False, Disabled: True", byOther);
            Assert.Contains("1. bracket.ipt | C | Work in Progress [Checked]", latestAgain);
            Assert.Contains("Checked: True, Disabled: False\n  SelectedServerFile: (the latest version)", latestAgain);
        }
    }
}
