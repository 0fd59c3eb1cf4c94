/*
 * Collects a licence key and hands it to the main window. OK passes the text to
 * frmMain.myForm.rewrite and then asks proverka for the verdict. A passing key is reported, the
 * main window's registration status is refreshed and the dialog closes; a refused key shows an
 * error and leaves the dialog open. OK is enabled only while the box holds text, Cancel and Escape
 * close without changes, and Help opens the help file from the program folder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SecureDataEraser.Language;

namespace SecureDataEraser.Registration
{
    /// <summary>
    /// The key dialog (Menu → Enter Code, and the trial dialog's Enter code button). The key goes
    /// to the main window's licence check, as on the wizard's registration page.
    /// </summary>
    public class frmNewRegistration : Form
    {
        public frmNewRegistration()
        {
            InitializeComponent();
            this.Text = LanguageText.Sign_Title;
            lblTop.Text = LanguageText.Sign_lblTop;
            lblHint.Text = LanguageText.Sign_lblHint;
            btnOK.Text = LanguageText.Sign_btnOK;
            btnCancel.Text = LanguageText.Sign_btnCancel;
            btnHelp.Text = LanguageText.Sign_btnHelp;
        }

        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            // Keeps OK, which the designer disables, in step with the text, so an empty box cannot
            // be submitted by the button or by Enter; whitespace alone still counts as text.
            btnOK.Enabled = txtKey.Text.Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The same steps as the Enter button of the wizard's registration page. A refused key
            // leaves the dialog open so it can be corrected.
            frmMain.myForm.rewrite(this.txtKey.Text);
            // Order matters: rewrite has already received the key before proverka is asked, and
            // SetRegStatus runs only after a passing check.
            if (frmMain.myForm.proverka())
            {
                MessageBox.Show(LanguageText.Registration_RegOK, LanguageText.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                frmMain.myForm.SetRegStatus();
                this.Close();
            }
            else
            {
                MessageBox.Show(LanguageText.Registration_RegError, LanguageText.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The path is built from the executable's folder plus HelpFile, so it does not depend
            // on the current directory.
            Utils.SafeProcessStart(Application.StartupPath + "\\" + Settings.Settings.HelpFile);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.lblTop = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblTop.Location = new System.Drawing.Point(12, 12);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(118, 13);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Please enter a code";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(12, 34);
            this.txtKey.Multiline = true;
            this.txtKey.Name = "txtKey";
            this.txtKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtKey.Size = new System.Drawing.Size(376, 70);
            this.txtKey.TabIndex = 1;
            this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(12, 110);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(243, 13);
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "Hint: Press Ctrl+V to paste a key from clipboard.";
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 155);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(232, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(313, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmNewRegistration
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 190);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewRegistration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Entering registration key";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Windows Form Designer variables

        private IContainer components;
        private Label lblTop;
        private TextBox txtKey;
        private Label lblHint;
        private Button btnHelp;
        private Button btnOK;
        private Button btnCancel;

        #endregion
    }
}
