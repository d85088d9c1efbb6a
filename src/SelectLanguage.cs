/*
 * A Windows Forms dialog lets the user choose a UI language from the ones whose Const_XX.txt file
 * exists in CineStripScanner.installationDirectory. Each change of choice stores the two-letter
 * code in the static selectedLanguage, reloads the shared LangConstants object for that code and
 * relabels this form through setValues. On return the code is applied again, the main window and
 * any other CineStripScanner window field that is not null is told to refresh, and the dialog
 * closes. The static fields keep the choice readable through getSelectedLanguage after the form is
 * gone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Saraff.Twain;

namespace CineStripScanner
{
    public class SelectLanguage : Form
    {
        public static String defaultLanguage = "EN";
        public static String selectedLanguage = "EN";
        /// <summary>
        /// The first two characters of each entry are the language code used for the file name and
        /// for selectedLanguage, e.g. "FR Francais (French)" gives "FR" and the file Const_FR.txt.
        /// </summary>
        public static String[] availableLanguages = new String[] {"EN English",
            "DE Deutsch (German)",
            "FR Francais (French)",
            "ES Espanol (Spanish)",
            "PO Portugues (Portuguese)",
            "IT Italiano (Italian)"};
        /// <summary>
        /// Recomputed from availableLanguages in every constructor call.
        /// </summary>
        public static int noAvailLang = 0;

        String aLanguage;

        /// <summary>
        /// Shared with CineStripScanner.cM, so loading a language here changes the constants every
        /// other reader of that object sees.
        /// </summary>
        private LangConstants theLangConst = CineStripScanner.cM;
        private System.Windows.Forms.Label lBlAvailableLanguages;
        private System.Windows.Forms.Label lBlSelectedLang;
        private System.Windows.Forms.TextBox tBxSelectedLang;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.ComboBox cBxAvailableLanguages;
        private System.Windows.Forms.Label lBlHint;
        private System.ComponentModel.IContainer components = null;

        public SelectLanguage(String aLang)
        {
            InitializeComponent();
            noAvailLang = availableLanguages.Length;
            // Drops the two placeholder entries that InitializeComponent adds, so the list holds
            // only languages whose file is found.
            cBxAvailableLanguages.Items.Clear();
            for (int x = 0; x < noAvailLang; x++)
            {
                aLanguage = availableLanguages[x].Substring(0, 2);
                if (File.Exists(CineStripScanner.installationDirectory + "\\Const_" + aLanguage + ".txt"))
                {
                    cBxAvailableLanguages.Items.Add(availableLanguages[x]);
                };
            };
            // Setting SelectedIndex raises selectedIndexChanged, which overwrites selectedLanguage
            // with the first listed code and reloads constants, so the passed-in aLang is
            // restored below. With an empty list, index 0 throws.
            cBxAvailableLanguages.SelectedIndex = 0;
            cBxAvailableLanguages.SelectedItem = availableLanguages[0];
            selectedLanguage = aLang;
            theLangConst.setLanguageValues(aLang,CineStripScanner.installationDirectory);
            setValues();
        }

        /// <summary>
        /// Texts come from the currently loaded constants by numeric key, so this must run after
        /// setLanguageValues to match the chosen language.
        /// </summary>
        public void setValues()
        {
            lBlHint.Text = theLangConst.getConstant(  40);
            lBlSelectedLang.Text = theLangConst.getConstant(  41);
            lBlAvailableLanguages.Text = theLangConst.getConstant(  43);
            btnDefault.Text = theLangConst.getConstant(58);
            btnReturn.Text = theLangConst.getConstant(62);
        }

        public String getSelectedLanguage()
        {
            return selectedLanguage;
        }

        /// <summary>
        /// Shows the bare code "EN" in the text box, not a full list entry, and leaves the combo
        /// box selection unchanged.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            selectedLanguage = defaultLanguage;
            tBxSelectedLang.Text = selectedLanguage;
            theLangConst.setLanguageValues(selectedLanguage, CineStripScanner.installationDirectory);
            setValues();
            this.Validate();
        }

        /// <summary>
        /// For the item "DE Deutsch (German)", the text box shows the whole item and
        /// selectedLanguage becomes "DE".
        /// </summary>
        private void selectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            i = this.cBxAvailableLanguages.SelectedIndex;
            tBxSelectedLang.Text = this.cBxAvailableLanguages.Items[i].ToString();
            selectedLanguage = this.cBxAvailableLanguages.Items[i].ToString().Substring(0, 2);
            theLangConst.setLanguageValues(selectedLanguage, CineStripScanner.installationDirectory);
            setValues();
            this.Validate();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Loads the constants for the final choice before the windows below refresh their
            // texts.
            theLangConst.setLanguageValues(selectedLanguage, CineStripScanner.installationDirectory);
            // Each window is optional; windows that are null are skipped.
            if (CineStripScanner.theMainWindow != null)
            {
                CineStripScanner.theMainWindow.theLang = selectedLanguage;
                CineStripScanner.theMainWindow.PrepareComponent();
            };
            if (CineStripScanner.theScannerSettingsWindow != null)
            {
                CineStripScanner.theScannerSettingsWindow.InitializeLabels();
                CineStripScanner.theScannerSettingsWindow.TopMost = true;
                CineStripScanner.theScannerSettingsWindow.Show();
            };
            if (CineStripScanner.theTransDefWindow != null)
            {
                CineStripScanner.theTransDefWindow.InitializeLabels();
                CineStripScanner.theTransDefWindow.TopMost = true;
                CineStripScanner.theTransDefWindow.Show();
            };
            if (CineStripScanner.theHelpWindow != null)
            {
                CineStripScanner.theHelpWindow.InitializeValues();
            };
            if (CineStripScanner.theAboutWindow != null)
            {
                CineStripScanner.theAboutWindow.InitializeValues();
                CineStripScanner.theAboutWindow.TopMost = true;
            };
            // Closing ends the modal dialog; it is not reused afterwards.
            Close();
        }

        /// <summary>
        /// Frees the designer components container when disposing, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectLanguage));
            this.lBlAvailableLanguages = new System.Windows.Forms.Label();
            this.lBlSelectedLang = new System.Windows.Forms.Label();
            this.tBxSelectedLang = new System.Windows.Forms.TextBox();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.cBxAvailableLanguages = new System.Windows.Forms.ComboBox();
            this.lBlHint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lBlAvailableLanguages
            // 
            this.lBlAvailableLanguages.AutoSize = true;
            this.lBlAvailableLanguages.ForeColor = System.Drawing.Color.Blue;
            this.lBlAvailableLanguages.Location = new System.Drawing.Point(14, 43);
            this.lBlAvailableLanguages.Name = "lBlAvailableLanguages";
            this.lBlAvailableLanguages.Size = new System.Drawing.Size(101, 13);
            this.lBlAvailableLanguages.TabIndex = 1;
            this.lBlAvailableLanguages.Text = "available languages";
            // 
            // lBlSelectedLang
            // 
            this.lBlSelectedLang.AutoSize = true;
            this.lBlSelectedLang.ForeColor = System.Drawing.Color.Blue;
            this.lBlSelectedLang.Location = new System.Drawing.Point(160, 43);
            this.lBlSelectedLang.Name = "lBlSelectedLang";
            this.lBlSelectedLang.Size = new System.Drawing.Size(94, 13);
            this.lBlSelectedLang.TabIndex = 2;
            this.lBlSelectedLang.Text = "selected language";
            // 
            // tBxSelectedLang
            // 
            this.tBxSelectedLang.Location = new System.Drawing.Point(153, 69);
            this.tBxSelectedLang.Name = "tBxSelectedLang";
            this.tBxSelectedLang.Size = new System.Drawing.Size(112, 20);
            this.tBxSelectedLang.TabIndex = 3;
            this.tBxSelectedLang.Text = "no language selected";
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(17, 109);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 4;
            this.btnDefault.Text = "set default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(190, 109);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(75, 23);
            this.btnReturn.TabIndex = 5;
            this.btnReturn.Text = "return";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // cBxAvailableLanguages
            // 
            this.cBxAvailableLanguages.FormattingEnabled = true;
            this.cBxAvailableLanguages.Items.AddRange(new object[] {
            "EN - English",
            "DE - Deutsch (German)"});
            this.cBxAvailableLanguages.Location = new System.Drawing.Point(17, 69);
            this.cBxAvailableLanguages.Name = "cBxAvailableLanguages";
            this.cBxAvailableLanguages.Size = new System.Drawing.Size(121, 21);
            this.cBxAvailableLanguages.TabIndex = 6;
            this.cBxAvailableLanguages.SelectedIndexChanged += new System.EventHandler(this.selectedIndexChanged);
            // 
            // lBlHint
            // 
            this.lBlHint.AutoSize = true;
            this.lBlHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lBlHint.ForeColor = System.Drawing.Color.Blue;
            this.lBlHint.Location = new System.Drawing.Point(12, 18);
            this.lBlHint.Name = "lBlHint";
            this.lBlHint.Size = new System.Drawing.Size(167, 15);
            this.lBlHint.TabIndex = 7;
            this.lBlHint.Text = "Select desired Language";
            // 
            // SelectLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 144);
            this.Controls.Add(this.lBlHint);
            this.Controls.Add(this.cBxAvailableLanguages);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.tBxSelectedLang);
            this.Controls.Add(this.lBlSelectedLang);
            this.Controls.Add(this.lBlAvailableLanguages);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SelectLanguage";
            this.Text = "SelectLanguage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
