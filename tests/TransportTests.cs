using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CineStripScanner.Tests
{
    [Collection("ui")]
    public class TransportTests : Ui
    {
        private const string Settings = "selectedPort=" + Port + ";stepDelay=12;timeCorrection=1000;singleCycle=100;Fullstep=false;numberSprockets=16;stepsPerRevolution=200;stripsToProcess=1;";

        private string StartProject(string settings = Settings)
        {
            string before = ReadArduinoLog();
            Project("ABCD", settings);
            Start("EN", "ABCD", Folder);
            return before;
        }

        [Fact]
        public void MoveButtonsSendTheCommandForTheCyclesInTheBox()
        {
            string before = StartProject();
            Get<TextBox>(Main, "tBxAdvance").Text = "4";

            Click(Main, "btnToRight");
            Assert.Equal("MF0004001213\n", ArduinoLines(before, 1));
            // ArduinoLines returns everything since before, so the forward line is expected again
            // ahead of the MB line.
            Click(Main, "btnToLeft");
            Assert.Equal("MF0004001213\nMB0004001212\n", ArduinoLines(before, 2));
        }

        [Fact]
        public void MoveWithAPortThatDoesNotOpenSendsOnceTheStoredPortOpens()
        {
            string before = StartProject(Settings.Replace("selectedPort=" + Port, "selectedPort=/dev/ttyUSB-none"));
            Get<TextBox>(Main, "tBxAdvance").Text = "4";
            Click(Main, "btnToRight");
            Pump(() => false, 300);

            Main.theParmFile.SetParmFieldFromString(Port, "selectedPort");
            Click(Main, "btnToRight");
            Assert.Equal("MF0004001213\n", ArduinoLines(before, 1));
        }

        [Fact]
        public void MoveButtonsWithZeroCyclesGiveTheMessageAndSendNothing()
        {
            string before = StartProject();
            Get<TextBox>(Main, "tBxAdvance").Text = "0";

            Click(Main, "btnToRight");
            Click(Main, "btnToLeft");

            // Zero cycles is rejected for each direction: messages 13 and 15 are expected joined
            // by a space, and after 300 ms the log is unchanged.
            Assert.Equal(CineStripScanner.cM.getMessage(13) + " " + CineStripScanner.cM.getMessage(15), Text(Main, "tBxMessages"));
            Pump(() => false, 300);
            Assert.Equal(before, File.ReadAllText(ArduinoLog));
        }

        private TransportDefinition OpenDialog()
        {
            StartProject();
            // The scanner is selected first; the dialog is then reached through the window's
            // static field.
            Click(Main, "selectScannerToolStripMenuItem");
            Click(Main, "transportSettingsToolStripMenuItem");
            return CineStripScanner.theTransDefWindow;
        }

        [Fact]
        public void VerifyWithEmptyStepDelayGivesTheMessageAndKeepsReturnDisabled()
        {
            TransportDefinition dialog = OpenDialog();
            Get<TextBox>(dialog, "tBxStepDelay").Text = "";
            Click(dialog, "btnVerify");

            // Here 12 and 15 are joined with no space, unlike on the move buttons.
            Assert.Equal(CineStripScanner.cM.getMessage(12) + CineStripScanner.cM.getMessage(15), Text(dialog, "tBxMessages"));
            Assert.False(Get<Button>(dialog, "btnReturn").Enabled);
        }

        [Fact]
        public void VerifyStoresValidFieldsAndReturnWritesThem()
        {
            TransportDefinition dialog = OpenDialog();
            Assert.Equal(Port, Get<ComboBox>(dialog, "cBxPort").SelectedItem);
            Get<RadioButton>(dialog, "rBnFullsteps").Checked = true;
            Get<TextBox>(dialog, "tBxStepDelay").Text = "20";
            Get<TextBox>(dialog, "tBxNrSprockets").Text = "18";
            Click(dialog, "btnVerify");

            Assert.Equal(CineStripScanner.cM.getMessage(16), Text(dialog, "tBxMessages"));
            // Verify applies the values before Return: the main window shows F, and the next move
            // command follows the new step mode and delay.
            Assert.Equal("F", Text(Main, "lblST"));
            Assert.True(Get<Button>(dialog, "btnReturn").Enabled);
            string before = ReadArduinoLog();
            Get<TextBox>(Main, "tBxAdvance").Text = "4";
            Click(Main, "btnToRight");
            Assert.Equal("FF0004002011\n", ArduinoLines(before, 1));
            Click(dialog, "btnReturn");

            // Return writes both the changed and the untouched fields, then clears
            // theTransDefWindow.
            string stored = File.ReadAllText(Path.Combine(Folder, "ABCD", "parmINI.txt"));
            foreach (string field in new[] { "Fullstep=true;", "selectedPort=" + Port + ";", "stepDelay=20;", "timeCorrection=1000;", "singleCycle=100;", "numberSprockets=18;", "stepsPerRevolution=200;" })
            {
                Assert.Contains(field, stored);
            }
            Assert.Null(CineStripScanner.theTransDefWindow);
        }

        [Fact]
        public void ReturnAfterVerifyKeepsTheStoredDelayWhenTheBoxHoldsNoNumber()
        {
            TransportDefinition dialog = OpenDialog();
            // Verify first so Return is enabled; the non-number left in the box afterwards is not
            // written, and the stored 12 stays.
            Click(dialog, "btnVerify");
            Enter(dialog, "tBxStepDelay", "abc");
            Click(dialog, "btnReturn");

            Assert.Contains("stepDelay=12;", File.ReadAllText(Path.Combine(Folder, "ABCD", "parmINI.txt")));
        }

        [Fact]
        public void LeavingAFieldWithABadValueStoresItsDefault()
        {
            TransportDefinition dialog = OpenDialog();
            Enter(dialog, "tBxNrSprockets", "x");
            Enter(dialog, "tBxTimeCorr", "");

            // A bad value left in a box is replaced by a default: 12 sprockets for "x", 5000 for
            // an empty time correction.
            Assert.Equal("12", Main.theParmFile.GetParmFieldAsString("numberSprockets"));
            Assert.Equal("5000", Main.theParmFile.GetParmFieldAsString("timeCorrection"));
        }

        [Fact]
        public void ScannerSettingsButtonOpensScannerSettings()
        {
            TransportDefinition dialog = OpenDialog();
            Click(dialog, "btnScannerSettings");

            Assert.True(CineStripScanner.theScannerSettingsWindow.Visible);
        }
    }
}
