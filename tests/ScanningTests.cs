using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CineStripScanner.Tests
{
    [Collection("ui")]
    public class ScanningTests : Ui
    {
        private const string Settings = "imageFormat=jpg;jpgQuality=90;useUSM=off;usmRadius=3.000;usmContrast=2.000;usmThreshold=5;units=mm;stripHeight=7.8;stripLength=33.76;stripFromTop=10;stripFromLeft=20;stripResolution=400;stripNoFrames=6;overlapFrames=1;tpuWidth=215.900;numberCycles=4;stepDelay=12;Fullstep=false;videoType=2;filmType=2;selectedPort=" + Port + ";stripsToProcess=1;";

        /// <summary>
        /// aNumber is used as given, so callers pass the four-digit form: "0005" gives
        /// ABCD/STRIPS/ABCD0005.jpg.
        /// </summary>
        private string Strip(string aNumber, string anExtension = "jpg")
        {
            return Path.Combine(Folder, "ABCD", "STRIPS", "ABCD" + aNumber + "." + anExtension);
        }

        private string StartWithScanner(string settings, string first, string scans)
        {
            string before = ReadArduinoLog();
            Project("ABCD", settings);
            Start("EN", "ABCD", Folder, first, scans);
            Click(Main, "selectScannerToolStripMenuItem");
            return before;
        }

        [Fact]
        public void SelectScannerShowsTheSourceAndEnablesTheScanControls()
        {
            StartWithScanner(Settings, "0005", "2");

            Assert.Equal("Stand-in TPU Scanner " + CineStripScanner.cM.getConstant(87), Text(Main, "lBlActualScannerStatus"));
            foreach (string item in new[] { "transportSettingsToolStripMenuItem", "scannersettingsToolStripMenuItem", "testscanPreviewToolStripMenuItem", "startScanningToolStripMenuItem" })
            {
                Assert.True(Get<ToolStripMenuItem>(Main, item).Enabled, item);
            }
            foreach (string button in new[] { "btnStart", "btnPause", "btnResume", "btnStop" })
            {
                Assert.True(Get<Button>(Main, button).Enabled, button);
            }
        }

        [Fact]
        public void TestscanDrawsAPreviewAndSavesNothing()
        {
            StartWithScanner(Settings, "0005", "2");
            // Cleared first, so the wait below succeeds only once this preview sets it.
            CineStripScanner.crExists = false;
            Click(Main, "testscanPreviewToolStripMenuItem");

            Assert.True(Pump(() => CineStripScanner.crExists));
            Assert.Empty(Directory.GetFiles(Path.Combine(Folder, "ABCD", "STRIPS")));
        }

        [Fact]
        public void StartScansSavesAndMovesEachStrip()
        {
            string before = StartWithScanner(Settings, "0005", "2");
            Click(Main, "btnStart");

            // Message 36 is the wait target used throughout for a finished run; Pump gives up
            // after 20 s and returns false.
            Assert.True(Pump(() => Logged(36)));
            Assert.StartsWith(CineStripScanner.cM.getMessage(32), Text(Main, "tBxMessages"));
            Assert.Equal("0", Text(Main, "tBxStillToDo"));
            foreach (string number in new[] { "0005", "0006" })
            {
                using (Image strip = Image.FromFile(Strip(number)))
                {
                    Assert.Equal(ImageFormat.Jpeg, strip.RawFormat);
                    // 0.03937 converts mm to inches: 33.76 × 0.03937 × 400 ≈ 531.7, so 532 pixels
                    // wide; 7.8 mm gives ≈ 122.8, so 123 high.
                    Assert.Equal(Math.Round(33.76 * 0.03937 * 400), strip.Width, 0);
                    Assert.Equal(Math.Round(7.8 * 0.03937 * 400), strip.Height, 0);
                }
            }
            Assert.False(File.Exists(Strip("0007")));
            // One move command is expected per saved strip, the same each time.
            Assert.Equal("MF0004001213\nMF0004001213\n", ArduinoLines(before, 2));
        }

        [Fact]
        public void StartAsksBeforeOverwritingSavedStripsAndNoKeepsThem()
        {
            // The answering timer must already run when the click opens the question, since the
            // box is modal.
            Answer(DialogResult.No);
            StartWithScanner(Settings, "5", "1");
            // An empty file with another number in STRIPS is enough to raise the question.
            File.WriteAllText(Strip("0042"), "");
            Click(Main, "btnStart");

            Assert.Equal(1, MessageBoxes);
            // 300 ms gives a run that went on anyway time to write 0005.
            Pump(() => false, 300);
            Assert.False(File.Exists(Strip("0005")));
        }

        [Fact]
        public void JpgWithoutAStoredQualityIsSavedAndTheRunGoesOn()
        {
            Answer(DialogResult.OK);
            StartWithScanner(Settings.Replace("jpgQuality=90;", ""), "0005", "1");
            Click(Main, "btnStart");

            // Stops on the end of the run or on a message box, whichever comes first, so an error
            // box fails the next line instead of costing a 20 s wait.
            Assert.True(Pump(() => Logged(36) || MessageBoxes > 0));
            Assert.Equal(0, MessageBoxes);
            using (Image strip = Image.FromFile(Strip("0005")))
            {
                Assert.Equal(ImageFormat.Jpeg, strip.RawFormat);
            }
        }

        [Fact]
        public void UnsharpMaskChangesTheSavedPixels()
        {
            // PNG is lossless, so pixels that differ between the two strips come from the mask,
            // not from compression.
            StartWithScanner(Settings.Replace("imageFormat=jpg", "imageFormat=png"), "0005", "1");
            Click(Main, "btnStart");
            Assert.True(Pump(() => Logged(36)));

            // The mask is switched on in the loaded parameters between runs, and the first-strip
            // box moves on so the second run writes 0006.
            Main.theParmFile.SetParmFieldFromString("on", "useUSM");
            Get<TextBox>(Main, "tBxNoFirstStrip").Text = "0006";
            Click(Main, "btnStart");
            Assert.True(Pump(() => File.Exists(Strip("0006", "png")) && Logged(36)));

            using (Bitmap plain = new Bitmap(Strip("0005", "png")))
            using (Bitmap sharpened = new Bitmap(Strip("0006", "png")))
            {
                Assert.Equal(plain.Size, sharpened.Size);
                int differing = 0;
                for (int x = 0; x < plain.Width; x++)
                    for (int y = 0; y < plain.Height; y++)
                        if (plain.GetPixel(x, y) != sharpened.GetPixel(x, y)) differing++;
                Assert.True(differing > 0);
            }
        }

        [Fact]
        public void TestButtonSavesOneStripWithoutMovingTheFilm()
        {
            string before = StartWithScanner(Settings, "0009", "3");
            Click(Main, "btnTest");

            Assert.True(Pump(() => Logged(63)));
            Assert.True(File.Exists(Strip("0009")));
            Assert.False(File.Exists(Strip("0010")));
            // After a further 300 ms the log must be unchanged, showing that no move command was
            // sent.
            Pump(() => false, 300);
            Assert.Equal(before, File.ReadAllText(ArduinoLog));
        }

        [Fact]
        public void ResumeAfterPauseScansTheRemainingStrips()
        {
            StartWithScanner(Settings, "0005", "3");
            Click(Main, "btnStart");
            Assert.True(Pump(() => File.Exists(Strip("0005"))));
            Click(Main, "btnPause");
            // By the time message 44 follows Pause, the third strip, 0007, must not exist yet.
            Assert.True(Pump(() => Logged(44)));
            Assert.False(File.Exists(Strip("0007")));

            Click(Main, "btnResume");
            Assert.True(Pump(() => Logged(36)));
            Assert.True(File.Exists(Strip("0007")));
            Assert.False(File.Exists(Strip("0008")));
        }

        [Fact]
        public void StopEndsTheRun()
        {
            StartWithScanner(Settings, "0005", "3");
            Click(Main, "btnStart");
            Assert.True(Pump(() => File.Exists(Strip("0005"))));
            Click(Main, "btnStop");

            Assert.True(Pump(() => Logged(46, 2)));
            // Another 500 ms gives a run that had not stopped time to save 0007 or log message 36.
            Pump(() => false, 500);
            Assert.False(File.Exists(Strip("0007")));
            Assert.False(Logged(36));
        }
    }
}
