/*
 * UI tests for switching the language and for the help and update menu items. Each test starts the
 * main window through the Ui base class and drives menus and dialogs by control name. Expected
 * captions are read straight from the Const_ language files through ProjectTests.Constant, so they
 * follow those files rather than fixed strings. The "ui" collection keeps these tests from running
 * in parallel with the other UI test classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CineStripScanner.Tests
{
    [Collection("ui")]
    public class LanguageAndHelpTests : Ui
    {
        /// <summary>
        /// Opens the language dialog from the main menu, then picks a language. "default" presses
        /// the default button, null leaves the selection untouched, and any other code selects the
        /// first list entry that starts with it, where First throws if none does. Return then
        /// closes the dialog.
        /// </summary>
        private void ChangeLanguage(string aCode)
        {
            ClickIntoDialog<SelectLanguage>(Main, "changeLanguageToolStripMenuItem", dialog =>
            {
                ComboBox languages = Get<ComboBox>(dialog, "cBxAvailableLanguages");
                if (aCode == "default") Click(dialog, "btnDefault");
                else if (aCode != null) languages.SelectedItem = languages.Items.Cast<string>().First(l => l.StartsWith(aCode));
                Click(dialog, "btnReturn");
            });
        }

        [Fact]
        public void ChangeToGermanAndBackRelabelsTheMainWindowAndTransportSettings()
        {
            Project("ABCD", "selectedPort=" + Port + ";stepDelay=12;stripsToProcess=1;");
            Start("EN", "ABCD", Folder);
            Click(Main, "selectScannerToolStripMenuItem");
            Click(Main, "transportSettingsToolStripMenuItem");

            // The transport settings window is already open before the change, so its headline
            // shows that open child windows are relabelled as well as the main window.
            ChangeLanguage("DE");
            Assert.Equal(ProjectTests.Constant("DE", 26), Text(Main, "btnFind"));
            Assert.Equal(ProjectTests.Constant("DE", 51), Text(CineStripScanner.theTransDefWindow, "lBlHeadlineDirective"));

            ChangeLanguage("default");
            Assert.Equal(ProjectTests.Constant("EN", 26), Text(Main, "btnFind"));
            Assert.Equal(ProjectTests.Constant("EN", 51), Text(CineStripScanner.theTransDefWindow, "lBlHeadlineDirective"));
        }

        [Fact]
        public void ReturnWithoutAChoiceKeepsTheLanguage()
        {
            Start("DE");
            // Return with no selection must keep German, both as the stored language and in the
            // captions.
            ChangeLanguage(null);

            Assert.Equal("DE", Main.specifiedLanguage);
            Assert.Equal(ProjectTests.Constant("DE", 26), Text(Main, "btnFind"));
        }

        [Fact]
        public void LanguageWithoutFileFallsBackToEnglish()
        {
            // FR is started as a language without a constants file, so the caption is expected
            // from the English file.
            Start("FR");

            Assert.Equal(ProjectTests.Constant("EN", 26), Text(Main, "btnFind"));
        }

        [Fact]
        public void AfterALanguageChangeTheProjectSettingsAreStillRead()
        {
            Project("ABCD", "videoType=2;Fullstep=false;stripsToProcess=4;");
            Start("EN", "ABCD", Folder);
            ChangeLanguage("DE");

            // The settings loaded at start must still show after the relabelling, and Enter
            // reports German constant 88.
            Assert.Equal("4", Text(Main, "tBxNoScansToDo"));
            Click(Main, "btnEnter");
            Assert.Equal(ProjectTests.Constant("DE", 88), Text(Main, "tBxMessages"));
        }

        [Fact]
        public void HelpShowsAnExistingPageBesideTheMainWindowAndClosingForgetsIt()
        {
            Start("EN");
            Click(Main, "helpToolStripMenuItem1");

            CineStripScannerHelp help = CineStripScanner.theHelpWindow;
            Assert.True(File.Exists(help.theHelpURL));
            // The help window's left edge equals the main window's right edge, which places it
            // directly beside it.
            Assert.Equal(Main.Location.X + Main.Width, help.Location.X);
            help.Close();
            Assert.Null(CineStripScanner.theHelpWindow);
        }

        [Fact]
        public void TestForUpdatesComparesTheServedVersion()
        {
            // Three addresses are tried in turn: the version file under the update download
            // folder, a file written here with version 1.9, and a path that doesn't exist. Each
            // one gives its own message.
            string older = Path.Combine(Folder, "Version.txt");
            File.WriteAllText(older, "CineStripScanner:1.9 - 20160101\n");
            string served = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/updates/download/Version.txt"));
            string url = CineStripScanner.AvailVersionUrl;
            Start("EN");
            try
            {
                CineStripScanner.AvailVersionUrl = "file://" + served;
                Click(Main, "testForUpdatesToolStripMenuItem");
                Assert.StartsWith(CineStripScanner.cM.getMessage(54), Text(Main, "tBxMessages"));

                CineStripScanner.AvailVersionUrl = "file://" + older;
                Click(Main, "testForUpdatesToolStripMenuItem");
                Assert.StartsWith(CineStripScanner.cM.getMessage(53), Text(Main, "tBxMessages"));

                CineStripScanner.AvailVersionUrl = "file://" + Path.Combine(Folder, "missing.txt");
                Click(Main, "testForUpdatesToolStripMenuItem");
                Assert.Equal(CineStripScanner.cM.getMessage(55), Text(Main, "tBxMessages"));
            }
            finally
            {
                // AvailVersionUrl is static, so it is restored in finally; otherwise later tests
                // would go on reading the test files.
                CineStripScanner.AvailVersionUrl = url;
            }
        }
    }
}
