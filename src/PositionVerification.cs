/*
 * Draws a small fixed-scale picture so the user can check where the strip lies. Inside a black
 * frame it shows a green rectangle of width tpuWidth and a red rectangle for the strip, placed by
 * its offsets from top and left. The constructor reads the window title, button text and message
 * from language constants and converts the five pixel strings to whole numbers. Each paint redraws
 * the picture and writes the strip's left edge to the shared CineStripScanner.imgXF. The return
 * button only hides the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace CineStripScanner
{
    public class PositionVerification : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnReturn;
        private PictureBox pBxScanner = new PictureBox();
        private CineStripScanner theGrandParent;
        private ScannerSettings theParent;
        private Point startPoint;
        private Point windowPoint;
        private Size grandParentSize;
        private string aMessage;
        private float tpuWidth = 0;
        private int tpuLB = 0;   // left border of tpu
        private int tpuRB = 0;   // right border of tpu
        private float fromTop = 0;
        private float fromLeft = 0;
        private float stripLength = 0;
        private float stripHeight = 0;

        public PositionVerification(CineStripScanner aParent, 
                string stripFromTopPix,
                string stripFromLeftPix,
                string stripLengthPix,
                string stripHeightPix,
                string tpuWidthPix)
        {
            theGrandParent = aParent;
            InitializeComponent();
            theParent = CineStripScanner.theScannerSettingsWindow;
            this.Text = CineStripScanner.cM.getConstant(124);
            grandParentSize = theGrandParent.Size;
            startPoint = theGrandParent.Location;
            // Places the window 10 pixels in from the parent's top right corner. A parent at (100,
            // 50) that is 1000 wide and a 250-wide form give (840, 60).
            windowPoint = new Point(startPoint.X + grandParentSize.Width - this.Width - 10,
                startPoint.Y + 10);
            this.Location = windowPoint;

            // Each value keeps only its integer part.
            tpuWidth = ConvertToInt(tpuWidthPix);
            fromTop = ConvertToInt(stripFromTopPix);
            fromLeft = ConvertToInt(stripFromLeftPix);
            stripLength = ConvertToInt(stripLengthPix);
            stripHeight = ConvertToInt(stripHeightPix);

            btnReturn.Text = CineStripScanner.cM.getConstant(122);
            aMessage = CineStripScanner.cM.getConstant(123);
        }
        public int ConvertToInt(string aValue)
        {
            int ConvertedValue = 0;
            int decimalPos;
            string intPart;
            string worker = aValue.Replace(',', '.');

            decimalPos = worker.IndexOf('.');
            if (decimalPos < 0)
            {
                // The leading "0" keeps an empty string valid, giving 0, and "12,7" becomes "12.7"
                // and then 12.
                intPart = "0" + worker;
            }
            else 
            {
                if (decimalPos == 0)
                {
                    intPart = "0";
                }
                else 
                {
                    intPart = "0" + worker.Substring(0, decimalPos);
                }
            }
            ConvertedValue = Convert.ToInt32(intPart);
            return ConvertedValue;
        }
        public void btnReturn_Click(object sender, EventArgs e)
        {
            exitPgm();
        }
        public void exitPgm()
        {
            // Hiding does not dispose the form, so it can be shown again with the same values.
            // GC.Collect then forces a collection.
            this.Hide();
            GC.Collect();
            
        }
        private void PositionVerification_Load(object sender, EventArgs e)
        {
            pBxScanner.Dock = DockStyle.Fill;
            pBxScanner.BackColor = Color.White;
            pBxScanner.Paint += new PaintEventHandler(pBxScanner_Paint);

            // Added after btnReturn, so the picture box sits behind the button in the z-order
            // while filling the form.
            this.Controls.Add(pBxScanner);
        }
        private void pBxScanner_Paint(object sender, PaintEventArgs e)
        {
            Color stripColor = Color.Red;
            Color borderColor = Color.Black;
            Color tpuColor = Color.Green;
            // With tpuWidth 100, tpuLB is 113 - 50 + 1 = 64. The green rectangle is drawn from x
            // 71 with width 98, while the frame runs from x 7 to 233.
            tpuLB = Convert.ToInt32(113 - tpuWidth / 2 + 1);
            tpuRB = Convert.ToInt32(tpuLB + tpuWidth - 2);
            string infoText = CineStripScanner.cM.getConstant(123);
            string latSpace = CineStripScanner.cM.getConstant(44 ); 
            float stripLeftBorder = (tpuLB + 7 + fromLeft);
            // Every repaint overwrites this shared static value with the strip's left edge in
            // picture coordinates, for example 71 + fromLeft when tpuWidth is 100.
            CineStripScanner.imgXF = stripLeftBorder;
            Rectangle frameRect = new Rectangle(7, 5, 226, 297);
            Rectangle tpuRect = new Rectangle(tpuLB + 7, 7, Convert.ToInt32(tpuWidth-2), 293);
            // The strip's top is 7 + fromTop, and its size is the converted length and height.
            Rectangle stripRect = new Rectangle(Convert.ToInt32(stripLeftBorder), Convert.ToInt32(7 + fromTop),
                Convert.ToInt32(stripLength),
                Convert.ToInt32(stripHeight));

            // New pens and a font are created on every paint and disposed at its end.
            Pen redPen = new Pen(stripColor);
            Pen blackPen = new Pen(borderColor);
            Pen greenPen = new Pen(tpuColor);
            Font textFont = new Font("Arial", 8);
            Graphics g = e.Graphics;
            g.DrawRectangle(redPen, stripRect);
            g.DrawRectangle(greenPen, tpuRect);
            g.DrawRectangle(blackPen, frameRect);
            // The message is drawn 20 + fromTop down, so it moves with the strip, while the text
            // from constant 44 stays at y 280.
            g.DrawString(aMessage, textFont, Brushes.Blue, new Point(16,Convert.ToInt32(20 + fromTop)));
            g.DrawString(latSpace, textFont, Brushes.Green, new Point(16, 280));
            redPen.Dispose();
            blackPen.Dispose();
            greenPen.Dispose();
            textFont.Dispose();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionVerification));
            this.btnReturn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnReturn
            // 
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // PositionVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "PositionVerification";
            this.Load += new System.EventHandler(this.PositionVerification_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
