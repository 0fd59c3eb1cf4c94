using System.ComponentModel;
using System.Windows.Forms;

namespace SecureDataEraser.Splash
{
    /// <summary>
    /// The main window's left banner. The banner artwork is not part of the repository, so the
    /// picture box stays empty on the black background.
    /// </summary>
    public class leftSplash : UserControl
    {
        public leftSplash()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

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
            this.picBanner = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.picBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // picBanner
            // 
            this.picBanner.BackColor = System.Drawing.Color.Black;
            this.picBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBanner.Location = new System.Drawing.Point(0, 0);
            this.picBanner.Name = "picBanner";
            this.picBanner.Size = new System.Drawing.Size(145, 445);
            this.picBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBanner.TabIndex = 0;
            this.picBanner.TabStop = false;
            // 
            // leftSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.picBanner);
            this.Name = "leftSplash";
            this.Size = new System.Drawing.Size(145, 445);
            ((System.ComponentModel.ISupportInitialize) (this.picBanner)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Component Designer variables

        private IContainer components;
        private PictureBox picBanner;

        #endregion
    }
}
