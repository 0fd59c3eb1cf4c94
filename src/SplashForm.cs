/*
 * Shows a borderless, topmost splash window that fades in from fully transparent and then closes
 * itself. The constructor sets the close delay on timer1, which the designer code has already
 * enabled. Splash_Load zeroes the opacity, writes the localized text and starts timer2, whose
 * ticks step the opacity. The two timers run independently, so timer1 closes the form whether or
 * not the fade has ended.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SecureDataEraser.Properties;
using SecureDataEraser.Language;

namespace SecureDataEraser
{
    /// <summary>
    ///     Implements a splashscreen that will automatically fade in and auto-close.
    /// </summary>
    public class SplashForm : Form
    {
        private const int TIMER_INTERVAL = 30;
        /// <summary>
        /// Opacity change per timer2 tick. At 0.03 every 30 ms, going from 0 to 1 takes about 34
        /// ticks, roughly one second.
        /// </summary>
        private double m_dblOpacityIncrement = 0.03;
        private Label labelsplash;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private Label label1;

        public SplashForm()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            labelsplash.Text = String.Format(
                "Copyright © 1996-{0} Fabrikam Softworks. All rights reserved.", DateTime.Now.Year);
            // Replaces the designer's 5000 ms. Because timer1 is already running, the form closes
            // about three seconds after it is created.
            timer1.Interval = 3000;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Close();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // A positive step fades the form in and stops changing once Opacity reaches 1. A step
            // of zero or less fades it out and closes the form at 0.
            if (m_dblOpacityIncrement > 0)
            {
                if (Opacity < 1)
                    Opacity += m_dblOpacityIncrement;
            }
            else
            {
                if (Opacity > 0)
                    Opacity += m_dblOpacityIncrement;
                else Close();
            }
        }

        private void Splash_Load(object sender, EventArgs e)
        {
            Opacity = 0;
            label1.Text = LanguageText.txtSplashPart;
            labelsplash.Text = String.Format("{0} © 1996-{1} Fabrikam Softworks. {2}",
                LanguageText.txtWelLblCopyright1,
                DateTime.Now.Year,
                LanguageText.txtWelLblCopyright2);
            timer2.Interval = TIMER_INTERVAL;
            timer2.Start();
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            components = new System.ComponentModel.Container();
            labelsplash = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            label1 = new Label();
            SuspendLayout();
            // 
            // labelsplash
            // 
            labelsplash.BackColor = Color.Transparent;
            labelsplash.Dock = DockStyle.Bottom;
            labelsplash.ForeColor = Color.FromArgb(255, 128, 0);
            labelsplash.Location = new Point(0, 451);
            labelsplash.Name = "labelsplash";
            labelsplash.Padding = new Padding(10, 0, 0, 0);
            labelsplash.Size = new Size(756, 29);
            labelsplash.TabIndex = 1;
            labelsplash.Text = "#";
            labelsplash.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 5000;
            timer1.Tick += timer1_Tick;
            // 
            // timer2
            // 
            timer2.Interval = 50;
            timer2.Tick += timer2_Tick;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.ForeColor = Color.FromArgb(255, 192, 128);
            label1.Location = new Point(103, 70);
            label1.Name = "label1";
            label1.Size = new Size(14, 13);
            label1.TabIndex = 2;
            label1.Text = "#";
            // 
            // SplashForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.splash_BIG_TD;
            ClientSize = new Size(756, 480);
            Controls.Add(label1);
            Controls.Add(labelsplash);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SplashForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "File Eraser";
            TopMost = true;
            Load += Splash_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
