/*
 * Shows the product name and the running version in a fixed-border dialog whose one button closes
 * it. Closing it by any route raises FormClosed, whose handler clears the parent's reference.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CineStripScanner
{
    /// <summary>
    /// About window that shows the program name and version. Its captions come from the language
    /// constants, so a language change relabels it.
    /// </summary>
    public class About : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lBlProduct;
        private Label lBlVersion;
        private Button btnReturn;

        public About()
        {
            InitializeComponent();
            // InitializeValues writes to controls that InitializeComponent creates, so it has to
            // come second; the other way round, lBlVersion and btnReturn would still be null.
            InitializeValues();
        }
        private void btnReturn_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void About_Closing(object sender, EventArgs e)
        {
            // Clears the parent's static reference so that a language change skips this window.
            CineStripScanner.theAboutWindow = null;
        }
        public void InitializeValues()
        {
            this.Text = CineStripScanner.cM.getConstant(13);
            // The product label keeps its fixed designer text. Only the version comes from the
            // parent, with its surrounding whitespace trimmed.
            lBlVersion.Text = CineStripScanner.actVersion.Trim();
            btnReturn.Text = CineStripScanner.cM.getConstant(62);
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

        private void InitializeComponent()
        {
            this.lBlProduct = new System.Windows.Forms.Label();
            this.lBlVersion = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lBlProduct
            // 
            this.lBlProduct.AutoSize = true;
            this.lBlProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lBlProduct.Location = new System.Drawing.Point(12, 15);
            this.lBlProduct.Name = "lBlProduct";
            this.lBlProduct.Text = "Cine Strip Scanner";
            // 
            // lBlVersion
            // 
            this.lBlVersion.AutoSize = true;
            this.lBlVersion.Location = new System.Drawing.Point(14, 50);
            this.lBlVersion.Name = "lBlVersion";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(190, 80);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(75, 23);
            this.btnReturn.Text = "return";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 115);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.lBlVersion);
            this.Controls.Add(this.lBlProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "About";
            this.Text = "About";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.About_Closing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
