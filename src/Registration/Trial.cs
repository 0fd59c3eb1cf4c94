/*
 * Shows the unregistered-copy dialog and fills its format slots with the program name, the demo
 * size limit and the price. Purchase and the order link open the order address, and the support
 * link opens the support address. Enter code opens the key dialog modally and closes this one if
 * registration then succeeded, while Continue, Enter or Escape simply close it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SecureDataEraser.Language;

namespace SecureDataEraser.Registration
{
    /// <summary>
    /// The trial dialog, shown at start and before each wizard mode while the copy is
    /// unregistered: the demo limitation, the price, and the ways to order and enter a code.
    /// </summary>
    public class Trial : Form
    {
        public Trial()
        {
            InitializeComponent();
            this.Text = String.Format(LanguageText.Registration_Trial, Settings.Constants.ProgrammName);
            // Utils.BytesToStr turns the byte count in Limitation into readable text before it
            // fills the first slot of Trial_r1.
            lblR1.Text = String.Format(LanguageText.Trial_r1, Utils.BytesToStr(WiperLib.Limitation));
            lblR2.Text = String.Format(LanguageText.Trial_r2, Settings.Settings.Price);
            lblAct0.Text = LanguageText.Trial_lblAct0;
            linkOrder.Text = Settings.Constants.orderlink;
            lblAct1.Text = LanguageText.Trial_lblAct1;
            lblAct2.Text = LanguageText.Trial_lblAct2;
            linkSupport.Text = Settings.Constants.mysupportlink;
            btnPurchase.Text = LanguageText.Trial_btnPurchase;
            btnEnter.Text = LanguageText.Trial_btnEnter;
            btnContinue.Text = LanguageText.Trial_btnContinue;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            Utils.SafeProcessStart("http://" + Settings.Constants.orderlink);
        }

        private void linkOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart("http://" + Settings.Constants.orderlink);
        }

        private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utils.SafeProcessStart("http://" + Settings.Constants.mysupportlink);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the key dialog closes, so regtype below is read only after
            // any registration made there.
            new frmNewRegistration().ShowDialog(this);
            // A key that passed the check leaves nothing for this dialog to say.
            if (WiperLib.regtype == regType.reg) this.Close();
        }

        private void btnContinue_Click(object sender, EventArgs e)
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
            // InitializeComponent never assigns components, so only base.Dispose does any work
            // here.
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
            this.lblR1 = new System.Windows.Forms.Label();
            this.lblR2 = new System.Windows.Forms.Label();
            this.lblAct0 = new System.Windows.Forms.Label();
            this.linkOrder = new System.Windows.Forms.LinkLabel();
            this.lblAct1 = new System.Windows.Forms.Label();
            this.lblAct2 = new System.Windows.Forms.Label();
            this.linkSupport = new System.Windows.Forms.LinkLabel();
            this.btnPurchase = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblR1
            // 
            this.lblR1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblR1.Location = new System.Drawing.Point(12, 12);
            this.lblR1.Name = "lblR1";
            this.lblR1.Size = new System.Drawing.Size(456, 32);
            this.lblR1.TabIndex = 0;
            this.lblR1.Text = "#";
            // 
            // lblR2
            // 
            this.lblR2.Location = new System.Drawing.Point(12, 50);
            this.lblR2.Name = "lblR2";
            this.lblR2.Size = new System.Drawing.Size(456, 70);
            this.lblR2.TabIndex = 1;
            this.lblR2.Text = "#";
            // 
            // lblAct0
            // 
            this.lblAct0.Location = new System.Drawing.Point(12, 128);
            this.lblAct0.Name = "lblAct0";
            this.lblAct0.Size = new System.Drawing.Size(456, 30);
            this.lblAct0.TabIndex = 2;
            this.lblAct0.Text = "#";
            // 
            // linkOrder
            // 
            this.linkOrder.AutoSize = true;
            this.linkOrder.Location = new System.Drawing.Point(12, 160);
            this.linkOrder.Name = "linkOrder";
            this.linkOrder.Size = new System.Drawing.Size(14, 13);
            this.linkOrder.TabIndex = 3;
            this.linkOrder.TabStop = true;
            this.linkOrder.Text = "#";
            this.linkOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOrder_LinkClicked);
            // 
            // lblAct1
            // 
            this.lblAct1.Location = new System.Drawing.Point(12, 182);
            this.lblAct1.Name = "lblAct1";
            this.lblAct1.Size = new System.Drawing.Size(456, 15);
            this.lblAct1.TabIndex = 4;
            this.lblAct1.Text = "#";
            // 
            // lblAct2
            // 
            this.lblAct2.Location = new System.Drawing.Point(12, 206);
            this.lblAct2.Name = "lblAct2";
            this.lblAct2.Size = new System.Drawing.Size(456, 30);
            this.lblAct2.TabIndex = 5;
            this.lblAct2.Text = "#";
            // 
            // linkSupport
            // 
            this.linkSupport.AutoSize = true;
            this.linkSupport.Location = new System.Drawing.Point(12, 238);
            this.linkSupport.Name = "linkSupport";
            this.linkSupport.Size = new System.Drawing.Size(14, 13);
            this.linkSupport.TabIndex = 6;
            this.linkSupport.TabStop = true;
            this.linkSupport.Text = "#";
            this.linkSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSupport_LinkClicked);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Location = new System.Drawing.Point(12, 290);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(130, 23);
            this.btnPurchase.TabIndex = 7;
            this.btnPurchase.Text = "&Purchase license...";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(148, 290);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(130, 23);
            this.btnEnter.TabIndex = 8;
            this.btnEnter.Text = "&Enter code...";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(338, 290);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(130, 23);
            this.btnContinue.TabIndex = 9;
            this.btnContinue.Text = "&Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // Trial
            // 
            this.AcceptButton = this.btnContinue;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnContinue;
            this.ClientSize = new System.Drawing.Size(480, 325);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnPurchase);
            this.Controls.Add(this.linkSupport);
            this.Controls.Add(this.lblAct2);
            this.Controls.Add(this.lblAct1);
            this.Controls.Add(this.linkOrder);
            this.Controls.Add(this.lblAct0);
            this.Controls.Add(this.lblR2);
            this.Controls.Add(this.lblR1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Trial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trial";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Windows Form Designer variables

        private IContainer components;
        private Label lblR1;
        private Label lblR2;
        private Label lblAct0;
        private LinkLabel linkOrder;
        private Label lblAct1;
        private Label lblAct2;
        private LinkLabel linkSupport;
        private Button btnPurchase;
        private Button btnEnter;
        private Button btnContinue;

        #endregion
    }
}
