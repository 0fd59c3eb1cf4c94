namespace SecureDataEraser.Step.StepWelcome
{
    partial class stepWelcome
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblDescript = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.cmlSpace = new LinkNet.CommandLink();
            this.cmlDisk = new LinkNet.CommandLink();
            this.cmlFiles = new LinkNet.CommandLink();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWelcome
            // 
            this.lblWelcome.AutoSize = true;
            this.lblWelcome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblWelcome.Location = new System.Drawing.Point(19, 19);
            this.lblWelcome.Name = "lblWelcome";
            this.lblWelcome.Size = new System.Drawing.Size(82, 20);
            this.lblWelcome.TabIndex = 0;
            this.lblWelcome.Text = "Welcome";
            // 
            // lblDescript
            // 
            this.lblDescript.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescript.Location = new System.Drawing.Point(20, 47);
            this.lblDescript.Name = "lblDescript";
            this.lblDescript.Size = new System.Drawing.Size(574, 41);
            this.lblDescript.TabIndex = 1;
            this.lblDescript.Text = "Select the object you want to wipe clean. The data that will be erased can NEVER " +
    "be accessed or recovered! The data medium itself is in no way impaired by this " +
    "and can be used as before.";
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(120, 13);
            this.lblBottom.TabIndex = 5;
            this.lblBottom.Text = "Click Next to continue...";
            // 
            // cmlSpace
            // 
            this.cmlSpace.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cmlSpace.ActionImage = global::SecureDataEraser.Properties.Resources.pie_chart;
            this.cmlSpace.ActionText = "Wipe free disk space";
            this.cmlSpace.ActionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.cmlSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmlSpace.EnterTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.cmlSpace.ExplanationText = "Irreversibly overwrite unused disk space on the hard disk/flash memory. All previ" +
    "ously deleted files, including file and folder names, will never be reclaimed by" +
    " any data-recovery tool.";
            this.cmlSpace.ExplanationTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmlSpace.Location = new System.Drawing.Point(23, 269);
            this.cmlSpace.LostFocus = false;
            this.cmlSpace.LostTextColor = System.Drawing.SystemColors.ControlText;
            this.cmlSpace.Name = "cmlSpace";
            this.cmlSpace.Size = new System.Drawing.Size(571, 79);
            this.cmlSpace.TabIndex = 4;
            this.cmlSpace.Text = "Wipe free disk space";
            this.cmlSpace.ThisFocus = false;
            this.cmlSpace.UseVisualStyleBackColor = true;
            this.cmlSpace.Click += new System.EventHandler(this.cmlSpace_Click);
            // 
            // cmlDisk
            // 
            this.cmlDisk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cmlDisk.ActionImage = global::SecureDataEraser.Properties.Resources.harddisk_delete;
            this.cmlDisk.ActionText = "Wipe disk or flash memory";
            this.cmlDisk.ActionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.cmlDisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmlDisk.EnterTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.cmlDisk.ExplanationText = "Overwrite and destroy all existing data on the selected medium. Every physical se" +
    "ctor, cluster and chain will be entirely overwritten.";
            this.cmlDisk.ExplanationTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmlDisk.Location = new System.Drawing.Point(23, 184);
            this.cmlDisk.LostFocus = false;
            this.cmlDisk.LostTextColor = System.Drawing.SystemColors.ControlText;
            this.cmlDisk.Name = "cmlDisk";
            this.cmlDisk.Size = new System.Drawing.Size(571, 79);
            this.cmlDisk.TabIndex = 3;
            this.cmlDisk.Text = "Wipe disk or flash memory";
            this.cmlDisk.ThisFocus = false;
            this.cmlDisk.UseVisualStyleBackColor = true;
            this.cmlDisk.Click += new System.EventHandler(this.cmlDisk_Click);
            // 
            // cmlFiles
            // 
            this.cmlFiles.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.cmlFiles.ActionImage = global::SecureDataEraser.Properties.Resources.document_delete;
            this.cmlFiles.ActionText = "Wipe files and folders";
            this.cmlFiles.ActionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 10.3125F);
            this.cmlFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmlFiles.EnterTextColor = System.Drawing.Color.Blue;
            this.cmlFiles.ExplanationText = "Completely overwrite and destroy selected files and folders without any chance t" +
    "o be recovered by any data-recovery software and/or recovery labs.";
            this.cmlFiles.ExplanationTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cmlFiles.Location = new System.Drawing.Point(23, 99);
            this.cmlFiles.LostFocus = false;
            this.cmlFiles.LostTextColor = System.Drawing.SystemColors.ControlText;
            this.cmlFiles.Name = "cmlFiles";
            this.cmlFiles.Size = new System.Drawing.Size(571, 79);
            this.cmlFiles.TabIndex = 2;
            this.cmlFiles.Text = "Wipe files and folders";
            this.cmlFiles.ThisFocus = true;
            this.cmlFiles.UseVisualStyleBackColor = true;
            this.cmlFiles.Click += new System.EventHandler(this.cmlFiles_Click);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(20, 391);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(14, 13);
            this.lblCopyright.TabIndex = 6;
            this.lblCopyright.Text = "#";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(20, 408);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(14, 13);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "#";
            // 
            // stepWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.cmlSpace);
            this.Controls.Add(this.cmlDisk);
            this.Controls.Add(this.cmlFiles);
            this.Controls.Add(this.lblDescript);
            this.Controls.Add(this.lblWelcome);
            this.Name = "stepWelcome";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.stepWelcome_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblDescript;
        private LinkNet.CommandLink cmlFiles;
        private LinkNet.CommandLink cmlDisk;
        private LinkNet.CommandLink cmlSpace;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblVersion;


    }
}
