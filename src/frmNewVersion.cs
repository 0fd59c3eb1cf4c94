/*
 * Holds the details of an available update and the dialog that offers it. The caller builds an
 * UpdateInfo and passes it to the frmNewVersion constructor. The constructor keeps it and fills
 * the labels from LanguageText, the running version, and the new version with its date. Download
 * passes info.URL to Utils.SafeProcessStart. Skip writes info.Version to the SkipUpdate value
 * under the current user's Settings key. Both buttons then close the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using SecureDataEraser.Language;
using SecureDataEraser.Settings;

namespace SecureDataEraser
{
    /// <summary>
    /// A newer version as read from the vendor's PAD file by frmMain.bw_new_version_DoWork.
    /// </summary>
    public class UpdateInfo
    {
        public string Version { get; set; }
        public string Date { get; set; }
        public string URL { get; set; }
    }

    /// <summary>
    /// Tells of a newer version: Download opens its page, Skip This Update stores the version as
    /// SkipUpdate, where the update check reads it, so that version is not offered again.
    /// </summary>
    public class frmNewVersion : Form
    {
        private UpdateInfo info;

        public frmNewVersion(UpdateInfo info)
        {
            InitializeComponent();
            this.info = info;
            this.Text = LanguageText.strCaption;
            lblM1.Text = LanguageText.strM1;
            lblM2.Text = LanguageText.strM2;
            lblM3.Text = LanguageText.strM3;
            lblM4.Text = LanguageText.strM4;
            lblCurrent.Text = Utils.GetVersionShort();
            lblM5.Text = LanguageText.strM5;
            // With Version 3.0 and Date d, this shows as 3.0 (d); both parts come from info
            // unchanged.
            lblNew.Text = String.Format("{0} ({1})", info.Version, info.Date);
            btnDownload.Text = LanguageText.strM6;
            btnSkip.Text = LanguageText.strM7;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Nothing is stored here, so a later check can offer the same version again.
            Utils.SafeProcessStart(info.URL);
            this.Close();
        }

        private void btnSkip_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens the key, or creates it when it is missing; the using block
            // releases the handle.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Constants.myKey + "\\Settings"))
            {
                // There is only one value, so skipping a newer version replaces the one stored
                // before.
                key.SetValue("SkipUpdate", info.Version);
            }
            this.Close();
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
            this.lblM1 = new System.Windows.Forms.Label();
            this.lblM2 = new System.Windows.Forms.Label();
            this.lblM3 = new System.Windows.Forms.Label();
            this.lblM4 = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblM5 = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnSkip = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblM1
            // 
            this.lblM1.AutoSize = true;
            this.lblM1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblM1.Location = new System.Drawing.Point(12, 12);
            this.lblM1.Name = "lblM1";
            this.lblM1.Size = new System.Drawing.Size(145, 20);
            this.lblM1.TabIndex = 0;
            this.lblM1.Text = "Update available!";
            // 
            // lblM2
            // 
            this.lblM2.AutoSize = true;
            this.lblM2.Location = new System.Drawing.Point(12, 40);
            this.lblM2.Name = "lblM2";
            this.lblM2.Size = new System.Drawing.Size(129, 13);
            this.lblM2.TabIndex = 1;
            this.lblM2.Text = "Stay updated! It is free!";
            // 
            // lblM3
            // 
            this.lblM3.AutoSize = true;
            this.lblM3.Location = new System.Drawing.Point(12, 58);
            this.lblM3.Name = "lblM3";
            this.lblM3.Size = new System.Drawing.Size(160, 13);
            this.lblM3.TabIndex = 2;
            this.lblM3.Text = "New update brings new featres!";
            // 
            // lblM4
            // 
            this.lblM4.AutoSize = true;
            this.lblM4.Location = new System.Drawing.Point(12, 90);
            this.lblM4.Name = "lblM4";
            this.lblM4.Size = new System.Drawing.Size(85, 13);
            this.lblM4.TabIndex = 3;
            this.lblM4.Text = "Current Version:";
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblCurrent.Location = new System.Drawing.Point(130, 90);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(14, 13);
            this.lblCurrent.TabIndex = 4;
            this.lblCurrent.Text = "#";
            // 
            // lblM5
            // 
            this.lblM5.AutoSize = true;
            this.lblM5.Location = new System.Drawing.Point(12, 110);
            this.lblM5.Name = "lblM5";
            this.lblM5.Size = new System.Drawing.Size(73, 13);
            this.lblM5.TabIndex = 5;
            this.lblM5.Text = "New Version:";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblNew.Location = new System.Drawing.Point(130, 110);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(14, 13);
            this.lblNew.TabIndex = 6;
            this.lblNew.Text = "#";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(112, 160);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(115, 23);
            this.btnDownload.TabIndex = 7;
            this.btnDownload.Text = "&Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnSkip
            // 
            this.btnSkip.Location = new System.Drawing.Point(233, 160);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(115, 23);
            this.btnSkip.TabIndex = 8;
            this.btnSkip.Text = "&Skip This Update";
            this.btnSkip.UseVisualStyleBackColor = true;
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // frmNewVersion
            // 
            this.AcceptButton = this.btnDownload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 195);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblM5);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblM4);
            this.Controls.Add(this.lblM3);
            this.Controls.Add(this.lblM2);
            this.Controls.Add(this.lblM1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Eraser Update Available";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Windows Form Designer variables

        private IContainer components;
        private Label lblM1;
        private Label lblM2;
        private Label lblM3;
        private Label lblM4;
        private Label lblCurrent;
        private Label lblM5;
        private Label lblNew;
        private Button btnDownload;
        private Button btnSkip;

        #endregion
    }
}
