using System;
using System.ComponentModel;
using System.Windows.Forms;
using SecureDataEraser.Language;
using SecureDataEraser.Settings;

namespace SecureDataEraser.About
{
    /// <summary>
    /// The About box (Menu → About): program name and version, credits, home page and support
    /// links.
    /// </summary>
    public class frmAbout : Form
    {
        /// <summary>
        /// The copyright holder named on the splash screen, credited for every part.
        /// </summary>
        private const string Team = "Fabrikam Softworks";

        public frmAbout()
        {
            // Must come first: every label assigned below is created here, and touching one
            // earlier would throw a NullReferenceException.
            InitializeComponent();
            this.Text = LanguageText.txtAboutCaption;
            lblName.Text = Constants.ProgrammName;
            lblVersion.Text = String.Format("{0} {1}", LanguageText.txtWelLblVersion, Utils.GetVersion());
            lblDescript.Text = LanguageText.txtAboutDescript;
            lblDes.Text = LanguageText.txtAboutDes;
            // Each credit line reads the localized role caption, one space, then Team; the four
            // lines differ only in their caption.
            lblConcept.Text = String.Format("{0} {1}", LanguageText.txtAboutConcept, Team);
            lblGraphics.Text = String.Format("{0} {1}", LanguageText.txtAboutGraphics, Team);
            lblProgramming.Text = String.Format("{0} {1}", LanguageText.txtAboutProgramming, Team);
            lblProofreading.Text = String.Format("{0} {1}", LanguageText.txtAboutProofreading, Team);
            lblDesM.Text = LanguageText.txtAboutDesM;
            lblHome.Text = LanguageText.txtAboutHome;
            linkHome.Text = Constants.mylink;
            lblSupport.Text = LanguageText.txtAboutSupport;
            linkSupport.Text = Constants.mysupportlink;
            lblProtect.Text = LanguageText.txtAboutProtect;
        }

        private void linkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart("http://" + Constants.mylink);
        }

        private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart("http://" + Constants.mysupportlink);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Enter and Escape also land here, because the designer makes this button both
            // AcceptButton and CancelButton.
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the check skips it; the child
            // controls are disposed by base.Dispose through the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDescript = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.lblConcept = new System.Windows.Forms.Label();
            this.lblGraphics = new System.Windows.Forms.Label();
            this.lblProgramming = new System.Windows.Forms.Label();
            this.lblProofreading = new System.Windows.Forms.Label();
            this.lblDesM = new System.Windows.Forms.Label();
            this.lblHome = new System.Windows.Forms.Label();
            this.linkHome = new System.Windows.Forms.LinkLabel();
            this.lblSupport = new System.Windows.Forms.Label();
            this.linkSupport = new System.Windows.Forms.LinkLabel();
            this.lblProtect = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblName.Location = new System.Drawing.Point(12, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(155, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Secure Data Eraser";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version";
            // 
            // lblDescript
            // 
            this.lblDescript.Location = new System.Drawing.Point(12, 64);
            this.lblDescript.Name = "lblDescript";
            this.lblDescript.Size = new System.Drawing.Size(396, 42);
            this.lblDescript.TabIndex = 2;
            this.lblDescript.Text = "#";
            // 
            // lblDes
            // 
            this.lblDes.Location = new System.Drawing.Point(12, 114);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(396, 13);
            this.lblDes.TabIndex = 3;
            this.lblDes.Text = "#";
            // 
            // lblConcept
            // 
            this.lblConcept.AutoSize = true;
            this.lblConcept.Location = new System.Drawing.Point(24, 134);
            this.lblConcept.Name = "lblConcept";
            this.lblConcept.Size = new System.Drawing.Size(14, 13);
            this.lblConcept.TabIndex = 4;
            this.lblConcept.Text = "#";
            // 
            // lblGraphics
            // 
            this.lblGraphics.AutoSize = true;
            this.lblGraphics.Location = new System.Drawing.Point(24, 152);
            this.lblGraphics.Name = "lblGraphics";
            this.lblGraphics.Size = new System.Drawing.Size(14, 13);
            this.lblGraphics.TabIndex = 5;
            this.lblGraphics.Text = "#";
            // 
            // lblProgramming
            // 
            this.lblProgramming.AutoSize = true;
            this.lblProgramming.Location = new System.Drawing.Point(24, 170);
            this.lblProgramming.Name = "lblProgramming";
            this.lblProgramming.Size = new System.Drawing.Size(14, 13);
            this.lblProgramming.TabIndex = 6;
            this.lblProgramming.Text = "#";
            // 
            // lblProofreading
            // 
            this.lblProofreading.AutoSize = true;
            this.lblProofreading.Location = new System.Drawing.Point(24, 188);
            this.lblProofreading.Name = "lblProofreading";
            this.lblProofreading.Size = new System.Drawing.Size(14, 13);
            this.lblProofreading.TabIndex = 7;
            this.lblProofreading.Text = "#";
            // 
            // lblDesM
            // 
            this.lblDesM.AutoSize = true;
            this.lblDesM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblDesM.Location = new System.Drawing.Point(12, 212);
            this.lblDesM.Name = "lblDesM";
            this.lblDesM.Size = new System.Drawing.Size(14, 13);
            this.lblDesM.TabIndex = 8;
            this.lblDesM.Text = "#";
            // 
            // lblHome
            // 
            this.lblHome.AutoSize = true;
            this.lblHome.Location = new System.Drawing.Point(12, 238);
            this.lblHome.Name = "lblHome";
            this.lblHome.Size = new System.Drawing.Size(62, 13);
            this.lblHome.TabIndex = 9;
            this.lblHome.Text = "Home page:";
            // 
            // linkHome
            // 
            this.linkHome.AutoSize = true;
            this.linkHome.Location = new System.Drawing.Point(110, 238);
            this.linkHome.Name = "linkHome";
            this.linkHome.Size = new System.Drawing.Size(14, 13);
            this.linkHome.TabIndex = 10;
            this.linkHome.TabStop = true;
            this.linkHome.Text = "#";
            this.linkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHome_LinkClicked);
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = true;
            this.lblSupport.Location = new System.Drawing.Point(12, 258);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(47, 13);
            this.lblSupport.TabIndex = 11;
            this.lblSupport.Text = "Support:";
            // 
            // linkSupport
            // 
            this.linkSupport.AutoSize = true;
            this.linkSupport.Location = new System.Drawing.Point(110, 258);
            this.linkSupport.Name = "linkSupport";
            this.linkSupport.Size = new System.Drawing.Size(14, 13);
            this.linkSupport.TabIndex = 12;
            this.linkSupport.TabStop = true;
            this.linkSupport.Text = "#";
            this.linkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupport_LinkClicked);
            // 
            // lblProtect
            // 
            this.lblProtect.Location = new System.Drawing.Point(12, 284);
            this.lblProtect.Name = "lblProtect";
            this.lblProtect.Size = new System.Drawing.Size(396, 26);
            this.lblProtect.TabIndex = 13;
            this.lblProtect.Text = "#";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(333, 316);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(420, 351);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProtect);
            this.Controls.Add(this.linkSupport);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.linkHome);
            this.Controls.Add(this.lblHome);
            this.Controls.Add(this.lblDesM);
            this.Controls.Add(this.lblProofreading);
            this.Controls.Add(this.lblProgramming);
            this.Controls.Add(this.lblGraphics);
            this.Controls.Add(this.lblConcept);
            this.Controls.Add(this.lblDes);
            this.Controls.Add(this.lblDescript);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Windows Form Designer variables

        private IContainer components;
        private Label lblName;
        private Label lblVersion;
        private Label lblDescript;
        private Label lblDes;
        private Label lblConcept;
        private Label lblGraphics;
        private Label lblProgramming;
        private Label lblProofreading;
        private Label lblDesM;
        private Label lblHome;
        private LinkLabel linkHome;
        private Label lblSupport;
        private LinkLabel linkSupport;
        private Label lblProtect;
        private Button btnOK;

        #endregion
    }
}
