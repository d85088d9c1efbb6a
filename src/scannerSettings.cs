/*
 * Edits and checks the scan parameters of a film strip and keeps them in the main window's
 * parameter store, theParmFile, which serves as the shared state: Leave handlers validate a text
 * box and write its value there at once, and the computing methods read values back from it.
 * Choosing a film or video type looks up a resolution and a default strip height, while the frame
 * counts give the strip length and the number of transport cycles. btnVerify_Click recomputes and
 * range-checks everything, collects any error texts in tBxMessages, and only when none remain
 * enables Return, estimates the storage, opens a PositionVerification dialog and saves. Switching
 * units converts every length field in the store, and Return hands the cycle count to the main
 * window before exitPgm saves and disposes the form.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Saraff.Twain;

namespace CineStripScanner
{
	public partial class ScannerSettings : Form
	{
		/// <summary>
		/// Language table shared through a static on the main class; every label and message on
		/// this form is looked up from it by number, so changing a number changes the text shown.
		/// </summary>
		private LangConstants _cM = CineStripScanner.cM;
		public string aLang = null;
		/// <summary>
		/// Taken from the static main window in a field initializer, before the constructor runs;
		/// every read and write of parameters goes through its theParmFile.
		/// </summary>
		private CineStripScanner _theParent = CineStripScanner.theMainWindow;
		/// <summary>
		/// Static, so one position dialog exists at a time across instances; btnVerify_Click,
		/// btnReturn_Click and exitPgm each close it and set this back to null.
		/// </summary>
		public static PositionVerification aPosVerDialog = null;
		public System.Globalization.CultureInfo currentCulture
			= System.Globalization.CultureInfo.CurrentUICulture;
		public System.Globalization.NumberFormatInfo currentNumberFormat
			= System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
		public string decimalSepName = null;
		/// <summary>
		/// The two factors are not exact inverses: 0.03937 × 25.4 = 0.999998, so converting mm to
		/// inch and back loses a little, for example 220 mm comes back as about 219.9996 mm.
		/// </summary>
		public float mmToInch = 0.03937f;
		public float inchToMM = 25.4f;
		
		private int _noListElements = 0;
		/// <summary>
		/// Holds the return of SetParmFieldFromString; a value below 1 is treated as a failed write
		/// and shows message 43 with the field's caption.
		/// </summary>
		private int _setParmFieldLength = 0;
		/// <summary>
		/// Frame and overlap counts as integers; adjustStripDimensions uses them to recompute the
		/// strip length when the film type changes.
		/// </summary>
		private int _selNoFramesInStrip = 0;
		private int _selOverlapFramesInStrip = 0;
		private int _selJpgQualOfStrip = 0;
		private string _useUSM = "on";
		private string _usmRadius = "3.00";
		private string _usmContrast = "2.00";
		private string _usmThreshold = "5";
		/// <summary>
		/// Set while InitializeValues restores the saved unit, so the first unit change it raises
		/// is not treated as a user switch and does not convert the stored lengths.
		/// </summary>
		private bool _initialUnitChange = false;
		/// <summary>
		/// The order must match the combo box items that InitializeValues adds, because
		/// cBxImgFormat_SelectedIndexChanged maps SelectedIndex straight into this array.
		/// </summary>
		private string[] _formatList = {"jpg", "png", "bmp"};
		private string[] _allowedUnits = {"mm", "inch"};
		/// <summary>
		/// 1 to 4 follow the film radio handlers (N8, S8, Pathé, 16mm); 0 means none chosen. It
		/// indexes the frame and strip height tables and, minus one, the rows of calcRes.
		/// </summary>
		private int _selectedFilmType = 0;
		/// <summary>
		/// 1 to 4 follow the video radio handlers (SD, 720P, 1080i, 4K); minus one it selects the
		/// column of calcRes, and 0 means none chosen.
		/// </summary>
		private int _selectedVideoType = 0;
		private string _selectedResolution = "";
		private string _selectedImgFormat = "";
		private string _selectedJpgQuality = "";
		private string _selectedTPUWidth = "";
		private string _selectedUnits = "";
		private string _selStripRes = "";
		private string _stripFromTop = "";
		private string _stripFromLeft = "";
		private string _stripNoFrames = "";
		private string _stripOverlapFrames = "";
		private string _stripHeight = "";
		private string _stripLength = "";
		private string _tpuWidth = "";
		private float _tpuWidthF = 0.0f;
		private string _theTransportCycles = "";
		/// <summary>
		/// Byte estimate from setRequiredStorage, kept as text so saveInput can store it under
		/// "reqStorage".
		/// </summary>
		private string _requiredStorage = "";
		private double _selectedTPUWidthD = 0.0;
		private double _selStripFromTop = 0.0;
		private double _selStripFromLeft = 0.0;
		private double _selStripLengthDouble = 0.0;
		private double _selStripHeightDouble = 0.0;
		private double _transportationCycles = 0.0;
		private int _selNoOfFrames = 0;
		private int _selOverlapFrames = 0;
		/// <summary>
		/// +1 while millimetres are selected and -1 for inches; rBxUnitCheckCanged flips the sign
		/// and convertUnits uses the sign to choose the direction.
		/// </summary>
		private int _selDimension = 0;
	
		/// <summary>
		/// Row is film type minus one and column is video type minus one; setCalculatedResolution
		/// copies the entry as it stands into tBxResolution and "stripResolution". For example S8
		/// (2) with 1080i (3) gives row 1, column 2, "6500".
		/// </summary>
		public static string[,] calcRes = new [,]
		{
			{ "4000", "5100", "7600", "n/a" },
			{ "3800", "4400", "6500", "n/a" },
			{ "2300", "2800", "4200", "8400" },
			{ "2000", "2500", "3700", "7400" }
		};

		/// <summary>
		/// Frame heights indexed by film type, with index 0 as a zero placeholder; setStripLength
		/// multiplies the frame count by the millimetre entry, and btnVerify_Click uses both to
		/// find the shortest allowed strip.
		/// </summary>
		private float[] _availFrameHeightMMF
			= { 0.0f, 3.82f, 4.22f, 6.50f, 7.42f, 18.00f };
		private string[] _availFrameHeightMM
			= { "0", "3.82", "4.220", "6.5", "7.42", "18.0" };
		private float[] _availFrameHeightInchF
			= { 0.0f, 0.1504f, 0.1661f, 0.2561f, 0.2923f, 0.7092f };
		private string[] _availFrameHeightInch
			= { "0", "1.504", "0.1661", "0.2561", "0.2923", "0.7092" };
		
		/// <summary>
		/// Default strip heights per film type, index 0 as a zero placeholder. For indexes 0 to 4
		/// InitializeValues rebuilds both inch arrays from the millimetre floats, so the inch
		/// literals here only hold until then.
		/// </summary>
		private float[] _availStripHeightMMF
			= { 0.0f, 7.80f, 7.80f, 9.525f, 15.875f, 24.0f };
		private string[] _availStripHeightMM
			= { "0", "7.8", "7.8", "9.525", "15.875", "24.0" };
		private float[] _availStripHeightInchF
			= { 0.0f, 0.3071f, 0.3071f, 0.3743f, 0.6304f, 0.9456f };
		private string[] _availStripHeightInch
			= { "0", "0.3071", "0.3150", "0.3743", "0.6304", "0.9456" };

		/// <summary>
		/// TopMost is set before the controls are built; labels need the language, and
		/// InitializeValues needs the controls and labels in place because setting radio buttons
		/// and the combo box raises handlers that write to the store.
		/// </summary>
		public ScannerSettings(CineStripScanner aParent)
		{
			_theParent = CineStripScanner.theMainWindow;
			TopMost = true;
			InitializeComponent();
			
			aLang = _theParent.specifiedLanguage;
			tBxMessages.Text = "";
			tBxResolution.Text = "";
			InitializeLabels();
			
			InitializeValues();
		}
		
		/// <summary>
		/// Replaces the designer texts with entries from the language table; the numbers are keys
		/// into that table.
		/// </summary>
		public void InitializeLabels()
		{
			this.Text = _cM.getConstant(79);
			lblFilmType.Text = _cM.getConstant(89);
			lblVideotype.Text = _cM.getConstant(90);
			lBlHeadlineDirective.Text = _cM.getConstant(70);
			lBlScanningRes.Text = _cM.getConstant(71);
			lBlImgFormats.Text = _cM.getConstant(72);
			lBlCropingDefinition.Text = _cM.getConstant(73);
			lBlUnits.Text = _cM.getConstant(74);
			lBlFromTop.Text = _cM.getConstant(75);
			lBlFromLeft.Text = _cM.getConstant(76);
			lblNoOfFrames.Text = _cM.getConstant(69);
			lblAddtionalFrames.Text = _cM.getConstant(68);
			lBlStripWidth.Text = _cM.getConstant(77);
			lBlStripHeight.Text = _cM.getConstant(78);
			lblJpgQ.Text = _cM.getConstant(98);
			
			lblImageSharpening.Text = _cM.getConstant(110);
			lblRadius1.Text = _cM.getConstant(111);
			lblContrast1.Text = _cM.getConstant(112);
			lblThreshold1.Text = _cM.getConstant(113);
			rBxUSM.Text = _cM.getConstant(114);
			
			btnReturn.Text = _cM.getConstant(62);
			btnVerify.Text = _cM.getConstant(63);
		}
		
		/// <summary>
		/// Restores every control from the parameter store and writes a default back for the fields
		/// that are empty. Setting a radio button or the combo box here raises its handler, so
		/// several fields are recomputed during the load.
		/// </summary>
		public void InitializeValues()
		{
			tBxMessages.Text = "";

			// field 'units'
			if (_theParent.theParmFile.GetParmFieldAsString("units").Trim().Length < 1)
			{
				// No saved unit: millimetres become the default and are written back at once, so
				// later calls that read "units" see "mm".
				_selectedUnits = "mm";
				_theParent.theParmFile.SetParmFieldFromString(_selectedUnits, "units");
				rBxUnitMM.Checked = true;
				rBxUnitInchs.Checked = false;
				_selDimension = 1;
			} else
			{
				_selectedUnits = _theParent.theParmFile.GetParmFieldAsString("units");
				// Marks the next unit change as a restore so rBxUnitCheckCanged skips converting
				// the stored values.
				_initialUnitChange = true;
				if (_selectedUnits.Contains("mm"))
				{
					rBxUnitMM.Checked = true;
					rBxUnitInchs.Checked = false;
					_selDimension = 1;
				} else
				{
					rBxUnitMM.Checked = false;
					rBxUnitInchs.Checked = true;
					_selDimension = -1;
				}
			}
			// Reset here too, because when no change event fires (for example a saved inch unit,
			// where the millimetre button stays unchecked) the handler never clears the flag.
			_initialUnitChange = false;
			// Recomputes the TPU width from the unit just chosen and overwrites the stored
			// "tpuWidth", which is read back into tBxTPUWidth further down.
			EvaluateTPUWidth(_selDimension);
			
			// field 'filmType
			if (_theParent.theParmFile.GetParmFieldAsString("filmType").Trim().Length < 1)
			{
				// Empty film type defaults to 2, the value the S8 handler uses.
				_selectedFilmType = 2;
				_theParent.theParmFile.SetParmFieldFromString("2", "filmType");
			} else
			{
				// Convert.ToInt32 throws on a stored value that is not a whole number; nothing
				// here catches it.
				_selectedFilmType =
					Convert.ToInt32(_theParent.theParmFile.GetParmFieldAsString("filmType"));
			}
			// field 'videoType'
			if (_theParent.theParmFile.GetParmFieldAsString("videoType").Trim().Length < 1)
			{
				_selectedVideoType = 2;
				_theParent.theParmFile.SetParmFieldFromString("2", "videoType");
			} else
			{
				_selectedVideoType =
					Convert.ToInt32(_theParent.theParmFile.GetParmFieldAsString("videoType"));
			}
			// Both types are read before any radio button is set because each film handler calls
			// adjustStripDimensions with the current video type, and that needs both values to
			// recompute the resolution and strip length.
			if(_selectedFilmType > 0) 
			{
				rBxN8.Checked = false;
				rBxS8.Checked = false;
				rBxP95.Checked = false;
				rBx16mm.Checked = false;
				switch(_selectedFilmType) 
				{
					case 1:
						rBxN8.Checked = true;
						break;
					case 2:
						rBxS8.Checked = true;
						break;
					case 3:
						rBxP95.Checked = true;
						break;
					case 4:
						rBx16mm.Checked = true;
						break;
				}
			} else
			{
				// A zero or negative stored type falls back to S8; checking rBxS8 runs its
				// handler, which sets the film type to 2, and setStripHeight(0) then puts the
				// placeholder height from index 0 into tBxStripHeight.
				rBxN8.Checked = false;
				rBxS8.Checked = true;
				rBxP95.Checked = false;
				rBx16mm.Checked = false;
				setStripHeight(0);
			}

			if(_selectedVideoType > 0)
			{
				rBxSD.Checked = false;
				rBx720P.Checked = false;
				rBx1080i.Checked = false;
				rBx4K.Checked = false;
				switch(_selectedVideoType) 
				{
					case 1:	rBxSD.Checked = true; break;
					case 2:	rBx720P.Checked = true; break;
					case 3:	rBx1080i.Checked = true; break;
					case 4:	rBx4K.Checked = true; break;
				}
			} else
			{
				rBxSD.Checked = false;
				rBx720P.Checked = true;
				rBx1080i.Checked = false;
				rBx4K.Checked = false;
			}

			// stripHeight	
			if (_theParent.theParmFile.GetParmFieldAsString("stripHeight").Trim().Length < 1)
			{
				setStripHeight(_selectedFilmType);
				tBxStripHeight.Text = _stripHeight;
			} else
			{
				tBxStripHeight.Text = _theParent.theParmFile.GetParmFieldAsString("stripHeight").Trim();
			}
			
			// The designer's descriptive item texts are replaced with the short names of
			// _formatList so item index and array index stay the same.
			cBxImgFormat.Items.Clear();
			_noListElements = _formatList.Length;
			for (int i = 0; i < _noListElements; i++)
			{
				cBxImgFormat.Items.Add(_formatList[i]);
			}
		
			try
			{
				_selectedImgFormat = _theParent.theParmFile.GetParmFieldAsString("imageFormat");
			} catch (Exception)
			{
				_selectedImgFormat = "";
			}			
			if (_selectedImgFormat.Length < 1)
			{
				// Selecting index 0 raises SelectedIndexChanged, which writes "jpg" into
				// "imageFormat".
				cBxImgFormat.SelectedIndex = 0;
				cBxImgFormat.Select();
			} else
			{
				// Exact, case-sensitive match against the short names; a stored value that matches
				// none leaves the combo box without a selection.
				for (int i = 0; i < _noListElements; i++)
				{
					if (_selectedImgFormat.CompareTo(_formatList[i]) == 0)
					{
						cBxImgFormat.SelectedItem = _formatList[i];
						cBxImgFormat.SelectedIndex = i;
					}
				}
			}

			// Empty quality falls back to 90, the same value tBxJpgQ_Leave uses for rejected
			// input.
			_selectedJpgQuality = _theParent.theParmFile.GetParmFieldAsString("jpgQuality");
			if (_selectedJpgQuality.Trim().Length < 1)
				_selectedJpgQuality = "90";
			tBxJpgQ.Text = _selectedJpgQuality.Trim();
			_selJpgQualOfStrip = Convert.ToInt32(_selectedJpgQuality.Trim());

			// enable dynamic transformation of MM to INCH
			for (int z2 = 0; z2 < 5; z2++)
			{
				 // Each inch height is the millimetre height times mmToInch, for example 7.80 ×
				 // 0.03937 = 0.30709 inch for S8, and the string table gets the same number as
				 // text.
				 _availStripHeightInchF[z2] = _availStripHeightMMF[z2] * mmToInch;
				 _availStripHeightInch[z2] = Convert.ToString(_availStripHeightInchF[z2]);
			}
			
			// number frames in strip
			_stripNoFrames = _theParent.theParmFile.GetParmFieldAsString("stripNoFrames");
			// An empty frame count becomes "0" with no frames in the strip.
			if (_stripNoFrames.Trim().Length < 1)
			{
				_stripNoFrames = "0";
				_selNoFramesInStrip = 0;
			} else
			{
				_selNoFramesInStrip = _theParent.theParmFile.GetParmFieldAsInt32("stripNoFrames");
			}
			tBxNoFrames.Text = _stripNoFrames.Trim();

			// number of overlap frames
			_stripOverlapFrames = _theParent.theParmFile.GetParmFieldAsString("overlapFrames");
			if (_stripOverlapFrames.Trim().Length < 1)
			{
				_stripOverlapFrames = "1";
				_selOverlapFramesInStrip = 0;
			} else
			{
				_selOverlapFramesInStrip = _theParent.theParmFile.GetParmFieldAsInt32("overlapFrames");
			}
			tBxOverlapFrames.Text = _stripOverlapFrames.Trim();

			// strip length is computed
			if (_selNoFramesInStrip + _selOverlapFramesInStrip > 0)
			{
				// Only computed when at least one frame is set; setStripLength also writes the
				// result into "stripLength".
				_stripLength = setStripLength(_selNoFramesInStrip, _selOverlapFramesInStrip);
				tBxStripLength.Text = _stripLength;
			}

			// number of transportation cycles
			if (_selNoFramesInStrip > 0)
			{
				// setTransportCycles returns a whole number, or -1 when the steps per frame do not
				// divide evenly; the display is replaced later by the stored "numberCycles" value.
				_transportationCycles = setTransportCycles(_selNoFramesInStrip);
				int x = (int) Math.Truncate(_transportationCycles);
				if (x == _transportationCycles)
				{
					tBxCyclesToMove.Text = Convert.ToString(_transportationCycles);
				} else
				{
					tBxMessages.Text = _cM.getMessage(120);
					tBxCyclesToMove.Text = "";
				}
			}
			
			// Unsharp masking
			_useUSM = _theParent.theParmFile.GetParmFieldAsString("useUSM");
			// Contains is used, so any stored text holding "on" enables the filter and loads its
			// three values; otherwise the value boxes are hidden and the cached defaults stay.
			if (_useUSM.Contains("on"))
			{
				_usmRadius = _theParent.theParmFile.GetParmFieldAsString("usmRadius");
				_usmContrast = _theParent.theParmFile.GetParmFieldAsString("usmContrast");
				_usmThreshold = _theParent.theParmFile.GetParmFieldAsString("usmThreshold");
				rBxUSM.Checked = true;
				tbxRadius.Show();
				tbxContrast.Show();
				tbxThreshold.Show();
				tbxRadius.Text = _usmRadius;
				tbxContrast.Text = _usmContrast;
				tbxThreshold.Text = _usmThreshold;
			} else
			{
				rBxUSM.Checked = false;
				tbxRadius.Hide();
				tbxContrast.Hide();
				tbxThreshold.Hide();
			}
			
			// number TPU Width
			_tpuWidth = _theParent.theParmFile.GetParmFieldAsString("tpuWidth");
			// Empty TPU width, offset from top and offset from left are each shown as "0".
			if (_tpuWidth.Trim().Length < 1)
				_tpuWidth = "0";
			tBxTPUWidth.Text = _tpuWidth;

			// number From Top
			_stripFromTop = _theParent.theParmFile.GetParmFieldAsString("stripFromTop");
			if (_stripFromTop.Trim().Length < 1)
				_stripFromTop = "0";
			tBxFromTop.Text = _stripFromTop;

			// number From Left
			_stripFromLeft = _theParent.theParmFile.GetParmFieldAsString("stripFromLeft");
			if (_stripFromLeft.Trim().Length < 1)
				_stripFromLeft = "0";
			tBxFromLeft.Text = _stripFromLeft;

			// strip resolution
			_selectedResolution = _theParent.theParmFile.GetParmFieldAsString("stripResolution");
			// No stored resolution puts focus on the resolution box; a stored one replaces
			// whatever the radio handlers calculated above.
			if (_selectedResolution.Length < 1)
			{
				tBxResolution.Select();	
			} else
			{
				tBxResolution.Text = _selectedResolution;
			}

			// Strip-length
			if (_theParent.theParmFile.GetParmFieldAsString("stripLength").Trim().Length < 1)
			{
				// The stored strip length takes precedence over the value computed above; a single
				// space is shown when none is stored.
				tBxStripLength.Text = " ";
			} else
			{
				tBxStripLength.Text =  _theParent.theParmFile.GetParmFieldAsString("stripLength").Trim();
			}
			
			// number transport cycles
			tBxCyclesToMove.Text = _theParent.theParmFile.GetParmFieldAsString("numberCycles");

			// Update display
			this.Validate();
			
			this.BringToFront();
		} // InitializeValues
		

		/* ================================================================ Checkbox USM */
		private void rBxUSM_Click(object sender, EventArgs e)
		{
			// Click is raised only by the user, after Checked has already toggled, so this is
			// where the value boxes are shown or hidden; turning the filter on refills them from
			// the cached values.
			if (rBxUSM.Checked)
			{
				_useUSM = "on";
				tbxRadius.Show();
				tbxContrast.Show();
				tbxThreshold.Show();
				tbxRadius.Text = _usmRadius;
				tbxContrast.Text = _usmContrast;
				tbxThreshold.Text = _usmThreshold;
			} else
			{
				_useUSM = "off";
				tbxRadius.Hide();
				tbxContrast.Hide();
				tbxThreshold.Hide();
			}
			// keep in ini
			_theParent.theParmFile.SetParmFieldFromString(_useUSM, "useUSM");
        } // rBxUSM_Click

        /// <summary>
        /// Also raised when InitializeValues sets Checked, so it only records the on/off flag in
        /// the store and leaves visibility to the other handlers.
        /// </summary>
        private void rBxUSM_CheckedChanged(object sender, EventArgs e)
        {
			if (rBxUSM.Checked)
			{
				_useUSM = "on";
			} else
			{
				_useUSM = "off";
			}
			// keep in ini
			_theParent.theParmFile.SetParmFieldFromString(_useUSM, "useUSM");
        } // rBxUSM_CheckedChanged

		/* ================================================================ Checkboxes units */
		
		private void rBxUnitCheckCanged(object sender, EventArgs e)
		{
			// Wired only to the millimetre button, which changes on every switch between the two
			// units, so the sign flips once per switch: +1 for mm, -1 for inch.
			_selDimension = _selDimension * (-1);
			if (rBxUnitMM.Checked)
			{
				_theParent.theParmFile.SetParmFieldFromString("mm", "units");
			}
			else
			{
				_theParent.theParmFile.SetParmFieldFromString("inchs", "units");
			}
			_selectedUnits = _theParent.theParmFile.GetParmFieldAsString("units");
			// During a restore the flag is consumed here and the stored lengths stay as they are;
			// otherwise every length field is converted to the new unit.
			if (!_initialUnitChange)
			{
				convertFields(_selDimension);
			} else
			{
				_initialUnitChange = false;
			}
		} // rBxUnitCheckCanged
		
		/* ================================================================ set strip height */
		
		private string setStripHeight(int _selectedVideoType)
		{
			// if stripheight is not entered, set it - accord to units
			string stripHeightString;
			// The parameter is used as a film type index into the strip height tables; the value
			// is taken from the millimetre or inch table according to the stored unit and is
			// always shown in tBxStripHeight.
			string stripHeightAsRead = _theParent.theParmFile.GetParmFieldAsString("stripHeight");
			string curUnits = _theParent.theParmFile.GetParmFieldAsString("units");
			if (curUnits.Contains("mm"))
			{
				stripHeightString = _availStripHeightMM[_selectedVideoType];
				tBxStripHeight.Text = stripHeightString;
			} else
			{
				stripHeightString = _availStripHeightInch[_selectedVideoType];
				tBxStripHeight.Text = stripHeightString;
			}
			// The stored height is written only when it was empty, so a height already saved is
			// kept in the store even though the box now shows the table value.
			if (stripHeightAsRead.Trim().Length < 1)
			{
				_theParent.theParmFile.SetParmFieldFromString(stripHeightString, "stripHeight");
				stripHeightAsRead = stripHeightString;
			}
			return stripHeightString;
		} // setStripHeight
		
        /* ================================================================ set Strip Length from String */
		private string setStripLengthFromString(string noFrames, string overlapFrames)
		{
			string stripLengthS = "0";
			string useSubstring = "";
			int _used = 0;
			int _overlap = 0;
			int end = 0;
			
			// Each count is cut at the first decimal separator and only the whole part is used, so
			// "12,5" with a comma separator gives 12; empty or non-numeric text makes
			// Convert.ToInt32 throw and nothing here catches it.
			if (noFrames.Contains(CineStripScanner.decSep))
			{
				end = noFrames.IndexOf(CineStripScanner.decSep);
				useSubstring = noFrames.Substring(0, end);
			} else
			{
				useSubstring = noFrames;
			}
			_used = Convert.ToInt32(useSubstring);
			
			if (overlapFrames.Contains(CineStripScanner.decSep))
			{
				end = overlapFrames.IndexOf(CineStripScanner.decSep);
				useSubstring = overlapFrames.Substring(0, end);
			} else
			{
				useSubstring = overlapFrames;
			}
			_overlap = Convert.ToInt32(useSubstring);
			
			stripLengthS = setStripLength(_used, _overlap);
			
			return stripLengthS;
		} // setStripLengthFromString
		
		
		/* ================================================================ set Strip Length */
		private string setStripLength(int noFrames, int overlapFrames)
		{
			// Overlap frames are added at both ends. Example: S8, 10 frames, 1 overlap gives 12 ×
			// 4.22 = 50.64 mm, or 50.64 × 0.03937 ≈ 1.994 inch.
			int totalFrames = 0;
			totalFrames = noFrames + overlapFrames + overlapFrames;
			
			double stripLength = 0.0;
			
			string stripLengthS = "0";
			
			// The checked film radio button, not _selectedFilmType, chooses the frame height; with
			// none checked the length stays 0.
			if (rBxN8.Checked)
				stripLength = totalFrames * _availFrameHeightMMF[1];
			if (rBxS8.Checked)
				stripLength = totalFrames * _availFrameHeightMMF[2];
			if (rBxP95.Checked)
				stripLength = totalFrames * _availFrameHeightMMF[3];
			if(rBx16mm.Checked)
				stripLength = totalFrames * _availFrameHeightMMF[4];
			
			// The table holds millimetres, so only a unit without "mm" is converted; the float
			// product widened to double can carry extra digits, which the click handlers cut to
			// seven characters.
			if (_selectedUnits.Contains("mm"))
			{
				_selStripLengthDouble = stripLength;
			} else
			{
				_selStripLengthDouble = stripLength * mmToInch;
			}
			// The result is written to "stripLength" as well as returned, so callers that read the
			// store afterwards see the new length.
			stripLengthS = Convert.ToString(_selStripLengthDouble);
			if (stripLengthS.Length == 0)
			{
				stripLengthS = "0";
			}
			_theParent.theParmFile.SetParmFieldFromString(stripLengthS, "stripLength");
			return stripLengthS;
		}
		
	
		/* ================================================================ secondary Methods After conversion of units */
		private int setTransportCycles(int noFrames)
		{
			double _res = 0.0;
			int  _resout = 0;
			double _resTrunc = 0.0;
			double nSprockets = 0;
			double nSteps = 0;
			
			double cycleLength = 0.0;
			double cyclesTemp = 0.0;
			double resid = 0.0;
			string readNSpr = "";
			string readNSteps = "";
			
			try	// prevent app crash on failed conversion Int32 / string
			{
			
				// A failed conversion of either stored value lands in the catch, which zeroes both
				// so the result below becomes 0.
				readNSpr = _theParent.theParmFile.GetParmFieldAsString("numberSprockets");
				if (readNSpr.Trim().Length < 1)
				{
					// Defaults when no sprocket count is stored: 20 for film type 1 and 12 for
					// every other type; an empty step count defaults to 200.
					if (_selectedFilmType == 1)
					{
						readNSpr = "20";
					} else
					{
						readNSpr = "12";
					}
				}
				nSprockets = Convert.ToDouble(readNSpr);
				
				readNSteps = _theParent.theParmFile.GetParmFieldAsString("stepsPerRevolution");
				if (readNSteps.Trim().Length < 1)
				{
					readNSteps = "200";
				}
				nSteps = Convert.ToDouble(readNSteps);
			} catch (Exception)
			{
				nSteps = 0.0;
				nSprockets = 0.0;
			}
			
			if (nSprockets == 0.0)
			{
				_res = 0.0;
			} else
			{
				// Cycles per frame are a quarter of the steps per revolution divided by the
				// sprocket count. With 200 steps and 12 sprockets that is 50 / 12 = 4.1667, so 12
				// frames need exactly 50 cycles.
				cycleLength = nSteps / 4.0;
				cyclesTemp = cycleLength/nSprockets;
				_res = cyclesTemp * noFrames;
			}
			
			_resout = (int) Math.Truncate(_res);
			_resTrunc = Math.Truncate(_res);
			resid = Math.Abs(_res-_resTrunc);
			
			// Only a whole result is accepted, allowing a tiny rounding residue; 10 frames in the
			// example above give 41.67 and the method returns -1.
			if (resid < 1.42108547152020e-010)
			{
				_resout = Convert.ToInt32(_resTrunc);
			} else
			{
				_resout = -1;
			}
			
			// Refreshes the main window's step type indicator from "Fullstep": blank when empty,
			// "M" when it contains "false", otherwise "F".
			if (_theParent.theParmFile.GetParmFieldAsString("Fullstep").Trim().Length < 1)
			{
				_theParent.showStepType(" ");
			}
			else
			{
				if (_theParent.theParmFile.GetParmFieldAsString("Fullstep").Contains("false"))
				{
					_theParent.showStepType("M");
				}
				else
				{
					_theParent.showStepType("F");
				}
			}
			return _resout;
		}
		
		/* ================================================================ selection image format */
		private void cBxImgFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Maps the selected item straight into _formatList; if the write throws, the first
			// format is stored instead.
			int itemIndex = cBxImgFormat.SelectedIndex;
			_selectedImgFormat = _formatList[itemIndex];
			try
			{
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(_selectedImgFormat, "imageFormat");
			} catch (Exception)
			{
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(_formatList[0], "imageFormat");
			}
			if (_setParmFieldLength < 1)
			{
				tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(72);
			}
		}
		
		/* ================================================================ Verify input dialog */
		public void btnVerify_Click(object sender, EventArgs e)
		{
			string stringField = "";
				
			float fieldRadius = 0.0f;
			float fieldContrast = 0.0f;
			int fieldThreshold = 0;

			float tpuWidth = 0.0f;
			float maxTpuWidthMM = 225.0f;
			float minTpuWidthMM = 50.0f;
			float maxTpuWidthInch = 8.86f;
			float minTpuWidthInch = 2.0f;

			double temp = 0.0;
			double transportCycles = 0.0;
			double widthDouble = 0.0;
			
			string lengthString = "0";
			string stringMsg = "";
			
			bool _heightTooLarge = false;
			bool _itsFromNewDialog = false;
			
			int messageNumber = 0;
			
			// A null EventArgs marks a call from code: the checks and saving run the same, but the
			// position dialog is created without being shown.
			if (e == null)
			{
				_itsFromNewDialog = false;
			} else
			{
				_itsFromNewDialog = true;
			}
			
			tBxMessages.Text = "";
			
			try
			{
				// get user input -		ALL FIELD VALUES ARE IN MILLIMETER
				_tpuWidth = tBxTPUWidth.Text.Trim();
				_stripFromTop = tBxFromTop.Text.Trim();
				_stripFromLeft = tBxFromLeft.Text.Trim();
				_stripNoFrames = tBxNoFrames.Text.Trim();
				_stripOverlapFrames = tBxOverlapFrames.Text.Trim();
				
				// Conversions here throw on an empty or non-integer frame or overlap count, which
				// skips every later check and jumps to the catch that adds message 18.
				_stripLength = setStripLength(Convert.ToInt32(_stripNoFrames), Convert.ToInt32(_stripOverlapFrames));
				_theParent.theParmFile.SetParmFieldFromString(_stripLength, "stripLength");

				_stripHeight = tBxStripHeight.Text.Trim();
				_theParent.theParmFile.SetParmFieldFromString(_stripHeight, "stripHeight");
				
				stringMsg = "";
				
				// test input, display message on error
				// USM / enable using USM Filter - 
				// ATTENTION since version 1.1.0.0 this button means  only "enable / not enable"
				_theParent.theParmFile.SetParmFieldFromString(_useUSM, "useUSM");
				// The three filter values are range-checked only while the filter is on.
				if (_useUSM.Contains("on"))
				{
					_usmRadius = tbxRadius.Text.Trim();
					_usmContrast = tbxContrast.Text.Trim();
					_usmThreshold = tbxThreshold.Text.Trim();
					// USM radius
					if (_usmRadius.Length < 1)
					{
						stringMsg = stringMsg + _cM.getConstant(115);
					} else
					{
						// The range check reads the stored "usmRadius", which tBxRadius_Leave
						// writes, rather than the box text; only the emptiness test uses the box.
						// Contrast and threshold below follow the same pattern.
						fieldRadius = _theParent.theParmFile.GetParmFieldAsFloat("usmRadius");
						if ((fieldRadius < 0.1) || (fieldRadius > 10))
						{
							stringMsg = stringMsg + _cM.getMessage(49);
						} else
						{
							_theParent.theParmFile.SetParmFieldFromFloat(fieldRadius, "usmRadius");
							CineStripScanner.radius = fieldRadius;
						}
					}
					
					// USM Contrast
					if (_usmContrast.Length < 1)
					{
						stringMsg = stringMsg + _cM.getConstant(115);
					} else
					{
						fieldContrast = _theParent.theParmFile.GetParmFieldAsFloat("usmContrast");
						if ((fieldContrast < 0.1) || (fieldContrast > 10))
						{
							stringMsg = stringMsg + _cM.getMessage(49);
						} else
						{
							_theParent.theParmFile.SetParmFieldFromFloat(fieldContrast, "usmContrast");
							CineStripScanner.contrast = fieldContrast;
						}
					}

					// USM Threshold
					if (_usmThreshold.Length < 1)
					{
						stringMsg = stringMsg + _cM.getConstant(115);
					} else
					{
						fieldThreshold = _theParent.theParmFile.GetParmFieldAsInt32("usmThreshold");
						if ((fieldThreshold < 1) || (fieldThreshold > 10))
						{
							stringMsg = stringMsg + _cM.getMessage(49);
						} else
						{
							_theParent.theParmFile.SetParmFieldFromInt32(fieldThreshold, "usmThreshold");
							CineStripScanner.threshold = fieldThreshold;
						}
					}

				}

				if (_tpuWidth.Length < 1)
				{
					stringMsg = stringMsg + _cM.getConstant(108);
				} else
				{
					// Read from the store, where EvaluateTPUWidth and tBxTPUWidth_Leave keep it,
					// and checked against 50 to 225 mm or 2 to 8.86 inch according to the checked
					// unit.
					tpuWidth = (float)_theParent.theParmFile.GetParmFieldAsDouble("tpuWidth");
					stringField = " ";
					if (rBxUnitMM.Checked)
					{
						if ((tpuWidth > maxTpuWidthMM) || (tpuWidth < minTpuWidthMM))
						{
							stringField = _cM.getConstant(109) + " 50 to 225 mm";
							stringMsg = stringMsg + _cM.getConstant(108) + " " + stringField;
						}
					} else
					{
						if ((tpuWidth > maxTpuWidthInch) || (tpuWidth < minTpuWidthInch))
						{
							stringField = _cM.getConstant(109) + " 2 to 8.86 inch";
							stringMsg = stringMsg + _cM.getConstant(108) + " " + stringField;
						}
					}
				}

				// from top
				if (_stripFromTop.Length < 1)
				{
					stringMsg = stringMsg + _cM.getConstant(91);
				} else
				{
					// Parsed only so a non-numeric offset throws into the catch; the value itself
					// is not kept.
					temp = Convert.ToDouble(_stripFromTop);
				}

				// from left
				if (_stripFromLeft.Length < 1)
				{
					stringMsg = stringMsg + _cM.getConstant(92);
				} else
				{
					temp = Convert.ToDouble(_stripFromLeft);
				}

				// number of frames
				if (_stripNoFrames.Trim().Length > 0)
				{
					// The strip must hold at least the overlap at both ends plus one frame of the
					// selected film type. Example: S8 with 1 overlap needs 3 × 4.22 = 12.66 mm,
					// and anything over 210 mm or 8.2 inch is also rejected.
					lengthString = setStripLength(Convert.ToInt32(_stripNoFrames), Convert.ToInt32(_stripOverlapFrames));
					widthDouble = Convert.ToDouble(lengthString);
					if (_selectedUnits.Contains("mm"))
					{
						if (widthDouble < ((Convert.ToInt32(_stripOverlapFrames) * 2 + 1) * _availFrameHeightMMF[_selectedFilmType]))
						{
							messageNumber = 34;
							widthDouble = 0.0;
						}
						if (widthDouble > 210.0)
						{
							messageNumber = 35;
							widthDouble = 0.0;
						}
					}
					if (_selectedUnits.Contains("inch"))
					{
						if (widthDouble < ((Convert.ToInt32(_stripOverlapFrames) * 2 + 1) * _availFrameHeightInchF[_selectedFilmType]))
						{
							messageNumber = 34;
							widthDouble = 0.0;
						}
						if (widthDouble > 8.2)
						{
							messageNumber = 35;
							widthDouble = 0.0;
						}
					}

					// A rejected length was zeroed above and adds caption 77 to the error text; an
					// accepted one is shown from the store.
					if (widthDouble > 0.0)
					{
						_stripLength = _theParent.theParmFile.GetParmFieldAsString("stripLength");
						tBxStripLength.Text = _stripLength;
						if (_stripLength.Trim().Length < 1)
						{
							tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(77);
						}
					} else
					{
						stringMsg = stringMsg + _cM.getConstant(77);
					}
					
					// transportation cycles also
					transportCycles = setTransportCycles(Convert.ToInt32(_stripNoFrames));
					// Both 0 (no sprocket count) and -1 (frames not a whole number of cycles) fail
					// here; only a positive count is displayed and stored as "numberCycles".
					if (transportCycles > 0.0)
					{
						try
						{
							_theTransportCycles = Convert.ToString(transportCycles);
							tBxCyclesToMove.Text = _theTransportCycles;
							_theParent.theParmFile.SetParmFieldFromString(_theTransportCycles, "numberCycles");
						} catch (Exception)
						{
							tBxCyclesToMove.Text = "";
							stringMsg = stringMsg + _cM.getConstant(120);
						}
					} else
					{
						stringMsg = stringMsg + _cM.getConstant(120);
						tBxCyclesToMove.Text = "";
						tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(77);
					}
					
					// height
					_stripHeight = _theParent.theParmFile.GetParmFieldAsString("stripHeight");
					// The height in the store was just written from tBxStripHeight at the start of
					// this method.
					_selStripHeightDouble = _theParent.theParmFile.GetParmFieldAsDouble("stripHeight");
					if (_stripHeight.Length < 1)
					{
						stringMsg = stringMsg + _cM.getConstant(95);
					} else
					{
						_heightTooLarge = false;
						if (rBxUnitInchs.Checked)
						{
							if (rBxN8.Checked)
							{
								// A height may exceed the default for the checked film type by
								// about 0.1 in the current unit; for S8 in mm the limit is 7.8 +
								// 0.1 = 7.9.
								if(_selStripHeightDouble > (_availStripHeightInchF[1] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
							if (rBxS8.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightInchF[2] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
							if (rBxP95.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightInchF[3] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
							if (rBx16mm.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightInchF[4] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
						} else
						{
							if (rBxN8.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightMMF[1] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
							if (rBxS8.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightMMF[2] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
							if (rBxP95.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightMMF[3] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
							if (rBx16mm.Checked)
							{
								if(_selStripHeightDouble > (_availStripHeightMMF[4] + 0.10000000149011612))
								{
									_heightTooLarge = true;
								}
							}
						}
						// An accepted height is written back as a number converted to text, which
						// can change how it is formatted in the store.
						if (_heightTooLarge)
						{
							stringMsg = stringMsg + _cM.getConstant(95);
							_heightTooLarge = false;
						} else
						{
							_theParent.theParmFile.SetParmFieldFromString(Convert.ToString(_selStripHeightDouble), "stripHeight");
						}
					}
				}
			} catch (Exception)
			{
				// Any conversion failure in the checks ends up here and adds message 18 to
				// whatever was already collected.
				stringMsg = stringMsg + _cM.getMessage(18);
			}

			// Any collected text blocks Return; only a clean pass enables it, estimates the
			// storage and opens the position dialog.
			if (stringMsg.Length > 0)
			{
				tBxMessages.Text = stringMsg;
				stringMsg = "";
			} else
			{
				tBxMessages.Text = "";
				tBxMessages.Text = _cM.getMessage(16);
				btnReturn.Enabled = true;
				
				// The return value is not used here; the estimate reaches the store through
				// _requiredStorage in saveInput.
				int bytesReserved = setRequiredStorage();
				
				// Show position-test-dialog
				if (aPosVerDialog != null)
				{
					// A dialog from an earlier verify is closed before a new one is built with the
					// current texts.
					aPosVerDialog.exitPgm();
					aPosVerDialog = null;
				}
				
				// The dialog gets the offsets, height and TPU width as the box texts and the
				// length as computed above, all in the current unit.
				aPosVerDialog = new PositionVerification(
					_theParent
					, (tBxFromTop.Text.Trim())
					, (tBxFromLeft.Text.Trim())
					, (_stripLength.Trim())
					, (tBxStripHeight.Text.Trim())
					, (tBxTPUWidth.Text.Trim())
				);
			
				stringMsg = "";
				
				// Saved before the dialog is shown, so the store holds the checked values while
				// the dialog is open.
				saveInput();
				if (_itsFromNewDialog) {
					aPosVerDialog.Show();
				}
			} // if theMsg.length
			
		} // btnVerify_Click

		/* ================================================================ get Storage Space */
		public int setRequiredStorage()
		{
			// Estimates the bytes for one scan of the strip: height and length in inches times the
			// resolution, times 3 bytes per pixel.
			double bytesReserved = 0;
			int bytesReservedI = 0;
			double _stripHeightD = 0;
			double _stripLengthD = 0;
			double _stripHeightDinch = 0;
			double _stripLengthDinch = 0;
			int _resolution = 0;
			string units = _theParent.theParmFile.GetParmFieldAsString("units");
			
			_stripLengthD = _theParent.theParmFile.GetParmFieldAsDouble("stripLength");
			_stripHeightD = _theParent.theParmFile.GetParmFieldAsDouble("stripHeight");
			_resolution = _theParent.theParmFile.GetParmFieldAsInt32("stripResolution");
			
			// Millimetre values are turned into inches first. Example: 7.8 mm by 50.64 mm at 2800
			// gives about 860 × 5582 pixels, times 3 ≈ 14.4 million bytes.
			if (units.Contains("mm"))
			{
				_stripHeightDinch = _stripHeightD * mmToInch;
				_stripLengthDinch = _stripLengthD * mmToInch;
			}
			else
			{
				_stripHeightDinch = _stripHeightD;
				_stripLengthDinch = _stripLengthD;
			}
			bytesReserved = _stripHeightDinch * _resolution * (_stripLengthDinch * _resolution) * 3;
			bytesReservedI = (int) bytesReserved;
			_requiredStorage = Convert.ToString( bytesReservedI).Trim();
			return (bytesReservedI);
		} // setRequiredStorage
		/* ================================================================ exit program */
		private void ScannerSettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Routes closing the window through exitPgm, so the values are saved and the position
			// dialog is disposed as well.
			exitPgm();	// to grant exit (dispose) of program also
		} // ScannerSettings_FormClosing
		
		private void btnReturn_Click(object sender, EventArgs e)
		{
			// The position dialog is closed before the cycle count goes to the main window.
			if (aPosVerDialog != null)
			{
				aPosVerDialog.exitPgm();
				aPosVerDialog = null;
			}
			
			// Passes the cycle count as text, as last set by btnVerify_Click.
			_theParent.SetAdvance(_theTransportCycles);
			
			if (_theParent.theParmFile.GetParmFieldAsString("Fullstep").Contains("false"))
			{
				_theParent.showStepType("M");
			} else
			{
				_theParent.showStepType("F");
			}
			
			// Writes the parameter file before exitPgm, which saves and writes it again.
			_theParent.theParmFile.WriteParmFile();
			
			exitPgm();
		} // btnReturn_Click

		public void saveInput()
		{
			// Special Types
			string filmType = Convert.ToString(_selectedFilmType);
			// Writes the cached fields, not the text boxes, so a value reaches the store here only
			// after a Leave handler or btnVerify_Click has refreshed its cache; the file is then
			// written and the result kept in writeIniOK.
			string videoType = Convert.ToString(_selectedVideoType);
			
			// Resolution
			_theParent.theParmFile.SetParmFieldFromString(filmType.Trim(), "filmType");
			_theParent.theParmFile.SetParmFieldFromString(videoType.Trim(), "videoType");

			_theParent.theParmFile.SetParmFieldFromString(_selStripRes, "stripResolution");
						
			// Output
			_theParent.theParmFile.SetParmFieldFromString(_selectedImgFormat, "imageFormat");
						
			// Output JPG quality
			_theParent.theParmFile.SetParmFieldFromString(_selectedJpgQuality, "jpgQuality");

			// unsharp masking
			_theParent.theParmFile.SetParmFieldFromString(_useUSM, "useUSM");
			_theParent.theParmFile.SetParmFieldFromString(_usmRadius, "usmRadius");
			_theParent.theParmFile.SetParmFieldFromString(_usmContrast, "usmContrast");
			_theParent.theParmFile.SetParmFieldFromString(_usmThreshold, "usmThreshold");

			// units
			_theParent.theParmFile.SetParmFieldFromString(_selectedUnits, "units");
			
			// decimal separator
			_theParent.theParmFile.SetParmFieldFromString(CineStripScanner.decSep, "decimalSeparator");

			// tpuWidth
			_theParent.theParmFile.SetParmFieldFromString(_tpuWidth, "tpuWidth");

			// from top
			_theParent.theParmFile.SetParmFieldFromString(_stripFromTop, "stripFromTop");

			// from left
			_theParent.theParmFile.SetParmFieldFromString(_stripFromLeft, "stripFromLeft");

			// number frames
			_theParent.theParmFile.SetParmFieldFromString(_stripNoFrames, "stripNoFrames");
			_theParent.theParmFile.SetParmFieldFromString(_stripOverlapFrames, "overlapFrames");

			// length
			_theParent.theParmFile.SetParmFieldFromString(_stripLength, "stripLength");

			// height
			_theParent.theParmFile.SetParmFieldFromString(_stripHeight, "stripHeight");

			// transportation cycles
			_theParent.theParmFile.SetParmFieldFromString(_theTransportCycles, "numberCycles");

			// Zero-bytes needed for disk-space
			_theParent.theParmFile.SetParmFieldFromString(_requiredStorage, "reqStorage");
			
			// ini
			_theParent.writeIniOK = _theParent.theParmFile.WriteParmFile();
			
		} // saveInput

		public void exitPgm()
		{
			// Saves first, then disposes the position dialog and this form, and clears the main
			// window's static reference so a new settings window can be created.
			saveInput();
			if(aPosVerDialog == null)
			{
			} else
			{
				aPosVerDialog.Dispose();
				aPosVerDialog = null;
			}

			this.Dispose();
			CineStripScanner.theScannerSettingsWindow = null;
			System.GC.Collect();
		} // exitPgm
		
		/* ================================================================ test filmType & videoType */
		private bool testFilmVideoSpecification(int filmType, int videoType)
		{
			// Resets an unset type to 0 and shows its message; when both are unset, the video
			// message replaces the film message.
			bool _testTrue = true;
			if ((filmType < 1) || (videoType < 1))
			{
				if (filmType < 1)
				{
					_selectedFilmType = 0; 
					tBxMessages.Text = _cM.getMessage(23);
					_testTrue = false;
				}
				if (videoType < 1)
				{
					_selectedVideoType = 0; 
					tBxMessages.Text = _cM.getMessage(24);
					_testTrue = false;
				}
			}
			
			return _testTrue;
		} // testFilmVideoSpecification
		
		
		/* ================================================================ calculate image resolution */
		private string setCalculatedResolution(int filmType, int videoType)
		{
			// The local _selectedResolution hides the field of the same name; callers assign the
			// return value to the field themselves.
			bool _testTrue = false;
			
			string _selectedResolution = "";
			
			_testTrue = testFilmVideoSpecification(filmType, videoType);
			if (_testTrue)
			{
				// Indexes are shifted to 0-based, which the check above keeps at least 0.
				_selectedResolution = calcRes[filmType-1, videoType-1];
				tBxResolution.Text = _selectedResolution;
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(_selectedResolution, "stripResolution");
				if (_setParmFieldLength < 1)
				{
					tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(71);
				}
			}
			return _selectedResolution;
		} // setCalculatedResolution
		
		private void adjustStripDimensions(int selectedFilmType, int selectedVideoType)
		{
			// Reads the box before anything is recomputed, so an empty box can be filled from the
			// height table below.
			string _stripLengthS = "";
			string _stripHeightS = tBxStripHeight.Text.Trim();
			double _stripHeightD = 0.0;
			float _stripHeightF = 0.0f;
			float _stripHeightMin = 0.0f;
			float _stripHeightMax = 0.0f;
			
			// The accepted band around the default height is asymmetric: S8 in mm gives 7.8 - 0.32
			// = 7.48 to 7.8 + 0.42 = 8.22.
			if (_selectedUnits.Contains("mm"))
			{
				// tolerance to allow for value differences
				_stripHeightMin = _availStripHeightMMF[_selectedFilmType] - 0.32f;
				_stripHeightMax = _availStripHeightMMF[_selectedFilmType] + 0.42f;
			} else
			{
				_stripHeightMin = _availStripHeightInchF[_selectedFilmType] - 0.012f;
				_stripHeightMax = _availStripHeightInchF[_selectedFilmType] + 0.013f;
			}

			// Nothing is recomputed until both types are chosen, but Return is disabled in every
			// case so the user must verify again after a type change.
			if ((selectedFilmType > 0) && (selectedVideoType > 0))
			{
				// resolution
				setCalculatedResolution(selectedFilmType, selectedVideoType);

				// calculate strip-length, displays result
				_stripLengthS = setStripLength(_selNoFramesInStrip, _selOverlapFramesInStrip);
				tBxStripLength.Text = _stripLengthS;
				
				// calculate strip-height, displays result
				if (_stripHeightS.Length < 1)	// is '0' allowed input yet?
				{
					_stripHeightS = setStripHeight(_selectedFilmType);
				}
				_stripHeightD = _theParent.theParmFile.GetParmFieldAsDouble("stripHeight");
				_stripHeightF = (float)_stripHeightD;
				// A stored height outside the band is replaced by the table default for the film
				// type; one inside is kept and shown again.
				if ((_stripHeightF > _stripHeightMax) || (_stripHeightF < _stripHeightMin))
				{
					_stripHeightS = setStripHeight(_selectedFilmType);
					tBxStripHeight.Text = _stripHeightS;
				} else
				{
					_stripHeightS = _theParent.theParmFile.GetParmFieldAsString("stripHeight");
					tBxStripHeight.Text = _stripHeightS;
				}
				_theParent.theParmFile.SetParmFieldFromString(_stripHeightS, "stripHeight");
			}

			// disable 'return'
			btnReturn.Enabled = false;
		} // adjustStripDimensions

		/// <summary>
		/// CheckedChanged fires for both the button being cleared and the one being set; each film
		/// handler acts only on the one now checked, which clears the resolution and recomputes
		/// strip dimensions.
		/// </summary>
		private void rBxN8_CheckedChanged(object sender, EventArgs e)
		{
			if (rBxN8.Checked)
			{
				_selectedFilmType = 1;
				tBxResolution.Text = "";
				// adjust strip-dimensions
				adjustStripDimensions(_selectedFilmType, _selectedVideoType);
			}
		} // rBxN8_CheckedChanged
		private void rBxS8_CheckedChanged(object sender, EventArgs e)
		{
			if (rBxS8.Checked)
			{
				_selectedFilmType = 2;
				tBxResolution.Text = "";
				// adjust strip-dimensions
				adjustStripDimensions(_selectedFilmType, _selectedVideoType);
			}
		} // rBxS8_CheckedChanged
		private void rBxP95_CheckedChanged(object sender, EventArgs e)
		{
			if (rBxP95.Checked)
			{
				_selectedFilmType = 3;
				tBxResolution.Text = "";
				// adjust strip-dimensions
				adjustStripDimensions(_selectedFilmType, _selectedVideoType);
			}
		} // rBxP95_CheckedChanged
		private void rBx16mm_CheckedChanged(object sender, EventArgs e)
		{
			if (rBx16mm.Checked)
			{
				_selectedFilmType = 4;
				tBxResolution.Text = "";
				// adjust strip-dimensions
				adjustStripDimensions(_selectedFilmType, _selectedVideoType);
			}
		} // rBx16mm_CheckedChanged

		/// <summary>
		/// Keeps the two unit buttons exclusive; inside their group box the radio buttons already
		/// clear each other.
		/// </summary>
		private void rBxUnitMM_Click(object sender, EventArgs e)
		{
			if (rBxUnitMM.Checked)
			{
				rBxUnitInchs.Checked = false;
			}

		} // rBxUnitMM_Click

        /// <summary>
        /// Clearing the millimetre button from here raises its CheckedChanged, which is where the
        /// unit is switched and converted.
        /// </summary>
        private void rBxUnitInchs_CheckedChanged(object sender, EventArgs e)
		{
			if (rBxUnitInchs.Checked)
			{
				rBxUnitMM.Checked = false;
			} // if

		} // rBxUnitInchs_CheckedChanged
        
		
		private void convertFields(int targetDim)
		{
			string answer = "";
			tBxMessages.Text = "";
			
			// Width TPU
			if (tBxTPUWidth.Text.Trim().Length > 0)
			{
				// Each length is converted only when its box is not empty; the converted text from
				// the store is shown and written back, and a failed write shows message 43 with
				// the field's caption.
				answer = convertUnits("tpuWidth", targetDim);
				tBxTPUWidth.Text = answer;
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(answer, "tpuWidth");
				if (_setParmFieldLength < 1) {
					tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(108);
				}
			}
			
			// from Top
			if (tBxFromTop.Text.Trim().Length > 0)
			{
				answer = convertUnits("stripFromTop", targetDim);
				tBxFromTop.Text = answer;
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(answer, "stripFromTop");
				if (_setParmFieldLength < 1) {
					tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(75);
				}
			}

			// from Left
			if (tBxFromLeft.Text.Trim().Length > 0)
			{
				answer = convertUnits("stripFromLeft", targetDim);
				tBxFromLeft.Text = answer;
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(answer, "stripFromLeft");
				if (_setParmFieldLength < 1) {
					tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(76);
				}
			}
			// Strip length
			if (tBxStripLength.Text.Trim().Length > 0)
			{
				answer = convertUnits("stripLength", targetDim);
				tBxStripLength.Text = answer;
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(answer, "stripLength");
				if (_setParmFieldLength < 1) {
					tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(77);
				}
			}
			
			// Strip Height
			if (tBxStripHeight.Text.Trim().Length > 0)
			{
				answer = convertUnits("stripHeight", targetDim);
				tBxStripHeight.Text = answer;
				_setParmFieldLength = _theParent.theParmFile.SetParmFieldFromString(answer, "stripHeight");
				if (_setParmFieldLength < 1) {
					tBxMessages.Text = _cM.getMessage(43) + " " + _cM.getConstant(78);
				}
			}

			// Writes the parameter file once after all five fields are converted.
			_theParent.writeIniOK = _theParent.theParmFile.WriteParmFile();

		} // convertFields

    	/// <summary>
    	/// Converts one stored length in place: a negative target multiplies by mmToInch, any other
    	/// by inchToMM.
    	/// </summary>
    	private string convertUnits(string aFieldName, int targetDim)
    	{
    		string answer = "";
    		double fieldValue = 0.0;
    		double newValue = 0.0;
    		if (aFieldName.Trim().Length < 1)
    		{
    			answer = "";
    		} else
    		{
    			fieldValue = _theParent.theParmFile.GetParmFieldAsDouble(aFieldName);
    			if (targetDim < 0)
    			{
    				// convert mm to Inch
    				newValue = fieldValue * mmToInch;
    			} else
    			{
    				// convert Inch to mm
    				newValue = fieldValue * inchToMM;
    			}
    			// The new value is stored as a double and read back as a string, so the returned
    			// text is formatted the way the store formats numbers.
    			_theParent.theParmFile.SetParmFieldFromDouble(newValue, aFieldName);
    			answer = _theParent.theParmFile.GetParmFieldAsString(aFieldName);
    		}
    		
    		return answer;
    	} // convertUnits

        
		/* ================================================================ select video type */    
		private void rBxSD_CheckedChanged(object sender, EventArgs e)
		{
			// Each video handler acts only on the checked button and recalculates the resolution
			// only when a film type is already set.
			if (rBxSD.Checked)
			{
				_selectedVideoType = 1;
				tBxResolution.Text = "";
				// adjust resolution
				if (_selectedFilmType > 0)
				{
					_selectedResolution = setCalculatedResolution(_selectedFilmType, _selectedVideoType);
				}
			}
		} // rBxSD_CheckedChanged
		
		private void rBx720P_CheckedChanged(object sender, EventArgs e)
		{
			if (rBx720P.Checked) 
			{
				_selectedVideoType = 2;
				tBxResolution.Text = "";
				// adjust resolution
				if (_selectedFilmType > 0)
				{
					_selectedResolution = setCalculatedResolution(_selectedFilmType, _selectedVideoType);
				}
			}

		} // rBx720P_CheckedChanged
		
		private void rBx1080i_CheckedChanged(object sender, EventArgs e)
		{
			if (rBx1080i.Checked)
			{
				_selectedVideoType = 3;
				tBxResolution.Text = "";
				// adjust resolution
				if (_selectedFilmType > 0)
				{
					_selectedResolution = setCalculatedResolution(_selectedFilmType, _selectedVideoType);
				}
			}
		} // rBx1080i_CheckedChanged
				
		private void rBx4K_CheckedChanged(object sender, EventArgs e)
		{
			if (rBx4K.Checked) 
			{
				_selectedVideoType = 4;
				tBxResolution.Text = "";
				// adjust resolution
				if (_selectedFilmType > 0)
				{
					_selectedResolution = setCalculatedResolution(_selectedFilmType, _selectedVideoType);
				}
			}
		} // rBx4K_CheckedChanged
		
		/* ================================================================ test user input, return false or true */
		private bool testInput(string aValue, double aMin, double aMax)
		{
			// Returns false for text that does not parse or a value outside aMin to aMax; the zero
			// branch is overruled when aMin is above 0, so for the overlap range 1 to 3 an entry
			// of 0 fails.
			bool ret = true;
			double val;
			
			string temp = aValue;
			// With a comma separator, a typed point is changed to a comma before parsing, so "2.5"
			// is read as 2.5.
			if (CineStripScanner.decSep == ",")
			{
				temp = aValue.Replace(".", CineStripScanner.decSep);
			}
			
			if (!Double.TryParse(temp, out val))
			{
				ret = false;
			} else
			{
				if (val == 0.0)
				{
					ret = true;
				}
				if(val < aMin)
				{
					ret = false;
				}
				if(val > aMax)
				{
					ret = false;
				}
			}
			
			return ret;
		} // testInput
		
		private void tBxNoFrames_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			int iCycles = 0;
			// Accepts 0 to 40 frames; an invalid entry is replaced by 1 in the box and in the
			// store.
			testOK = testInput(tBxNoFrames.Text.Trim(), 0, 40);
			if (testOK)
			{
				_stripNoFrames = tBxNoFrames.Text.Trim();
				_selNoOfFrames = Convert.ToInt32(_stripNoFrames);
			} else
			{
				_stripNoFrames = "1";
				_selNoOfFrames = 1;
				tBxNoFrames.Text = _stripNoFrames;
			}
			_theParent.theParmFile.SetParmFieldFromString(_stripNoFrames, "stripNoFrames");
			// Reads the count back from the store so the cached integer matches what was written.
			_selNoFramesInStrip = _theParent.theParmFile.GetParmFieldAsInt32("stripNoFrames");
			
			// Recomputes the cycles from the new count; a value that is not whole shows message
			// 120 and clears the cycle box.
			_transportationCycles = setTransportCycles(_selNoOfFrames);
			
			iCycles = (int) Math.Truncate(_transportationCycles);
			if (iCycles == _transportationCycles)
			{
				tBxCyclesToMove.Text = Convert.ToString(_transportationCycles);
			} else
			{
				tBxMessages.Text = _cM.getMessage(120);
				tBxCyclesToMove.Text = "";
			}

			// The old length is cleared and Return disabled, because a changed frame count needs a
			// new verify; the click handler then recomputes and shows the length.
			tBxStripLength.Text = "";
			btnReturn.Enabled = false;
			this.Validate();
			tBxStripLength_Click(this, null);	// display strip Length
		} // tBxNoFrames_Leave

		private void tBxOverlapFrames_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			
			// Overlap must be 1 to 3; anything else becomes 1 and the strip length is recomputed
			// the same way as for the frame count.
			testOK = testInput(tBxOverlapFrames.Text.Trim(), 1, 3);
			if (testOK)
			{
				_stripOverlapFrames = tBxOverlapFrames.Text.Trim();
				_selOverlapFrames = Convert.ToInt32(_stripOverlapFrames);
			} else
			{
				_stripOverlapFrames = "1";
				_selOverlapFrames = 1;
				tBxOverlapFrames.Text = _stripOverlapFrames;
			}
			
			_theParent.theParmFile.SetParmFieldFromString(_stripOverlapFrames, "overlapFrames");
			_selOverlapFramesInStrip = _theParent.theParmFile.GetParmFieldAsInt32("overlapFrames");

			tBxStripLength.Text = "";
			btnReturn.Enabled = false;
			this.Validate();
			tBxStripLength_Click(this, null);	// display strip Length
		} // tBxOverlapFrames_Leave
		
		// jpg quality
		private void tBxJpgQ_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			// Quality must be 0 to 100; rejected input is stored as 90, though the box keeps the
			// typed text.
			testOK = testInput(tBxJpgQ.Text, 0, 100);
			if (testOK)
			{
				_selectedJpgQuality = tBxJpgQ.Text.Trim();
				_selJpgQualOfStrip = Convert.ToInt32(_selectedJpgQuality.Trim());
			} else
			{
				// magic value
				_selectedJpgQuality = "90";
				_selJpgQualOfStrip =  90;
			}
			// write to ini
			_theParent.theParmFile.SetParmFieldFromString(_selectedJpgQuality, "jpgQuality");
			this.Validate();
		} // tBxJpgQ_Leave
		
		// tbxRadius, USM Filter 
		private void tBxRadius_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			// A value outside 0 to 10 is not cached, so the previous radius is written again;
			// contrast and threshold behave the same way.
			testOK = testInput(tbxRadius.Text, 0.0, 10.0);
			if (testOK)
			{
				_usmRadius = tbxRadius.Text.Trim();
			}
			// write to ini
			_theParent.theParmFile.SetParmFieldFromString(_usmRadius, "usmRadius");
			this.Validate();
		} // tBxRadius_Leave

		// tbxContrast, USM Filter 
		private void tBxContrast_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			testOK = testInput(tbxContrast.Text, 0.0, 10.0);
			if (testOK)
			{
				_usmContrast = tbxContrast.Text.Trim();
			}
			// write to ini
			_theParent.theParmFile.SetParmFieldFromString(_usmContrast, "usmContrast");
			this.Validate();
		} // tBxContrast_Leave

		// tbxThreshold, USM Filter 
		private void tBxThreshold_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			testOK = testInput(tbxThreshold.Text, 0.0, 10.0);
			if (testOK)
			{
				_usmThreshold = tbxThreshold.Text.Trim();
			}
			// write to ini
			_theParent.theParmFile.SetParmFieldFromString(_usmThreshold, "usmThreshold");
			this.Validate();
		} // tBxThreshold_Leave

		// tpuWidth
		private void tBxTPUWidth_Leave(object sender, EventArgs e)
		{
			bool testOK = true;
			
			// limits according to selected dimension
			bool selectedMM = true;
			// Limits follow the cached unit: 50 to 220 mm or 1.97 to 8.67 inch, and a rejected
			// entry stores the upper value for that unit.
			if (_selectedUnits.Contains("mm"))
			{
				selectedMM = true;
				testOK = testInput(tBxTPUWidth.Text, 50, 220);	// in mm
			} else
			{
				selectedMM = false;
				testOK = testInput(tBxTPUWidth.Text, 1.970, 8.670);	// in Inch
			}
			
			if (testOK)
			{
				_selectedTPUWidth = tBxTPUWidth.Text.Trim();
				_selectedTPUWidthD = Convert.ToDouble(_selectedTPUWidth.Trim());
			} else
			{
				if (selectedMM)
				{
					_selectedTPUWidth = "220.0";
					_selectedTPUWidthD =  220.0;
				} else {
					_selectedTPUWidth = "8.661";
					_selectedTPUWidthD =  8.661;
				}
			}
			// write back
			_theParent.theParmFile.SetParmFieldFromString(_selectedTPUWidth, "tpuWidth");
			this.Validate();
		} // tBxTPUWidth_Leave

		// strip from Top
		private void tBxFromTop_Leave(object sender, EventArgs e)
		{
			
			// Limits are 0 to 220 mm or 0 to 8.67 inch; rejected input stores the upper limit,
			// while the box keeps the typed text.
			bool testOK = true;
			
			// limits according to selected dimension
			bool selectedMM = true;
			if (_selectedUnits.Contains("mm"))
			{
				selectedMM = true;
				testOK = testInput(tBxFromTop.Text, 0, 220);	// in mm
			} else
			{
				selectedMM = false;
				testOK = testInput(tBxFromTop.Text, 0, 8.670);	// in Inch
			}
			
			if (testOK)
			{
				_stripFromTop = tBxFromTop.Text.Trim();
				_selStripFromTop = Convert.ToDouble(_stripFromTop.Trim());
			} else
			{
				if (selectedMM)
				{
					_stripFromTop = "220.0";
					_selStripFromTop =  220.0;
				} else {
					_stripFromTop = "8.67";
					_selStripFromTop =  8.67;
				}
			}
			// write back
			_theParent.theParmFile.SetParmFieldFromString(_stripFromTop, "stripFromTop");
			this.Validate();
		} // tBxFromTop_Leave

		// strip from Left
		private void tBxFromLeft_Leave(object sender, EventArgs e)
		{
			
			// Limits are 5 to 220 mm or 0.2 to 8.86 inch; rejected input stores 5.0 in mm but the
			// upper limit 8.86 in inches.
			bool testOK = true;
			
			// limits according to selected dimension
			bool selectedMM = true;
			if (_selectedUnits.Contains("mm"))
			{
				selectedMM = true;
				testOK = testInput(tBxFromLeft.Text, 5, 220);	// in mm
			} else
			{
				selectedMM = false;
				testOK = testInput(tBxFromLeft.Text, 0.2, 8.86);	// in Inch
			}
			
			if (testOK)
			{
				_stripFromLeft = tBxFromLeft.Text.Trim();
				_selStripFromLeft = Convert.ToDouble(_stripFromLeft.Trim());
			} else
			{
				if (selectedMM)
				{
					_stripFromLeft = "5.0";
					_selStripFromLeft =  5.0;
				} else {
					_stripFromLeft = "8.86";
					_selStripFromLeft =  8.86;
				}
			}
			
			// write back
			_theParent.theParmFile.SetParmFieldFromString(_stripFromLeft, "stripFromLeft");
			this.Validate();
		} // tBxFromLeft_Leave

	    // strip Length
		private void tBxStripLength_Click(object sender, EventArgs e)
		{
			// Also called from the frame and overlap Leave handlers with null arguments to refresh
			// the displayed length.
			string userAnswerShortened = "";
			
			string userAnswerFrames = tBxNoFrames.Text.Trim();
			string userAnswerOverlapping = tBxOverlapFrames.Text.Trim();
			
			_stripLength = setStripLengthFromString(userAnswerFrames, userAnswerOverlapping);
			
			// Long decimal expansions are cut to seven characters, for example "50.6399" when the
			// widened float has extra digits; the cut text is what gets stored.
			if (_stripLength.Length > 7)
			{
				userAnswerShortened = _stripLength.Substring(0,7);
			} else
			{
				userAnswerShortened = _stripLength;
			}
			
			// write back
			_theParent.theParmFile.SetParmFieldFromString(userAnswerShortened, "stripLength");
			tBxStripLength.Text = userAnswerShortened.Trim();
			this.Validate();
			
		} // tBxStripLength_Click
		
		// strip Height
		private void tBxStripHeight_Leave(object sender, EventArgs e)
		{

			bool testOK = true;
			
			// limits according to selected dimension
			bool selectedMM = true;
			if (_selectedUnits.Contains("mm"))
			{
				selectedMM = true;
				// Limits are 7 to 16 mm or 0.276 to 0.63 inch; rejected input stores the lower
				// limit.
				testOK = testInput(tBxStripHeight.Text, 7, 16);	// in mm
			} else
			{
				selectedMM = false;
				testOK = testInput(tBxStripHeight.Text, 0.276, 0.63);	// in Inch
			}
			
			if (testOK)
			{
				_stripHeight = tBxStripHeight.Text.Trim();
				_selStripHeightDouble = Convert.ToDouble(_stripHeight.Trim());
			} else
			{
				if (selectedMM)
				{
					_stripHeight = "7.0";
					_selStripHeightDouble =  7.0;
				} else {
					_stripHeight = "0.276";
					_selStripHeightDouble =  0.276;
				}
			}
			// write back
			_theParent.theParmFile.SetParmFieldFromString(_stripHeight, "stripHeight");
			this.Validate();
		} // tBxStripHeight_Leave

		// Setting transport
		private void btnTransportSettings_Click(object sender, EventArgs e)
		{
			// A single transport window is kept on the main class and created only the first time.
			if (CineStripScanner.theTransDefWindow == null)
			{
				CineStripScanner.theTransDefWindow = new TransportDefinition(this._theParent);
			} 
			CineStripScanner.theTransDefWindow.Show();			
		} // btnTransportSettings_Click

		private void tBxCyclesToMove_Click(object sender, EventArgs e)
		{
			// Only shortens the shown text to seven characters; the stored cycle count is
			// unchanged.
			string answer = "";
			string answerUncut = tBxCyclesToMove.Text;
			if (answerUncut.Length > 7)
			{
				answer = answerUncut.Substring(0,7);
			} else
			{
				answer = answerUncut;
			}
			tBxCyclesToMove.Text = answer;
		} // tBxCyclesToMove_Click

		private void ScannerSettings_Load(object sender, EventArgs e)
		{
		} // ScannerSettings_Load
		
		public void EvaluateTPUWidth(int selDim)
		{
			// The caption text comes first and the width is appended after it.
			string _maxWidthCaption = _cM.getConstant(127);
			float[] TPUInfoF = new float[] {0.0f, 0.0f};
			// Without the parent's flag, fixed dimensions are used; otherwise they come from the
			// main window.
			if (!_theParent._testMIEnabled)
			{
				TPUInfoF[0] = 297.100f;
				TPUInfoF[1] = 149.859f;
			} else
			{
				TPUInfoF = _theParent.GetTPUDimensions();
			}
			// The second value is used as inches: with inches selected it is taken as is,
			// otherwise it is multiplied by 25.4.
			if (selDim == -1)
			{
				_tpuWidthF = TPUInfoF[1];
			} else
			{
				_tpuWidthF = TPUInfoF[1] * inchToMM;
			}
			// Overwrites any stored TPU width and reads it back as text, so the caption shows the
			// stored formatting.
			_theParent.theParmFile.SetParmFieldFromFloat(_tpuWidthF, "tpuWidth");
			_tpuWidth = _theParent.theParmFile.GetParmFieldAsString("tpuWidth");
			lblTPUWidth.Text = _cM.getConstant(108);
			lblMxTPUW.Text = _maxWidthCaption + _tpuWidth.Trim();
		} // EvaluateTPUWidth
	}
}
