/*
 * Shows the closing page of the wizard: a heading and two command links. Init replaces the
 * designer's English texts with LanguageText strings. The New link sets the main form's shared
 * step back to 0, and the Feedback link opens Constants.feedback through Utils.SafeProcessStart.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SecureDataEraser.Language;
using SecureDataEraser.Settings;

namespace SecureDataEraser.Step.StepFinish
{
    /// <summary>
    /// This is the last wizard page: start over from the welcome page, or send feedback.
    /// </summary>
    public class cntrlFinish : UserControl
    {
        public cntrlFinish()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after the constructor, because InitializeComponent fills the label and links
        /// with fixed English text that these assignments overwrite; until Init runs, the page
        /// shows those defaults.
        /// </summary>
        public void Init()
        {
            lblTop.Text = LanguageText.lblFinishedTop;
            cmlNew.ActionText = LanguageText.txtFinishedLnknkActionNew;
            cmlNew.ExplanationText = LanguageText.txtFinishedLnknkExplNew;
            cmlFeedback.ActionText = LanguageText.txtFinishedLnknkActionFB;
            cmlFeedback.ExplanationText = LanguageText.txtFinishedLnknkExplFB;
        }

        private void cmlNew_Click(object sender, EventArgs e)
        {
            // Writes to the static frmMain.myForm instance, so this handler only works while that
            // form is set.
            frmMain.myForm.step = 0;
        }

        private void cmlFeedback_Click(object sender, EventArgs e)
        {
            Utils.SafeProcessStart(Constants.feedback);
        }

        #region Winform Designer generated code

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
            this.cmlNew = new LinkNet.CommandLink();
            this.cmlFeedback = new LinkNet.CommandLink();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(121, 20);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Wipe Finished";
            // 
            // cmlNew
            // 
            this.cmlNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cmlNew.ActionText = "Rerun application";
            this.cmlNew.ActionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.cmlNew.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmlNew.EnterTextColor = System.Drawing.Color.Blue;
            this.cmlNew.ExplanationText = "Press this if there is any other disk/data you want to erase.";
            this.cmlNew.ExplanationTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.cmlNew.Location = new System.Drawing.Point(23, 60);
            this.cmlNew.LostFocus = false;
            this.cmlNew.LostTextColor = System.Drawing.SystemColors.ControlText;
            this.cmlNew.Name = "cmlNew";
            this.cmlNew.Size = new System.Drawing.Size(571, 79);
            this.cmlNew.TabIndex = 1;
            this.cmlNew.Text = "Rerun application";
            this.cmlNew.ThisFocus = true;
            this.cmlNew.UseVisualStyleBackColor = true;
            this.cmlNew.Click += new System.EventHandler(this.cmlNew_Click);
            // 
            // cmlFeedback
            // 
            this.cmlFeedback.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cmlFeedback.ActionText = "Send feedback";
            this.cmlFeedback.ActionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.cmlFeedback.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmlFeedback.EnterTextColor = System.Drawing.Color.Blue;
            this.cmlFeedback.ExplanationText = "We put a lot of effort into our work and would appreciate your honest opinion about this program – please let us know what you think.";
            this.cmlFeedback.ExplanationTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.cmlFeedback.Location = new System.Drawing.Point(23, 145);
            this.cmlFeedback.LostFocus = false;
            this.cmlFeedback.LostTextColor = System.Drawing.SystemColors.ControlText;
            this.cmlFeedback.Name = "cmlFeedback";
            this.cmlFeedback.Size = new System.Drawing.Size(571, 79);
            this.cmlFeedback.TabIndex = 2;
            this.cmlFeedback.Text = "Send feedback";
            this.cmlFeedback.ThisFocus = false;
            this.cmlFeedback.UseVisualStyleBackColor = true;
            this.cmlFeedback.Click += new System.EventHandler(this.cmlFeedback_Click);
            // 
            // cntrlFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmlFeedback);
            this.Controls.Add(this.cmlNew);
            this.Controls.Add(this.lblTop);
            this.Name = "cntrlFinish";
            this.Size = new System.Drawing.Size(613, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Winform Designer variables

        private IContainer components;
        private Label lblTop;
        private LinkNet.CommandLink cmlNew;
        private LinkNet.CommandLink cmlFeedback;

        #endregion
    }
}
