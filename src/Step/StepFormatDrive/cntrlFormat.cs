/*
 * Init fills this wizard step for the drive in SourceDisk.drive, so that drive must be set before
 * Init is called. Init reads the drive geometry with GetDiskFreeSpace, computes the total capacity
 * into SourceDisk.Size, and shows the drive's name, label, icon and default format choices. The
 * format checkbox handler keeps SourceDisk.format in step with the user's choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SecureDataEraser.Step.StepFormatDrive
{
    public partial class cntrlFormat : UserControl
    {
        /// <summary>
        /// Set by Init through a ref argument to GetDiskFreeSpace, and stays 0 if that call leaves
        /// it unset.
        /// </summary>
        private int cBytesPerSector = 0;

        public cntrlFormat()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.lblTop.Text = SecureDataEraser.Language.LanguageText.lblFormatTop;
            this.lblBottom.Text = SecureDataEraser.Language.LanguageText.txtlblBottomV1;

            this.lblSelectedDrive.Text = SecureDataEraser.Language.LanguageText.lblFormatSd;
            this.checkBoxFormat.Text = SecureDataEraser.Language.LanguageText.lblFormatChkSd;

            int SectorPerCluster = 0; long Free = 0; long AllClust = 0;

            // The return value is ignored, so if the call fills nothing the counts stay 0 and the
            // capacity works out to 0.
            Win32Functions.GetDiskFreeSpace(SourceDisk.drive.Name, ref SectorPerCluster, ref this.cBytesPerSector, ref Free, ref AllClust);

            this.comboBoxBytePerClaster.Items.Clear();

            try
            {
                // Reading VolumeLabel can throw, and the catch then shows the drive name alone.
                this.lblDrive.Text = String.Format("{0} {1}", SourceDisk.drive.Name, SourceDisk.drive.VolumeLabel.Length > 0 ? String.Format("({0})", SourceDisk.drive.VolumeLabel) : "");
            }
            catch
            {
                this.lblDrive.Text = String.Format("{0} {1}", SourceDisk.drive.Name, "");
            }

            // The product is a long because AllClust is a long, so 1000 clusters × 8 sectors × 512
            // bytes gives 4,096,000 bytes.
            SourceDisk.Size = AllClust * SectorPerCluster * this.cBytesPerSector;

            this.lblSize.Text = Utils.BytesToStr(SourceDisk.Size);

            try
            {
                this.BoxVolume.Text = SourceDisk.drive.VolumeLabel;
            }
            catch
            {
                this.BoxVolume.Text = "";
            }

            this.picDisk.Image = Utils.GetPicN(SourceDisk.drive.Name);

            // format
            this.checkBoxFormat.Checked = true;

            // Assigned directly because setting Checked to its current value does not raise
            // CheckedChanged.
            SourceDisk.format = this.checkBoxFormat.Checked;

            this.checkBoxQuickformat.Checked = true;

            this.comboBoxFileSystem.Items.Clear();

            this.comboBoxFileSystem.Items.Add(@"FAT");
            this.comboBoxFileSystem.Items.Add(@"NTFS");
        }

        private void cntrlFormat_Load(object sender, EventArgs e)
        {
            
        }

        private void checkBoxFormat_CheckStateChanged(object sender, EventArgs e)
        {
           
        }

        private void comboBoxFileSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void checkBoxFormat_CheckedChanged(object sender, EventArgs e)
        {
            SourceDisk.format = this.checkBoxFormat.Checked;
        }
    }
}
