/*
 * Sharpdevelop
*/
namespace CineStripScanner
{
	partial class ScannerSettings
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScannerSettings));
			lBlHeadlineDirective = new System.Windows.Forms.Label();
			lBlScanningRes = new System.Windows.Forms.Label();
			lBlImgFormats = new System.Windows.Forms.Label();
			lBlCropingDefinition = new System.Windows.Forms.Label();
			lBlUnits = new System.Windows.Forms.Label();
			lBlFromTop = new System.Windows.Forms.Label();
			lBlFromLeft = new System.Windows.Forms.Label();
			lBlStripWidth = new System.Windows.Forms.Label();
			lBlStripHeight = new System.Windows.Forms.Label();
			tBxMessages = new System.Windows.Forms.TextBox();
			btnVerify = new System.Windows.Forms.Button();
			btnReturn = new System.Windows.Forms.Button();
			tBxFromTop = new System.Windows.Forms.TextBox();
			tBxFromLeft = new System.Windows.Forms.TextBox();
			tBxStripLength = new System.Windows.Forms.TextBox();
			tBxStripHeight = new System.Windows.Forms.TextBox();
			cBxImgFormat = new System.Windows.Forms.ComboBox();
			lblFilmType = new System.Windows.Forms.Label();
			lblVideotype = new System.Windows.Forms.Label();
			lblNoOfFrames = new System.Windows.Forms.Label();
			tBxNoFrames = new System.Windows.Forms.TextBox();
			tBxResolution = new System.Windows.Forms.TextBox();
			rBxN8 = new System.Windows.Forms.RadioButton();
			groupBoxFilmTypes = new System.Windows.Forms.GroupBox();
			rBx16mm = new System.Windows.Forms.RadioButton();
			rBxP95 = new System.Windows.Forms.RadioButton();
			rBxS8 = new System.Windows.Forms.RadioButton();
			rBxSD = new System.Windows.Forms.RadioButton();
			grouopBoxVideoTypes = new System.Windows.Forms.GroupBox();
			rBx720P = new System.Windows.Forms.RadioButton();
			rBx1080i = new System.Windows.Forms.RadioButton();
			rBx4K = new System.Windows.Forms.RadioButton();
			groupBoxUnits = new System.Windows.Forms.GroupBox();
			rBxUnitInchs = new System.Windows.Forms.RadioButton();
			rBxUnitMM = new System.Windows.Forms.RadioButton();
			tBxOverlapFrames = new System.Windows.Forms.TextBox();
			lblAddtionalFrames = new System.Windows.Forms.Label();
			tBxJpgQ = new System.Windows.Forms.TextBox();
			lblJpgQ = new System.Windows.Forms.Label();
			lblImageSharpening = new System.Windows.Forms.Label();
			rBxUSM = new System.Windows.Forms.CheckBox();
			lblRadius1 = new System.Windows.Forms.Label();
			tbxRadius = new System.Windows.Forms.TextBox();
			lblContrast1 = new System.Windows.Forms.Label();
			tbxContrast = new System.Windows.Forms.TextBox();
			lblRadius2 = new System.Windows.Forms.Label();
			lblContrast2 = new System.Windows.Forms.Label();
			lblThreshold1 = new System.Windows.Forms.Label();
			lblThreshold2 = new System.Windows.Forms.Label();
			tbxThreshold = new System.Windows.Forms.TextBox();
			lblCyclesToMove = new System.Windows.Forms.Label();
			tBxCyclesToMove = new System.Windows.Forms.TextBox();
			btnTransport = new System.Windows.Forms.Button();
			tBxTPUWidth = new System.Windows.Forms.TextBox();
			lblTPUWidth = new System.Windows.Forms.Label();
			lblMxTPUW = new System.Windows.Forms.Label();
			groupBoxFilmTypes.SuspendLayout();
			groupBoxUnits.SuspendLayout();
			this.SuspendLayout();
			// 
			// lBlHeadlineDirective
			// 
			lBlHeadlineDirective.AutoSize = true;
			lBlHeadlineDirective.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlHeadlineDirective.ForeColor = System.Drawing.Color.Blue;
			lBlHeadlineDirective.Location = new System.Drawing.Point(12, 47);
			lBlHeadlineDirective.Name = "lBlHeadlineDirective";
			lBlHeadlineDirective.Size = new System.Drawing.Size(240, 18);
			lBlHeadlineDirective.TabIndex = 0;
			lBlHeadlineDirective.Text = "Parameters for scanning strips";
			// 
			// lBlScanningRes
			// 
			lBlScanningRes.AutoSize = true;
			lBlScanningRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlScanningRes.ForeColor = System.Drawing.Color.Blue;
			lBlScanningRes.Location = new System.Drawing.Point(27, 119);
			lBlScanningRes.Name = "lBlScanningRes";
			lBlScanningRes.Size = new System.Drawing.Size(229, 15);
			lBlScanningRes.TabIndex = 1;
			lBlScanningRes.Text = "recommended scanning resolution";
			// 
			// lBlImgFormats
			// 
			lBlImgFormats.AutoSize = true;
			lBlImgFormats.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlImgFormats.ForeColor = System.Drawing.Color.Blue;
			lBlImgFormats.Location = new System.Drawing.Point(27, 145);
			lBlImgFormats.Name = "lBlImgFormats";
			lBlImgFormats.Size = new System.Drawing.Size(92, 15);
			lBlImgFormats.TabIndex = 2;
			lBlImgFormats.Text = "image format";
			// 
			// lBlCropingDefinition
			// 
			lBlCropingDefinition.AutoSize = true;
			lBlCropingDefinition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlCropingDefinition.ForeColor = System.Drawing.Color.Blue;
			lBlCropingDefinition.Location = new System.Drawing.Point(11, 225);
			lBlCropingDefinition.Name = "lBlCropingDefinition";
			lBlCropingDefinition.Size = new System.Drawing.Size(191, 16);
			lBlCropingDefinition.TabIndex = 3;
			lBlCropingDefinition.Text = "Image cropping definitions";
			// 
			// lBlUnits
			// 
			lBlUnits.AutoSize = true;
			lBlUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlUnits.ForeColor = System.Drawing.Color.Blue;
			lBlUnits.Location = new System.Drawing.Point(27, 251);
			lBlUnits.Name = "lBlUnits";
			lBlUnits.Size = new System.Drawing.Size(38, 15);
			lBlUnits.TabIndex = 4;
			lBlUnits.Text = "units";
			// 
			// lBlFromTop
			// 
			lBlFromTop.AutoSize = true;
			lBlFromTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlFromTop.ForeColor = System.Drawing.Color.Blue;
			lBlFromTop.Location = new System.Drawing.Point(27, 286);
			lBlFromTop.Name = "lBlFromTop";
			lBlFromTop.Size = new System.Drawing.Size(167, 15);
			lBlFromTop.TabIndex = 6;
			lBlFromTop.Text = "from scanner window top";
			// 
			// lBlFromLeft
			// 
			lBlFromLeft.AutoSize = true;
			lBlFromLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlFromLeft.ForeColor = System.Drawing.Color.Blue;
			lBlFromLeft.Location = new System.Drawing.Point(27, 310);
			lBlFromLeft.Name = "lBlFromLeft";
			lBlFromLeft.Size = new System.Drawing.Size(176, 15);
			lBlFromLeft.TabIndex = 7;
			lBlFromLeft.Text = "from scanner window right";
			// 
			// lBlStripWidth
			// 
			lBlStripWidth.AutoSize = true;
			lBlStripWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlStripWidth.ForeColor = System.Drawing.Color.Blue;
			lBlStripWidth.Location = new System.Drawing.Point(27, 360);
			lBlStripWidth.Name = "lBlStripWidth";
			lBlStripWidth.Size = new System.Drawing.Size(127, 15);
			lBlStripWidth.TabIndex = 8;
			lBlStripWidth.Text = "strip width (length)";
			// 
			// lBlStripHeight
			// 
			lBlStripHeight.AutoSize = true;
			lBlStripHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lBlStripHeight.ForeColor = System.Drawing.Color.Blue;
			lBlStripHeight.Location = new System.Drawing.Point(27, 385);
			lBlStripHeight.Name = "lBlStripHeight";
			lBlStripHeight.Size = new System.Drawing.Size(175, 15);
			lBlStripHeight.TabIndex = 9;
			lBlStripHeight.Text = "recommended strip height";
			// 
			// tBxMessages
			// 
			tBxMessages.BackColor = System.Drawing.SystemColors.Window;
			tBxMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tBxMessages.ForeColor = System.Drawing.Color.Red;
			tBxMessages.Location = new System.Drawing.Point(-1, 2);
			tBxMessages.Multiline = true;
			tBxMessages.Name = "tBxMessages";
			tBxMessages.ReadOnly = true;
			tBxMessages.Size = new System.Drawing.Size(338, 40);
			tBxMessages.TabIndex = 10;
			tBxMessages.Text = "\r\n\r\n\r\n\r\n\r\n\r\n";
			// 
			// btnVerify
			// 
			btnVerify.Location = new System.Drawing.Point(164, 441);
			btnVerify.Name = "btnVerify";
			btnVerify.Size = new System.Drawing.Size(75, 23);
			btnVerify.TabIndex = 11;
			btnVerify.Text = "verify";
			btnVerify.UseVisualStyleBackColor = true;
			btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
			// 
			// btnReturn
			// 
			btnReturn.Enabled = false;
			btnReturn.Location = new System.Drawing.Point(247, 441);
			btnReturn.Name = "btnReturn";
			btnReturn.Size = new System.Drawing.Size(75, 23);
			btnReturn.TabIndex = 12;
			btnReturn.Text = "return";
			btnReturn.UseVisualStyleBackColor = true;
			btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// tBxFromTop
			// 
			tBxFromTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxFromTop.Location = new System.Drawing.Point(246, 283);
			tBxFromTop.Name = "tBxFromTop";
			tBxFromTop.Size = new System.Drawing.Size(75, 21);
			tBxFromTop.TabIndex = 14;
			tBxFromTop.Leave += new System.EventHandler(this.tBxFromTop_Leave);
			// 
			// tBxFromLeft
			// 
			tBxFromLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxFromLeft.Location = new System.Drawing.Point(246, 307);
			tBxFromLeft.Name = "tBxFromLeft";
			tBxFromLeft.Size = new System.Drawing.Size(75, 21);
			tBxFromLeft.TabIndex = 15;
			tBxFromLeft.Leave += new System.EventHandler(this.tBxFromLeft_Leave);
			// 
			// tBxStripLength
			// 
			tBxStripLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxStripLength.Location = new System.Drawing.Point(246, 357);
			tBxStripLength.Name = "tBxStripLength";
			tBxStripLength.ReadOnly = true;
			tBxStripLength.Size = new System.Drawing.Size(75, 21);
			tBxStripLength.TabIndex = 16;
			tBxStripLength.Click += new System.EventHandler(this.tBxStripLength_Click);
			// 
			// tBxStripHeight
			// 
			tBxStripHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxStripHeight.Location = new System.Drawing.Point(246, 382);
			tBxStripHeight.Name = "tBxStripHeight";
			tBxStripHeight.Size = new System.Drawing.Size(75, 21);
			tBxStripHeight.TabIndex = 17;
			tBxStripHeight.Leave += new System.EventHandler(this.tBxStripHeight_Leave);
			// 
			// cBxImgFormat
			// 
			cBxImgFormat.FormattingEnabled = true;
			cBxImgFormat.Items.AddRange(new object[] {
									"JPG (lossy)",
									"PNG (lossless)",
									"BMP (lossless)"});
			cBxImgFormat.Location = new System.Drawing.Point(148, 144);
			cBxImgFormat.Name = "cBxImgFormat";
			cBxImgFormat.Size = new System.Drawing.Size(44, 21);
			cBxImgFormat.TabIndex = 18;
			cBxImgFormat.SelectedIndexChanged += new System.EventHandler(this.cBxImgFormat_SelectedIndexChanged);
			// 
			// lblFilmType
			// 
			lblFilmType.AutoSize = true;
			lblFilmType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblFilmType.ForeColor = System.Drawing.Color.Blue;
			lblFilmType.Location = new System.Drawing.Point(27, 69);
			lblFilmType.Name = "lblFilmType";
			lblFilmType.Size = new System.Drawing.Size(61, 15);
			lblFilmType.TabIndex = 24;
			lblFilmType.Text = "film type";
			// 
			// lblVideotype
			// 
			lblVideotype.AutoSize = true;
			lblVideotype.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblVideotype.ForeColor = System.Drawing.Color.Blue;
			lblVideotype.Location = new System.Drawing.Point(27, 96);
			lblVideotype.Name = "lblVideotype";
			lblVideotype.Size = new System.Drawing.Size(71, 15);
			lblVideotype.TabIndex = 29;
			lblVideotype.Text = "video type";
			// 
			// lblNoOfFrames
			// 
			lblNoOfFrames.AutoSize = true;
			lblNoOfFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblNoOfFrames.ForeColor = System.Drawing.Color.Blue;
			lblNoOfFrames.Location = new System.Drawing.Point(28, 328);
			lblNoOfFrames.Name = "lblNoOfFrames";
			lblNoOfFrames.Size = new System.Drawing.Size(168, 15);
			lblNoOfFrames.TabIndex = 34;
			lblNoOfFrames.Text = "number of frames in strip";
			// 
			// tBxNoFrames
			// 
			tBxNoFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxNoFrames.Location = new System.Drawing.Point(247, 331);
			tBxNoFrames.Name = "tBxNoFrames";
			tBxNoFrames.Size = new System.Drawing.Size(31, 21);
			tBxNoFrames.TabIndex = 35;
			tBxNoFrames.Leave += new System.EventHandler(this.tBxNoFrames_Leave);
			// 
			// tBxResolution
			// 
			tBxResolution.Location = new System.Drawing.Point(269, 119);
			tBxResolution.Name = "tBxResolution";
			tBxResolution.Size = new System.Drawing.Size(53, 20);
			tBxResolution.TabIndex = 36;
			// 
			// rBxN8
			// 
			rBxN8.AutoSize = true;
			rBxN8.Location = new System.Drawing.Point(15, 6);
			rBxN8.Name = "rBxN8";
			rBxN8.Size = new System.Drawing.Size(39, 17);
			rBxN8.TabIndex = 37;
			rBxN8.TabStop = true;
			rBxN8.Text = "N8";
			rBxN8.UseVisualStyleBackColor = true;
			rBxN8.CheckedChanged += new System.EventHandler(this.rBxN8_CheckedChanged);
			// 
			// groupBoxFilmTypes
			// 
			groupBoxFilmTypes.Controls.Add(rBx16mm);
			groupBoxFilmTypes.Controls.Add(rBxP95);
			groupBoxFilmTypes.Controls.Add(rBxS8);
			groupBoxFilmTypes.Controls.Add(rBxN8);
			groupBoxFilmTypes.Location = new System.Drawing.Point(99, 64);
			groupBoxFilmTypes.Name = "groupBoxFilmTypes";
			groupBoxFilmTypes.Size = new System.Drawing.Size(226, 26);
			groupBoxFilmTypes.TabIndex = 38;
			groupBoxFilmTypes.TabStop = false;
			// 
			// rBx16mm
			// 
			rBx16mm.AutoSize = true;
			rBx16mm.Location = new System.Drawing.Point(169, 6);
			rBx16mm.Name = "rBx16mm";
			rBx16mm.Size = new System.Drawing.Size(53, 17);
			rBx16mm.TabIndex = 40;
			rBx16mm.TabStop = true;
			rBx16mm.Text = "16mm";
			rBx16mm.UseVisualStyleBackColor = true;
			rBx16mm.CheckedChanged += new System.EventHandler(this.rBx16mm_CheckedChanged);
			// 
			// rBxP95
			// 
			rBxP95.AutoSize = true;
			rBxP95.Location = new System.Drawing.Point(110, 6);
			rBxP95.Name = "rBxP95";
			rBxP95.Size = new System.Drawing.Size(53, 17);
			rBxP95.TabIndex = 39;
			rBxP95.TabStop = true;
			rBxP95.Text = "Pathé";
			rBxP95.UseVisualStyleBackColor = true;
			rBxP95.CheckedChanged += new System.EventHandler(this.rBxP95_CheckedChanged);
			// 
			// rBxS8
			// 
			rBxS8.AutoSize = true;
			rBxS8.Location = new System.Drawing.Point(61, 6);
			rBxS8.Name = "rBxS8";
			rBxS8.Size = new System.Drawing.Size(38, 17);
			rBxS8.TabIndex = 38;
			rBxS8.TabStop = true;
			rBxS8.Text = "S8";
			rBxS8.UseVisualStyleBackColor = true;
			rBxS8.CheckedChanged += new System.EventHandler(this.rBxS8_CheckedChanged);
			// 
			// rBxSD
			// 
			rBxSD.AutoSize = true;
			rBxSD.Location = new System.Drawing.Point(114, 96);
			rBxSD.Name = "rBxSD";
			rBxSD.Size = new System.Drawing.Size(40, 17);
			rBxSD.TabIndex = 39;
			rBxSD.TabStop = true;
			rBxSD.Text = "SD";
			rBxSD.UseVisualStyleBackColor = true;
			rBxSD.CheckedChanged += new System.EventHandler(this.rBxSD_CheckedChanged);
			// 
			// grouopBoxVideoTypes
			// 
			grouopBoxVideoTypes.Location = new System.Drawing.Point(99, 96);
			grouopBoxVideoTypes.Name = "grouopBoxVideoTypes";
			grouopBoxVideoTypes.Size = new System.Drawing.Size(211, 23);
			grouopBoxVideoTypes.TabIndex = 40;
			grouopBoxVideoTypes.TabStop = false;
			// 
			// rBx720P
			// 
			rBx720P.AutoSize = true;
			rBx720P.Location = new System.Drawing.Point(160, 96);
			rBx720P.Name = "rBx720P";
			rBx720P.Size = new System.Drawing.Size(50, 17);
			rBx720P.TabIndex = 41;
			rBx720P.TabStop = true;
			rBx720P.Text = "720P";
			rBx720P.UseVisualStyleBackColor = true;
			rBx720P.CheckedChanged += new System.EventHandler(this.rBx720P_CheckedChanged);
			// 
			// rBx1080i
			// 
			rBx1080i.AutoSize = true;
			rBx1080i.Location = new System.Drawing.Point(209, 96);
			rBx1080i.Name = "rBx1080i";
			rBx1080i.Size = new System.Drawing.Size(54, 17);
			rBx1080i.TabIndex = 42;
			rBx1080i.TabStop = true;
			rBx1080i.Text = "1080 i";
			rBx1080i.UseVisualStyleBackColor = true;
			rBx1080i.CheckedChanged += new System.EventHandler(this.rBx1080i_CheckedChanged);
			// 
			// rBx4K
			// 
			rBx4K.AutoSize = true;
			rBx4K.Location = new System.Drawing.Point(268, 96);
			rBx4K.Name = "rBx4K";
			rBx4K.Size = new System.Drawing.Size(41, 17);
			rBx4K.TabIndex = 43;
			rBx4K.TabStop = true;
			rBx4K.Text = "4 K";
			rBx4K.UseVisualStyleBackColor = true;
			rBx4K.CheckedChanged += new System.EventHandler(this.rBx4K_CheckedChanged);
			// 
			// groupBoxUnits
			// 
			groupBoxUnits.Controls.Add(rBxUnitInchs);
			groupBoxUnits.Controls.Add(rBxUnitMM);
			groupBoxUnits.Location = new System.Drawing.Point(99, 241);
			groupBoxUnits.Name = "groupBoxUnits";
			groupBoxUnits.Size = new System.Drawing.Size(82, 47);
			groupBoxUnits.TabIndex = 44;
			groupBoxUnits.TabStop = false;
			// 
			// rBxUnitInchs
			// 
			rBxUnitInchs.AutoSize = true;
			rBxUnitInchs.Location = new System.Drawing.Point(32, 25);
			rBxUnitInchs.Name = "rBxUnitInchs";
			rBxUnitInchs.Size = new System.Drawing.Size(45, 17);
			rBxUnitInchs.TabIndex = 46;
			rBxUnitInchs.TabStop = true;
			rBxUnitInchs.Text = "inch";
			rBxUnitInchs.UseVisualStyleBackColor = true;
			rBxUnitInchs.CheckedChanged += new System.EventHandler(this.rBxUnitInchs_CheckedChanged);
			// 
			// rBxUnitMM
			// 
			rBxUnitMM.AutoSize = true;
			rBxUnitMM.Location = new System.Drawing.Point(32, 9);
			rBxUnitMM.Name = "rBxUnitMM";
			rBxUnitMM.Size = new System.Drawing.Size(41, 17);
			rBxUnitMM.TabIndex = 45;
			rBxUnitMM.TabStop = true;
			rBxUnitMM.Text = "mm";
			rBxUnitMM.UseVisualStyleBackColor = true;
			rBxUnitMM.CheckedChanged += new System.EventHandler(this.rBxUnitCheckCanged);
			rBxUnitMM.Click += new System.EventHandler(this.rBxUnitMM_Click);
			// 
			// tBxOverlapFrames
			// 
			tBxOverlapFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxOverlapFrames.Location = new System.Drawing.Point(289, 331);
			tBxOverlapFrames.Name = "tBxOverlapFrames";
			tBxOverlapFrames.Size = new System.Drawing.Size(31, 21);
			tBxOverlapFrames.TabIndex = 46;
			tBxOverlapFrames.Leave += new System.EventHandler(tBxOverlapFrames_Leave);
			// 
			// lblAddtionalFrames
			// 
			lblAddtionalFrames.AutoSize = true;
			lblAddtionalFrames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblAddtionalFrames.ForeColor = System.Drawing.Color.Blue;
			lblAddtionalFrames.Location = new System.Drawing.Point(43, 345);
			lblAddtionalFrames.Name = "lblAddtionalFrames";
			lblAddtionalFrames.Size = new System.Drawing.Size(107, 13);
			lblAddtionalFrames.TabIndex = 45;
			lblAddtionalFrames.Text = "useable  / overlaping";
			// 
			// tBxJpgQ
			// 
			tBxJpgQ.Location = new System.Drawing.Point(295, 146);
			tBxJpgQ.Name = "tBxJpgQ";
			tBxJpgQ.Size = new System.Drawing.Size(27, 20);
			tBxJpgQ.TabIndex = 47;
			tBxJpgQ.Text = "90";
			tBxJpgQ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tBxJpgQ.Leave += new System.EventHandler(tBxJpgQ_Leave);
			// 
			// lblJpgQ
			// 
			lblJpgQ.AutoSize = true;
			lblJpgQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblJpgQ.ForeColor = System.Drawing.Color.Blue;
			lblJpgQ.Location = new System.Drawing.Point(196, 144);
			lblJpgQ.Name = "lblJpgQ";
			lblJpgQ.Size = new System.Drawing.Size(73, 15);
			lblJpgQ.TabIndex = 48;
			lblJpgQ.Text = "jpg quality";
			// 
			// lblImageSharpening
			// 
			lblImageSharpening.AutoSize = true;
			lblImageSharpening.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblImageSharpening.ForeColor = System.Drawing.Color.Blue;
			lblImageSharpening.Location = new System.Drawing.Point(27, 170);
			lblImageSharpening.Name = "lblImageSharpening";
			lblImageSharpening.Size = new System.Drawing.Size(123, 15);
			lblImageSharpening.TabIndex = 49;
			lblImageSharpening.Text = "image sharpening";
			// 
			// rBxUSM
			// 
			rBxUSM.AutoSize = true;
			rBxUSM.ForeColor = System.Drawing.Color.Blue;
			rBxUSM.Location = new System.Drawing.Point(203, 172);
			rBxUSM.Name = "rBxUSM";
			rBxUSM.Size = new System.Drawing.Size(55, 17);
			rBxUSM.TabIndex = 50;
			rBxUSM.Text = "on/off";
			rBxUSM.UseVisualStyleBackColor = true;
			rBxUSM.CheckedChanged += new System.EventHandler(this.rBxUSM_CheckedChanged);
			rBxUSM.Click += new System.EventHandler(this.rBxUSM_Click);
			// 
			// lblRadius1
			// 
			lblRadius1.AutoSize = true;
			lblRadius1.ForeColor = System.Drawing.Color.Blue;
			lblRadius1.Location = new System.Drawing.Point(28, 195);
			lblRadius1.Name = "lblRadius1";
			lblRadius1.Size = new System.Drawing.Size(35, 13);
			lblRadius1.TabIndex = 51;
			lblRadius1.Text = "radius";
			// 
			// tbxRadius
			// 
			tbxRadius.Location = new System.Drawing.Point(102, 196);
			tbxRadius.Name = "tbxRadius";
			tbxRadius.Size = new System.Drawing.Size(28, 20);
			tbxRadius.TabIndex = 52;
			tbxRadius.Text = "3.00";
			tbxRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbxRadius.Leave += new System.EventHandler(tBxRadius_Leave);
			// 
			// lblContrast1
			// 
			lblContrast1.AutoSize = true;
			lblContrast1.ForeColor = System.Drawing.Color.Blue;
			lblContrast1.Location = new System.Drawing.Point(136, 195);
			lblContrast1.Name = "lblContrast1";
			lblContrast1.Size = new System.Drawing.Size(45, 13);
			lblContrast1.TabIndex = 53;
			lblContrast1.Text = "contrast";
			// 
			// tbxContrast
			// 
			tbxContrast.Location = new System.Drawing.Point(203, 196);
			tbxContrast.Name = "tbxContrast";
			tbxContrast.Size = new System.Drawing.Size(28, 20);
			tbxContrast.TabIndex = 54;
			tbxContrast.Text = "0.6";
			tbxContrast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbxContrast.Leave += new System.EventHandler(tBxContrast_Leave);
			// 
			// lblRadius2
			// 
			lblRadius2.AutoSize = true;
			lblRadius2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblRadius2.ForeColor = System.Drawing.Color.Blue;
			lblRadius2.Location = new System.Drawing.Point(36, 207);
			lblRadius2.Name = "lblRadius2";
			lblRadius2.Size = new System.Drawing.Size(63, 12);
			lblRadius2.TabIndex = 55;
			lblRadius2.Text = "( 0.10 - 10.00 )";
			// 
			// lblContrast2
			// 
			lblContrast2.AutoSize = true;
			lblContrast2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblContrast2.ForeColor = System.Drawing.Color.Blue;
			lblContrast2.Location = new System.Drawing.Point(141, 207);
			lblContrast2.Name = "lblContrast2";
			lblContrast2.Size = new System.Drawing.Size(63, 12);
			lblContrast2.TabIndex = 56;
			lblContrast2.Text = "( 0.10 - 10.00 )";
			// 
			// lblThreshold1
			// 
			lblThreshold1.AutoSize = true;
			lblThreshold1.ForeColor = System.Drawing.Color.Blue;
			lblThreshold1.Location = new System.Drawing.Point(237, 195);
			lblThreshold1.Name = "lblThreshold1";
			lblThreshold1.Size = new System.Drawing.Size(50, 13);
			lblThreshold1.TabIndex = 57;
			lblThreshold1.Text = "threshold";
			// 
			// lblThreshold2
			// 
			lblThreshold2.AutoSize = true;
			lblThreshold2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblThreshold2.ForeColor = System.Drawing.Color.Blue;
			lblThreshold2.Location = new System.Drawing.Point(237, 207);
			lblThreshold2.Name = "lblThreshold2";
			lblThreshold2.Size = new System.Drawing.Size(37, 12);
			lblThreshold2.TabIndex = 58;
			lblThreshold2.Text = "( 1 - 10 )";
			// 
			// tbxThreshold
			// 
			tbxThreshold.Location = new System.Drawing.Point(293, 196);
			tbxThreshold.Name = "tbxThreshold";
			tbxThreshold.Size = new System.Drawing.Size(28, 20);
			tbxThreshold.TabIndex = 59;
			tbxThreshold.Text = "5";
			tbxThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			tbxThreshold.Leave += new System.EventHandler(tBxThreshold_Leave);
			// 
			// lblCyclesToMove
			// 
			lblCyclesToMove.AutoSize = true;
			lblCyclesToMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCyclesToMove.ForeColor = System.Drawing.Color.Blue;
			lblCyclesToMove.Location = new System.Drawing.Point(28, 409);
			lblCyclesToMove.Name = "lblCyclesToMove";
			lblCyclesToMove.Size = new System.Drawing.Size(153, 15);
			lblCyclesToMove.TabIndex = 60;
			lblCyclesToMove.Text = "number cycles to move";
			// 
			// tBxCyclesToMove
			// 
			tBxCyclesToMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxCyclesToMove.Location = new System.Drawing.Point(246, 406);
			tBxCyclesToMove.Name = "tBxCyclesToMove";
			tBxCyclesToMove.ReadOnly = true;
			tBxCyclesToMove.Size = new System.Drawing.Size(75, 21);
			tBxCyclesToMove.TabIndex = 61;
			tBxCyclesToMove.Click += new System.EventHandler(tBxCyclesToMove_Click);
			// 
			// btnTransport
			// 
			btnTransport.Location = new System.Drawing.Point(15, 441);
			btnTransport.Name = "btnTransport";
			btnTransport.Size = new System.Drawing.Size(115, 23);
			btnTransport.TabIndex = 62;
			btnTransport.Text = "Transport Settings";
			btnTransport.UseVisualStyleBackColor = true;
			btnTransport.Click += new System.EventHandler(btnTransportSettings_Click);
			// 
			// tBxTPUWidth
			// 
			tBxTPUWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tBxTPUWidth.Location = new System.Drawing.Point(269, 250);
			tBxTPUWidth.Name = "tBxTPUWidth";
			tBxTPUWidth.ReadOnly = true;
			tBxTPUWidth.Size = new System.Drawing.Size(51, 21);
			tBxTPUWidth.TabIndex = 66;
			tBxTPUWidth.Leave += new System.EventHandler(tBxTPUWidth_Leave);
			// 
			// lblTPUWidth
			// 
			lblTPUWidth.AutoSize = true;
			lblTPUWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblTPUWidth.ForeColor = System.Drawing.Color.Blue;
			lblTPUWidth.Location = new System.Drawing.Point(187, 250);
			lblTPUWidth.Name = "lblTPUWidth";
			lblTPUWidth.Size = new System.Drawing.Size(72, 15);
			lblTPUWidth.TabIndex = 64;
			lblTPUWidth.Text = "TPU width";
			// 
			// lblMxTPUW
			// 
			lblMxTPUW.AutoSize = true;
			lblMxTPUW.ForeColor = System.Drawing.Color.Blue;
			lblMxTPUW.Location = new System.Drawing.Point(189, 265);
			lblMxTPUW.Name = "lblMxTPUW";
			lblMxTPUW.Size = new System.Drawing.Size(54, 13);
			lblMxTPUW.TabIndex = 65;
			lblMxTPUW.Text = "evaluated";
			// 
			// ScannerSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(338, 473);
			this.Controls.Add(lblMxTPUW);
			this.Controls.Add(lblTPUWidth);
			this.Controls.Add(tBxTPUWidth);
			this.Controls.Add(btnTransport);
			this.Controls.Add(tBxCyclesToMove);
			this.Controls.Add(lblCyclesToMove);
			this.Controls.Add(tbxThreshold);
			this.Controls.Add(lblThreshold2);
			this.Controls.Add(lblThreshold1);
			this.Controls.Add(lblContrast2);
			this.Controls.Add(lblRadius2);
			this.Controls.Add(tbxContrast);
			this.Controls.Add(lblContrast1);
			this.Controls.Add(tbxRadius);
			this.Controls.Add(lblRadius1);
			this.Controls.Add(rBxUSM);
			this.Controls.Add(lblImageSharpening);
			this.Controls.Add(lblJpgQ);
			this.Controls.Add(tBxJpgQ);
			this.Controls.Add(tBxOverlapFrames);
			this.Controls.Add(lblAddtionalFrames);
			this.Controls.Add(groupBoxUnits);
			this.Controls.Add(rBx4K);
			this.Controls.Add(rBx1080i);
			this.Controls.Add(rBx720P);
			this.Controls.Add(rBxSD);
			this.Controls.Add(grouopBoxVideoTypes);
			this.Controls.Add(groupBoxFilmTypes);
			this.Controls.Add(tBxResolution);
			this.Controls.Add(tBxNoFrames);
			this.Controls.Add(lblNoOfFrames);
			this.Controls.Add(lblVideotype);
			this.Controls.Add(lblFilmType);
			this.Controls.Add(cBxImgFormat);
			this.Controls.Add(tBxStripHeight);
			this.Controls.Add(tBxStripLength);
			this.Controls.Add(tBxFromLeft);
			this.Controls.Add(tBxFromTop);
			this.Controls.Add(btnReturn);
			this.Controls.Add(btnVerify);
			this.Controls.Add(tBxMessages);
			this.Controls.Add(lBlStripHeight);
			this.Controls.Add(lBlStripWidth);
			this.Controls.Add(lBlFromLeft);
			this.Controls.Add(lBlFromTop);
			this.Controls.Add(lBlUnits);
			this.Controls.Add(lBlCropingDefinition);
			this.Controls.Add(lBlImgFormats);
			this.Controls.Add(lBlScanningRes);
			this.Controls.Add(lBlHeadlineDirective);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ScannerSettings";
			this.Text = "Scanner Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScannerSettings_FormClosing);
			this.Load += new System.EventHandler(this.ScannerSettings_Load);
			groupBoxFilmTypes.ResumeLayout(false);
			groupBoxFilmTypes.PerformLayout();
			groupBoxUnits.ResumeLayout(false);
			groupBoxUnits.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.Windows.Forms.Label lBlHeadlineDirective;
		private System.Windows.Forms.Label lBlScanningRes;
		private System.Windows.Forms.Label lBlImgFormats;
		private System.Windows.Forms.Label lBlCropingDefinition;
		private System.Windows.Forms.Label lBlUnits;
		private System.Windows.Forms.Label lBlFromTop;
		private System.Windows.Forms.Label lBlFromLeft;
		private System.Windows.Forms.Label lBlStripWidth;
		private System.Windows.Forms.Label lBlStripHeight;
		private System.Windows.Forms.TextBox tBxMessages;
		private System.Windows.Forms.Button btnVerify;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.TextBox tBxFromTop;
		private System.Windows.Forms.TextBox tBxFromLeft;
		private System.Windows.Forms.TextBox tBxStripLength;
		private System.Windows.Forms.TextBox tBxStripHeight;
		private System.Windows.Forms.ComboBox cBxImgFormat;
		private System.Windows.Forms.Label lblFilmType;
		private System.Windows.Forms.Label lblVideotype;
		private System.Windows.Forms.Label lblNoOfFrames;
		private System.Windows.Forms.TextBox tBxNoFrames;
		private System.Windows.Forms.TextBox tBxResolution;
		private System.Windows.Forms.RadioButton rBxN8;
		private System.Windows.Forms.GroupBox groupBoxFilmTypes;
		private System.Windows.Forms.RadioButton rBx16mm;
		private System.Windows.Forms.RadioButton rBxP95;
		private System.Windows.Forms.RadioButton rBxS8;
		private System.Windows.Forms.RadioButton rBxSD;
		private System.Windows.Forms.GroupBox grouopBoxVideoTypes;
		private System.Windows.Forms.RadioButton rBx720P;
		private System.Windows.Forms.RadioButton rBx1080i;
		private System.Windows.Forms.RadioButton rBx4K;
		private System.Windows.Forms.GroupBox groupBoxUnits;
		private System.Windows.Forms.RadioButton rBxUnitInchs;
		private System.Windows.Forms.RadioButton rBxUnitMM;
		private System.Windows.Forms.TextBox tBxOverlapFrames;
		private System.Windows.Forms.Label lblAddtionalFrames;
		private System.Windows.Forms.TextBox tBxJpgQ;
		private System.Windows.Forms.Label lblJpgQ;
		private System.Windows.Forms.Label lblImageSharpening;
		private System.Windows.Forms.CheckBox rBxUSM;
		private System.Windows.Forms.Label lblRadius1;
		private System.Windows.Forms.TextBox tbxRadius;
		private System.Windows.Forms.Label lblContrast1;
		private System.Windows.Forms.TextBox tbxContrast;
		private System.Windows.Forms.Label lblRadius2;
		private System.Windows.Forms.Label lblContrast2;
		private System.Windows.Forms.Label lblThreshold1;
		private System.Windows.Forms.Label lblThreshold2;
		private System.Windows.Forms.TextBox tbxThreshold;
		private System.Windows.Forms.Label lblCyclesToMove;
		private System.Windows.Forms.TextBox tBxCyclesToMove;
		private System.Windows.Forms.Button btnTransport;
		private System.Windows.Forms.TextBox tBxTPUWidth;
		private System.Windows.Forms.Label lblTPUWidth;
		private System.Windows.Forms.Label lblMxTPUW;
	}
}
