/*
 * UI tests of the scanner settings dialog. OpenDialog prepares project ABCD, starts the main
 * window with it, selects the scanner and opens the dialog. Each test then changes controls and
 * checks both the dialog's boxes and the values written to the parameter file. Stored numbers are
 * parsed with the invariant culture, so a decimal point reads the same whatever the system
 * culture.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CineStripScanner.Tests
{
    [Collection("ui")]
    public class ScannerSettingsTests : Ui
    {
        /// <summary>
        /// The caller's settings come first, followed by a fixed tail: one strip, Fullstep=false,
        /// 12 sprockets and 200 steps per revolution.
        /// </summary>
        private ScannerSettings OpenDialog(string settings)
        {
            Project("ABCD", settings + "stripsToProcess=1;Fullstep=false;numberSprockets=12;stepsPerRevolution=200;");
            Start("EN", "ABCD", Folder);
            // The scanner is selected before the settings item is clicked; the dialog is then
            // taken from the static theScannerSettingsWindow.
            Click(Main, "selectScannerToolStripMenuItem");
            Click(Main, "scannersettingsToolStripMenuItem");
            return CineStripScanner.theScannerSettingsWindow;
        }

        private static double Number(string aValue)
        {
            return double.Parse(aValue, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void FilmAndVideoTypeGiveTheResolution()
        {
            ScannerSettings dialog = OpenDialog("filmType=1;videoType=1;");
            // Checking rBxS8 and rBx720P shows and stores resolution 4400 at once, without Verify.
            Get<RadioButton>(dialog, "rBxS8").Checked = true;
            Get<RadioButton>(dialog, "rBx720P").Checked = true;

            Assert.Equal("4400", Text(dialog, "tBxResolution"));
            Assert.Equal("4400", Main.theParmFile.GetParmFieldAsString("stripResolution"));

            // a stored height outside the new film's range gives way to its default
            Get<RadioButton>(dialog, "rBx16mm").Checked = true;
            Assert.Equal("15.875", Text(dialog, "tBxStripHeight"));
            Assert.Equal("15.875", Main.theParmFile.GetParmFieldAsString("stripHeight"));
        }

        [Fact]
        public void FramesAndOverlapGiveTheStripLengthAndTheCycles()
        {
            ScannerSettings dialog = OpenDialog("filmType=2;videoType=2;");
            // Six frames give 25 cycles to move. With one overlap frame, the expected length is 8
            // × 4.22 = 33.76, compared to three decimals in both the box and the file.
            Enter(dialog, "tBxNoFrames", "6");
            Assert.Equal("25", Text(dialog, "tBxCyclesToMove"));
            Enter(dialog, "tBxOverlapFrames", "1");

            Assert.Equal(8 * 4.22, Number(Text(dialog, "tBxStripLength")), 3);
            Assert.Equal(8 * 4.22, Number(Main.theParmFile.GetParmFieldAsString("stripLength")), 3);

            // A non-number in the frames box stores 1 as the frame count.
            Enter(dialog, "tBxNoFrames", "x");
            Assert.Equal("1", Main.theParmFile.GetParmFieldAsString("stripNoFrames"));
        }

        [Fact]
        public void InchIsVerifiedStoredAndScansTheSameStripAsMm()
        {
            ScannerSettings dialog = OpenDialog("units=mm;filmType=1;videoType=1;stripNoFrames=6;overlapFrames=1;stripFromTop=25.4;stripFromLeft=20;imageFormat=jpg;useUSM=off;stepDelay=12;selectedPort=" + Port + ";");
            Get<RadioButton>(dialog, "rBxUnitInchs").Checked = true;
            // The stored mm offset of 25.4 shows as 1.0 after the switch to inch, because 25.4 mm
            // make one inch.
            Assert.Equal(1.0, Number(Text(dialog, "tBxFromTop")), 2);
            Click(dialog, "btnVerify");
            Assert.Equal(CineStripScanner.cM.getMessage(16), Text(dialog, "tBxMessages"));
            Click(dialog, "btnReturn");

            string ini = File.ReadAllText(Path.Combine(Folder, "ABCD", "parmINI.txt"));
            Assert.Contains("units=inchs;", ini);
            Assert.Contains("stripFromTop=" + Main.theParmFile.GetParmFieldAsString("stripFromTop") + ";", ini);
            // Inch values are the mm values times 0.03937. A length of 8 × 3.82 = 30.56 mm becomes
            // about 1.203 inch, and a height of 7.8 mm becomes about 0.307 inch.
            Assert.Equal(8 * 3.82 * 0.03937, Number(Main.theParmFile.GetParmFieldAsString("stripLength")), 3);
            Assert.Equal(7.8 * 0.03937, Number(Main.theParmFile.GetParmFieldAsString("stripHeight")), 3);
            Get<TextBox>(Main, "tBxNoFirstStrip").Text = "0001";
            // Scans strip 0001 and pumps messages until message 63 is logged. The saved jpg must
            // measure the inch length and height times 4000, about 4813 by 1228 pixels, within one
            // pixel.
            Click(Main, "btnTest");
            Assert.True(Pump(() => Logged(63)));
            using (Image strip = Image.FromFile(Path.Combine(Folder, "ABCD", "STRIPS", "ABCD0001.jpg")))
            {
                Assert.InRange(strip.Width, Math.Round(8 * 3.82 * 0.03937 * 4000) - 1, Math.Round(8 * 3.82 * 0.03937 * 4000) + 1);
                Assert.InRange(strip.Height, Math.Round(7.8 * 0.03937 * 4000) - 1, Math.Round(7.8 * 0.03937 * 4000) + 1);
            }

            // Reopening keeps inch checked. Switching back to mm shows 25.4 again, and after
            // Verify the stored length returns to 30.56 mm.
            Click(Main, "scannersettingsToolStripMenuItem");
            dialog = CineStripScanner.theScannerSettingsWindow;
            Assert.True(Get<RadioButton>(dialog, "rBxUnitInchs").Checked);
            Assert.Equal(1.0, Number(Text(dialog, "tBxFromTop")), 2);
            Click(dialog, "rBxUnitMM");
            Assert.Equal(25.4, Number(Text(dialog, "tBxFromTop")), 1);
            Click(dialog, "btnVerify");
            Assert.Equal(CineStripScanner.cM.getMessage(16), Text(dialog, "tBxMessages"));
            Assert.Equal(8 * 3.82, Number(Main.theParmFile.GetParmFieldAsString("stripLength")), 2);
        }

        [Fact]
        public void ImageFormatAndSharpeningAreStored()
        {
            ScannerSettings dialog = OpenDialog("useUSM=on;usmRadius=3.000;usmContrast=2.000;usmThreshold=5;");
            // Index 1 of the format list stores png, and the sharpening fields stay visible while
            // useUSM is on.
            Get<ComboBox>(dialog, "cBxImgFormat").SelectedIndex = 1;
            Assert.Equal("png", Main.theParmFile.GetParmFieldAsString("imageFormat"));
            Assert.True(Get<TextBox>(dialog, "tbxRadius").Visible);

            // Clicking rBxUSM stores off and hides the radius and threshold boxes.
            Click(dialog, "rBxUSM");
            Assert.Equal("off", Main.theParmFile.GetParmFieldAsString("useUSM"));
            Assert.False(Get<TextBox>(dialog, "tbxRadius").Visible);
            Assert.False(Get<TextBox>(dialog, "tbxThreshold").Visible);
        }

        [Fact]
        public void VerifyWithAMissingOffsetOrNoNumberOfFramesGivesTheMessageAndKeepsReturnDisabled()
        {
            ScannerSettings dialog = OpenDialog("stripNoFrames=6;overlapFrames=1;stripFromTop=10;stripFromLeft=20;");
            // An empty top offset gives constant 91, and a non-number frame count gives message
            // 18. In both cases Return stays disabled and no position window is created.
            Get<TextBox>(dialog, "tBxFromTop").Text = "";
            Click(dialog, "btnVerify");

            Assert.Equal(CineStripScanner.cM.getConstant(91), Text(dialog, "tBxMessages"));
            Assert.False(Get<Button>(dialog, "btnReturn").Enabled);
            Assert.Null(ScannerSettings.aPosVerDialog);

            Get<TextBox>(dialog, "tBxFromTop").Text = "10";
            Get<TextBox>(dialog, "tBxNoFrames").Text = "x";
            Click(dialog, "btnVerify");
            Assert.Equal(CineStripScanner.cM.getMessage(18), Text(dialog, "tBxMessages"));
            Assert.False(Get<Button>(dialog, "btnReturn").Enabled);
            Assert.Null(ScannerSettings.aPosVerDialog);
        }

        [Fact]
        public void VerifyStoresAndShowsThePositionAndReturnFillsTheMoveBox()
        {
            ScannerSettings dialog = OpenDialog("stripNoFrames=6;overlapFrames=1;stripFromTop=10;stripFromLeft=20;");
            // Verify stores cycles 25, resolution 4400 and a tpuWidth near 215.9, which is the 8.5
            // inch bed width times 25.4. It also opens the position window.
            Click(dialog, "btnVerify");

            Assert.Equal(CineStripScanner.cM.getMessage(16), Text(dialog, "tBxMessages"));
            Assert.Equal("25", Main.theParmFile.GetParmFieldAsString("numberCycles"));
            Assert.Equal("4400", Main.theParmFile.GetParmFieldAsString("stripResolution"));
            Assert.Equal(215.9, Number(Main.theParmFile.GetParmFieldAsString("tpuWidth")), 0);
            PositionVerification position = ScannerSettings.aPosVerDialog;
            Assert.True(position.Visible);
            // The position window's Return only hides it, and the static field still refers to the
            // same instance.
            Click(position, "btnReturn");
            Assert.False(position.Visible);

            // The dialog's Return copies the 25 cycles into the main advance box, shows M in
            // lblST, saves the file and clears the static window reference.
            Click(dialog, "btnReturn");
            Assert.Equal("25", Text(Main, "tBxAdvance"));
            Assert.Equal("M", Text(Main, "lblST"));
            Assert.Contains("numberCycles=25;", File.ReadAllText(Path.Combine(Folder, "ABCD", "parmINI.txt")));
            Assert.Null(CineStripScanner.theScannerSettingsWindow);
        }

        [Fact]
        public void TransportButtonOpensTransportSettings()
        {
            ScannerSettings dialog = OpenDialog("");
            // The transport button opens the transport settings window while the scanner dialog is
            // still open.
            Click(dialog, "btnTransport");

            Assert.True(CineStripScanner.theTransDefWindow.Visible);
        }
    }
}
