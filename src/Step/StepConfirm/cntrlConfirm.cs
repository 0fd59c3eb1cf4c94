/*
 * Backs the confirmation page shown before a whole drive is wiped. Init fills the drive caption,
 * icon and localized texts from SourceDisk, passes the disk size to Processing, and clears the
 * agreement box. The box's change handler then enables or disables the main form's Next button. A
 * separate button hands the drive name to a process launcher.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SecureDataEraser.Properties;
using SecureDataEraser.Language;
using SecureDataEraser.Step.StepProcessing;

namespace SecureDataEraser.Step.StepConfirm
{
    public class cntrlConfirm : UserControl
    {
        public cntrlConfirm()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // The volume label is read inside try, and if that read throws, the catch shows the
            // name alone. An empty label also leaves only the name, followed by a space.
            try
            {
                lblDrive.Text = String.Format("{0} {1}", SourceDisk.drive.Name,
                    SourceDisk.drive.VolumeLabel.Length > 0
                        ? String.Format("({0})", SourceDisk.drive.VolumeLabel)
                        : "");
            }
            catch
            {
                lblDrive.Text = String.Format("{0} {1}", SourceDisk.drive.Name, "");
            }

            picDisk.Image = Utils.GetPicN(SourceDisk.drive.Name);
            // Setting the box to false raises CheckStateChanged only if it was checked, so this
            // line disables Next only in that case.
            DiskWarningCheckBoxAgree.Checked = false;
            // Hands the size of the chosen disk to the processing step before it starts.
            Processing.TotalSize = SourceDisk.Size;
            lblTop.Text = LanguageText.lblConfirmTop;
            lblBottom.Text = LanguageText.lblConfirmBottom;
            lblSelectedDrive.Text = LanguageText.lblConfirmSD;
            DiskWarningLabel.Text = LanguageText.lblConfirmWarning;
            DiskWarningCheckBoxAgree.Text = LanguageText.lblConfirmYSD;
            DiskWarningButton.Text = LanguageText.btnConfirmExplorer;
        }

        private void cntrlConfirm_Load(object sender, EventArgs e)
        {
        }

        private void DiskWarningCheckBoxAgree_CheckStateChanged(object sender, EventArgs e)
        {
            // Next follows the box, so the wipe cannot proceed until the user agrees.
            frmMain.myForm.btnNext.Enabled = DiskWarningCheckBoxAgree.Checked;
        }

        private void DiskWarningButton_Click(object sender, EventArgs e)
        {
            CommonLibrary.SafeProcStart.Start(SourceDisk.drive.Name);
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
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblDrive = new System.Windows.Forms.Label();
            this.lblSelectedDrive = new System.Windows.Forms.Label();
            this.picDisk = new System.Windows.Forms.PictureBox();
            this.DiskWarningLabel = new System.Windows.Forms.Label();
            this.DiskWarningCheckBoxAgree = new System.Windows.Forms.CheckBox();
            this.DiskWarningButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize) (this.picDisk)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(132, 13);
            this.lblBottom.TabIndex = 14;
            this.lblBottom.Text = "Click Next to start wiping...";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(353, 20);
            this.lblTop.TabIndex = 13;
            this.lblTop.Text = "Wipe Disk - Step 4 of 5: Confirm disk erase";
            // 
            // lblDrive
            // 
            this.lblDrive.AutoSize = true;
            this.lblDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblDrive.Location = new System.Drawing.Point(145, 50);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(15, 13);
            this.lblDrive.TabIndex = 16;
            this.lblDrive.Text = "#";
            // 
            // lblSelectedDrive
            // 
            this.lblSelectedDrive.AutoSize = true;
            this.lblSelectedDrive.Location = new System.Drawing.Point(20, 50);
            this.lblSelectedDrive.Name = "lblSelectedDrive";
            this.lblSelectedDrive.Size = new System.Drawing.Size(78, 13);
            this.lblSelectedDrive.TabIndex = 15;
            this.lblSelectedDrive.Text = "Selected drive:";
            // 
            // picDisk
            // 
            this.picDisk.Location = new System.Drawing.Point(123, 48);
            this.picDisk.Name = "picDisk";
            this.picDisk.Size = new System.Drawing.Size(16, 16);
            this.picDisk.TabIndex = 19;
            this.picDisk.TabStop = false;
            // 
            // DiskWarningLabel
            // 
            this.DiskWarningLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DiskWarningLabel.Location = new System.Drawing.Point(20, 74);
            this.DiskWarningLabel.Name = "DiskWarningLabel";
            this.DiskWarningLabel.Size = new System.Drawing.Size(567, 43);
            this.DiskWarningLabel.TabIndex = 20;
            this.DiskWarningLabel.Text = "WARNING: ALL FILES WILL BE DELETED USING A SECURE WIPE ALGORITHM. NO UNDELETE OR RECOVERY WILL BE POSSIBLE!";
            // 
            // DiskWarningCheckBoxAgree
            // 
            this.DiskWarningCheckBoxAgree.AutoSize = true;
            this.DiskWarningCheckBoxAgree.Location = new System.Drawing.Point(23, 195);
            this.DiskWarningCheckBoxAgree.Name = "DiskWarningCheckBoxAgree";
            this.DiskWarningCheckBoxAgree.Size = new System.Drawing.Size(273, 17);
            this.DiskWarningCheckBoxAgree.TabIndex = 21;
            this.DiskWarningCheckBoxAgree.Text = "Yes, I select this drive/flash memory for total erasing.";
            this.DiskWarningCheckBoxAgree.UseVisualStyleBackColor = true;
            this.DiskWarningCheckBoxAgree.CheckStateChanged += new System.EventHandler(this.DiskWarningCheckBoxAgree_CheckStateChanged);
            // 
            // DiskWarningButton
            // 
            this.DiskWarningButton.Location = new System.Drawing.Point(23, 218);
            this.DiskWarningButton.Name = "DiskWarningButton";
            this.DiskWarningButton.Size = new System.Drawing.Size(349, 23);
            this.DiskWarningButton.TabIndex = 22;
            this.DiskWarningButton.Text = "View files on the selected drive in Windows Explorer";
            this.DiskWarningButton.UseVisualStyleBackColor = true;
            this.DiskWarningButton.Click += new System.EventHandler(this.DiskWarningButton_Click);
            // 
            // cntrlConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DiskWarningButton);
            this.Controls.Add(this.DiskWarningCheckBoxAgree);
            this.Controls.Add(this.DiskWarningLabel);
            this.Controls.Add(this.picDisk);
            this.Controls.Add(this.lblDrive);
            this.Controls.Add(this.lblSelectedDrive);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "cntrlConfirm";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.cntrlConfirm_Load);
            ((System.ComponentModel.ISupportInitialize) (this.picDisk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Winform Designer variables

        private IContainer components;
        private Label lblBottom;
        public Label lblTop;
        private Label lblDrive;
        private Label lblSelectedDrive;
        private PictureBox picDisk;
        private Label DiskWarningLabel;
        private CheckBox DiskWarningCheckBoxAgree;
        private Button DiskWarningButton;

        #endregion
    }
}
