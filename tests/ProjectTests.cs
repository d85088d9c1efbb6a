/*
 * UI tests of project handling in the main window: starting with or without a project, creating
 * and switching projects by id, numbering strips, and saving, resetting, clearing and exiting.
 * Projects are prepared through the Ui base class with a settings string of name=value; pairs.
 * Checks read both the window's text boxes and the parmINI.txt file in the project folder.
 * Constant reads expected captions from the installed language files and is shared with the other
 * test classes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CineStripScanner.Tests
{
    [Collection("ui")]
    public class ProjectTests : Ui
    {
        /// <summary>
        /// Finds the first line that starts with "C;", the index padded to three digits, and a
        /// semicolon; index 26 looks for "C;026;". It returns the text between the line's first and
        /// last double quote, and First throws when no line matches.
        /// </summary>
        public static string Constant(string aLanguage, int anIndex)
        {
            string line = File.ReadAllLines(Path.Combine(CineStripScanner.installationDirectory, "Const_" + aLanguage + ".txt"))
                .First(l => l.StartsWith("C;" + anIndex.ToString("000") + ";"));
            return line.Substring(line.IndexOf('"') + 1, line.LastIndexOf('"') - line.IndexOf('"') - 1);
        }

        [Theory]
        [InlineData("EN")]
        [InlineData("DE")]
        public void StartShowsTheLanguagesCaptionsAndAboutShowsTheVersion(string aLanguage)
        {
            Start(aLanguage);
            Assert.Equal(Constant(aLanguage, 26), Text(Main, "btnFind"));
            Assert.Equal(Constant(aLanguage, 6), Get<ToolStripMenuItem>(Main, "startScanningToolStripMenuItem").Text);

            Click(Main, "aboutCineStripScannerToolStripMenuItem");
            Assert.True(CineStripScanner.theAboutWindow.Visible);
            Assert.Equal(Constant(aLanguage, 13), CineStripScanner.theAboutWindow.Text);
            Assert.Contains(CineStripScanner.theActVersion, Text(CineStripScanner.theAboutWindow, "lBlVersion"));
        }

        [Fact]
        public void StartWithProjectOpensItsFileAndFillsTheNextFreeStrip()
        {
            Project("ABCD", "imageFormat=jpg;stripsToProcess=3;");
            // An empty file named ABCD0041.jpg counts as a saved strip, so the next free number
            // shown is 0042.
            File.WriteAllText(Path.Combine(Folder, "ABCD", "STRIPS", "ABCD0041.jpg"), "");

            Start("EN", "ABCD", Folder);

            // The parameter file lies in the subfolder named by the project id, joined with a
            // backslash.
            Assert.Equal(Folder + @"\ABCD\parmINI.txt", Main.theParmFile.parmFileURL);
            Assert.Equal("3", Text(Main, "tBxNoScansToDo"));
            Assert.Equal("0042", Text(Main, "tBxNoFirstStrip"));
        }

        [Fact]
        public void StartWithoutFolderReadsTheLastFolderFound()
        {
            // FilmProjDir.txt in the installation directory holds the last folder found. It is
            // deleted in finally so that other tests start without it.
            string stored = Path.Combine(CineStripScanner.installationDirectory, "FilmProjDir.txt");
            File.WriteAllText(stored, Folder + "\n");
            try
            {
                Start("EN");
                Assert.Equal(Folder, Text(Main, "tBxProjBaseFolder"));
            }
            finally
            {
                File.Delete(stored);
            }
        }

        [Fact]
        public void EnterWithNewIdCreatesTheProjectWhoseSettingsSurviveSaveAndReopen()
        {
            // Starting with an empty id, then typing a new four-letter id and pressing Enter,
            // creates the project folder with its STRIPS subfolder and enables the scanner and ini
            // menu items.
            Start("EN", "", Folder);
            Get<TextBox>(Main, "tBxProjectId").Text = "WXYZ";
            Click(Main, "btnEnter");

            Assert.True(Directory.Exists(Path.Combine(Folder, "WXYZ", "STRIPS")));
            Assert.True(Get<ToolStripMenuItem>(Main, "selectScannerToolStripMenuItem").Enabled);
            Assert.True(Get<ToolStripMenuItem>(Main, "showIniFileContentToolStripMenuItem").Enabled);
            Get<TextBox>(Main, "tBxNoScansToDo").Text = "12";
            Click(Main, "btnSave");
            // The window's file is closed before a second ParameterFile opens the same folder, so
            // the values read back are the ones Save wrote.
            Main.theParmFile.CloseParmFile();

            ParameterFile reopened = new ParameterFile(Path.Combine(Folder, "WXYZ"));
            Assert.Equal("12", reopened.GetParmFieldAsString("stripsToProcess"));
            Assert.Equal("WXYZ", reopened.GetParmFieldAsString("projectId"));
            reopened.CloseParmFile();
        }

        [Fact]
        public void EnterWithAnotherIdOpensThatProjectInPlaceOfTheLoadedOne()
        {
            Project("ABCD", "stripsToProcess=3;");
            Start("EN", "ABCD", Folder);
            Get<TextBox>(Main, "tBxProjectId").Text = "WXYZ";
            Click(Main, "btnEnter");

            Assert.Equal(Folder + @"\WXYZ\parmINI.txt", Main.theParmFile.parmFileURL);
            Assert.True(Directory.Exists(Path.Combine(Folder, "WXYZ", "STRIPS")));
        }

        [Fact]
        public void StoredNegativeNumbersKeepTheirSignAndFraction()
        {
            // Values with a minus sign and a fraction must read back unchanged, both as a double
            // and as a float.
            Project("ABCD", "stripFromTop=-2.5;stripFromLeft=-1.5;");
            Start("EN", "ABCD", Folder);

            Assert.Equal(-2.5, Main.theParmFile.GetParmFieldAsDouble("stripFromTop"));
            Assert.Equal(-1.5f, Main.theParmFile.GetParmFieldAsFloat("stripFromLeft"));
        }

        [Fact]
        public void EnterWithThreeCharactersGivesTheProjectIdMessage()
        {
            // A three-character id is rejected with message 5, and Adjust stays disabled.
            Start("EN", "", Folder);
            Get<TextBox>(Main, "tBxProjectId").Text = "ABC";
            Click(Main, "btnEnter");

            Assert.Equal(CineStripScanner.cM.getMessage(5), Text(Main, "tBxMessages"));
            Assert.False(Get<Button>(Main, "btnAdjust").Enabled);
        }

        [Fact]
        public void AdjustGivesTheNumberAfterTheHighestSavedStripOfTheFormat()
        {
            Project("ABCD", "imageFormat=jpg;stripsToProcess=3;");
            // The strip files are written after the start, so Adjust has to find them on its own.
            // The png numbered 0077 is ignored because the project format is jpg, which gives 0042
            // rather than 0078.
            Start("EN", "ABCD", Folder, "0000");
            File.WriteAllText(Path.Combine(Folder, "ABCD", "STRIPS", "ABCD0041.jpg"), "");
            File.WriteAllText(Path.Combine(Folder, "ABCD", "STRIPS", "ABCD0077.png"), "");

            Click(Main, "btnAdjust");
            Assert.Equal("0042", Text(Main, "tBxNoFirstStrip"));

            // an id typed in lower case finds the strips saved under the upper-cased id
            Directory.CreateDirectory(Path.Combine(Folder, "wxyz", "STRIPS"));
            File.WriteAllText(Path.Combine(Folder, "wxyz", "STRIPS", "WXYZ0050.jpg"), "");
            Get<TextBox>(Main, "tBxProjectId").Text = "wxyz";
            Click(Main, "btnAdjust");
            Assert.Equal("0051", Text(Main, "tBxNoFirstStrip"));
        }

        [Fact]
        public void PlusAndMinusStepWithinFourDigits()
        {
            // 0099 plus one gives 0100 and keeps four digits. At the limits, 9999 plus one and
            // 0000 minus one leave the number unchanged.
            Project("ABCD", "stripsToProcess=3;");
            Start("EN", "ABCD", Folder, "0099");
            Click(Main, "btnPlus1");
            Assert.Equal("0100", Text(Main, "tBxNoFirstStrip"));

            Get<TextBox>(Main, "tBxNoFirstStrip").Text = "9999";
            Click(Main, "btnPlus1");
            Assert.Equal("9999", Text(Main, "tBxNoFirstStrip"));

            Get<TextBox>(Main, "tBxNoFirstStrip").Text = "0000";
            Click(Main, "btnMinus1");
            Assert.Equal("0000", Text(Main, "tBxNoFirstStrip"));
        }

        [Fact]
        public void SaveWritesTheFieldsAndResetReloadsThem()
        {
            Project("ABCD", "stripsToProcess=3;");
            Start("EN", "ABCD", Folder);
            Get<TextBox>(Main, "tBxNoScansToDo").Text = "7";
            Click(Main, "btnSave");
            // Save writes the id, the folder and the edited count as name=value; pairs.
            string saved = File.ReadAllText(Path.Combine(Folder, "ABCD", "parmINI.txt"));
            Assert.Contains("projectId=ABCD;", saved);
            Assert.Contains("projectsFolder=" + Folder + ";", saved);
            Assert.Contains("stripsToProcess=7;", saved);

            Get<TextBox>(Main, "tBxNoScansToDo").Text = "2";
            Get<TextBox>(Main, "tBxNoFirstStrip").Text = "0500";
            // Reset reloads the saved file, so the count returns to the saved 7 and the first
            // strip shows 0000 instead of the typed 0500.
            Click(Main, "btnReset");

            Assert.Equal("7", Text(Main, "tBxNoScansToDo"));
            Assert.Equal("0000", Text(Main, "tBxNoFirstStrip"));
        }

        [Fact]
        public void ClearEmptiesTheFields()
        {
            Project("ABCD", "stripsToProcess=3;numberCycles=25;");
            Start("EN", "ABCD", Folder);
            // Clear empties the text fields, but the advance box shows 0 rather than an empty
            // string, even though numberCycles=25 was stored.
            Click(Main, "btnClear");

            Assert.Equal("", Text(Main, "tBxProjectId"));
            Assert.Equal("", Text(Main, "tBxProjBaseFolder"));
            Assert.Equal("", Text(Main, "tBxNoFirstStrip"));
            Assert.Equal("", Text(Main, "tBxNoScansToDo"));
            Assert.Equal("0", Text(Main, "tBxAdvance"));
        }

        [Fact]
        public void ExitSavesAndClosesTheProjectFile()
        {
            Project("ABCD", "stripsToProcess=3;");
            Start("EN", "ABCD", Folder);
            Get<TextBox>(Main, "tBxNoScansToDo").Text = "9";
            // Exit saves before closing. The edited count 9 reaches the file, the form is
            // disposed, and the parameter file no longer reports itself created.
            Click(Main, "exitToolStripMenuItem");

            Assert.True(Main.IsDisposed);
            Assert.False(Main.theParmFile.isCreated);
            Assert.Contains("stripsToProcess=9;", File.ReadAllText(Path.Combine(Folder, "ABCD", "parmINI.txt")));
        }
    }
}
