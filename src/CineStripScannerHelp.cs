/*
 * Shows a help document in its own window beside the main form. The constructor stores the parent
 * form and install folder, builds the designer controls and then calls InitializeValues.
 * InitializeValues takes the window title and help file name from language constants 104 and 105
 * and points hlpWebBrowser at that file under the folder's Help subfolder. On Load the window is
 * placed to the right of the parent, and on closing it clears the static
 * CineStripScanner.theHelpWindow reference.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CineStripScanner
{
    public class CineStripScannerHelp : Form
    {
        public string theHelpURL = "";
        public Uri theHelpFile;
        public CineStripScanner theParent;
        /// <summary>
        /// Read from the parent in HelpForm_Load, not in the constructor, so the position reflects
        /// where the parent is when the window opens.
        /// </summary>
        public Point theParentLoc;
        public int theWindowWidth;
        public string helpFileName;

        public string theInstFolder;
        /// <summary>
        /// Trimmed install folder that the Help subfolder path is built on.
        /// </summary>
        public string helpBaseDir;

        private System.ComponentModel.IContainer components = null;
        private WebBrowser help_webBrowser;
        private WebBrowser hlpWebBrowser;

        public CineStripScannerHelp(CineStripScanner aParent, int aWindowWidth, string aInstFolder)
        {
            theParent = aParent;
            theInstFolder = aInstFolder;
            InitializeComponent();
            theWindowWidth = aWindowWidth;
            int lastRec = theInstFolder.IndexOf("Help");
            helpBaseDir = theInstFolder.Trim();
            InitializeValues();
        }
        private void HelpForm_Load(object sender, EventArgs e)
        {
            theParentLoc = theParent.Location;
            // With the parent at (100, 200) and theWindowWidth 800, the window opens at (900,
            // 195).
            this.Location = new Point(theParentLoc.X + theWindowWidth, theParentLoc.Y - 5);
        }
        private void HelpForm_Closing(object sender, EventArgs e)
        {
            // Clears the static reference so the shared slot does not point at a closed window.
            CineStripScanner.theHelpWindow = null;
        }
        private void webBrowserHelp_DocumentCompleted(object sender,
            WebBrowserDocumentCompletedEventArgs e)
        {
        }
        public void InitializeValues()
        {
            this.Text = CineStripScanner.cM.getConstant(104);
            helpFileName = CineStripScanner.cM.getConstant(105);
            // set the help URL
            theHelpURL = helpBaseDir + @"\Help\" + helpFileName;
            theHelpFile = new Uri(@"file://" + theHelpURL);
            try
            {
                // Only hlpWebBrowser gets a URL, and help_webBrowser stays empty.
                hlpWebBrowser.Url = theHelpFile;
            }
            catch (System.Exception ex)
            {
                // A failure is only written to the console, and the window opens without a page.
                Console.WriteLine("0067 HelpForm ex = " + ex + ", helpURL =" + theHelpFile);
            }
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
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CineStripScannerHelp));
            this.help_webBrowser = new System.Windows.Forms.WebBrowser();
            this.hlpWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // help_webBrowser
            // 
            this.help_webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.help_webBrowser.Location = new System.Drawing.Point(0, 0);
            this.help_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.help_webBrowser.Name = "help_webBrowser";
            this.help_webBrowser.Size = new System.Drawing.Size(946, 646);
            this.help_webBrowser.TabIndex = 0;
            // 
            // hlpWebBrowser
            // 
            this.hlpWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlpWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.hlpWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.hlpWebBrowser.Name = "hlpWebBrowser";
            this.hlpWebBrowser.Size = new System.Drawing.Size(946, 646);
            this.hlpWebBrowser.TabIndex = 1;
            // 
            // CineStripScannerHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(946, 646);
            this.Controls.Add(this.hlpWebBrowser);
            this.Controls.Add(this.help_webBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CineStripScannerHelp";
            this.Text = "CineStripScanner Help";
            this.Load += new System.EventHandler(this.HelpForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelpForm_Closing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
