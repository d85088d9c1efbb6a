/*
 * A settings dialog for the film transport: serial port, step delay, time correction, single cycle
 * time, step type, sprocket count and full steps per revolution. The constructor fills the port
 * list from the system, loads each value from the parent's parameter file, and pushes the parsed
 * numbers into fields on the parent. While the form is open, the Leave, radio and combo handlers
 * write each edited value into the parameter file. The string fields mirror the boxes and are what
 * saveINIValues and saveInput store. Verify parses every box and enables return only on success;
 * return writes the file and closes the window through exitPgm.
 */
namespace CineStripScanner {
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections;

	public class TransportDefinition : System.Windows.Forms.Form {
		/// <summary>
		/// Owner whose theParmFile holds the stored values and whose delay, correction, singleCycle
		/// and isFullstep fields receive the parsed numbers.
		/// </summary>
		CineStripScanner _theParent;

		// scanner definition options
		LangConstants _cM = CineStripScanner.cM;
		string _selectedPort = "";
		ArrayList _serPortList;

		/// <summary>
		/// Number of detected ports; zero makes the constructor skip loading all values.
		/// </summary>
		int _noListElements = 0;
		string _stepDelay = "";
		/// <summary>
		/// Replaced while loading; the constructor's own fallback for an empty stored value is
		/// 5000.
		/// </summary>
		string _timeCorrection = "1000";

		/// <summary>
		/// String and bool form of the step type; the string "true" or "false" is what gets stored
		/// under "Fullstep".
		/// </summary>
		string _isFullSteps = "false";
		bool _isFullStepsB = false;

		// processing section
		string _errorMsg = "";
		/// <summary>
		/// Built by saveINIValues from the label texts of fields whose store returned a code below
		/// 1.
		/// </summary>
		string _fieldsInError = "";
		string _singleCycleTime = "";
		/// <summary>
		/// These match the designer texts 12 and 200 of the sprocket and full-step boxes until
		/// InitializeValues replaces them.
		/// </summary>
		string _noSprockets = "12";
		string _noFullSteps = "200";

		#region windows generated
		private System.Windows.Forms.TextBox tBxMessages;
		private System.Windows.Forms.Label lBlHeadlineDirective;
		private System.Windows.Forms.Label lbLSerialPort1;
		private System.Windows.Forms.Label lbLSerialPort2;
		private System.Windows.Forms.Label lBlStepDelay1;
		private System.Windows.Forms.Label lBlStepDelay2;
		private System.Windows.Forms.Label lBlStepType;
		private System.Windows.Forms.ComboBox cBxPort;
		private System.Windows.Forms.TextBox tBxStepDelay;
		private System.Windows.Forms.Button btnVerify;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.Label lblTimeCorr2;
		private System.Windows.Forms.Label lblTimeCorr1;
		private System.Windows.Forms.TextBox tBxTimeCorr;
		private System.Windows.Forms.RadioButton rBnFullsteps;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tBxSingleCycleTime;
		private System.Windows.Forms.Label lBlSingleCycleTime;
		private System.Windows.Forms.Label lblTimeUnit;
		private System.Windows.Forms.RadioButton rBnMicrosteps;
		private System.Windows.Forms.Label lblWheel;
		private System.Windows.Forms.Label lblWheel2;
		private System.Windows.Forms.TextBox tBxNrSprockets;
		private System.Windows.Forms.Label lblWheel3;
		private System.Windows.Forms.TextBox tBxFullSteps;
		private System.Windows.Forms.Button btnScannerSettings;
		private IContainer components = null;
		#endregion

		// constructor
		public TransportDefinition(CineStripScanner aParent) {
			_theParent = aParent;
			// Manual start position is needed so the Location set below is used.
			StartPosition = FormStartPosition.Manual;
			// Opens to the right of the parent, shifted further by the settings window's width
			// when that window exists; for example, parent X 100, width 400 and settings width 300
			// give X 800.
			if(CineStripScanner.theScannerSettingsWindow == null) {
				Location = new System.Drawing.Point(_theParent.Location.X + _theParent.Width, _theParent.Location.Y);
			} else {
				Location = new System.Drawing.Point(_theParent.Location.X + _theParent.Width + CineStripScanner.theScannerSettingsWindow.Width, _theParent.Location.Y);
			}
			// Controls are created here, so this must run before InitializeLabels touches them.
			InitializeComponent();
			InitializeLabels();

			tBxMessages.Text = "";
			_serPortList = getSerPorts();
			// Drops the designer's placeholder ports, so combo indexes match _serPortList indexes
			// as cBxPort_SelectedIndexChanged expects.
			cBxPort.Items.Clear();
			_noListElements = _serPortList.Count;
			// With no ports only a message is shown; the boxes keep their designer texts and the
			// parent receives no values.
			if(_noListElements < 1) {
				tBxMessages.Text = _cM.getMessage(62);
			} else {
				for(int i = 0; i < _noListElements; i++) {
					cBxPort.Items.Add(_serPortList[i]);
				}
				// Loads the raw stored strings first; the blocks below re-read each value, trim it
				// and apply defaults.
				InitializeValues();
				_selectedPort = _theParent.theParmFile.GetParmFieldAsString("selectedPort");
				if(_selectedPort.Trim().Length == 0) {
					// no serial port yet selected
					cBxPort.Select();
				} else {
					// Exact string match; a stored port no longer present leaves nothing selected.
					for(int i = 0; i < _noListElements; i++) {
						if(_selectedPort.Equals(_serPortList[i])) {
							cBxPort.SelectedIndex = i;
						}
					}
				}

				// step delay can never be empty
				_stepDelay = _theParent.theParmFile.GetParmFieldAsString("stepDelay").Trim();
				// An empty step delay falls back to 12 for both the box and the parent; it is not
				// written back to the file here.
				if(_stepDelay.Length == 0) {
					_stepDelay = "12";
					_theParent.delay = 12;
				} else {
					_theParent.delay = Convert.ToInt32(_stepDelay);
				}
				tBxStepDelay.Text = _stepDelay;

				// correction value can never be empty
				_timeCorrection = _theParent.theParmFile.GetParmFieldAsString("timeCorrection").Trim();
				// The 5000 fallback is also not written back, unlike the single cycle fallback
				// below.
				if(_timeCorrection.Length < 1) {
					_timeCorrection = "5000";
					_theParent.correction = 5000;
				} else {
					_theParent.correction = Convert.ToInt32(_timeCorrection);
				}
				tBxTimeCorr.Text = _timeCorrection;

				// single cycle can never be empty
				_singleCycleTime = _theParent.theParmFile.GetParmFieldAsString("singleCycle").Trim();
				if(_singleCycleTime.Length == 0) {
					_singleCycleTime = "100";
					_theParent.singleCycle = 100;
					// The default single cycle is written back, so the file holds a value from now
					// on.
					_theParent.theParmFile.SetParmFieldFromString(_singleCycleTime, "singleCycle");
				} else {
					_theParent.singleCycle = Convert.ToInt32(_singleCycleTime);
				}
				tBxSingleCycleTime.Text = _singleCycleTime;

				// stepd type can never be empty
				_isFullSteps = _theParent.theParmFile.GetParmFieldAsString("Fullstep").Trim();
				if(_isFullSteps.Length == 0) {
					_isFullSteps = "false";
				}
				// Only the exact trimmed text "true" means full steps; anything else is treated as
				// microsteps. Setting Checked fires the radio handlers, which store Fullstep and
				// update the parent's step indicator.
				if(_isFullSteps.CompareTo("true") == 0) {
					_isFullStepsB = true;
					rBnFullsteps.Checked = true;
				} else {
					_isFullStepsB = false;
					rBnMicrosteps.Checked = true;
				}
				rBnFullsteps.Checked = _isFullStepsB;
				_theParent.isFullstep = _isFullStepsB;
				// The parent gets the step type in both bool and string form.
				_theParent.isFullstepS = _isFullSteps;
			}
		}

		/// <summary>
		/// Copies the port names the system reports into an ArrayList, in the order returned; the
		/// list may be empty.
		/// </summary>
		private ArrayList getSerPorts() {
			ArrayList serPortList = new ArrayList();
			string[] a = System.IO.Ports.SerialPort.GetPortNames();
			foreach(string s in a) {
				serPortList.Add(s);
			}
			return serPortList;
		}

		// label initializer
		public void InitializeLabels() {
			// All visible texts come from the language table by index, replacing the designer
			// texts; index 55 serves all three unit labels.
			this.Text = _cM.getConstant(50);

			lBlHeadlineDirective.Text = _cM.getConstant(51);
			lbLSerialPort1.Text = _cM.getConstant(52);
			lbLSerialPort2.Text = _cM.getConstant(53);
			lBlStepDelay1.Text = _cM.getConstant(54);
			lBlStepDelay2.Text = _cM.getConstant(55);
			lblTimeCorr2.Text = _cM.getConstant(55);
			lblTimeCorr1.Text = _cM.getConstant(67);
			lBlStepType.Text = _cM.getConstant(59);
			lBlSingleCycleTime.Text = _cM.getConstant(106);
			lblTimeUnit.Text = _cM.getConstant(55);

			rBnMicrosteps.Text = _cM.getConstant(60);
			rBnFullsteps.Text = _cM.getConstant(61);

			btnReturn.Text = _cM.getConstant(62);
			btnVerify.Text = _cM.getConstant(63);

			lblWheel.Text = _cM.getConstant(119);
			lblWheel2.Text = _cM.getConstant(117);
			lblWheel3.Text = _cM.getConstant(118);
		}

		// initializes the Form elements
		public void InitializeValues() {
			// Copies the stored strings untrimmed into the fields and boxes, with no defaults;
			// here the "true" test is made without trimming.
			_isFullSteps = _theParent.theParmFile.GetParmFieldAsString("Fullstep");
			if(_isFullSteps == "true") {
				rBnFullsteps.Checked = true;

			} else {
				rBnFullsteps.Checked = false;

			}
			_selectedPort = _theParent.theParmFile.GetParmFieldAsString("selectedPort");
			// Selecting by string leaves the combo unselected if the stored port is not in the
			// list.
			cBxPort.SelectedItem = _selectedPort;
			_stepDelay = _theParent.theParmFile.GetParmFieldAsString("stepDelay");
			tBxStepDelay.Text = _stepDelay;
			_timeCorrection = _theParent.theParmFile.GetParmFieldAsString("timeCorrection");
			tBxTimeCorr.Text = _timeCorrection;
			_singleCycleTime = _theParent.theParmFile.GetParmFieldAsString("singleCycle");
			tBxSingleCycleTime.Text = _singleCycleTime;
			_noSprockets = _theParent.theParmFile.GetParmFieldAsString("numberSprockets");
			tBxNrSprockets.Text = _noSprockets;
			_noFullSteps = _theParent.theParmFile.GetParmFieldAsString("stepsPerRevolution");
			tBxFullSteps.Text = _noFullSteps;
			//
			this.Validate();
		}

		// events
		private void btnReturn_Click(object sender, System.EventArgs e) {
			// Writes the file once here; exitPgm stores the fields and writes it again.
			_theParent.theParmFile.WriteParmFile();
			exitPgm();
		}

		// the following methods save the values which were originally set in the form
		// it is used to save a new title when switching to another one before the reurn bitton
		// was pressed
		public bool saveINIValues() {
			// Stores all seven fields even after a failure, so _fieldsInError collects every
			// failing name; the result is false if any store returned below 1. Nothing is written
			// to disk here.
			bool chkOK = true;
			int retCode = _theParent.theParmFile.SetParmFieldFromString(_isFullSteps, "Fullstep");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError = _cM.getConstant(59);
			}

			retCode = _theParent.theParmFile.SetParmFieldFromString(_selectedPort, "selectedPort");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError += _cM.getConstant(52);
			}

			retCode = _theParent.theParmFile.SetParmFieldFromString(_stepDelay, "stepDelay");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError += _cM.getConstant(54);
			}
			retCode = _theParent.theParmFile.SetParmFieldFromString(_timeCorrection, "timeCorrection");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError += _cM.getConstant(67);
			}
			retCode = _theParent.theParmFile.SetParmFieldFromString(_singleCycleTime, "singleCycle");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError += _cM.getConstant(106);
			}
			retCode = _theParent.theParmFile.SetParmFieldFromString(_noSprockets, "numberSprockets");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError += _cM.getConstant(56);
			}
			retCode = _theParent.theParmFile.SetParmFieldFromString(_noFullSteps, "stepsPerRevolution");
			if(retCode < 1) {
				chkOK = false;
				_fieldsInError += _cM.getConstant(57);
			}
			return chkOK;
		}


		// this method should be called after the error check is made
		// it saves the values
		public void saveInput() {
			// Same stores as saveINIValues with return codes ignored; only the disk write result
			// reaches the parent.
			_theParent.theParmFile.SetParmFieldFromString(_isFullSteps, "Fullstep");
			_theParent.theParmFile.SetParmFieldFromString(_selectedPort, "selectedPort");
			_theParent.theParmFile.SetParmFieldFromString(_stepDelay, "stepDelay");
			_theParent.theParmFile.SetParmFieldFromString(_timeCorrection, "timeCorrection");
			_theParent.theParmFile.SetParmFieldFromString(_singleCycleTime, "singleCycle");
			_theParent.theParmFile.SetParmFieldFromString(_noSprockets, "numberSprockets");
			_theParent.theParmFile.SetParmFieldFromString(_noFullSteps, "stepsPerRevolution");
			// check INI save process
			_theParent.writeIniOK = _theParent.theParmFile.WriteParmFile();
		}

		// this method should be called after the setting inctruction
		// has been issued
		public void exitPgm() {
			// The fields are stored before the step delay and step type are read back from the
			// controls. Those two updated values reach the file only through saveInput below; a
			// step delay that is not a whole number is not read back.
			bool retCode = saveINIValues();

			int typedDelay;
			if(Int32.TryParse(tBxStepDelay.Text.Trim(), out typedDelay)) {
				_stepDelay = tBxStepDelay.Text.Trim();
			}
			// The radio state decides the stored step type, whatever the field held before.
			if(rBnFullsteps.Checked) {
				_isFullSteps = "true";
			} else {
				_isFullSteps = "false";
			}

			// proceed to exit (no missing parameters)
			if(retCode) {
				_theParent.writeIniOK = _theParent.theParmFile.WriteParmFile();
				base.Dispose();
				CineStripScanner.theTransDefWindow = null;
				GC.Collect();

			} else {
				// On failure the window stays open and lists the labels of the fields that could
				// not be stored.
				tBxMessages.Text = _cM.getMessage(43) + " " + _fieldsInError;
			}
			// Runs in both branches; it uses only the parent's parameter file and the string
			// fields, not the disposed controls.
			saveInput();
		}

		private void btnScannerSettings_Click(object sender, System.EventArgs e) {
			// One settings window is created and then reused through the static field.
			if(CineStripScanner.theScannerSettingsWindow == null) {
				CineStripScanner.theScannerSettingsWindow = new ScannerSettings(_theParent);
			}
			CineStripScanner.theScannerSettingsWindow.Show();
		}

		// checks the input values and saves them if they are valid
		public void btnVerify_Click(object sender, System.EventArgs e) {
			// Parses each box in turn; an empty box overwrites _errorMsg, so only the last empty
			// field is reported. A Convert failure jumps to the catch, skipping the rest. For
			// example, delay "12" and correction "abc" set the parent's delay to 12, then fail,
			// and return stays disabled.
			bool retCode = false;
			bool chkOK = false;
			try {
				chkOK = true;

				// The stored field is checked before the box is read; tBxStepDelay_Leave sets it
				// to " " on bad input, which has length 1 and passes this test.
				if(_stepDelay.Length < 1) {
					_errorMsg = _cM.getMessage(12) + " " + _cM.getMessage(14) + " " + _cM.getMessage(13) + " " + _cM.getMessage(15);
					chkOK = false;
				} else {
					chkOK = true;

					_stepDelay = tBxStepDelay.Text.Trim();
					if(_stepDelay.Length < 1) {
						_errorMsg = _cM.getMessage(12) + _cM.getMessage(15);
						chkOK = false;
					} else {
						// A failed conversion jumps to the catch block.
						_theParent.delay = Convert.ToInt32(_stepDelay);
					}
					// correction value
					_timeCorrection = tBxTimeCorr.Text.Trim();
					if(_timeCorrection.Length < 1) {
						_errorMsg = _cM.getMessage(51) + _cM.getMessage(15);
						_theParent.correction = 0;
						chkOK = false;
					} else {
						_theParent.correction = Convert.ToInt32(_timeCorrection);
					}
					// single cycle value
					_singleCycleTime = tBxSingleCycleTime.Text.Trim();
					if(_singleCycleTime.Length < 1) {
						_errorMsg = _cM.getMessage(52) + _cM.getMessage(15);
						_theParent.singleCycle = 0;
						chkOK = false;
					} else {
						_theParent.singleCycle = Convert.ToInt32(_singleCycleTime);
					}
					// sprocket number
					_noSprockets = tBxNrSprockets.Text.Trim();
					if(_noSprockets.Length < 1) {
						_errorMsg = _cM.getMessage(13) + _cM.getMessage(15);
						chkOK = false;
					} else {
						// The converted number is discarded; the conversion only proves the text
						// is a whole number.
						int dummyInt = Convert.ToInt32(_noSprockets);
					}
					// steps per cirde
					_noFullSteps = tBxFullSteps.Text.Trim();
					if(_noFullSteps.Length < 1) {
						_errorMsg = _cM.getMessage(61) + _cM.getMessage(15);
						chkOK = false;
					} else {
						int dummyInt = Convert.ToInt32(_noFullSteps);
					}
				}
			} catch(Exception) {
				_errorMsg = _cM.getMessage(18);
				chkOK = false;
			}

			// Reads Fullstep back from the parameter file to choose the indicator: empty gives "
			// ", text containing "false" gives "M", anything else "F".
			if(chkOK) {
				retCode = saveINIValues();
				_theParent.isFullstep = rBnFullsteps.Checked;
				tBxMessages.Text = _cM.getMessage(16);
				// process segment
				if(_theParent.theParmFile.GetParmFieldAsString("Fullstep").Trim().Length < 1) {
					_theParent.showStepType(" ");
				} else {
					if(_theParent.theParmFile.GetParmFieldAsString("Fullstep").Contains("false")) {
						// microstep
						_theParent.showStepType("M");
					} else {
						// fullstep
						_theParent.showStepType("F");
					}
				}
				btnReturn.Enabled = true;
			} else {
				tBxMessages.Text = _errorMsg;
				// Return stays disabled until a verify succeeds.
				btnReturn.Enabled = false;
			}
		}

		// checks the steptype
		private void steptypeChangedF(object sender, System.EventArgs e) {
			// The two step handlers set each other's radio; CheckedChanged fires only on an actual
			// change, so the chain stops. Only the checked branch stores Fullstep. Any change
			// disables return until the next verify.
			if(rBnFullsteps.Checked) {
				_isFullSteps = "true";
				_theParent.theParmFile.SetParmFieldFromString(_isFullSteps, "Fullstep");
				rBnMicrosteps.Checked = false;
				_theParent.showStepType("F");
			} else {
				_theParent.showStepType("M");
				rBnMicrosteps.Checked = true;
			}
			this.Validate();
			btnReturn.Enabled = false;
		}


		// checks the steptype
		private void steptypeChangedM(object sender, System.EventArgs e) {
			// Mirror of steptypeChangedF for the microstep button, storing "false" when it is
			// checked.
			if(rBnMicrosteps.Checked) {
				_isFullSteps = "false";
				_theParent.theParmFile.SetParmFieldFromString(_isFullSteps, "Fullstep");
				rBnFullsteps.Checked = false;
				_theParent.showStepType("M");
			} else {
				_theParent.showStepType("F");
				rBnFullsteps.Checked = true;
			}
			this.Validate();
			btnReturn.Enabled = false;
		}

		private void cBxPort_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Reads the port from _serPortList by the combo index, so the list and combo items
			// must stay in the same order.
			_selectedPort = (string)_serPortList[cBxPort.SelectedIndex];
			_theParent.theParmFile.SetParmFieldFromString(_selectedPort, "selectedPort");
			this.Validate();
		}

		private void rBnMicrosteps_CheckedChanged(object sender, System.EventArgs e) {
			steptypeChangedM(this, null);
		}

		private void rBnFullsteps_CheckedChanged(object sender, System.EventArgs e) {
			steptypeChangedF(this, null);
		}

		/// <summary>
		/// A valid number is stored; bad input shows a message, sets the field to " " and stores
		/// nothing, so the file keeps its previous delay.
		/// </summary>
		private void tBxStepDelay_Leave(object sender, System.EventArgs e) {
			bool chkOK = false;
			int testInt = 0;
			try {
				_stepDelay = tBxStepDelay.Text.Trim();
				testInt = Convert.ToInt32(_stepDelay);
				chkOK = true;
			} catch(Exception) {
				_errorMsg = _cM.getMessage(11);
				_stepDelay = " ";
				chkOK = false;
			}
			if(chkOK == false) {
				tBxMessages.Text = _errorMsg;
			} else {
				_theParent.theParmFile.SetParmFieldFromString(_stepDelay, "stepDelay");
			}
			this.Validate();
		}

		/// <summary>
		/// Non-numeric input is replaced by "12 " and stored; the box keeps the typed text.
		/// </summary>
		private void tBxNrSprockets_Leave(object sender, System.EventArgs e) {
			int tmpInt = 0;
			_noSprockets = tBxNrSprockets.Text.Trim();
			try {
				tmpInt = Convert.ToInt32(_noSprockets);
			} catch(Exception) {
				// default value of sprockets
				_noSprockets = "12 ";
			}
			_theParent.theParmFile.SetParmFieldFromString(_noSprockets, "numberSprockets");
			this.Validate();
		}


		/// <summary>
		/// Non-numeric input stores 100 instead; the box is not updated.
		/// </summary>
		private void tBxSingleCycleTime_Leave(object sender, System.EventArgs e) {
			int tmpInt = 0;
			_singleCycleTime = tBxSingleCycleTime.Text.Trim();
			try {
				tmpInt = Convert.ToInt32(_singleCycleTime);
			} catch(Exception) {
				// default value of single cycle time
				_singleCycleTime = "100";
			}
			_theParent.theParmFile.SetParmFieldFromString(_singleCycleTime, "singleCycle");
			this.Validate();
		}


		/// <summary>
		/// Non-numeric input stores 5000 instead; the box is not updated.
		/// </summary>
		private void tBxTimeCorr_Leave(object sender, System.EventArgs e) {
			int tmpInt = 0;
			_timeCorrection = tBxTimeCorr.Text.Trim();
			try {
				tmpInt = Convert.ToInt32(_timeCorrection);
			} catch(Exception) {
				// default value of time correction
				_timeCorrection = "5000";
			}
			_theParent.theParmFile.SetParmFieldFromString(_timeCorrection, "timeCorrection");
			this.Validate();
		}

		/// <summary>
		/// Non-numeric input stores 200 instead; the box is not updated.
		/// </summary>
		private void tBxFullSteps_Leave(object sender, System.EventArgs e) {
			int tmpInt = 0;
			_noFullSteps = tBxFullSteps.Text.Trim();
			try {
				tmpInt = Convert.ToInt32(_noFullSteps);
			} catch(Exception) {
				// default value of fullsteps
				_noFullSteps = "200";
			}
			_theParent.theParmFile.SetParmFieldFromString(_noFullSteps, "stepsPerRevolution");
			this.Validate();
		}

		#region window generated code
		/// <summary>
		/// Disposes the designer's component container, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; both radio buttons sit in groupBox1, so checking one unchecks the
		/// other. The placeholder ports and label texts are replaced by the constructor and
		/// InitializeLabels.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransportDefinition));
			this.tBxMessages = new System.Windows.Forms.TextBox();
			this.lBlHeadlineDirective = new System.Windows.Forms.Label();
			this.lbLSerialPort1 = new System.Windows.Forms.Label();
			this.lbLSerialPort2 = new System.Windows.Forms.Label();
			this.lBlStepDelay1 = new System.Windows.Forms.Label();
			this.lBlStepDelay2 = new System.Windows.Forms.Label();
			this.lBlStepType = new System.Windows.Forms.Label();
			this.cBxPort = new System.Windows.Forms.ComboBox();
			this.tBxStepDelay = new System.Windows.Forms.TextBox();
			this.btnVerify = new System.Windows.Forms.Button();
			this.btnReturn = new System.Windows.Forms.Button();
			this.lblTimeCorr2 = new System.Windows.Forms.Label();
			this.lblTimeCorr1 = new System.Windows.Forms.Label();
			this.tBxTimeCorr = new System.Windows.Forms.TextBox();
			this.rBnFullsteps = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rBnMicrosteps = new System.Windows.Forms.RadioButton();
			this.tBxSingleCycleTime = new System.Windows.Forms.TextBox();
			this.lBlSingleCycleTime = new System.Windows.Forms.Label();
			this.lblTimeUnit = new System.Windows.Forms.Label();
			this.lblWheel = new System.Windows.Forms.Label();
			this.lblWheel2 = new System.Windows.Forms.Label();
			this.tBxNrSprockets = new System.Windows.Forms.TextBox();
			this.lblWheel3 = new System.Windows.Forms.Label();
			this.tBxFullSteps = new System.Windows.Forms.TextBox();
			this.btnScannerSettings = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tBxMessages
			// 
			this.tBxMessages.BackColor = System.Drawing.SystemColors.Window;
			this.tBxMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tBxMessages.ForeColor = System.Drawing.Color.Red;
			this.tBxMessages.Location = new System.Drawing.Point(2, 1);
			this.tBxMessages.Multiline = true;
			this.tBxMessages.Name = "tBxMessages";
			this.tBxMessages.ReadOnly = true;
			this.tBxMessages.Size = new System.Drawing.Size(327, 44);
			this.tBxMessages.TabIndex = 0;
			// 
			// lBlHeadlineDirective
			// 
			this.lBlHeadlineDirective.AutoSize = true;
			this.lBlHeadlineDirective.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBlHeadlineDirective.ForeColor = System.Drawing.Color.Blue;
			this.lBlHeadlineDirective.Location = new System.Drawing.Point(12, 51);
			this.lBlHeadlineDirective.Name = "lBlHeadlineDirective";
			this.lBlHeadlineDirective.Size = new System.Drawing.Size(293, 18);
			this.lBlHeadlineDirective.TabIndex = 1;
			this.lBlHeadlineDirective.Text = "Arduino Transport IF - USB/COM Port";
			// 
			// lbLSerialPort1
			// 
			this.lbLSerialPort1.AutoSize = true;
			this.lbLSerialPort1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLSerialPort1.ForeColor = System.Drawing.Color.Blue;
			this.lbLSerialPort1.Location = new System.Drawing.Point(10, 82);
			this.lbLSerialPort1.Name = "lbLSerialPort1";
			this.lbLSerialPort1.Size = new System.Drawing.Size(192, 15);
			this.lbLSerialPort1.TabIndex = 2;
			this.lbLSerialPort1.Text = "serial Port = virtual COM port";
			// 
			// lbLSerialPort2
			// 
			this.lbLSerialPort2.AutoSize = true;
			this.lbLSerialPort2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbLSerialPort2.ForeColor = System.Drawing.Color.Blue;
			this.lbLSerialPort2.Location = new System.Drawing.Point(10, 97);
			this.lbLSerialPort2.Name = "lbLSerialPort2";
			this.lbLSerialPort2.Size = new System.Drawing.Size(157, 15);
			this.lbLSerialPort2.TabIndex = 3;
			this.lbLSerialPort2.Text = "(as set in the Arduino script)";
			// 
			// lBlStepDelay1
			// 
			this.lBlStepDelay1.AutoSize = true;
			this.lBlStepDelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBlStepDelay1.ForeColor = System.Drawing.Color.Blue;
			this.lBlStepDelay1.Location = new System.Drawing.Point(10, 120);
			this.lBlStepDelay1.Name = "lBlStepDelay1";
			this.lBlStepDelay1.Size = new System.Drawing.Size(137, 15);
			this.lBlStepDelay1.TabIndex = 4;
			this.lBlStepDelay1.Text = "delay between steps";
			// 
			// lBlStepDelay2
			// 
			this.lBlStepDelay2.AutoSize = true;
			this.lBlStepDelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBlStepDelay2.ForeColor = System.Drawing.Color.Blue;
			this.lBlStepDelay2.Location = new System.Drawing.Point(10, 135);
			this.lBlStepDelay2.Name = "lBlStepDelay2";
			this.lBlStepDelay2.Size = new System.Drawing.Size(97, 15);
			this.lBlStepDelay2.TabIndex = 5;
			this.lBlStepDelay2.Text = "(in milliseconds)";
			// 
			// lBlStepType
			// 
			this.lBlStepType.AutoSize = true;
			this.lBlStepType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBlStepType.ForeColor = System.Drawing.Color.Blue;
			this.lBlStepType.Location = new System.Drawing.Point(10, 229);
			this.lBlStepType.Name = "lBlStepType";
			this.lBlStepType.Size = new System.Drawing.Size(64, 15);
			this.lBlStepType.TabIndex = 6;
			this.lBlStepType.Text = "step type";
			// 
			// cBxPort
			// 
			this.cBxPort.FormattingEnabled = true;
			this.cBxPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3"});
			this.cBxPort.Location = new System.Drawing.Point(228, 82);
			this.cBxPort.Name = "cBxPort";
			this.cBxPort.Size = new System.Drawing.Size(79, 21);
			this.cBxPort.TabIndex = 11;
			this.cBxPort.SelectedIndexChanged += new System.EventHandler(this.cBxPort_SelectedIndexChanged);
			// 
			// tBxStepDelay
			// 
			this.tBxStepDelay.Location = new System.Drawing.Point(228, 120);
			this.tBxStepDelay.Name = "tBxStepDelay";
			this.tBxStepDelay.Size = new System.Drawing.Size(79, 20);
			this.tBxStepDelay.TabIndex = 12;
			this.tBxStepDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tBxStepDelay.Leave += new System.EventHandler(this.tBxStepDelay_Leave);
			// 
			// btnVerify
			// 
			this.btnVerify.Location = new System.Drawing.Point(144, 327);
			this.btnVerify.Name = "btnVerify";
			this.btnVerify.Size = new System.Drawing.Size(75, 23);
			this.btnVerify.TabIndex = 17;
			this.btnVerify.Text = "verify";
			this.btnVerify.UseVisualStyleBackColor = true;
			this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(232, 327);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new System.Drawing.Size(75, 23);
			this.btnReturn.TabIndex = 18;
			this.btnReturn.Text = "return";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// lblTimeCorr2
			// 
			this.lblTimeCorr2.AutoSize = true;
			this.lblTimeCorr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTimeCorr2.ForeColor = System.Drawing.Color.Blue;
			this.lblTimeCorr2.Location = new System.Drawing.Point(10, 171);
			this.lblTimeCorr2.Name = "lblTimeCorr2";
			this.lblTimeCorr2.Size = new System.Drawing.Size(97, 15);
			this.lblTimeCorr2.TabIndex = 20;
			this.lblTimeCorr2.Text = "(in milliseconds)";
			// 
			// lblTimeCorr1
			// 
			this.lblTimeCorr1.AutoSize = true;
			this.lblTimeCorr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTimeCorr1.ForeColor = System.Drawing.Color.Blue;
			this.lblTimeCorr1.Location = new System.Drawing.Point(10, 156);
			this.lblTimeCorr1.Name = "lblTimeCorr1";
			this.lblTimeCorr1.Size = new System.Drawing.Size(103, 15);
			this.lblTimeCorr1.TabIndex = 19;
			this.lblTimeCorr1.Text = "time correction";
			// 
			// tBxTimeCorr
			// 
			this.tBxTimeCorr.Location = new System.Drawing.Point(228, 156);
			this.tBxTimeCorr.Name = "tBxTimeCorr";
			this.tBxTimeCorr.Size = new System.Drawing.Size(79, 20);
			this.tBxTimeCorr.TabIndex = 22;
			this.tBxTimeCorr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tBxTimeCorr.Leave += new System.EventHandler(this.tBxTimeCorr_Leave);
			// 
			// rBnFullsteps
			// 
			this.rBnFullsteps.AutoSize = true;
			this.rBnFullsteps.Location = new System.Drawing.Point(117, 9);
			this.rBnFullsteps.Name = "rBnFullsteps";
			this.rBnFullsteps.Size = new System.Drawing.Size(63, 17);
			this.rBnFullsteps.TabIndex = 24;
			this.rBnFullsteps.TabStop = true;
			this.rBnFullsteps.Text = "fullsteps";
			this.rBnFullsteps.UseVisualStyleBackColor = true;
			this.rBnFullsteps.CheckedChanged += new System.EventHandler(this.rBnFullsteps_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rBnMicrosteps);
			this.groupBox1.Controls.Add(this.rBnFullsteps);
			this.groupBox1.Location = new System.Drawing.Point(123, 219);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(187, 33);
			this.groupBox1.TabIndex = 25;
			this.groupBox1.TabStop = false;
			// 
			// rBnMicrosteps
			// 
			this.rBnMicrosteps.AutoSize = true;
			this.rBnMicrosteps.Location = new System.Drawing.Point(31, 9);
			this.rBnMicrosteps.Name = "rBnMicrosteps";
			this.rBnMicrosteps.Size = new System.Drawing.Size(75, 17);
			this.rBnMicrosteps.TabIndex = 23;
			this.rBnMicrosteps.TabStop = true;
			this.rBnMicrosteps.Text = "microsteps";
			this.rBnMicrosteps.UseVisualStyleBackColor = true;
			this.rBnMicrosteps.CheckedChanged += new System.EventHandler(this.rBnMicrosteps_CheckedChanged);
			// 
			// tBxSingleCycleTime
			// 
			this.tBxSingleCycleTime.Location = new System.Drawing.Point(228, 193);
			this.tBxSingleCycleTime.Name = "tBxSingleCycleTime";
			this.tBxSingleCycleTime.Size = new System.Drawing.Size(79, 20);
			this.tBxSingleCycleTime.TabIndex = 26;
			this.tBxSingleCycleTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tBxSingleCycleTime.Leave += new System.EventHandler(this.tBxSingleCycleTime_Leave);
			// 
			// lBlSingleCycleTime
			// 
			this.lBlSingleCycleTime.AutoSize = true;
			this.lBlSingleCycleTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lBlSingleCycleTime.ForeColor = System.Drawing.Color.Blue;
			this.lBlSingleCycleTime.Location = new System.Drawing.Point(10, 193);
			this.lBlSingleCycleTime.Name = "lBlSingleCycleTime";
			this.lBlSingleCycleTime.Size = new System.Drawing.Size(114, 15);
			this.lBlSingleCycleTime.TabIndex = 27;
			this.lBlSingleCycleTime.Text = "single cycle time";
			this.lBlSingleCycleTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTimeUnit
			// 
			this.lblTimeUnit.AutoSize = true;
			this.lblTimeUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTimeUnit.ForeColor = System.Drawing.Color.Blue;
			this.lblTimeUnit.Location = new System.Drawing.Point(10, 208);
			this.lblTimeUnit.Name = "lblTimeUnit";
			this.lblTimeUnit.Size = new System.Drawing.Size(97, 15);
			this.lblTimeUnit.TabIndex = 29;
			this.lblTimeUnit.Text = "(in milliseconds)";
			// 
			// lblWheel
			// 
			this.lblWheel.AutoSize = true;
			this.lblWheel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWheel.ForeColor = System.Drawing.Color.Blue;
			this.lblWheel.Location = new System.Drawing.Point(10, 250);
			this.lblWheel.Name = "lblWheel";
			this.lblWheel.Size = new System.Drawing.Size(106, 15);
			this.lblWheel.TabIndex = 30;
			this.lblWheel.Text = "transport wheel";
			// 
			// lblWheel2
			// 
			this.lblWheel2.AutoSize = true;
			this.lblWheel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWheel2.ForeColor = System.Drawing.Color.Blue;
			this.lblWheel2.Location = new System.Drawing.Point(30, 267);
			this.lblWheel2.Name = "lblWheel2";
			this.lblWheel2.Size = new System.Drawing.Size(127, 15);
			this.lblWheel2.TabIndex = 31;
			this.lblWheel2.Text = "(number or sprockets)";
			// 
			// tBxNrSprockets
			// 
			this.tBxNrSprockets.Location = new System.Drawing.Point(270, 266);
			this.tBxNrSprockets.Name = "tBxNrSprockets";
			this.tBxNrSprockets.Size = new System.Drawing.Size(37, 20);
			this.tBxNrSprockets.TabIndex = 32;
			this.tBxNrSprockets.Text = "12";
			this.tBxNrSprockets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tBxNrSprockets.Leave += new System.EventHandler(this.tBxNrSprockets_Leave);
			// 
			// lblWheel3
			// 
			this.lblWheel3.AutoSize = true;
			this.lblWheel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWheel3.ForeColor = System.Drawing.Color.Blue;
			this.lblWheel3.Location = new System.Drawing.Point(30, 293);
			this.lblWheel3.Name = "lblWheel3";
			this.lblWheel3.Size = new System.Drawing.Size(137, 15);
			this.lblWheel3.TabIndex = 33;
			this.lblWheel3.Text = "(fullsteps per revolution)";
			// 
			// tBxFullSteps
			// 
			this.tBxFullSteps.Location = new System.Drawing.Point(270, 292);
			this.tBxFullSteps.Name = "tBxFullSteps";
			this.tBxFullSteps.Size = new System.Drawing.Size(37, 20);
			this.tBxFullSteps.TabIndex = 34;
			this.tBxFullSteps.Text = "200";
			this.tBxFullSteps.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tBxFullSteps.Leave += new System.EventHandler(this.tBxFullSteps_Leave);
			// 
			// btnScannerSettings
			// 
			this.btnScannerSettings.Location = new System.Drawing.Point(13, 327);
			this.btnScannerSettings.Name = "btnScannerSettings";
			this.btnScannerSettings.Size = new System.Drawing.Size(111, 23);
			this.btnScannerSettings.TabIndex = 35;
			this.btnScannerSettings.Text = "Scanner Settings";
			this.btnScannerSettings.UseVisualStyleBackColor = true;
			this.btnScannerSettings.Click += new System.EventHandler(this.btnScannerSettings_Click);
			// 
			// TransportDefinition
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(331, 361);
			this.Controls.Add(this.btnScannerSettings);
			this.Controls.Add(this.tBxFullSteps);
			this.Controls.Add(this.lblWheel3);
			this.Controls.Add(this.tBxNrSprockets);
			this.Controls.Add(this.lblWheel2);
			this.Controls.Add(this.lblWheel);
			this.Controls.Add(this.lblTimeUnit);
			this.Controls.Add(this.lBlSingleCycleTime);
			this.Controls.Add(this.tBxSingleCycleTime);
			this.Controls.Add(this.tBxTimeCorr);
			this.Controls.Add(this.lblTimeCorr2);
			this.Controls.Add(this.lblTimeCorr1);
			this.Controls.Add(this.btnReturn);
			this.Controls.Add(this.btnVerify);
			this.Controls.Add(this.tBxStepDelay);
			this.Controls.Add(this.cBxPort);
			this.Controls.Add(this.lBlStepType);
			this.Controls.Add(this.lBlStepDelay2);
			this.Controls.Add(this.lBlStepDelay1);
			this.Controls.Add(this.lbLSerialPort2);
			this.Controls.Add(this.lbLSerialPort1);
			this.Controls.Add(this.lBlHeadlineDirective);
			this.Controls.Add(this.tBxMessages);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TransportDefinition";
			this.Text = "Transport Definitions";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
