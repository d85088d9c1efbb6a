/*
 * Runs a Windows Forms window that scans a film strip piece by piece on a TWAIN flatbed source,
 * moving the strip between scans by sending short text commands over a serial port. The project
 * folder, project id and per-project values come from a ParameterFile, which PrepareComponent or
 * btnEnter_Click opens and LoadParmFileValues copies into fields and text boxes. A run starts in
 * btnStart_Click, which checks the input and calls startScanningToolStripMenuItem_Click;
 * startScanning then sets the TWAIN capabilities and calls Acquire. The Twain32 events close the
 * loop: _twain32_EndXfer draws a preview, optionally sharpens the image and writes the strip file,
 * and _twain32_AcquireCompleted counts the strip, sends the move on a joined worker thread and
 * calls startScanning for the next number. The shared char _scanStatus, changed by the pause,
 * resume, stop and test handlers, decides in startScanning whether another acquisition happens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Kaliko.ImageLibrary;
using Kaliko.ImageLibrary.FastFilters;
using Kaliko.ImageLibrary.Filters;
using Saraff.Twain;

namespace CineStripScanner {
    /// <summary>
    /// This is the <b>CineStripScanner</b> application.
    /// <p/>
    /// It allows to scan a 35mm negative/positive film stripe in frame by frame mode using a modified flatbed TPU.
    /// <p/>
    /// Settings for <b>Scanner</b> and <b>Transport</b> will only be taken into account if the respective 'verify' pushbuttons are used.
    /// </summary>
    public class CineStripScanner : System.Windows.Forms.Form {
        // directory of the running executable
        public static string installationDirectory = Application.StartupPath.Trim();
        public static System.Globalization.CultureInfo pgmCI = new CultureInfo("en-US", false);
        /// <summary>
        /// A copy of the en-US culture whose decimal separator the constructor overwrites with the
        /// current culture's separator, so the two agree on that character.
        /// </summary>
        public static System.Globalization.CultureInfo myCIclone = (CultureInfo)pgmCI.Clone();
        /// <summary>
        /// Path separator used when building the project, STRIPS and file paths below.
        /// </summary>
        public const string bs = "\\";
        /// <summary>
        /// Marks the end of the version line when testForUpdatesToolStripMenuItem_Click cuts the
        /// version text out of the downloaded reply.
        /// </summary>
        public const char NewLine = '\n';
        public Color backColor = Color.FromArgb(224, 224, 224);
        public int screenwidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
        /// <summary>
        /// Multiplier that PrepareScanParameters uses to turn millimetre values from the parameter
        /// file into the inches the TWAIN layout is set in.
        /// </summary>
        public const float mmToInch = 0.03937F;
        public const float cmToInch = 0.3937F;
        public const float inchToMM = 25.4F;
        public const float inchToCM = 2.54F;
        /// <summary>
        /// When false, testScanPreviewToolStripMenuItem_Click opens the source without acquiring
        /// and sets this back to true, so the next call acquires again.
        /// </summary>
        public bool doAcquire = true;
        public string actProjectFolder = "";
        /// <summary>
        /// Folder the strip files are written to; PrepareComponent and btnEnter_Click build it with
        /// a trailing separator, setStripFolder without one.
        /// </summary>
        public string stripFolder = "";
        // these values are global in this application
        public string stripFileNameExt;
        /// <summary>
        /// Path prefix (base folder, id, STRIPS, id again) to which prepareTargetFileName appends a
        /// four-digit number and the extension.
        /// </summary>
        public string stripFileIdRoot;
        public string noOfFramesToScan = "";
        public string theEstimatedEnd = "";
        public bool scannerSelected = false;
        public bool firstScan = true;
        public string stripsToProcess = "";
        /// <summary>
        /// True during a preview scan: _twain32_EndXfer then draws the strip without saving it, and
        /// _twain32_AcquireCompleted neither counts it nor moves the transport.
        /// </summary>
        public bool testScanActive = false;
        /// <summary>
        /// Set by btnTest_Click; the scan that follows is saved, but the transport is not moved and
        /// the run ends with _scanStatus 'T'.
        /// </summary>
        public bool testImgActive = false;
        public string specifiedLanguage = "EN";
        public string theProjectsDirectory = "";
        /// <summary>
        /// these are strip related
        /// </summary>
        public System.IO.DirectoryInfo stripDirectory = null;
        public string stripDirectoryName = "";
        public string stripFileName = "";
        public string stripFileNameExtension = ".BMP";
        /// <summary>
        /// Padding prefix: numbers are turned into four digits by prepending it and keeping the
        /// last four characters, e.g. 42 gives "000042" and then "0042".
        /// </summary>
        public const string nulls = "0000";
        /// <summary>
        /// First strip number of the run; together with stripsToProcessInt it sets the end, since
        /// startScanning stops once the next number reaches startStripNoInt + stripsToProcessInt.
        /// </summary>
        public int startStripNoInt = 0;
        public int stripsToProcessInt = 0;
        /// <summary>
        /// Number of the strip being scanned; startScanningToolStripMenuItem_Click sets it to the
        /// first number, and _twain32_AcquireCompleted increments it after each saved scan.
        /// </summary>
        public int actstripProcessedInt = 0;
        public int stripsStillToDo = 0;
        public int stripsAltreadyDone = 0;
        /// <summary>
        /// Cycles sent with each automatic advance after a scan, read from the "numberCycles"
        /// field.
        /// </summary>
        public int nrCycles = 0;
        /// <summary>
        /// Step delay passed to prepareArduino; 12 is used when the "stepDelay" field cannot be
        /// converted.
        /// </summary>
        public int delay = 12;
        /// <summary>
        /// Milliseconds that prepareArduino takes off the computed transport time once that time
        /// exceeds this value plus 5.
        /// </summary>
        public int correction = 1000;
        /// <summary>
        /// Milliseconds added to the delay for each cycle when prepareArduino estimates how long a
        /// move takes.
        /// </summary>
        public int singleCycle = 100;
        /// <summary>
        /// Written by prepareArduino as a side effect and read right after it into MoveParms, so
        /// the two calls must stay in that order.
        /// </summary>
        public int transportTime = 0;
        public bool isFullstep = false;
        public string isFullstepS = "false";
        public string theLang;
        public string theBaseFolder;
        public string theProjectID;
        public string theNoFirstStrip;
        public string theNoRequestedScans;

        public static CineStripScanner theMainWindow;
        /// <summary>
        /// Drawing surface of the preview box; _twain32_EndXfer creates it anew for each transfer
        /// and disposes it after drawing.
        /// </summary>
        public static System.Drawing.Graphics pBxGraphics;
        /// <summary>
        /// Scaled preview rectangle that _twain32_EndXfer computes on the first transfer after
        /// btnStart_Click clears crExists, and reuses for later strips.
        /// </summary>
        public static System.Drawing.Rectangle compressionRectangle;
        public static System.Drawing.Pen redPen = new Pen(Color.Red);
        public static bool crExists = false;
        public string stripAdvance = "";
        /// <summary>
        /// Address that the update check downloads; the reply is searched for a "CineStripScanner:"
        /// marker.
        /// </summary>
        public static string AvailVersionUrl = @" http://updates.example/download/Version.txt ";

        // unsharp mask filtering
        public static Kaliko.ImageLibrary.FastFilters.FastUnsharpMaskFilter usmFilter = null;
        /// <summary>
        /// Sharpening defaults; LoadParmFileValues replaces them from the file, and
        /// PrepareComponent sets all three to zero when useUSM contains "off".
        /// </summary>
        public static float radius = 3F;
        public static float contrast = 2.5F;
        public static int threshold = 5;

        public bool sharpenFailed = false;
        /// <summary>
        /// Derived in PrepareComponent from whether the Twain32 component's string form contains
        /// "32"; it only selects a message in selectScannerToolStripMenuItem_Click.
        /// </summary>
        public bool is32Bit = true;
        public static string actVersionNo = "2.0";
        public static string actYear = "2017";
        public static string actMonth = "02";
        public static string actDay = "20";
        /// <summary>
        /// Built by InitializeValues from the version number and date parts; the update check
        /// compares the downloaded version text against it.
        /// </summary>
        public static string theActVersion = "";
        public static string actDate = "";
        public static string actVersion = "";
        /// <summary>
        /// Shared instance; PrepareComponent calls setLanguageValues on it before InitializeValues
        /// reads any getConstant text.
        /// </summary>
        public static LangConstants cM = new LangConstants();
        public string twainType = "";

        public static SelectLanguage theLangSelector = null;
        
        public static bool writeIniOk = false;
        public static bool shutDownPC = false;
        public static string theCurrentDirectory = "";

        /// <summary>
        /// Parameter file of the current project; many handlers read it without a null check, so
        /// they need a project to be entered first.
        /// </summary>
        public ParameterFile theParmFile;
        public static string providedLanguage = "";
        public bool basePrmFileExists = false;
        public bool writeIniOK = false;

        /// <summary>
        /// Full path of the file for the current strip, set by prepareTargetFileName and written by
        /// _twain32_EndXfer.
        /// </summary>
        public string actStripFileId = "";

        /// <summary>
        /// _startTime is set when a run starts and _actualTime before each scan; calculateEndTime
        /// uses both for the estimate.
        /// </summary>
        DateTime _startTime;
        DateTime _actualTime;
        DateTime _endTime;
        TimeSpan _elapsedTime;

        /// <summary>
        /// Starts as one space, so the Trim-based length checks treat it as empty until a folder is
        /// known.
        /// </summary>
        public static string projectsFolder = " ";
        public static string projectsId = "";

        /// <summary>
        /// Units text from the parameter file; any value containing "mm" is converted, any other
        /// value is taken as inches.
        /// </summary>
        public static string actualUnits = "";

        public static float selectedResolution = 0F;

        /// <summary>
        /// The F fields hold layout values as read from the file; the FC fields hold the same
        /// values in inches, as passed to the TWAIN ImageLayout.
        /// </summary>
        public static float imgXF = 0F, imgXFC = 0F;

        public static float imgYF = 0F, imgYFC = 0F;

        public static float imgWidthF = 0F, imgWidthFC = 0F;

        public static float imgHeightF = 0F, imgHeightFC = 0F;

        public static float tpuWidthF = 0F;

        public static RectangleF layoutRect;

        public int thumbWidth=0, thumbHeight=0;

        /// <summary>
        /// Product name of the chosen TWAIN source; empty means none has been selected, which
        /// InitializeValues and btnEnter_Click report.
        /// </summary>
        public static string selectedScanner = "";

        public static float imgFromLeftF = 0F;

        /// <summary>
        /// Physical bed size read from the TWAIN capabilities; GetTPUDimensions and
        /// _SetCapabilitiesFS refresh it.
        /// </summary>
        public static float physicalHeight = 0F;
        public static float physicalWidth = 0F;

        /// <summary>
        /// Serial port to the transport, created lazily by OpenPort at 9600 baud; null means no
        /// port object exists.
        /// </summary>
        SerialPort _activePort;
        private bool _portIsOpen;
        /// <summary>
        /// Settings windows are created on first use and reused; the move handler keeps them docked
        /// at the right edge of this window.
        /// </summary>
        public static ScannerSettings theScannerSettingsWindow = null;
        public static TransportDefinition theTransDefWindow = null;

        public static About theAboutWindow = null;
        public static CineStripScannerHelp theHelpWindow = null;

        /// <summary>
        /// Result of the last SetParmFieldFromString call; btnSave_Click treats values below 1 as
        /// failure.
        /// </summary>
        private int _setParmFieldRes;

        public static String decSep;

        public CultureInfo curCult;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectScannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testscanPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scannersettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transportSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.TextBox tBxMessages;
        private System.Windows.Forms.Label lBlHeadline;
        private System.Windows.Forms.Label lBlProjectId;
        private System.Windows.Forms.Label lBlScannerStatus;
        private System.Windows.Forms.Label lBlProjectBaseDir;
        private System.Windows.Forms.Label lBlNoFirstStrip;
        private System.Windows.Forms.Label lBlNoScansToDo;
        private System.Windows.Forms.Label lBlStillToDo;
        private System.Windows.Forms.Label lBlEstimatedEnd;
        private System.Windows.Forms.Label lBlStripPositioning;
        private System.Windows.Forms.Label lBlProgressReport;
        private System.Windows.Forms.Label lBlActualScannerStatus;
        private System.Windows.Forms.TextBox tBxProjectId;
        private System.Windows.Forms.TextBox tBxProjBaseFolder;
        private System.Windows.Forms.TextBox tBxNoFirstStrip;
        private System.Windows.Forms.TextBox tBxNoScansToDo;
        private System.Windows.Forms.TextBox tBxStillToDo;
        private System.Windows.Forms.TextBox tBxEstimatedEnd;
        private System.Windows.Forms.TextBox tBxAdvance;
        private System.Windows.Forms.ListBox lBxProgress;
        private System.Windows.Forms.CheckBox cBxShutdownPC;
        private System.Windows.Forms.PictureBox pBxStrip;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnAdjust;
        private System.Windows.Forms.Button btnToLeft;
        private System.Windows.Forms.Button btnToRight;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.ToolStripMenuItem changeLanguageToolStripMenuItem;
        private System.Windows.Forms.Button btnResume;
        private System.Windows.Forms.ToolStripMenuItem startScanningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutCineStripScannerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem testForUpdatesToolStripMenuItem;
        private System.Windows.Forms.Label lBlScanControl;
        private System.Windows.Forms.Label lBlScreenInput;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// TWAIN component whose events (EndXfer, AcquireCompleted, AcquireError, state changes)
        /// drive the scan loop.
        /// </summary>
        private Twain32 _twain;
        public static long theJpgQuality = 0;
        /// <summary>
        /// Preview geometry shared between transfers: compression is the image-to-box height ratio,
        /// and brdrXleft and brdrXright are the red frame borders in box pixels.
        /// </summary>
        public static double compression = 0;
        public static double comprFrameLength;
        public static double compImgWidth;
        public static int imgOffset;
        public static int brdrXleft;
        public static int brdrXright;
        /// <summary>
        /// Frame count and overlap frames per strip, from the parameter file; the preview divides
        /// the strip width by frames plus twice the overlap.
        /// </summary>
        public static int stripNoFrames = 0;
        public static int stripOverlapFrames = 0;
        /// <summary>
        /// Sharpening switch text from the file; the code tests it only for the substrings "on" and
        /// "off".
        /// </summary>
        public static string useUSM = "";
        private string _versionText = "";
        public static string reqStorage;
        /// <summary>
        /// Mirrors whether bit 0x04 of the state reported by the Twain32 component is set.
        /// </summary>
        private bool _isEnable = true;
        private string _aReply = "";
        private readonly System.Net.WebClient _client = new WebClient();
        private int _cssProCrLf = 0;
        private int _cssProPosition = 0;
        public bool _testMIEnabled = false;
        private bool _scanMIEnabled = false;
        private String _theMoveCmd = "";

        /// <summary>
        /// Run state read by startScanning: btnStart_Click sets 'A', pause 'P', resume 'R', stop
        /// 'S', and a finished test image 'T'; only 'A' leads to another acquisition.
        /// </summary>
        private char _scanStatus = 'A';
        private string _aMessage = "";
        private ToolStripMenuItem showIniFileContentToolStripMenuItem;

        /// <summary>
        /// True when the file's "videoType" or "Fullstep" field is blank; btnEnter_Click then shows
        /// a message instead of moving focus on.
        /// </summary>
        private bool noVideoType = true;
        private bool noStepType = true;
        private Label lblST;
        private Label lblStripPosCycles;
        private Button btnMinus1;
        private Button btnPlus1;
        private Button btnTest;
        private Button btnEnter;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Stores the start-up arguments before PrepareComponent reads them. The decimal separator
        /// of the current culture is set and copied into myCIclone first, because PrepareComponent
        /// reads the parameter file, which needs it.
        /// </summary>
        public CineStripScanner(String aLang, String aProjectID, String aBaseFolder, String aNoFirstStrip,
            String aNoRequestedScans) {
            theMainWindow = this;
            theLang = aLang;
            theBaseFolder = aBaseFolder;
            theProjectID = aProjectID;
            theNoFirstStrip = aNoFirstStrip;
            theNoRequestedScans = aNoRequestedScans;
            // The designer setup must run before PrepareComponent, which reads the preview box
            // size and writes into the controls.
            InitializeComponent();
            curCult = CultureInfo.CurrentCulture;
            NumberFormatInfo currentInfo = curCult.NumberFormat;
            decSep = currentInfo.NumberDecimalSeparator;
            myCIclone.NumberFormat.NumberDecimalSeparator = decSep;
            PrepareComponent();
        }

        public void PrepareComponent() {
            // Convert.ToString on the component gives its string form; whether that contains "32"
            // decides is32Bit.
            twainType = Convert.ToString(_twain);
            if (twainType.Contains("32")) {
                is32Bit = true;
            }
            else {
                is32Bit = false;
            }
            // Preview box size recorded at startup.
            thumbWidth = pBxStrip.Width;
            thumbHeight = pBxStrip.Height;
            // A blank language argument falls back to "EN".
            if (theLang.Trim().Length < 1) {
                specifiedLanguage = "EN";
            }
            else {
                specifiedLanguage = theLang;
            }
            // Must come before InitializeValues below, which fills every caption from the same
            // object.
            cM.setLanguageValues(specifiedLanguage, installationDirectory);
            GC.Collect();

            // Without a base folder argument the folder comes from FilmProjDir.txt in the
            // installation directory; the last non-blank line wins, and a missing or unreadable
            // file leaves theBaseFolder unchanged.
            if (theBaseFolder.Trim().Length < 1) {
                String filmProjDirName = installationDirectory + bs + "FilmProjDir.txt";
                try {
                    String aLine = "";
                    System.IO.StreamReader fileIn = new System.IO.StreamReader(filmProjDirName);
                    while ((aLine = fileIn.ReadLine()) != null) {
                        if (aLine.Trim().Length > 0) {
                            theBaseFolder = aLine;
                        }
                    }
                    fileIn.Close();
                }
                catch (Exception) {
                }
            }
            if (theBaseFolder == null) {
                projectsFolder = " ";
            }
            else {
                projectsFolder = theBaseFolder;
            }
            _aMessage = "";
            // With a base folder, it is shown and focus goes to the project id; without one the
            // message from getMessage(2) is queued.
            if (projectsFolder.Trim().Length > 0) {
                tBxProjBaseFolder.Text = projectsFolder;
                tBxProjectId.Select();
            }
            else {
                _aMessage = cM.getMessage(2);
                btnFind.Select();
                tBxProjectId.Select();
            }
            Text = "Cine Strip Scanner " + actVersion;               
            // InitializeValues also disables the scan buttons and most menu items; the steps below
            // turn back on only what the current state allows.
            InitializeValues(specifiedLanguage);
            projectsId = theProjectID;
            // A project file that is still open is written and closed before it is opened again.
            if (theParmFile != null) {
                theParmFile.WriteParmFile();
                theParmFile.CloseParmFile();
            }

            tBxProjectId.Text = projectsId;
            // With no project id no parameter file is opened, and btnAdjust is disabled because it
            // reads that file.
            if (projectsId.Trim().Length < 1) {
                _aMessage = _aMessage + "  " + cM.getMessage(5);
                theParmFile = null;
                btnAdjust.Enabled = false;
            }
            else {
                actProjectFolder = projectsFolder + @"\" + projectsId.Trim();
                // Creates the project and STRIPS folders if needed before ParameterFile opens the
                // project folder.
                provideStripDirectory(projectsFolder, projectsId);
                theParmFile = new ParameterFile(actProjectFolder);
                LoadParmFileValues(theParmFile);
            }
            // A queued message means the id or the folder is missing; the branch below runs only
            // with both present, so theParmFile is set there.
            if (_aMessage.Trim().Length > 0) {
                tBxMessages.Text = _aMessage;
            }
            else {
                String scanStat = cM.getStatus();
                if (!scanStat.Contains("OK")) {
                    tBxMessages.Text = cM.getStatus();
                }
                actProjectFolder = projectsFolder + @"\" + projectsId.Trim();
                stripFolder = actProjectFolder + bs + "STRIPS" + bs;
                selectScannerToolStripMenuItem.Enabled = true;

                tBxNoFirstStrip.Select();
                if (projectsFolder.Trim().Length < 1) {
                    tBxMessages.Text = cM.getMessage(2);
                    btnAdjust.Enabled = false;
                }
                else {
                    btnAdjust.Enabled = true;
                    startScanningToolStripMenuItem.Enabled = false;
                    testscanPreviewToolStripMenuItem.Enabled = false;
                    // With no first-strip argument, btnAdjust_Click fills in the number after the
                    // highest strip already saved.
                    if (theNoFirstStrip.Trim().Length < 1) {
                        tBxNoFirstStrip.Text = "";
                        btnAdjust_Click(this, null);
                    }
                    else {
                        tBxNoFirstStrip.Text = theNoFirstStrip.Trim();
                    }
                    if (theNoRequestedScans.Trim().Length > 0) {
                        tBxNoScansToDo.Text = theNoRequestedScans.Trim();
                    }
                    // The step-type label shows " " for a blank "Fullstep" field, "M" when it
                    // contains "false", and "F" otherwise.
                    if (theParmFile.GetParmFieldAsString("Fullstep").Trim().Length < 1) {
                        showStepType(" ");
                    }
                    else {
                        if (theParmFile.GetParmFieldAsString("Fullstep").Contains("false")) {
                            showStepType("M");
                        }
                        else {
                            showStepType("F");
                        }
                    }
                    // Sharpening is switched off here by zeroing its values; _twain32_EndXfer
                    // tests useUSM again before filtering.
                    if (useUSM.Contains("off")) {
                        radius = 0.0F;
                        contrast = 0.0F;
                        threshold = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Puts a cycle count into the advance box, which btnToLeft_Click and btnToRight_Click
        /// read.
        /// </summary>
        public void SetAdvance(string anAdvance) {
            tBxAdvance.Text = anAdvance;
        }

        private void tBxNoScansToDo_TextChanged(object sender, EventArgs e) {
            // Keeps the still-to-do box equal to the requested count until scanning starts
            // counting down.
            tBxStillToDo.Text = tBxNoScansToDo.Text.Trim();
        }

        /// <summary>
        /// Refills every caption and resets the enabled state of the scan buttons and menu items,
        /// so calling it in the middle of a session leaves them disabled.
        /// </summary>
        public void InitializeValues(string aLang) {
            // Pads a one-digit month to two digits before the version string is built.
            if (actMonth.Length < 2) {
                actMonth = "0" + actMonth;
            }
            if (actDay.Length < 2) {
                actDate = "0" + actDay;
            }
            theActVersion = actVersionNo + " - " + actYear + actMonth + actDay;

            actVersion = " V " + theActVersion + "    © " + actYear + " R.Miller";

            tBxStillToDo.Text = " ";
            tBxMessages.Text = " ";
            Text = "Cine Strip Scanner " + actVersion;
            btnEnter.Text = cM.getConstant(18);
            btnFind.Text = cM.getConstant(26);
            btnAdjust.Text = cM.getConstant(27);
            btnToLeft.Text = cM.getConstant(28);
            btnToRight.Text = cM.getConstant(29);
            btnSave.Text = cM.getConstant(30);
            btnClear.Text = cM.getConstant(31);
            btnReset.Text = cM.getConstant(32);
            btnTest.Text = cM.getConstant(125); 
            btnStart.Text = cM.getConstant(33);
            btnStart.Enabled = false;
            btnPause.Text = cM.getConstant(34);
            btnPause.Enabled = false;
            btnStop.Text = cM.getConstant(14);
            btnStop.Enabled = false;
            btnResume.Text = cM.getConstant(35);
            btnResume.Enabled = false;
            tBxEstimatedEnd.Text = cM.getConstant(38);

            lBlHeadline.Text = cM.getConstant(15);
            lBlProgressReport.Text = cM.getConstant(16);
            lBlProjectId.Text = cM.getConstant(17);
            lBlScannerStatus.Text = cM.getConstant(86);
            // The scanner status shows "not selected" text unless a source name is known.
            if (selectedScanner.Trim().Length == 0) {
                lBlActualScannerStatus.Text = cM.getConstant(88);
            }
            else {
                lBlActualScannerStatus.Text = string.Format("{0} {1}", selectedScanner, cM.getConstant(87));
            }
            lBlProjectBaseDir.Text = cM.getConstant(19);
            lBlNoFirstStrip.Text = cM.getConstant(20);
            lBlNoScansToDo.Text = cM.getConstant(21);
            lBlStillToDo.Text = cM.getConstant(22);
            lBlEstimatedEnd.Text = cM.getConstant(23);
            lBlStripPositioning.Text = cM.getConstant(24);
            lblStripPosCycles.Text =cM.getConstant(37);
            // The placeholder entry is added only to an empty progress list, so existing entries
            // survive a language change.
            if (lBxProgress.Items.Count < 1) {
                lBxProgress.Items.Clear();
                lBxProgress.Items.Add(cM.getConstant(25));
            }

            lBlScreenInput.Text = cM.getConstant(83);
            lBlScanControl.Text = cM.getConstant(84);

            showIniFileContentToolStripMenuItem.Text = cM.getConstant(101);
            showIniFileContentToolStripMenuItem.Enabled = false;

            fileToolStripMenuItem.Text = cM.getConstant(1);
            settingsToolStripMenuItem.Text = cM.getConstant(2);
            helpToolStripMenuItem.Text = cM.getConstant(3);

            selectScannerToolStripMenuItem.Text = cM.getConstant(4);
            selectScannerToolStripMenuItem.Enabled = false;
            testscanPreviewToolStripMenuItem.Text = cM.getConstant(5);
            testscanPreviewToolStripMenuItem.Enabled = false;
            startScanningToolStripMenuItem.Text = cM.getConstant(6);
            startScanningToolStripMenuItem.Enabled = false;
            changeLanguageToolStripMenuItem.Text = cM.getConstant(8);
            exitToolStripMenuItem.Text = cM.getConstant(7);

            transportSettingsToolStripMenuItem.Text = cM.getConstant(9);
            transportSettingsToolStripMenuItem.Enabled = false;
            scannersettingsToolStripMenuItem.Text = cM.getConstant(10);
            scannersettingsToolStripMenuItem.Enabled = false;

            aboutCineStripScannerToolStripMenuItem.Text = cM.getConstant(13);
            helpToolStripMenuItem1.Text = cM.getConstant(12);

            cBxShutdownPC.Text = cM.getConstant(11);
        }

        /// <summary>
        /// Copies one project's stored values into the form and static fields; PrepareComponent,
        /// btnEnter_Click and btnReset_Click call it after opening or reloading a file.
        /// </summary>
        public void LoadParmFileValues(ParameterFile theParmFile) {
            stripsToProcess = theParmFile.GetParmFieldAsString("stripsToProcess");
            // A blank count makes btnAdjust_Click fill in the next strip number instead; the count
            // box keeps its current text.
            if (stripsToProcess.Trim().Length == 0) {
                btnAdjust_Click(this, null);
            }
            else {
                tBxNoScansToDo.Text = stripsToProcess;
            }
            stripAdvance = theParmFile.GetParmFieldAsString("numberCycles");
            // A blank count or "-1" shows 0 cycles in the advance box.
            if (stripAdvance.Trim().Length == 0 || stripAdvance.Trim().CompareTo("-1") == 0) {
                tBxAdvance.Text = "0";
            }
            else {
                tBxAdvance.Text = stripAdvance;
            }
            useUSM = theParmFile.GetParmFieldAsString("useUSM");
            // Non-positive values fall back to 3, 3 and 7; text that cannot be converted, a blank
            // field included, switches sharpening off for this session.
            try {
                radius = (float)Convert.ToDecimal(theParmFile.GetParmFieldAsString("usmRadius"));
                if (radius <= 0) {
                    radius = 3F;
                }
                contrast = (float)Convert.ToDecimal(theParmFile.GetParmFieldAsString("usmContrast"));
                if (contrast <= 0) {
                    contrast = 3F;
                }
                threshold = Convert.ToInt32(theParmFile.GetParmFieldAsString("usmThreshold"));
                if (!(threshold > 0)) {
                    threshold = 7;
                }
            }
            catch (Exception) {
                useUSM = "off";
            }
            String jpgQuality = theParmFile.GetParmFieldAsString("jpgQuality");
            // A blank or non-positive JPEG quality becomes 80.
            if (jpgQuality.Trim().Length < 1) {
                jpgQuality = "80";
            }
            theJpgQuality = Convert.ToInt32(jpgQuality);
            if (theJpgQuality < 1) {
                theJpgQuality = 80;
            }
            reqStorage = theParmFile.GetParmFieldAsString("reqStorage");

            stripFileNameExt = theParmFile.GetParmFieldAsString("imageFormat").Trim();
            // These flags record only whether the fields are blank; btnEnter_Click reads them.
            if (theParmFile.GetParmFieldAsString("Fullstep").Trim().Length < 1) {
                noStepType = true;
            }
            else {
                noStepType = false;
            }
            if (theParmFile.GetParmFieldAsString("videoType").Trim().Length < 1) {
                noVideoType = true;
            }
            else {
                noVideoType = false;
            }
            this.Validate();
        }

        private void scannersettingsToolStripMenuItem_Click(object sender, System.EventArgs e) {
            int wMax, transDefWidth;
            Point fPosition;

            // The settings window goes right of this window plus the transport window's width;
            // e.g. X 100, width 781 and transport width 410 give 1293, and on a 1280-pixel screen
            // that is replaced by 1280 minus the window width.
            wMax = this.Location.X + Width;
            if (theTransDefWindow == null) {
                transDefWidth = 0;
            }
            else {
                transDefWidth = theTransDefWindow.Width;
            }
            wMax = wMax + 2 + transDefWidth;
            // On first opening no width is known yet, so a fixed 360 pixels from the screen's
            // right edge is used.
            if (theScannerSettingsWindow == null) {
                wMax = screenwidth - 360;
            }
            else {
                if (wMax > screenwidth) {
                    wMax = screenwidth - theScannerSettingsWindow.Width;
                }
            }
            // A project id is required because the settings window works on the project's file.
            if (tBxProjectId.Text.Trim().Length == 0) {
                tBxMessages.Text = cM.getMessage(5);
            }
            else {
                fPosition = new Point(wMax, this.Location.Y);
                if (theScannerSettingsWindow == null) {
                    theScannerSettingsWindow = new ScannerSettings(this);
                }
                theScannerSettingsWindow.Show();
                theScannerSettingsWindow.Location = fPosition;
            }
        }

        /// <summary>
        /// Mirrors scannersettingsToolStripMenuItem_Click with the windows swapped and 410 pixels
        /// as the first-opening offset.
        /// </summary>
        private void transportSettingsToolStripMenuItem_Click(object sender, System.EventArgs e) {
            int wMax, scannerSettingsWidth;
            Point fPosition;
            
            wMax = this.Location.X + Width;
            if (theScannerSettingsWindow == null) {
                scannerSettingsWidth = 0;
            }
            else {
                scannerSettingsWidth = theScannerSettingsWindow.Width;
            }
            wMax = wMax + 2 + scannerSettingsWidth;

            if (theTransDefWindow == null) {
                wMax = screenwidth - 410;
            }
            else {
                if (wMax > screenwidth) {
                    wMax = screenwidth - theTransDefWindow.Width;
                }
            }

            if (tBxProjectId.Text.Trim().Length == 0) {
                tBxMessages.Text = cM.getMessage(5);
            }
            else {
                fPosition = new Point(wMax, this.Location.Y);
                if (theTransDefWindow == null) {
                    theTransDefWindow = new TransportDefinition(this);
                }
                theTransDefWindow.Show();
                theTransDefWindow.Location = fPosition;
            }
        }

        /// <summary>
        /// Opens the data source manager, lets the user pick a source, then enables the scan
        /// controls and opens the source once more through testScanPreviewToolStripMenuItem_Call
        /// without acquiring.
        /// </summary>
        private void selectScannerToolStripMenuItem_Click(object sender, System.EventArgs e) {
            bool isOpen = false;
            bool isOpen2 = false;
            
            try {
                isOpen = _twain.OpenDSM();
            }
            catch (Exception aEx) {
                tBxMessages.Text = "OpenDSM failed when initializing the application. Is a Data Source Manager installed? Ex=" + aEx;
                isOpen = false;
            }
            if (isOpen) {
                try {
                    // The source is closed before it is opened, and the result of the close is
                    // overwritten by the result of the open.
                    isOpen2 = _twain.CloseDataSource();
                    isOpen2 = _twain.OpenDataSource();
                    if (isOpen2) {
                        _twain.SelectSource();
                        // theParmFile must be set here; an exception anywhere in this block lands
                        // in the catch below, which marks the scanner as not ready.
                        useUSM = theParmFile.GetParmFieldAsString("useUSM");
                        if (useUSM.Contains("on")) {
                            if (is32Bit) {
                                tBxMessages.Text = cM.getMessage(39);
                            }
                        }
                        _twain.OpenDataSource();
                        selectedScanner = _twain.GetSourceProductName((_twain.SourceIndex));
                        lBlActualScannerStatus.Text = string.Format("{0} {1}", selectedScanner, cM.getConstant(87));
                        lBlScannerStatus.Text = cM.getConstant(86);
                        _testMIEnabled = true;
                        testscanPreviewToolStripMenuItem.Enabled = _testMIEnabled;
                        transportSettingsToolStripMenuItem.Enabled = true;
                        scannersettingsToolStripMenuItem.Enabled = true;
                        testscanPreviewToolStripMenuItem.Enabled = true;
                        startScanningToolStripMenuItem.Enabled = true;
                        btnStart.Enabled = true;
                        btnPause.Enabled = true;
                        btnResume.Enabled = true;
                        btnStop.Enabled = true;
                        tBxMessages.Text = cM.getMessage(40);
                        // Passing false sets doAcquire to false, so the call only opens the
                        // source.
                        testScanPreviewToolStripMenuItem_Call(false);
                    }
                    else {
                        lBlScannerStatus.Text = cM.getConstant(126);
                        lBlActualScannerStatus.Text = cM.getConstant(88) + " - " + cM.getConstant(126) + " ?";
                        transportSettingsToolStripMenuItem.Enabled = false;
                        scannersettingsToolStripMenuItem.Enabled = false;
                        testscanPreviewToolStripMenuItem.Enabled = false;
                        startScanningToolStripMenuItem.Enabled = false;
                        btnStart.Enabled = false;
                        btnPause.Enabled = false;
                        btnResume.Enabled = false;
                        btnStop.Enabled = false;
                        tBxMessages.Text = cM.getConstant(88);
                    }
                }
                catch (Exception aEx) {
                    Console.WriteLine("727 ex =" + aEx);
                    lBlScannerStatus.Text =  cM.getConstant(126);
                    lBlActualScannerStatus.Text = cM.getConstant(88) + " - " + cM.getConstant(126) + " ?";
                    btnStart.Enabled = false;
                    btnPause.Enabled = false;
                    btnResume.Enabled = false;
                    btnStop.Enabled = false;
                    tBxMessages.Text = cM.getConstant(88);
                }
            }
        }

        private void testScanPreviewToolStripMenuItem_Call(bool hideGui) {
            // The argument is stored in doAcquire, so false opens the source without scanning.
            doAcquire = hideGui;
            testScanPreviewToolStripMenuItem_Click(this, null);
        }

        /// <summary>
        /// Marks the scan as a preview, so _twain32_EndXfer draws it without saving, and re-opens
        /// the source before the optional Acquire.
        /// </summary>
        private void testScanPreviewToolStripMenuItem_Click(object sender, System.EventArgs e) {
            bool isOpen = false;
            testScanActive = true;
            try {
                _twain.CloseDataSource();
                try {
                    isOpen = _twain.OpenDataSource();
                }
                catch (Exception aEx1) {
                    Console.WriteLine("747 OpenDataSourceException = " + aEx1);
                    isOpen = false;
                }
                if (isOpen) {
                    startScanningToolStripMenuItem.Enabled = true;
                    if (doAcquire) {
                        try {
                            _twain.Acquire();
                        }
                        catch (Exception aEx2) {
                            Console.WriteLine("762 Acquire Exception = " + aEx2);
                        }
                    }
                    else {
                        // No acquisition this time; doAcquire is reset so the next menu click
                        // scans.
                        _scanMIEnabled = true;
                        doAcquire = true;
                    }
                }
                else {
                    tBxMessages.Text = cM.getMessage(30);
                }
            }
            catch (Exception) {
                startScanningToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Switches to the transmissive light path before reading the bed size, and returns height
        /// at index 0 and width at index 1.
        /// </summary>
        public float[] GetTPUDimensions() {
            float[] dimensions = new float[2];
            _twain.Capabilities.LightPath.Set(TwLP.Transmissive);
            physicalHeight = (float) _twain.Capabilities.PhysicalHeight.GetCurrent();
            physicalWidth = (float) _twain.Capabilities.PhysicalWidth.GetCurrent();
            dimensions[0] = physicalHeight;
            dimensions[1] = physicalWidth;
            return dimensions;
        }

        /// <summary>
        /// Resolves the run's numbers from the boxes and the parameter file, then starts the first
        /// scan with startScanning; a missing first-strip number or an unconvertible cycle or delay
        /// value stops it before scanning.
        /// </summary>
        private void startScanningToolStripMenuItem_Click(object sender, System.EventArgs e) {
            bool errNumeric = false;
            doAcquire = true;
            String aMessage = "";

            if (tBxNoScansToDo.Text.Trim().Length == 0) {
                // An empty count box takes the stored count, or 1 when that is blank or "0".
                stripsToProcess = theParmFile.GetParmFieldAsString("stripsToProcess");
                if (stripsToProcess.Trim().Length == 0 || stripsToProcess.Trim().CompareTo("0") == 0) {
                    tBxNoScansToDo.Text = "1";
                }
                else {
                    tBxNoScansToDo.Text = stripsToProcess;
                }
                aMessage = cM.getMessage(38);
            }
            if (tBxNoFirstStrip.Text.Trim().Length == 0) {
                tBxMessages.Text = cM.getMessage(29);
            }
            else {
                try {
                    // Drops the newest progress entry; the catch covers an empty list.
                    lBxProgress.Items.RemoveAt(0);
                }
                catch (Exception) {
                }
                testScanActive = false;
                try {
                    startStripNoInt = Convert.ToInt32(tBxNoFirstStrip.Text.Trim());
                }
                catch (Exception) {
                    startStripNoInt = 0;
                    tBxNoFirstStrip.Text = "0";
                }
                try {
                    stripsToProcessInt = Convert.ToInt32(tBxNoScansToDo.Text.Trim());
                }
                catch (Exception) {
                    stripsToProcessInt = 1;
                    tBxNoScansToDo.Text = "1";
                }
                // E.g. base folder "C:\Scans" and id "ABCD" give "C:\Scans\ABCD\STRIPS\ABCD", to
                // which prepareTargetFileName adds "0042.bmp".
                stripFileIdRoot = projectsFolder + bs + projectsId + @"\STRIPS\" + projectsId;

                stripFileNameExt = theParmFile.GetParmFieldAsString("imageFormat");

                isFullstepS = theParmFile.GetParmFieldAsString("Fullstep");
                if (isFullstepS.Contains("true")) {
                    isFullstep = true;
                }
                else {
                    isFullstep = false;
                }

                // A cycle or delay value that cannot be converted sets errNumeric, which replaces
                // the start message with an error and skips scanning.
                try {
                    nrCycles = Convert.ToInt32(theParmFile.GetParmFieldAsString("numberCycles").Trim());
                }
                catch (Exception) {
                    nrCycles = 0;
                    errNumeric = true;
                }
                try {
                    delay = Convert.ToInt32(theParmFile.GetParmFieldAsString("stepDelay"));
                }
                catch (Exception) {
                    delay = 12;
                    errNumeric = true;
                }
                // The run starts at the first strip; _startTime is the base for the end estimate.
                actstripProcessedInt = startStripNoInt;
                _startTime = DateTime.Now;
                tBxMessages.Text = aMessage + " " + cM.getMessage(31) + "  " + _startTime;
                if (errNumeric) {
                    tBxMessages.Text = cM.getMessage(41);
                }
                else {
                    startScanning(startStripNoInt);
                }
            }
        }

        /// <summary>
        /// Reads the strip layout from the parameter file, converts it to inches when the units
        /// contain "mm", and reports whether the left offset plus length fits within the
        /// physicalHeight argument.
        /// </summary>
        private bool PrepareScanParameters(float physicalWidth, float physicalHeight) {
            bool success = false;
            imgHeightF = theParmFile.GetParmFieldAsFloat("stripHeight");
            imgWidthF = theParmFile.GetParmFieldAsFloat("stripLength");
            imgYF = theParmFile.GetParmFieldAsFloat("stripFromTop");
            imgFromLeftF = theParmFile.GetParmFieldAsFloat("stripFromLeft");
            selectedResolution = theParmFile.GetParmFieldAsFloat("stripResolution");
            stripNoFrames = theParmFile.GetParmFieldAsInt32("stripNoFrames");
            stripOverlapFrames = theParmFile.GetParmFieldAsInt32("overlapFrames");


            // The TPU width is read as an integer and stored as a float.
            tpuWidthF = theParmFile.GetParmFieldAsInt32("tpuWidth");

            int topOfPage = 0;

            String negType = cM.getConstant(123);
            String posType = cM.getConstant(44);
            // topOfPage is 0, so the left offset is the file's "stripFromLeft" value unchanged.
            float fromLeft = topOfPage + imgFromLeftF;
            imgXF = fromLeft;
            actualUnits = theParmFile.GetParmFieldAsString("units");
            if (actualUnits.Contains("mm")) {
                // E.g. stripLength 150 mm times 0.03937 gives 5.9055 in; with stripFromLeft 10 mm
                // (0.3937 in) the right edge is at 6.2992 in.
                imgHeightFC = imgHeightF * mmToInch;
                imgWidthFC = imgWidthF * mmToInch;
                imgYFC = imgYF * mmToInch;
                imgXFC = imgXF * mmToInch;
            }
            else {
                imgHeightFC = imgHeightF;
                imgWidthFC = imgWidthF;
                imgYFC = imgYF;
                imgXFC = imgXF;
            }
            // Returns false when that right edge passes physicalHeight; e.g. 6.2992 against 8.5
            // passes.
            if (imgXFC + imgWidthFC > physicalHeight) {
                success = false;
            }
            else {
                success = true;
            }
            Console.WriteLine("960 strip top border = " + imgYFC + ", left border = " + imgXFC + ",  right border = " + (imgXFC + imgWidthFC));
            return success;
        }

        /// <summary>
        /// Shows the selector modally, stores the chosen language, and drops the selector so a
        /// fresh one is built next time.
        /// </summary>
        private void changeLanguageToolStripMenuItem_Click(object sender, System.EventArgs e) {
            if (theLangSelector == null) {
                theLangSelector = new SelectLanguage(specifiedLanguage);
            }
            theLangSelector.ShowDialog();
            specifiedLanguage = theLangSelector.getSelectedLanguage();
            theLangSelector = null;
        }

        private void showIniFileContentToolStripMenuItem_Click(object sender, EventArgs e) {
            string parmInfo = "";
            tBxMessages.Text = "";
            string title = actProjectFolder + @"\parmINI.txt   -   ";
            // Shows the project's parameter text in a message box titled with the path of
            // parmINI.txt.
            parmInfo = theParmFile.getParmString();
            MessageBox.Show(parmInfo, title + " " + cM.getConstant(47), 
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // doCleanup saves and closes the parameter file before the form is disposed.
            doCleanup();
            Dispose();
        }

        private void aboutCineStripScannerToolStripMenuItem_Click(object sender, EventArgs e) {
            theAboutWindow = new About();
            theAboutWindow.Show();
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e) {
            theHelpWindow = new CineStripScannerHelp(this, this.Width, installationDirectory);
            theHelpWindow.Show();
        }

        /// <summary>
        /// Downloads the version text, takes what follows "CineStripScanner:" up to the next
        /// newline or the end of the reply, and compares it with theActVersion as strings; a
        /// greater text reports an update, and any failure reports getMessage(55).
        /// </summary>
        private void testForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                _aReply = "";
                _aReply = _client.DownloadString(AvailVersionUrl);
                // 17 is the length of the "CineStripScanner:" marker, so the position lands on the
                // first character after the colon.
                _cssProPosition = _aReply.IndexOf("CineStripScanner:") + 17;
                _cssProCrLf = _aReply.IndexOf(CineStripScanner.NewLine, _cssProPosition);
                if (_cssProCrLf < 0) {
                    _cssProCrLf = _aReply.Length;
                }
                _versionText = _aReply.Substring(_cssProPosition, _cssProCrLf - _cssProPosition);
                if (_versionText.Trim().CompareTo(theActVersion.Trim()) > 0) {
                    tBxMessages.Text = cM.getMessage(54) + " Internet Version = " + _versionText;
                }
                else {
                    tBxMessages.Text = cM.getMessage(53) + " Internet Version = " + _versionText;
                }
            }
            catch (Exception) {
                tBxMessages.Text = cM.getMessage(55);
            }
        }

       /// <summary>
       /// Proposes the first strip number as one past the highest saved strip of this project,
       /// creating the STRIPS folder and proposing "0000" when it does not exist yet.
       /// </summary>
       private void btnAdjust_Click(object sender, System.EventArgs e) {
            string lastFileName = " ";
            int nrFiles = 0;
            string projId = tBxProjectId.Text.Trim();
            string projBaseFolder = tBxProjBaseFolder.Text.Trim();
            DirectoryInfo stripFolderInfo;
            tBxMessages.Text = "";
            // Base folders shorter than three characters count as missing.
            if (projBaseFolder.Length < 3) {
                projBaseFolder = "";
            }
            if (projId.Length == 0 || projBaseFolder.Length == 0) {
                tBxMessages.Text = cM.getMessage(2);
            }
            else {
                // Upper-casing happens for projectsId only. The file search below uses projId as
                // typed and compares it without regard to case.
                projectsId = tBxProjectId.Text.Trim().ToUpper();
                String stripFileExt = theParmFile.GetParmFieldAsString("imageFormat").Trim();
                projectsFolder = tBxProjBaseFolder.Text.Trim();
                stripFolder = setStripFolder();
                stripFolderInfo = new DirectoryInfo(stripFolder);
                // if the strip folder does not exist yet, create it
                if (!stripFolderInfo.Exists) {
                    stripFolderInfo.Create();
                    nrFiles = 0;
                    lastFileName = nulls;
                    tBxNoFirstStrip.Text = lastFileName;
                }
                else {
                    // The file names are sorted and passed to getHighestStripNr together with the
                    // id and the stored image format.
                    string[] fieldArray = Directory.GetFiles(stripFolder);
                    Array.Sort(fieldArray);
                    nrFiles = fieldArray.Length;
                    lastFileName = getHighestStripNr(ref fieldArray, nrFiles, projId, stripFileExt);
                    tBxNoFirstStrip.Text = lastFileName;
                }
            }
            tBxNoScansToDo.Select();
        }

        /// <summary>
        /// Keeps four digits. For example, "0041" becomes 42, "000042" and then "0042". Values stop
        /// at 9999, and empty or non-numeric text counts as 0.
        /// </summary>
        private void btnPlus1_Click(object sender, EventArgs e) {
            string lastFileName = " ";
            int nrFiles = 0;
            lastFileName = tBxNoFirstStrip.Text;
            // TryParse leaves nrFiles at 0 when the text does not convert.
            Int32.TryParse(lastFileName, out nrFiles);
            if (nrFiles < 9999) {
                nrFiles = nrFiles + 1;
                lastFileName = nulls + Convert.ToString(nrFiles).Trim();
                int len = lastFileName.Length;
                lastFileName = lastFileName.Substring(len - 4);
            }
            tBxNoFirstStrip.Text = lastFileName;
        }

        /// <summary>
        /// Mirrors btnPlus1_Click downwards, e.g. "0042" becomes "0041"; at 0, or with text that
        /// does not convert, the box is left unchanged.
        /// </summary>
        private void btnMinus1_Click(object sender, EventArgs e) {
            string lastFileName = " ";
            int nrFiles = 0;
            lastFileName = tBxNoFirstStrip.Text;
            Int32.TryParse(lastFileName, out nrFiles);
            if (nrFiles > 0) {
                nrFiles = nrFiles - 1;
                lastFileName = nulls + Convert.ToString(nrFiles).Trim();
                int len = lastFileName.Length;
                lastFileName = lastFileName.Substring(len - 4);
            }
            tBxNoFirstStrip.Text = lastFileName;
        }

        /// <summary>
        /// Clears the input boxes and the progress list; the parameter file and fields keep their
        /// values.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e) {
            tBxMessages.Text = "";
            tBxProjectId.Text = "";
            tBxProjBaseFolder.Text = "";
            tBxNoFirstStrip.Text = "";
            tBxNoScansToDo.Text = "";
            tBxStillToDo.Text = "";
            tBxEstimatedEnd.Text = cM.getConstant(38);
            tBxAdvance.Text = "0";
            lBxProgress.Items.Clear();
            lBxProgress.Items.Add(DateTime.Now + "  -  " + cM.getConstant(25));
        }

        /// <summary>
        /// Lets the user pick the base folder and writes it to FilmProjDir.txt, which
        /// PrepareComponent reads at the next start; a cancel writes an empty line there.
        /// </summary>
        private void btnFind_Click(object sender, System.EventArgs e) {
            if (projectsFolder.Trim().Length < 3) {
                projectsFolder = "";
            }
            FolderBrowserDialog theDialog = new FolderBrowserDialog();
            theDialog.ShowNewFolderButton = true;
            DialogResult result = theDialog.ShowDialog();
            if (result == DialogResult.OK) {
                projectsFolder = theDialog.SelectedPath;
            }
            else {
                projectsFolder = "";
            }
            String filmProjDirName = installationDirectory + bs + "FilmProjDir.txt";
            System.IO.StreamWriter fileOut = new System.IO.StreamWriter(filmProjDirName);
            fileOut.WriteLine(projectsFolder);
            fileOut.Flush();
            fileOut.Close();
            tBxProjBaseFolder.Text = projectsFolder.Trim();
        }

        private void btnPause_Click(object sender, System.EventArgs e) {
            // Pause only acts on a running scan: the current scan finishes, and the next
            // startScanning call sees 'P', logs the pause and acquires nothing.
            if (_scanStatus == 'A') {
                _scanStatus = 'P';
                btnResume.Select();
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e) {
            // Reloads the stored values, then recomputes the next free strip number from the files
            // on disk.
            LoadParmFileValues(theParmFile);
            btnAdjust_Click(this, null);
        }

        private void btnResume_Click(object sender, System.EventArgs e) {
            if (_scanStatus == 'P') {
                _scanStatus = 'R';
                // actstripProcessedInt was already incremented after the last scan, so it names
                // the next strip.
                startScanning(actstripProcessedInt);
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e) {
            bool success1 = true;
            bool success2 = true;
            // The id is stored upper-cased, and an empty count is stored and shown as "0".
            projectsId = tBxProjectId.Text.Trim().ToUpper();
            projectsFolder = tBxProjBaseFolder.Text.Trim();
            stripsToProcess = tBxNoScansToDo.Text.Trim();
            if (stripsToProcess.Trim().Length == 0) {
                stripsToProcess = "0";
                tBxNoScansToDo.Text = stripsToProcess;
            }
            _setParmFieldRes = theParmFile.SetParmFieldFromString(projectsId, "projectId");
            if (_setParmFieldRes < 1) {
                success1 = false;
            }
            _setParmFieldRes = theParmFile.SetParmFieldFromString(projectsFolder, "projectsFolder");
            if (_setParmFieldRes < 1) {
                success1 = false;
            }
            _setParmFieldRes = theParmFile.SetParmFieldFromString(stripsToProcess, "stripsToProcess");
            if (_setParmFieldRes < 1) {
                success2 = false;
            }
            // A failed field is reported, but the file is still written with the fields that did
            // succeed.
            if (!success1 || !success2) {
                tBxMessages.Text = cM.getMessage(43);
            }
            theParmFile.WriteParmFile();
        }

        /// <summary>
        /// Applies the open settings windows through their verify buttons, warns when the first
        /// strip number would not be above the highest saved one, then validates the input and
        /// starts the run.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e) {
            string  aMessage = "";
            int nrFiles = 0;
            int subStart, subLen;
            string lastFileName = " ";
            string actFileName = " ";
            string providedInput = nulls;
            DialogResult res = DialogResult.Yes;
            // The settings windows' values are applied only through their verify handlers, so they
            // are pressed here for any window that exists.
            if (theScannerSettingsWindow == null) {
            }
            else {
                tBxMessages.Text = cM.getMessage(66);
                this.Validate();
                theScannerSettingsWindow.btnVerify_Click(this, null);
            }
            if (theTransDefWindow == null) {
            }
            else {
                theTransDefWindow.btnVerify_Click(this, null);
            }
            if (stripFolder.Length < 1) {
                tBxMessages.Text = cM.getMessage(5);
            }
            else {
                string[] fieldArray = Directory.GetFiles(stripFolder);
                 Array.Sort(fieldArray);
                nrFiles = fieldArray.Length;
                // Clearing crExists makes the first transfer of this run recompute the preview
                // geometry.
                crExists = false;
                if (nrFiles < 1) {
                    providedInput = nulls;
                    lastFileName = nulls;
                }
                else {
                    // The highest sorted file gives the last number, from the four characters
                    // before its last dot, e.g. "...\ABCD0042.bmp" gives "0042".
                    actFileName = fieldArray[nrFiles - 1];
                    int j = actFileName.LastIndexOf(".");
                    subStart = j - 4;
                    subLen = 4;
                    lastFileName = actFileName.Substring(subStart, subLen);
                }
                providedInput = tBxNoFirstStrip.Text.Trim().PadLeft(4, '0');
                // Compared as strings, so the box is padded to four digits as well. "5" becomes
                // "0005", which sorts before "0042" and gives the warning.
                if (lastFileName.CompareTo(providedInput) >= 0) {
                    // _twain32_EndXfer deletes an existing file of the same name before writing,
                    // so this question guards against overwriting saved strips.
                    res = MessageBox.Show(cM.getMessage(59), cM.getConstant(116), MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation);
                }
                if (res == DialogResult.Yes) {
                    _scanStatus = 'A';
                    btnStop.Enabled = true;
                    // verifyProvidedInput returns the captions of empty boxes; only an empty
                    // result starts scanning.
                    aMessage = verifyProvidedInput();
                    if (aMessage.Length < 1) {
                        startScanningToolStripMenuItem_Click(this, null);
                    }
                    else {
                        tBxMessages.Text = cM.getConstant(96) + aMessage;
                    }
                }
            }
        }

        /// <summary>
        /// Sets 'S' and calls startScanning, which logs the stop, puts the box number into its
        /// local copy and starts no acquisition.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e) {
            btnStop.Enabled = false;
            if ((_scanStatus == 'A') || (_scanStatus == 'P')) {
                _scanStatus = 'S';
                startScanning((startStripNoInt + stripsToProcessInt));
            }
            btnStart.Select();
        }

        /// <summary>
        /// Moves the strip backwards by the cycle count in the advance box, on a worker thread so
        /// the UI stays free while triggerArduino sleeps; a count of 0 or an empty box only shows a
        /// message.
        /// </summary>
        private void btnToLeft_Click(object sender, System.EventArgs e) {
            string aValue = "0";
            double cycles = 0;
            aValue = tBxAdvance.Text.Trim();
            if (aValue.Length == 0) {
                cycles = 0;
            }
            else {
                cycles = Convert.ToDouble(aValue);
            }
            if (cycles == 0) {
                tBxMessages.Text = cM.getMessage(13) + " " + cM.getMessage(15);
            }
            else {
                // The last argument true selects direction "B".
                _theMoveCmd = prepareArduino(cycles, delay, correction, isFullstep, true);
                MoveParms mp = new MoveParms(_theMoveCmd, transportTime);
                Thread toLeftThread = new Thread(triggerArduino);
                // passing value into thread
                toLeftThread.Start(mp);
            }
        }

        // move command: mode (F = fullstep, M = mixed step), direction (F/B),
        // 4-digit cycles, 4-digit delay and a 2-digit checksum, e.g. FF0004001206

        private void btnToRight_Click(object sender, EventArgs e) {
            // Same as btnToLeft_Click but with reverse false, i.e. direction "F".
            string aValue = "0";
            double cycles = 0;
            aValue = tBxAdvance.Text.Trim();
            if (aValue.Length == 0) {
                cycles = 0;
            }
            else {
                cycles = Convert.ToDouble(aValue.Trim());
            }
            if (cycles == 0) {
                tBxMessages.Text = cM.getMessage(13) + " " + cM.getMessage(15);
            }
            else {
                _theMoveCmd = prepareArduino(cycles, delay, correction, isFullstep, false);
                MoveParms mp = new MoveParms(_theMoveCmd, transportTime);
                Thread toRightThread = new Thread(triggerArduino);
                // passing value into thread
                toRightThread.Start(mp);
            }
        }

        public void showStepType(string aType) {
            // Shows " ", "M" or "F" as set by PrepareComponent.
            lblST.Text = aType;
        }

        private void CineStripScanner_FormClosing(object sender, FormClosingEventArgs e) {
        }

        /// <summary>
        /// Accepts exactly four characters as the id, points the folders at that project, swaps the
        /// parameter file when another project was open, and disables the scan menu items until a
        /// scanner is selected again.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e) {
            projectsId = tBxProjectId.Text.Trim();
            if (projectsId.Length != 4) {
                tBxMessages.Text = cM.getMessage(5);
                btnAdjust.Enabled = false;
            }
            else {
                tBxMessages.Text = "";
                btnAdjust.Enabled = true;
                actProjectFolder = projectsFolder + @"\" + projectsId.Trim();
                stripFolder = actProjectFolder + bs + "STRIPS" + bs;
                selectScannerToolStripMenuItem.Enabled = true;
                showIniFileContentToolStripMenuItem.Enabled = true;
                
                transportSettingsToolStripMenuItem.Enabled = false;
                scannersettingsToolStripMenuItem.Enabled = false;
                testscanPreviewToolStripMenuItem.Enabled = false;
                startScanningToolStripMenuItem.Enabled = false;
                // The file of a project entered before is written and closed, so the one entered
                // now is opened in its place.
                if(theParmFile != null && theParmFile.parmFileURL != actProjectFolder + bs + ParameterFile.parmFileName) {
                    theParmFile.WriteParmFile();
                    theParmFile.CloseParmFile();
                    theParmFile = null;
                }
                if(theParmFile == null) {
                    provideStripDirectory(projectsFolder, projectsId);
                    theParmFile = new ParameterFile(actProjectFolder);
                    LoadParmFileValues(theParmFile);
                }
                // A blank video or step type in the file is reported before anything else.
                if(noVideoType || noStepType) {
                    tBxMessages.Text = cM.getMessage(8);
                }
                else {
                    if(selectedScanner.Trim().Length>0) {
                        tBxNoFirstStrip.Select();
                    }
                    else {
                        tBxMessages.Text = cM.getConstant(88);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the scanner settings window at this window's right edge and the transport window
        /// just below it, or at that edge when there is no settings window.
        /// </summary>
        private void CineStripScanner_LocationChanged(object sender, EventArgs e) {
            Point p1, p2;
            if (theScannerSettingsWindow == null) {
                p2 = new Point(this.Location.X + this.Width, this.Location.Y);
            }
            else {
             p1 = new Point(this.Location.X + this.Width, this.Location.Y);
             p2 = new Point(this.Location.X + this.Width, this.Location.Y + theScannerSettingsWindow.Height);
             theScannerSettingsWindow.Location = p1;
            }
            if (theTransDefWindow == null) {           
            }
            else {
                theTransDefWindow.Location = p2;
            }
        }

        /// <summary>
        /// returns the image encoder for the given mime type
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        private static ImageCodecInfo GetEncoderInfo(String mimeType) {
            // Linear search of the installed GDI+ encoders by MIME type; returns null when none
            // matches.
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j) {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Creates and opens the port at 9600 baud only when no port object exists; on an access
        /// error the object stays set but unopened, and the next write fails into triggerArduino's
        /// catch, which drops it.
        /// </summary>
        private void OpenPort(String aPortName) {
            if (_activePort == null) {
                _activePort = new SerialPort(aPortName);
                _activePort.PortName = aPortName;
                _activePort.BaudRate = 9600;
                try {
                    if (!_portIsOpen) {
                        _activePort.Open();
                        _portIsOpen = true;
                    }
                }
                catch (UnauthorizedAccessException ex) {
                    Console.WriteLine("1502 UnauthorizedAccesssException =" + ex);
                }
            }
        }

        /// <summary>
        /// Closes and forgets the port, so the next move opens it again.
        /// </summary>
        private void ClosePort() {
            if (_activePort != null) {
                _activePort.Close();
                _portIsOpen = false;
                _activePort = null;
            }
        }

        /// <summary>
        /// Builds the move command as mode, direction, four-digit cycles, four-digit delay and a
        /// two-digit checksum, and sets transportTime as a side effect.
        /// </summary>
        private string prepareArduino(double cycles, int delay, int correction, bool fullstep, bool reverse) {
            string arduinoCmd = "";
            string chkSumDigits = "00";
            int chkSum = 0;
            int chkstpMode = 0;
            int chkToLeftRight = 0;

            int cyclesDigitSum = 0;
            int delayDigitSum = 0;

            int digit;
            double uncorrectedTime;

            string theMode, theDirect;
            
            // Digit sums need both values to print as plain digits; a non-digit character makes
            // Convert.ToInt32 throw, and only the first four characters count.
            string newCycles = cycles.ToString().PadLeft(4, '0');
            string newDelay = delay.ToString().PadLeft(4, '0');

            if (fullstep) {
                theMode = "F";
                chkstpMode = 1;
            }
            else {
                theMode = "M";
                chkstpMode = 2;
            }

            if (reverse) {
                theDirect = "B";
                chkToLeftRight = 3;
            }
            else {
                theDirect = "F";
                chkToLeftRight = 4;
            }

            // transport time in ms: cycles * (delay + single cycle time),
            // reduced by the correction when it is large enough
            uncorrectedTime = cycles * ((double)delay + (double)singleCycle);

            // E.g. 4 cycles with delay 12 give 4 × 112 = 448 ms, kept as is; 20 cycles give 2240
            // ms, which exceeds 1005, so 1240 ms remain.
            if (uncorrectedTime > (correction + 5)) {
                transportTime = (int)(uncorrectedTime - correction);
            }
            else {
                transportTime = (int)(uncorrectedTime);
            }
            // some calculations preparing the checkSum value
            cyclesDigitSum = 0;
            for (int i = 0; i < 4; i++) {
                digit = Convert.ToInt32(newCycles.Substring(i, 1));
                cyclesDigitSum = cyclesDigitSum + digit;
            }

            delayDigitSum = 0;
            for (int i = 0; i < 4; i++) {
                digit = Convert.ToInt32(newDelay.Substring(i, 1));
                delayDigitSum = delayDigitSum + digit;
            }

            // Checksum is mode value (F 1, M 2) plus direction value (B 3, F 4) plus both digit
            // sums; e.g. M, F, "0004", "0012" gives 2 + 4 + 4 + 3 = 13 and the command
            // "MF0004001213".
            chkSum = chkstpMode + chkToLeftRight + cyclesDigitSum + delayDigitSum;
            chkSumDigits = chkSum.ToString().PadLeft(2, '0');

            arduinoCmd = theMode + theDirect + newCycles + newDelay + chkSumDigits;
            return arduinoCmd;
        }

        /// <summary>
        /// Thread body that writes one command line and then sleeps for the wait time, so a caller
        /// that joins the thread resumes only after the move time has passed.
        /// </summary>
        private void triggerArduino(object aMoveParm) {
            MoveParms mps = (MoveParms)aMoveParm;
            string newAMove = mps.moveCmd;
            int waitTime = mps.waitTime;
            string thePort;
            // Opens the port lazily from the project's "selectedPort" field. A port that could not
            // be opened or written is closed and dropped, so the next move opens it again.
            try {
                if (_activePort == null) {
                    thePort = theParmFile.GetParmFieldAsString("selectedPort");
                    OpenPort(thePort);
                }

                _activePort.WriteLine(newAMove);
                _activePort.DiscardInBuffer();
            }
            catch (Exception ex) {
                Console.WriteLine("1522 triggerArduino Exception =" + ex);
                ClosePort();
            }

            // The sleep happens even after a failed write, so the caller still waits the full
            // time.
            Thread.Sleep(waitTime);
        }

        /// <summary>
        /// Average seconds per finished strip times the strips left, added to the time of the last
        /// scan; e.g. 300 s for 3 strips and 7 left give 700 s after _actualTime.
        /// </summary>
        private DateTime calculateEndTime(int alreadyDone, int stillToDo) {
            DateTime calcTimeEnd;
            double timePast = DateTime.Now.Subtract(_startTime).TotalSeconds;
            double tempTime = timePast / alreadyDone;
            double calcTimeSeconds = tempTime * stillToDo;
            calcTimeEnd = _actualTime.AddSeconds(calcTimeSeconds);
            return calcTimeEnd;
        }

        public void changeLanguage(String aLanguage) {
            // InitializeValues also resets the enabled state of buttons and menu items.
            InitializeValues(aLanguage);
            this.Validate();
        }

        /// <summary>
        /// Creates the project folder and its STRIPS folder when missing, sets stripDirectoryName,
        /// and returns whether STRIPS already existed.
        /// </summary>
        private bool provideStripDirectory(String aFolder, String projId) {
            bool alreadyExists = true;
            String projectDirectoryName = aFolder + @"\" + projId.Trim();
            stripDirectoryName = aFolder + @"\" + projId.Trim() + @"\STRIPS\";

            DirectoryInfo projDirectory = new DirectoryInfo(projectDirectoryName);
            if (projDirectory.Exists) {
            }
            else {
                projDirectory.Create();
            }

            DirectoryInfo stripsDirectory = new DirectoryInfo(stripDirectoryName);
            if (stripsDirectory.Exists) {
                alreadyExists = true;
            }
            else {
                stripsDirectory.Create();
                alreadyExists = false;
            }

            return alreadyExists;
        }

        /// <summary>
        /// Lets the settings windows finish, then saves the on-screen values through btnSave_Click
        /// and closes the parameter file.
        /// </summary>
        private void doCleanup() {
            if (theScannerSettingsWindow != null) {
                theScannerSettingsWindow.exitPgm();
            }
            if (theTransDefWindow != null) {
                theTransDefWindow.exitPgm();
            }
            if (theParmFile != null) {
                btnSave_Click(this, null);
                theParmFile.CloseParmFile();
            }
        }

        private void performShutdown() {
            doCleanup();
            // Saves first, then asks Windows to shut down, forcing applications closed after 10
            // seconds.
            Process.Start("shutdown.exe", "-s -f -t 10");
        }

        /// <summary>
        /// Scans the sorted file names for this project's strips and returns the number after the
        /// highest one as four digits, or "0000" when none match.
        /// </summary>
        private string getHighestStripNr(ref string[] fields, int nrFiles, string projID, string ext) {
            // find the highest strip number of the project and return the next one
            int nextStripNo, len;
            string fileNameEnd = "";
            string numSN = "";
            string maxStripNo = nulls;
            int nrProjtoScan = 0;
            nextStripNo = 0;
            for (int i = 0; i < nrFiles; i++) {
                len = fields[i].Length;
                // Assumes names shaped as four-character project id, four digits, dot and
                // three-character extension. For example, "ABCD0042.BMP" is 12 characters, so
                // fileNameEnd.Substring(4, 4) is "0042" and the result is "0043". Paths shorter
                // than 12 characters make Substring throw.
                fileNameEnd = fields[i].Substring(len - 12, 12);
                // The id is matched regardless of case, but the extension is case-sensitive, so
                // "bmp" does not match ".BMP".
                if (fileNameEnd.ToUpper().Contains(projID.ToUpper()) && fileNameEnd.Contains(ext)) {
                    nrProjtoScan++;
                    numSN = fileNameEnd.Substring(4, 4);
                    // Four-digit strings sort like the numbers they hold, so a string comparison
                    // finds the maximum.
                    if (numSN.CompareTo(maxStripNo) > 0) {
                        maxStripNo = numSN;
                    }
                }
            }
            if (nrProjtoScan == 0) {
                maxStripNo = nulls;
            }
            else {
                // Past 9999 the wrap is silent: 10000 becomes "000010000", and its last four
                // characters are "0000".
                nextStripNo = Convert.ToInt32(maxStripNo);
                nextStripNo++;
                numSN = nulls + Convert.ToString(nextStripNo).Trim();
                len = numSN.Length;
                maxStripNo = numSN.Substring(len - 4, 4);
            }
            return maxStripNo;
        }

        /// <summary>
        /// Built from the boxes without a trailing separator; Directory.GetFiles returns full paths
        /// either way.
        /// </summary>
        private string setStripFolder() {
            return tBxProjBaseFolder.Text.Trim() + bs + tBxProjectId.Text.Trim() + @"\STRIPS";
        }

        /// <summary>
        /// Returns the captions of empty input boxes joined with "; ", where an empty result means
        /// the input is usable, and also parses the first number and the count into their fields.
        /// </summary>
        private string verifyProvidedInput() {
            string invalidValues = "";
            invalidValues = "";
            if (tBxProjectId.Text.Trim().Length == 0) {
                invalidValues = invalidValues + cM.getConstant(17) + "; ";
            }
            if (tBxProjBaseFolder.Text.Trim().Length == 0) {
                stripDirectoryName = invalidValues = invalidValues + cM.getConstant(19) + "; ";
            }
            else {
                stripDirectoryName = tBxProjectId.Text.Trim() + @"\" + tBxProjectId.Text.Trim() + @"\STRIPS\";
                stripFileName = stripDirectoryName + tBxProjectId.Text.Trim() + @"0000\" + stripFileNameExtension;
            }
            if (tBxNoFirstStrip.Text.Trim().Length == 0) {
                invalidValues = invalidValues + cM.getConstant(20) + "; ";
            }
            else {
                // A first number that does not convert becomes 0, and a count that does not
                // convert becomes 1, both in the field and in the box.
                try {
                    startStripNoInt = Convert.ToInt32(tBxNoFirstStrip.Text.Trim());
                }
                catch (Exception) {
                    startStripNoInt = 0;
                    tBxNoFirstStrip.Text = "0";
                }
            }
            if (tBxNoScansToDo.Text.Trim().Length == 0) {
                invalidValues = invalidValues + cM.getConstant(21) + "; ";
            }
            else {
                try {
                    stripsToProcessInt = Convert.ToInt32(tBxNoScansToDo.Text.Trim());
                }
                catch (Exception) {
                    stripsToProcessInt = 1;
                    tBxNoScansToDo.Text = "1";
                }
            }
            return invalidValues;
        }

        /// <summary>
        /// Decides what happens next in a run from _scanStatus: logs a test end or pause, logs a
        /// stop, logs the end of the run, or names the next file and acquires it.
        /// </summary>
        private void startScanning(int nextScanned) {
            int lenFolderName = projectsFolder.Length;
            // A full collection before each scan frees the previous strip's image.
            GC.Collect(2);

            if (_scanStatus == 'T') {
                lBxProgress.Items.Insert(0, (_actualTime + "  -  " + cM.getMessage(63)));
            }
            else if (_scanStatus == 'P') {
                lBxProgress.Items.Insert(0, ((_actualTime + "  -  " + cM.getMessage(44))));
            }
            else {
                // Resume logs itself and switches back to 'A', so the code below continues the
                // run.
                if (_scanStatus == 'R') {
                    lBxProgress.Items.Insert(0, (DateTime.Now + "  -  " + cM.getMessage(45)));
                    _scanStatus = 'A';
                }
                try {
                    if (_scanStatus == 'S') {
                        lBxProgress.Items.Insert(0, (_actualTime + "  -  " + cM.getMessage(46)));
                        nextScanned = Convert.ToInt32(tBxNoFirstStrip.Text.Trim());
                    }
                    else {
                        // E.g. start 40 and count 10 end the run when the next number reaches 50.
                        if (nextScanned >= (startStripNoInt + stripsToProcessInt)) {
                            _endTime = DateTime.Now;
                            _elapsedTime = _endTime.Subtract(_startTime);
                            // The first eight characters of the elapsed time are hh:mm:ss, e.g.
                            // "01:23:45.678" gives "01:23:45".
                            tBxMessages.Text = cM.getMessage(32) + " " +
                                               Convert.ToString(_elapsedTime).Substring(0, 8);
                            lBxProgress.Items.Insert(0, (_actualTime + "  -  " + cM.getMessage(36)));
                            if (cBxShutdownPC.Checked) {
                                performShutdown();
                            }
                        }
                        else {
                            _actualTime = DateTime.Now;
                            // The file name comes from actstripProcessedInt; every caller that
                            // reaches this branch passes that same value.
                            prepareTargetFileName(actstripProcessedInt, stripFileIdRoot);
                            // Cutting the base folder length off the path shows it from the
                            // project folder on, e.g. "\ABCD\STRIPS\ABCD0042.bmp".
                            lBxProgress.Items.Insert(0, (_actualTime + "  -  ..." +
                                                         actStripFileId.Substring(lenFolderName)));
                            lBxProgress.SelectedItem = (lBxProgress.Items.Count - 1);
                            lBxProgress.PerformLayout();
                            // Returns after starting the acquisition; the loop continues in
                            // _twain32_AcquireCompleted.
                            performSingleScan();
                        }
                    }
                }
                catch (Exception ex) {
                    tBxMessages.Text = cM.getMessage(28);
                    MessageBox.Show(ex.Message, ex.GetType().Name,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// E.g. 42 becomes "000042" and then "0042", giving the root plus "0042" plus "." and the
        /// format; numbers above 9999 keep only their last four digits.
        /// </summary>
        private void prepareTargetFileName(int loopNr, string rootURL) {
            string ext = "." + stripFileNameExt;

            string num4Digit = Convert.ToString(loopNr);
            string lastFileNameNo;

            int len = 0, subStart = 0;
            num4Digit = nulls + num4Digit.Trim();
            len = num4Digit.Length;
            subStart = len - 4;
            lastFileNameNo = num4Digit.Substring(subStart);

            actStripFileId = stripFileIdRoot + lastFileNameNo + ext;
        }

        private void performSingleScan() {
            // Capabilities are set first, and the driver dialog is turned off so the scan runs
            // unattended.
            _SetCapabilitiesFS();
            _twain.ShowUI = false;
            _twain.Acquire();
        }

        /// <summary>
        /// Opens the source, recomputes the strip layout from the file and bed size, and sets
        /// units, layout, RGB, BMP format, resolution, transmissive light and a single transfer.
        /// </summary>
        private void _SetCapabilitiesFS() {
            bool isOpen = false;
            bool success = false;

            try {
                isOpen = _twain.OpenDataSource();
                if (isOpen) {
                    physicalHeight = (float)_twain.Capabilities.PhysicalHeight.GetCurrent();
                    physicalWidth = (float)_twain.Capabilities.PhysicalWidth.GetCurrent();
                    success = PrepareScanParameters(physicalWidth, physicalHeight);
                        // Units are set to inches before the layout, because the FC values are in
                        // inches.
                        _twain.Capabilities.Units.Set(TwUnits.Inches);
                        _twain.ImageLayout = new RectangleF(imgXFC, imgYFC, imgWidthFC, imgHeightFC);
                        _twain.Capabilities.PixelType.Set(TwPixelType.RGB);
                        _twain.Capabilities.ImageFileFormat.Set(TwFF.Bmp);

                        _twain.Capabilities.XResolution.Set(selectedResolution);
                        _twain.Capabilities.YResolution.Set(selectedResolution);
                        _twain.Capabilities.LightPath.Set(TwLP.Transmissive);
                        _twain.Capabilities.XferCount.Set(1);
                }
            }
            catch (Exception ex) {
                MessageBox.Show("1983 Scanning parameters Exception " + ex.Message, ex.GetType().Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Console.WriteLine("1984 Scanning parameters Exception" + ex);
                GC.Collect();
            }
        }

        /// <summary>
        /// After each completed non-preview scan, updates the counters and the end estimate,
        /// advances to the next number, moves the strip and calls startScanning again; after a test
        /// image it ends the run with 'T' instead.
        /// </summary>
        private void _twain32_AcquireCompleted(object sender, EventArgs e) {
            string stillToDo = "";
            try {
                tBxMessages.Text = "";
                if (!testScanActive) {
                    // E.g. start 40 and current 42 give 3 done; with a count of 10, 7 are still to
                    // do.
                    stripsAltreadyDone = actstripProcessedInt - startStripNoInt + 1;
                    stripsStillToDo = stripsToProcessInt - stripsAltreadyDone;
                    stillToDo = Convert.ToString(stripsStillToDo).Trim();
                    tBxStillToDo.Text = stillToDo;
                    
                    useUSM = theParmFile.GetParmFieldAsString("useUSM");
                    // "off" marks sharpening as not applied for the message; _twain32_EndXfer
                    // clears the flag only when it sharpens.
                    if (useUSM.Contains("off")) {
                        sharpenFailed = true;
                    }
                    if (sharpenFailed) {
                        tBxMessages.Text = cM.getMessage(4) + " " + actStripFileId + " " + cM.getConstant(107) +
                                           " " + cM.getConstant(46) + stillToDo;
                    }
                    else {
                        tBxMessages.Text = cM.getMessage(4) + " " + actStripFileId + " " + cM.getConstant(48) +
                                           " " + cM.getConstant(46) + stillToDo;
                    }
                    // time end
                    _endTime = calculateEndTime(stripsAltreadyDone, stripsStillToDo);
                    tBxEstimatedEnd.Text = Convert.ToString(_endTime);
                    actstripProcessedInt++;
                    if (_activePort == null) {
                        OpenPort(theParmFile.GetParmFieldAsString("selectedPort"));
                    }
                    if (!testImgActive) {
                        // The automatic advance always goes forward by nrCycles, using the step
                        // mode read at run start.
                        _theMoveCmd = prepareArduino(nrCycles, delay, correction, isFullstep, false);
                        MoveParms mp = new MoveParms(_theMoveCmd, transportTime);
                        Thread arduinoThread = new Thread(triggerArduino);
                        arduinoThread.Priority = ThreadPriority.AboveNormal;
                        // passing value into thread
                        arduinoThread.Start(mp);
                        arduinoThread.IsBackground = true;
                        // any leftover threads at termination are cancelled
                        arduinoThread.Join();
                        if (arduinoThread.IsAlive) {
                            arduinoThread.Abort();
                            arduinoThread = null;
                        }
                        startScanning(actstripProcessedInt);
                    }
                    else {
                        testImgActive = false;
                        _scanStatus = 'T';
                        stripsStillToDo = 0;
                        startScanning(startStripNoInt);
                    }
                }
            }
            catch (Exception exA) {
                tBxMessages.Text = "AcquireCompleted - Twain exception occured  ex = " + exA;
            }
        }

        private void _twain32_SetupFileXferEvent(object sender, Twain32.SetupFileXferEventArgs e) {
            try {
                // Names a file transfer FileXferTransfer_ plus a yyyyMMddHHmmss stamp and the
                // current file format in lower case.
                e.FileName = String.Format("FileXferTransfer_{0}.{1}", DateTime.Now.ToString("yyyyMMddHHmmss"), 
                    _twain.Capabilities.ImageFileFormat.GetCurrent().ToString().ToLower());
            }
            catch (Exception ex) {
                MessageBox.Show("2081 SetupFileXferEvent " + ex.Message, ex.GetType().Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _twain32_FileXferEvent(object sender, Twain32.FileXferEventArgs e) {
            }// end of twain32_FileXferEvent

        /// <summary>
        /// Draws the new image scaled into the preview with red frame borders, optionally sharpens
        /// it, and unless this is a preview writes it to actStripFileId in the stored format; any
        /// failure closes the file, shows memory figures and exits the program.
        /// </summary>
        private void _twain32_EndXfer(object sender, Twain32.EndXferEventArgs e) {
            KalikoImage kImage = new KalikoImage(e.Image);
            string stillToDo = "";
            FileStream imageStreamToFile = null;
            try {
                tBxMessages.Text = " ";
                pBxGraphics = this.pBxStrip.CreateGraphics();
                if (!crExists) {
                    // E.g. a 3000 × 680 image in a 747 × 34 box gives compression 20, width 150
                    // and offset 298 (298.5 rounded to even).
                    compression = (double)kImage.Height / (double)pBxStrip.Height;
                    compImgWidth = kImage.Width / compression;
                    imgOffset = (int)Math.Round((pBxStrip.Width - compImgWidth) / 2);
                    // With 6 frames and 1 overlap frame the frame length is 150 / 8 = 18.75, so
                    // the left border is 298 + 19 = 317 and the right one is 317 + 112 = 429.
                    comprFrameLength = compImgWidth / (stripNoFrames + 2 * stripOverlapFrames);
                    brdrXleft = imgOffset + (int)Math.Round(stripOverlapFrames * comprFrameLength);
                    brdrXright = brdrXleft + (int)Math.Round(stripNoFrames * comprFrameLength);
                    compressionRectangle = new Rectangle(imgOffset, 0,
                        (int)(compImgWidth), pBxStrip.Height);
                    pBxGraphics.Clear(backColor);
                    crExists = true;
                }
                pBxGraphics.Clear(backColor);
                pBxGraphics.DrawImage(kImage.GetAsBitmap(), compressionRectangle);
                pBxGraphics.DrawLine(redPen, brdrXleft, 0, brdrXleft, pBxStrip.Width);
                pBxGraphics.DrawLine(redPen, brdrXright, 0, brdrXright, pBxStrip.Width);
                pBxGraphics.Dispose();
                stillToDo = Convert.ToString(stripsStillToDo).Trim();
                tBxStillToDo.Text = stillToDo;
                useUSM = theParmFile.GetParmFieldAsString("useUSM");
                // Radius and contrast are reread here, but they reach the filter only when it is
                // first created.
                if (useUSM.Contains("on")) {
                    radius = ParameterFile.ConvertStringToFloat(theParmFile.GetParmFieldAsString("usmRadius"));
                    contrast = ParameterFile.ConvertStringToFloat(theParmFile.GetParmFieldAsString("usmContrast"));
                    if (usmFilter == null) {
                        usmFilter = new FastUnsharpMaskFilter(radius, contrast, threshold);
                    }
                    try {
                        sharpenFailed = false;
                        kImage.ApplyFilter(usmFilter);
                        GC.AddMemoryPressure(50000000);
                        GC.Collect();
                    }
                    catch (OutOfMemoryException) {
                        sharpenFailed = true;
                        GC.AddMemoryPressure(50000000);
                        GC.Collect();
                    }
                }
                else {
                    GC.AddMemoryPressure(50000000);
                    GC.Collect();
                }
                if (!testScanActive) {
                    // FileMode.CreateNew fails on an existing file, so an older strip of the same
                    // name is deleted first.
                    if (File.Exists(actStripFileId)) {
                        File.Delete(actStripFileId);
                    }
                    imageStreamToFile = new FileStream(actStripFileId, FileMode.CreateNew);
                    // The format is chosen by case-sensitive substring tests on the stored format,
                    // so "BMP" matches none of these.
                    if (stripFileNameExt.Contains("bmp")) {
                        kImage.SaveBmp(imageStreamToFile, true);
                    }
                    if (stripFileNameExt.Contains("jpg")) {
                        // A blank quality keeps the one LoadParmFileValues set.
                        if (theParmFile.GetParmFieldAsString("jpgQuality").Trim().Length > 0) {
                            theJpgQuality = (long)Convert.ToDouble(theParmFile.GetParmFieldAsString("jpgQuality"));
                        }
                        kImage.SaveJpg(imageStreamToFile, theJpgQuality, true);
                    }
                    if (stripFileNameExt.Contains("png")) {
                        kImage.SavePng(imageStreamToFile, true);
                    }
                    imageStreamToFile.Flush();
                    imageStreamToFile.Close();
                    imageStreamToFile.Dispose();
                    kImage.Destroy();
                    kImage = null; // to make it accessible for garbage collection
                    GC.Collect();
                }
            }
            catch (Exception ex) {
                if (imageStreamToFile != null) {
                    imageStreamToFile.Close();
                }
                reqStorage = theParmFile.GetParmFieldAsString("reqStorage");
                string memInfo = cM.getConstant(121) + Convert.ToString((double)GC.GetTotalMemory(true) + "/" + reqStorage);
                sharpenFailed = true;
                MessageBox.Show("2168 EndXfer: " + ex.Message + " " + memInfo, ex.GetType().Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.exitToolStripMenuItem_Click(this, null);
            }
        }

        /// <summary>
        /// Reports the failure in the message box and progress list; it does not call
        /// startScanning.
        /// </summary>
        private void _twain32_AcquireError(object sender, Twain32.AcquireErrorEventArgs e) {
            try {
                tBxMessages.Text = cM.getMessage(37);
                _actualTime = DateTime.Now;
                lBxProgress.Items.Insert(0, (_actualTime + "  -     " + cM.getConstant(100)));
            }
            catch (Exception ex) {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                MessageBox.Show("2231 AcquireError " + ex.Message, ex.GetType().Name,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                GC.Collect();
            }
        }

        private void _twain32_TwainStateChanged(object sender, Twain32.TwainStateEventArgs e) {
            try {
                // _isEnable ends up equal to whether bit 0x04 of the reported state is set.
                if ((((int)e.TwainState) & 0x04) == 0) {
                    if (_isEnable) {
                        _isEnable = false;
                    }
                }
                _isEnable = ((((int)e.TwainState) & 0x04) != 0);
            }
            catch (Exception ex) {
                MessageBox.Show("2253 TwainStateChanged " + ex.Message, "CineStripScanner",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void _twain32_TwainException(object sender, Twain32.AcquireErrorEventArgs e) {
            Console.WriteLine("2220 sender =" + sender + ", e = " + e);
        }

        private void btnTest_Click(object sender, EventArgs e) {
            // Marks the next scan as a test image, then takes the normal start path, including the
            // overwrite check.
            testImgActive = true;
            btnStart_Click(this, null);
        }

        private void CineStripScanner_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Accepts one to four untrimmed characters here, while btnEnter_Click requires exactly
        /// four after trimming.
        /// </summary>
        private void tBxProjectId_Leave(object sender, EventArgs e) {
            string projId = "";
            projId = tBxProjectId.Text;
            if ((projId.Length < 1) || (projId.Length > 4)) {
                tBxMessages.Text = cM.getMessage(5);
            } 
            else {
                btnEnter.Select();
            }
            this.Validate();
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer components, among them the TWAIN component.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CineStripScanner));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectScannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testscanPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startScanningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scannersettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transportSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showIniFileContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutCineStripScannerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tBxMessages = new System.Windows.Forms.TextBox();
            this.lBlHeadline = new System.Windows.Forms.Label();
            this.lBlProjectId = new System.Windows.Forms.Label();
            this.lBlScannerStatus = new System.Windows.Forms.Label();
            this.lBlProjectBaseDir = new System.Windows.Forms.Label();
            this.lBlNoFirstStrip = new System.Windows.Forms.Label();
            this.lBlNoScansToDo = new System.Windows.Forms.Label();
            this.lBlStillToDo = new System.Windows.Forms.Label();
            this.lBlEstimatedEnd = new System.Windows.Forms.Label();
            this.lBlStripPositioning = new System.Windows.Forms.Label();
            this.lBlProgressReport = new System.Windows.Forms.Label();
            this.lBlActualScannerStatus = new System.Windows.Forms.Label();
            this.tBxProjectId = new System.Windows.Forms.TextBox();
            this.tBxProjBaseFolder = new System.Windows.Forms.TextBox();
            this.tBxNoFirstStrip = new System.Windows.Forms.TextBox();
            this.tBxNoScansToDo = new System.Windows.Forms.TextBox();
            this.tBxStillToDo = new System.Windows.Forms.TextBox();
            this.tBxEstimatedEnd = new System.Windows.Forms.TextBox();
            this.tBxAdvance = new System.Windows.Forms.TextBox();
            this.lBxProgress = new System.Windows.Forms.ListBox();
            this.cBxShutdownPC = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.btnAdjust = new System.Windows.Forms.Button();
            this.btnToLeft = new System.Windows.Forms.Button();
            this.btnToRight = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.pBxStrip = new System.Windows.Forms.PictureBox();
            this.btnResume = new System.Windows.Forms.Button();
            this.lBlScanControl = new System.Windows.Forms.Label();
            this.lBlScreenInput = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this._twain = new Saraff.Twain.Twain32(this.components);
            this.lblST = new System.Windows.Forms.Label();
            this.lblStripPosCycles = new System.Windows.Forms.Label();
            this.btnPlus1 = new System.Windows.Forms.Button();
            this.btnMinus1 = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBxStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(775, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectScannerToolStripMenuItem,
            this.testscanPreviewToolStripMenuItem,
            this.startScanningToolStripMenuItem,
            this.changeLanguageToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // selectScannerToolStripMenuItem
            // 
            this.selectScannerToolStripMenuItem.Name = "selectScannerToolStripMenuItem";
            this.selectScannerToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.selectScannerToolStripMenuItem.Text = "SelectScanner";
            this.selectScannerToolStripMenuItem.Click += new System.EventHandler(this.selectScannerToolStripMenuItem_Click);
            // 
            // testscanPreviewToolStripMenuItem
            // 
            this.testscanPreviewToolStripMenuItem.Name = "testscanPreviewToolStripMenuItem";
            this.testscanPreviewToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.testscanPreviewToolStripMenuItem.Text = "Testscan (Preview)";
            this.testscanPreviewToolStripMenuItem.Click += new System.EventHandler(this.testScanPreviewToolStripMenuItem_Click);
            // 
            // startScanningToolStripMenuItem
            // 
            this.startScanningToolStripMenuItem.Name = "startScanningToolStripMenuItem";
            this.startScanningToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.startScanningToolStripMenuItem.Text = "Start Scanning";
            this.startScanningToolStripMenuItem.Click += new System.EventHandler(this.startScanningToolStripMenuItem_Click);
            // 
            // changeLanguageToolStripMenuItem
            // 
            this.changeLanguageToolStripMenuItem.Name = "changeLanguageToolStripMenuItem";
            this.changeLanguageToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.changeLanguageToolStripMenuItem.Text = "Change language";
            this.changeLanguageToolStripMenuItem.Click += new System.EventHandler(this.changeLanguageToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transportSettingsToolStripMenuItem,
            this.scannersettingsToolStripMenuItem,
            this.showIniFileContentToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // scannersettingsToolStripMenuItem
            // 
            this.scannersettingsToolStripMenuItem.Name = "scannersettingsToolStripMenuItem";
            this.scannersettingsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.scannersettingsToolStripMenuItem.Text = "Scanner settings";
            this.scannersettingsToolStripMenuItem.Click += new System.EventHandler(this.scannersettingsToolStripMenuItem_Click);
            // 
            // transportSettingsToolStripMenuItem
            // 
            this.transportSettingsToolStripMenuItem.Name = "transportSettingsToolStripMenuItem";
            this.transportSettingsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.transportSettingsToolStripMenuItem.Text = "Transport settings";
            this.transportSettingsToolStripMenuItem.Click += new System.EventHandler(this.transportSettingsToolStripMenuItem_Click);
            // 
            // showIniFileContentToolStripMenuItem
            // 
            this.showIniFileContentToolStripMenuItem.Name = "showIniFileContentToolStripMenuItem";
            this.showIniFileContentToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.showIniFileContentToolStripMenuItem.Text = "Show ini file content";
            this.showIniFileContentToolStripMenuItem.Click += new System.EventHandler(this.showIniFileContentToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutCineStripScannerToolStripMenuItem,
            this.helpToolStripMenuItem1,
            this.testForUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutCineStripScannerToolStripMenuItem
            // 
            this.aboutCineStripScannerToolStripMenuItem.Name = "aboutCineStripScannerToolStripMenuItem";
            this.aboutCineStripScannerToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.aboutCineStripScannerToolStripMenuItem.Text = "About CineStrip Scanner";
            this.aboutCineStripScannerToolStripMenuItem.Click += new System.EventHandler(this.aboutCineStripScannerToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // testForUpdatesToolStripMenuItem
            // 
            this.testForUpdatesToolStripMenuItem.Name = "testForUpdatesToolStripMenuItem";
            this.testForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.testForUpdatesToolStripMenuItem.Text = "Test for Updates";
            this.testForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.testForUpdatesToolStripMenuItem_Click);
            // 
            // tBxMessages
            // 
            this.tBxMessages.ForeColor = System.Drawing.Color.Red;
            this.tBxMessages.Location = new System.Drawing.Point(3, 22);
            this.tBxMessages.Name = "tBxMessages";
            this.tBxMessages.Size = new System.Drawing.Size(760, 20);
            this.tBxMessages.TabIndex = 1;
            this.tBxMessages.Text = " processing messages";
            // 
            // lBlHeadline
            // 
            this.lBlHeadline.AutoSize = true;
            this.lBlHeadline.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlHeadline.ForeColor = System.Drawing.Color.Blue;
            this.lBlHeadline.Location = new System.Drawing.Point(12, 59);
            this.lBlHeadline.Name = "lBlHeadline";
            this.lBlHeadline.Size = new System.Drawing.Size(139, 18);
            this.lBlHeadline.TabIndex = 2;
            this.lBlHeadline.Text = "CineStripScanner";
            // 
            // lBlProjectId
            // 
            this.lBlProjectId.AutoSize = true;
            this.lBlProjectId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlProjectId.ForeColor = System.Drawing.Color.Blue;
            this.lBlProjectId.Location = new System.Drawing.Point(15, 92);
            this.lBlProjectId.Name = "lBlProjectId";
            this.lBlProjectId.Size = new System.Drawing.Size(66, 16);
            this.lBlProjectId.TabIndex = 3;
            this.lBlProjectId.Text = "project Id ";
            // 
            // lBlScannerStatus
            // 
            this.lBlScannerStatus.AutoSize = true;
            this.lBlScannerStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlScannerStatus.ForeColor = System.Drawing.Color.Blue;
            this.lBlScannerStatus.Location = new System.Drawing.Point(15, 122);
            this.lBlScannerStatus.Name = "lBlScannerStatus";
            this.lBlScannerStatus.Size = new System.Drawing.Size(94, 16);
            this.lBlScannerStatus.TabIndex = 4;
            this.lBlScannerStatus.Text = "scanner status";
            // 
            // lBlProjectBaseDir
            // 
            this.lBlProjectBaseDir.AutoSize = true;
            this.lBlProjectBaseDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlProjectBaseDir.ForeColor = System.Drawing.Color.Blue;
            this.lBlProjectBaseDir.Location = new System.Drawing.Point(15, 153);
            this.lBlProjectBaseDir.Name = "lBlProjectBaseDir";
            this.lBlProjectBaseDir.Size = new System.Drawing.Size(138, 16);
            this.lBlProjectBaseDir.TabIndex = 5;
            this.lBlProjectBaseDir.Text = "project base directory";
            // 
            // lBlNoFirstStrip
            // 
            this.lBlNoFirstStrip.AutoSize = true;
            this.lBlNoFirstStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlNoFirstStrip.ForeColor = System.Drawing.Color.Blue;
            this.lBlNoFirstStrip.Location = new System.Drawing.Point(15, 187);
            this.lBlNoFirstStrip.Name = "lBlNoFirstStrip";
            this.lBlNoFirstStrip.Size = new System.Drawing.Size(132, 16);
            this.lBlNoFirstStrip.TabIndex = 6;
            this.lBlNoFirstStrip.Text = "no. first strip (0...9999)";
            // 
            // lBlNoScansToDo
            // 
            this.lBlNoScansToDo.AutoSize = true;
            this.lBlNoScansToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlNoScansToDo.ForeColor = System.Drawing.Color.Blue;
            this.lBlNoScansToDo.Location = new System.Drawing.Point(15, 217);
            this.lBlNoScansToDo.Name = "lBlNoScansToDo";
            this.lBlNoScansToDo.Size = new System.Drawing.Size(128, 16);
            this.lBlNoScansToDo.TabIndex = 7;
            this.lBlNoScansToDo.Text = "no. scans to perform";
            // 
            // lBlStillToDo
            // 
            this.lBlStillToDo.AutoSize = true;
            this.lBlStillToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlStillToDo.ForeColor = System.Drawing.Color.Blue;
            this.lBlStillToDo.Location = new System.Drawing.Point(241, 217);
            this.lBlStillToDo.Margin = new System.Windows.Forms.Padding(8, 0, 3, 0);
            this.lBlStillToDo.Name = "lBlStillToDo";
            this.lBlStillToDo.Size = new System.Drawing.Size(63, 16);
            this.lBlStillToDo.TabIndex = 8;
            this.lBlStillToDo.Text = "still to do:";
            this.lBlStillToDo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lBlEstimatedEnd
            // 
            this.lBlEstimatedEnd.AutoSize = true;
            this.lBlEstimatedEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlEstimatedEnd.ForeColor = System.Drawing.Color.Blue;
            this.lBlEstimatedEnd.Location = new System.Drawing.Point(15, 245);
            this.lBlEstimatedEnd.Name = "lBlEstimatedEnd";
            this.lBlEstimatedEnd.Size = new System.Drawing.Size(146, 16);
            this.lBlEstimatedEnd.TabIndex = 9;
            this.lBlEstimatedEnd.Text = "estimated session end ";
            // 
            // lBlStripPositioning
            // 
            this.lBlStripPositioning.AutoSize = true;
            this.lBlStripPositioning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlStripPositioning.ForeColor = System.Drawing.Color.Blue;
            this.lBlStripPositioning.Location = new System.Drawing.Point(15, 274);
            this.lBlStripPositioning.Name = "lBlStripPositioning";
            this.lBlStripPositioning.Size = new System.Drawing.Size(104, 16);
            this.lBlStripPositioning.TabIndex = 11;
            this.lBlStripPositioning.Text = "strip positioning ";
            // 
            // lBlProgressReport
            // 
            this.lBlProgressReport.AutoSize = true;
            this.lBlProgressReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlProgressReport.ForeColor = System.Drawing.Color.Blue;
            this.lBlProgressReport.Location = new System.Drawing.Point(543, 80);
            this.lBlProgressReport.Name = "lBlProgressReport";
            this.lBlProgressReport.Size = new System.Drawing.Size(133, 18);
            this.lBlProgressReport.TabIndex = 12;
            this.lBlProgressReport.Text = "Progress Report";
            // 
            // lBlActualScannerStatus
            // 
            this.lBlActualScannerStatus.AutoSize = true;
            this.lBlActualScannerStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlActualScannerStatus.ForeColor = System.Drawing.Color.Black;
            this.lBlActualScannerStatus.Location = new System.Drawing.Point(181, 122);
            this.lBlActualScannerStatus.Name = "lBlActualScannerStatus";
            this.lBlActualScannerStatus.Size = new System.Drawing.Size(81, 16);
            this.lBlActualScannerStatus.TabIndex = 13;
            this.lBlActualScannerStatus.Text = "not selected";
            // 
            // tBxProjectId
            // 
            this.tBxProjectId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxProjectId.Location = new System.Drawing.Point(184, 91);
            this.tBxProjectId.Name = "tBxProjectId";
            this.tBxProjectId.Size = new System.Drawing.Size(55, 21);
            this.tBxProjectId.TabIndex = 14;
            this.tBxProjectId.Text = "X";
            this.tBxProjectId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tBxProjectId.Leave += new System.EventHandler(this.tBxProjectId_Leave);
            // 
            // tBxProjBaseFolder
            // 
            this.tBxProjBaseFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxProjBaseFolder.Location = new System.Drawing.Point(184, 150);
            this.tBxProjBaseFolder.Name = "tBxProjBaseFolder";
            this.tBxProjBaseFolder.Size = new System.Drawing.Size(185, 21);
            this.tBxProjBaseFolder.TabIndex = 15;
            // 
            // tBxNoFirstStrip
            // 
            this.tBxNoFirstStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxNoFirstStrip.Location = new System.Drawing.Point(184, 183);
            this.tBxNoFirstStrip.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.tBxNoFirstStrip.Name = "tBxNoFirstStrip";
            this.tBxNoFirstStrip.Size = new System.Drawing.Size(55, 21);
            this.tBxNoFirstStrip.TabIndex = 16;
            this.tBxNoFirstStrip.Text = "0";
            this.tBxNoFirstStrip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBxNoScansToDo
            // 
            this.tBxNoScansToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxNoScansToDo.Location = new System.Drawing.Point(184, 214);
            this.tBxNoScansToDo.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.tBxNoScansToDo.Name = "tBxNoScansToDo";
            this.tBxNoScansToDo.Size = new System.Drawing.Size(55, 21);
            this.tBxNoScansToDo.TabIndex = 17;
            this.tBxNoScansToDo.Text = "0";
            this.tBxNoScansToDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxNoScansToDo.TextChanged += new System.EventHandler(this.tBxNoScansToDo_TextChanged);
            // 
            // tBxStillToDo
            // 
            this.tBxStillToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxStillToDo.Location = new System.Drawing.Point(314, 214);
            this.tBxStillToDo.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.tBxStillToDo.Name = "tBxStillToDo";
            this.tBxStillToDo.ReadOnly = true;
            this.tBxStillToDo.Size = new System.Drawing.Size(55, 21);
            this.tBxStillToDo.TabIndex = 18;
            this.tBxStillToDo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tBxEstimatedEnd
            // 
            this.tBxEstimatedEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxEstimatedEnd.Location = new System.Drawing.Point(184, 242);
            this.tBxEstimatedEnd.Name = "tBxEstimatedEnd";
            this.tBxEstimatedEnd.Size = new System.Drawing.Size(185, 21);
            this.tBxEstimatedEnd.TabIndex = 19;
            this.tBxEstimatedEnd.Text = "not yet calculated";
            // 
            // tBxAdvance
            // 
            this.tBxAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBxAdvance.Location = new System.Drawing.Point(294, 277);
            this.tBxAdvance.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.tBxAdvance.Name = "tBxAdvance";
            this.tBxAdvance.Size = new System.Drawing.Size(75, 21);
            this.tBxAdvance.TabIndex = 20;
            this.tBxAdvance.Text = "0";
            this.tBxAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lBxProgress
            // 
            this.lBxProgress.FormattingEnabled = true;
            this.lBxProgress.Items.AddRange(new object[] {
            "not yet started"});
            this.lBxProgress.Location = new System.Drawing.Point(458, 104);
            this.lBxProgress.Name = "lBxProgress";
            this.lBxProgress.ScrollAlwaysVisible = true;
            this.lBxProgress.Size = new System.Drawing.Size(305, 238);
            this.lBxProgress.TabIndex = 21;
            // 
            // cBxShutdownPC
            // 
            this.cBxShutdownPC.AutoSize = true;
            this.cBxShutdownPC.Location = new System.Drawing.Point(560, 353);
            this.cBxShutdownPC.Name = "cBxShutdownPC";
            this.cBxShutdownPC.Size = new System.Drawing.Size(203, 17);
            this.cBxShutdownPC.TabIndex = 22;
            this.cBxShutdownPC.Text = "shutdown PC when scanning finished";
            this.cBxShutdownPC.UseVisualStyleBackColor = true;
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(375, 150);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 24;
            this.btnFind.Text = "find";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnAdjust
            // 
            this.btnAdjust.Location = new System.Drawing.Point(375, 184);
            this.btnAdjust.Name = "btnAdjust";
            this.btnAdjust.Size = new System.Drawing.Size(75, 23);
            this.btnAdjust.TabIndex = 25;
            this.btnAdjust.Text = "adjust";
            this.btnAdjust.UseVisualStyleBackColor = true;
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // btnToLeft
            // 
            this.btnToLeft.Location = new System.Drawing.Point(213, 277);
            this.btnToLeft.Name = "btnToLeft";
            this.btnToLeft.Size = new System.Drawing.Size(75, 23);
            this.btnToLeft.TabIndex = 26;
            this.btnToLeft.Text = "<- to left";
            this.btnToLeft.UseVisualStyleBackColor = true;
            this.btnToLeft.Click += new System.EventHandler(this.btnToLeft_Click);
            // 
            // btnToRight
            // 
            this.btnToRight.Location = new System.Drawing.Point(375, 277);
            this.btnToRight.Name = "btnToRight";
            this.btnToRight.Size = new System.Drawing.Size(75, 23);
            this.btnToRight.TabIndex = 27;
            this.btnToRight.Text = "to right ->";
            this.btnToRight.UseVisualStyleBackColor = true;
            this.btnToRight.Click += new System.EventHandler(this.btnToRight_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(213, 306);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(294, 306);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 29;
            this.btnClear.Text = "clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(375, 306);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 30;
            this.btnReset.Text = "reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(375, 349);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 33;
            this.btnStop.Text = "stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(213, 349);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(75, 23);
            this.btnPause.TabIndex = 32;
            this.btnPause.Text = "pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(132, 349);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 31;
            this.btnStart.Text = "start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // pBxStrip
            // 
            this.pBxStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pBxStrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBxStrip.ErrorImage = null;
            this.pBxStrip.InitialImage = null;
            this.pBxStrip.Location = new System.Drawing.Point(16, 394);
            this.pBxStrip.Name = "pBxStrip";
            this.pBxStrip.Size = new System.Drawing.Size(747, 34);
            this.pBxStrip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBxStrip.TabIndex = 23;
            this.pBxStrip.TabStop = false;
            // 
            // btnResume
            // 
            this.btnResume.Location = new System.Drawing.Point(294, 349);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(75, 23);
            this.btnResume.TabIndex = 34;
            this.btnResume.Text = "resume";
            this.btnResume.UseVisualStyleBackColor = true;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // lBlScanControl
            // 
            this.lBlScanControl.AutoSize = true;
            this.lBlScanControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlScanControl.ForeColor = System.Drawing.Color.Blue;
            this.lBlScanControl.Location = new System.Drawing.Point(16, 353);
            this.lBlScanControl.Name = "lBlScanControl";
            this.lBlScanControl.Size = new System.Drawing.Size(103, 16);
            this.lBlScanControl.TabIndex = 35;
            this.lBlScanControl.Text = "Scanner Control";
            // 
            // lBlScreenInput
            // 
            this.lBlScreenInput.AutoSize = true;
            this.lBlScreenInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlScreenInput.ForeColor = System.Drawing.Color.Blue;
            this.lBlScreenInput.Location = new System.Drawing.Point(16, 309);
            this.lBlScreenInput.Name = "lBlScreenInput";
            this.lBlScreenInput.Size = new System.Drawing.Size(85, 16);
            this.lBlScreenInput.TabIndex = 36;
            this.lBlScreenInput.Text = "Screen input:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // _twain
            // 
            this._twain.AppProductName = "Saraff.Twain.NET";
            this._twain.Parent = this;
            this._twain.AcquireCompleted += new System.EventHandler(this._twain32_AcquireCompleted);
            this._twain.AcquireError += new System.EventHandler<Saraff.Twain.Twain32.AcquireErrorEventArgs>(this._twain32_AcquireError);
            this._twain.EndXfer += new System.EventHandler<Saraff.Twain.Twain32.EndXferEventArgs>(this._twain32_EndXfer);
            this._twain.SetupFileXferEvent += new System.EventHandler<Saraff.Twain.Twain32.SetupFileXferEventArgs>(this._twain32_SetupFileXferEvent);
            this._twain.FileXferEvent += new System.EventHandler<Saraff.Twain.Twain32.FileXferEventArgs>(this._twain32_FileXferEvent);
            this._twain.TwainStateChanged += new System.EventHandler<Saraff.Twain.Twain32.TwainStateEventArgs>(this._twain32_TwainStateChanged);
            // 
            // lblST
            // 
            this.lblST.AutoSize = true;
            this.lblST.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblST.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblST.Location = new System.Drawing.Point(187, 278);
            this.lblST.Name = "lblST";
            this.lblST.Size = new System.Drawing.Size(18, 18);
            this.lblST.TabIndex = 37;
            this.lblST.Text = "F";
            // 
            // lblStripPosCycles
            // 
            this.lblStripPosCycles.AutoSize = true;
            this.lblStripPosCycles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStripPosCycles.ForeColor = System.Drawing.Color.Blue;
            this.lblStripPosCycles.Location = new System.Drawing.Point(16, 290);
            this.lblStripPosCycles.Name = "lblStripPosCycles";
            this.lblStripPosCycles.Size = new System.Drawing.Size(49, 13);
            this.lblStripPosCycles.TabIndex = 38;
            this.lblStripPosCycles.Text = "( cycles )";
            // 
            // btnPlus1
            // 
            this.btnPlus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus1.ForeColor = System.Drawing.Color.Black;
            this.btnPlus1.Location = new System.Drawing.Point(264, 184);
            this.btnPlus1.Name = "btnPlus1";
            this.btnPlus1.Size = new System.Drawing.Size(32, 23);
            this.btnPlus1.TabIndex = 39;
            this.btnPlus1.Text = "+1 ";
            this.btnPlus1.UseVisualStyleBackColor = true;
            this.btnPlus1.Click += new System.EventHandler(this.btnPlus1_Click);
            // 
            // btnMinus1
            // 
            this.btnMinus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinus1.ForeColor = System.Drawing.Color.Red;
            this.btnMinus1.Location = new System.Drawing.Point(314, 184);
            this.btnMinus1.Name = "btnMinus1";
            this.btnMinus1.Size = new System.Drawing.Size(32, 23);
            this.btnMinus1.TabIndex = 40;
            this.btnMinus1.Text = "-1 ";
            this.btnMinus1.UseVisualStyleBackColor = true;
            this.btnMinus1.Click += new System.EventHandler(this.btnMinus1_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(458, 349);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 41;
            this.btnTest.Text = "t e s t";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(264, 91);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(75, 23);
            this.btnEnter.TabIndex = 42;
            this.btnEnter.Text = "Enter";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // CineStripScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 440);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnMinus1);
            this.Controls.Add(this.btnPlus1);
            this.Controls.Add(this.lblStripPosCycles);
            this.Controls.Add(this.lblST);
            this.Controls.Add(this.lBlScreenInput);
            this.Controls.Add(this.lBlScanControl);
            this.Controls.Add(this.btnResume);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnToRight);
            this.Controls.Add(this.btnToLeft);
            this.Controls.Add(this.btnAdjust);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.pBxStrip);
            this.Controls.Add(this.cBxShutdownPC);
            this.Controls.Add(this.lBxProgress);
            this.Controls.Add(this.tBxAdvance);
            this.Controls.Add(this.tBxEstimatedEnd);
            this.Controls.Add(this.tBxStillToDo);
            this.Controls.Add(this.tBxNoScansToDo);
            this.Controls.Add(this.tBxNoFirstStrip);
            this.Controls.Add(this.tBxProjBaseFolder);
            this.Controls.Add(this.tBxProjectId);
            this.Controls.Add(this.lBlActualScannerStatus);
            this.Controls.Add(this.lBlProgressReport);
            this.Controls.Add(this.lBlStripPositioning);
            this.Controls.Add(this.lBlEstimatedEnd);
            this.Controls.Add(this.lBlStillToDo);
            this.Controls.Add(this.lBlNoScansToDo);
            this.Controls.Add(this.lBlNoFirstStrip);
            this.Controls.Add(this.lBlProjectBaseDir);
            this.Controls.Add(this.lBlScannerStatus);
            this.Controls.Add(this.lBlProjectId);
            this.Controls.Add(this.lBlHeadline);
            this.Controls.Add(this.tBxMessages);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CineStripScanner";
            this.Text = "Cine Strip Scanner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CineStripScanner_FormClosing);
            this.Load += new System.EventHandler(this.CineStripScanner_Load);
            this.LocationChanged += new System.EventHandler(this.CineStripScanner_LocationChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBxStrip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Carries the command and the wait time in milliseconds into triggerArduino, since
        /// Thread.Start passes a single object.
        /// </summary>
        public class MoveParms
        {
            public string moveCmd
            {
                get;
                set;
            }

            public int waitTime
            {
                get;
                set;
            }
            public MoveParms(String aMoveCmd, int aWaitTime)
            {
                moveCmd = aMoveCmd;
                waitTime = aWaitTime;
            }
        }
    }
}
