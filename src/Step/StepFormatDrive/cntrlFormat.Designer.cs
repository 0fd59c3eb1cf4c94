namespace SecureDataEraser.Step.StepFormatDrive
{
    partial class cntrlFormat
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblBottom = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblSelectedDrive = new System.Windows.Forms.Label();
            this.lblDrive = new System.Windows.Forms.Label();
            this.checkBoxFormat = new System.Windows.Forms.CheckBox();
            this.panelFormat = new System.Windows.Forms.Panel();
            this.lblSize = new System.Windows.Forms.Label();
            this.BoxVolume = new System.Windows.Forms.TextBox();
            this.comboBoxBytePerClaster = new System.Windows.Forms.ComboBox();
            this.comboBoxFileSystem = new System.Windows.Forms.ComboBox();
            this.checkBoxAllowCompression = new System.Windows.Forms.CheckBox();
            this.checkBoxQuickformat = new System.Windows.Forms.CheckBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.lblVolumeLabel = new System.Windows.Forms.Label();
            this.lblAllocationUnitSize = new System.Windows.Forms.Label();
            this.lblFilesystem = new System.Windows.Forms.Label();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.separator = new System.Windows.Forms.Label();
            this.lblAtention = new System.Windows.Forms.Label();
            this.picDisk = new System.Windows.Forms.PictureBox();
            this.panelFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDisk)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(120, 13);
            this.lblBottom.TabIndex = 12;
            this.lblBottom.Text = "Click Next to continue...";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(351, 20);
            this.lblTop.TabIndex = 11;
            this.lblTop.Text = "Wipe Disk - Step 3 of 5: Disk format option";
            // 
            // lblSelectedDrive
            // 
            this.lblSelectedDrive.AutoSize = true;
            this.lblSelectedDrive.Location = new System.Drawing.Point(20, 50);
            this.lblSelectedDrive.Name = "lblSelectedDrive";
            this.lblSelectedDrive.Size = new System.Drawing.Size(78, 13);
            this.lblSelectedDrive.TabIndex = 13;
            this.lblSelectedDrive.Text = "Selected drive:";
            // 
            // lblDrive
            // 
            this.lblDrive.AutoSize = true;
            this.lblDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDrive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDrive.Location = new System.Drawing.Point(145, 50);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(15, 13);
            this.lblDrive.TabIndex = 14;
            this.lblDrive.Text = "#";
            // 
            // checkBoxFormat
            // 
            this.checkBoxFormat.AutoSize = true;
            this.checkBoxFormat.Checked = true;
            this.checkBoxFormat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFormat.Location = new System.Drawing.Point(23, 74);
            this.checkBoxFormat.Name = "checkBoxFormat";
            this.checkBoxFormat.Size = new System.Drawing.Size(133, 17);
            this.checkBoxFormat.TabIndex = 15;
            this.checkBoxFormat.Text = "Format drive after wipe";
            this.checkBoxFormat.UseVisualStyleBackColor = true;
            this.checkBoxFormat.CheckedChanged += new System.EventHandler(this.checkBoxFormat_CheckedChanged);
            this.checkBoxFormat.CheckStateChanged += new System.EventHandler(this.checkBoxFormat_CheckStateChanged);
            // 
            // panelFormat
            // 
            this.panelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFormat.Controls.Add(this.lblSize);
            this.panelFormat.Controls.Add(this.BoxVolume);
            this.panelFormat.Controls.Add(this.comboBoxBytePerClaster);
            this.panelFormat.Controls.Add(this.comboBoxFileSystem);
            this.panelFormat.Controls.Add(this.checkBoxAllowCompression);
            this.panelFormat.Controls.Add(this.checkBoxQuickformat);
            this.panelFormat.Controls.Add(this.lblOptions);
            this.panelFormat.Controls.Add(this.lblVolumeLabel);
            this.panelFormat.Controls.Add(this.lblAllocationUnitSize);
            this.panelFormat.Controls.Add(this.lblFilesystem);
            this.panelFormat.Controls.Add(this.lblCapacity);
            this.panelFormat.Controls.Add(this.separator);
            this.panelFormat.Controls.Add(this.lblAtention);
            this.panelFormat.Location = new System.Drawing.Point(43, 103);
            this.panelFormat.Name = "panelFormat";
            this.panelFormat.Size = new System.Drawing.Size(519, 251);
            this.panelFormat.TabIndex = 17;
            this.panelFormat.Visible = false;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSize.Location = new System.Drawing.Point(140, 66);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(14, 13);
            this.lblSize.TabIndex = 11;
            this.lblSize.Text = "0";
            // 
            // BoxVolume
            // 
            this.BoxVolume.Location = new System.Drawing.Point(143, 143);
            this.BoxVolume.Name = "BoxVolume";
            this.BoxVolume.Size = new System.Drawing.Size(121, 20);
            this.BoxVolume.TabIndex = 10;
            // 
            // comboBoxBytePerClaster
            // 
            this.comboBoxBytePerClaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBytePerClaster.FormattingEnabled = true;
            this.comboBoxBytePerClaster.Location = new System.Drawing.Point(143, 116);
            this.comboBoxBytePerClaster.Name = "comboBoxBytePerClaster";
            this.comboBoxBytePerClaster.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBytePerClaster.TabIndex = 9;
            // 
            // comboBoxFileSystem
            // 
            this.comboBoxFileSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileSystem.FormattingEnabled = true;
            this.comboBoxFileSystem.Location = new System.Drawing.Point(143, 89);
            this.comboBoxFileSystem.Name = "comboBoxFileSystem";
            this.comboBoxFileSystem.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFileSystem.TabIndex = 8;
            this.comboBoxFileSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileSystem_SelectedIndexChanged);
            // 
            // checkBoxAllowCompression
            // 
            this.checkBoxAllowCompression.AutoSize = true;
            this.checkBoxAllowCompression.Location = new System.Drawing.Point(17, 215);
            this.checkBoxAllowCompression.Name = "checkBoxAllowCompression";
            this.checkBoxAllowCompression.Size = new System.Drawing.Size(114, 17);
            this.checkBoxAllowCompression.TabIndex = 7;
            this.checkBoxAllowCompression.Text = "Allow Compression";
            this.checkBoxAllowCompression.UseVisualStyleBackColor = true;
            // 
            // checkBoxQuickformat
            // 
            this.checkBoxQuickformat.AutoSize = true;
            this.checkBoxQuickformat.Location = new System.Drawing.Point(17, 192);
            this.checkBoxQuickformat.Name = "checkBoxQuickformat";
            this.checkBoxQuickformat.Size = new System.Drawing.Size(86, 17);
            this.checkBoxQuickformat.TabIndex = 6;
            this.checkBoxQuickformat.Text = "Quick format";
            this.checkBoxQuickformat.UseVisualStyleBackColor = true;
            // 
            // lblOptions
            // 
            this.lblOptions.AutoSize = true;
            this.lblOptions.Location = new System.Drawing.Point(3, 172);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(43, 13);
            this.lblOptions.TabIndex = 5;
            this.lblOptions.Text = "Options";
            // 
            // lblVolumeLabel
            // 
            this.lblVolumeLabel.AutoSize = true;
            this.lblVolumeLabel.Location = new System.Drawing.Point(3, 146);
            this.lblVolumeLabel.Name = "lblVolumeLabel";
            this.lblVolumeLabel.Size = new System.Drawing.Size(70, 13);
            this.lblVolumeLabel.TabIndex = 4;
            this.lblVolumeLabel.Text = "Volume label:";
            // 
            // lblAllocationUnitSize
            // 
            this.lblAllocationUnitSize.AutoSize = true;
            this.lblAllocationUnitSize.Location = new System.Drawing.Point(3, 119);
            this.lblAllocationUnitSize.Name = "lblAllocationUnitSize";
            this.lblAllocationUnitSize.Size = new System.Drawing.Size(97, 13);
            this.lblAllocationUnitSize.TabIndex = 3;
            this.lblAllocationUnitSize.Text = "Allocation unit size:";
            // 
            // lblFilesystem
            // 
            this.lblFilesystem.AutoSize = true;
            this.lblFilesystem.Location = new System.Drawing.Point(3, 92);
            this.lblFilesystem.Name = "lblFilesystem";
            this.lblFilesystem.Size = new System.Drawing.Size(61, 13);
            this.lblFilesystem.TabIndex = 2;
            this.lblFilesystem.Text = "File system:";
            // 
            // lblCapacity
            // 
            this.lblCapacity.AutoSize = true;
            this.lblCapacity.Location = new System.Drawing.Point(3, 66);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(51, 13);
            this.lblCapacity.TabIndex = 1;
            this.lblCapacity.Text = "Capacity:";
            // 
            // separator
            // 
            this.separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separator.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator.Location = new System.Drawing.Point(0, 52);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(519, 2);
            this.separator.TabIndex = 0;
            // 
            // lblAtention
            // 
            this.lblAtention.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAtention.Location = new System.Drawing.Point(0, 0);
            this.lblAtention.Name = "lblAtention";
            this.lblAtention.Size = new System.Drawing.Size(519, 52);
            this.lblAtention.TabIndex = 17;
            this.lblAtention.Text = "ATTENTION: The disk will not be usable after wiping unless you format it. Leave the default settings to automatically re-format the drive using the existing drive parameters.";
            // 
            // picDisk
            // 
            this.picDisk.Location = new System.Drawing.Point(123, 48);
            this.picDisk.Name = "picDisk";
            this.picDisk.Size = new System.Drawing.Size(16, 16);
            this.picDisk.TabIndex = 18;
            this.picDisk.TabStop = false;
            // 
            // cntrlFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picDisk);
            this.Controls.Add(this.panelFormat);
            this.Controls.Add(this.checkBoxFormat);
            this.Controls.Add(this.lblDrive);
            this.Controls.Add(this.lblSelectedDrive);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "cntrlFormat";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.cntrlFormat_Load);
            this.panelFormat.ResumeLayout(false);
            this.panelFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDisk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBottom;
        public System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblSelectedDrive;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.CheckBox checkBoxFormat;
        private System.Windows.Forms.Panel panelFormat;
        private System.Windows.Forms.Label separator;
        private System.Windows.Forms.CheckBox checkBoxAllowCompression;
        private System.Windows.Forms.CheckBox checkBoxQuickformat;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.Label lblVolumeLabel;
        private System.Windows.Forms.Label lblAllocationUnitSize;
        private System.Windows.Forms.Label lblFilesystem;
        private System.Windows.Forms.Label lblCapacity;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox BoxVolume;
        private System.Windows.Forms.ComboBox comboBoxBytePerClaster;
        private System.Windows.Forms.ComboBox comboBoxFileSystem;
        private System.Windows.Forms.PictureBox picDisk;
        private System.Windows.Forms.Label lblAtention;
    }
}
