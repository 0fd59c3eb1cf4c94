using System;
using System.Collections.Generic;
using System.Windows.Forms;
using My.Controls;

namespace SecureDataEraser.Step.StepProcessing
{
    partial class Processing
    {
        public class FlickerFreeListView : ListView
        {
            private const int WM_ERASEBKGND = 0x14;
            public FlickerFreeListView()
            {
                this.DoubleBuffered = true;
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_ERASEBKGND)
                {
                    m.Result = IntPtr.Zero;
                }
                else
                    base.WndProc(ref m);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Processing));
            this.lblTop = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.ProcView = new SecureDataEraser.Step.StepProcessing.Processing.FlickerFreeListView();
            this.column1 = new System.Windows.Forms.ColumnHeader();
            this.column2 = new System.Windows.Forms.ColumnHeader();
            this.column3 = new System.Windows.Forms.ColumnHeader();
            this.column4 = new System.Windows.Forms.ColumnHeader();
            this.StatusImageList = new System.Windows.Forms.ImageList(this.components);
            this.pbW7 = new My.Controls.Windows7ProgressBar();
            this.btnStop = new System.Windows.Forms.Button();
            this.panelParrent = new System.Windows.Forms.Panel();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.panelParrent.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(47, 20);
            this.lblTop.TabIndex = 1;
            this.lblTop.Text = "Step";
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(70, 13);
            this.lblBottom.TabIndex = 8;
            this.lblBottom.Text = "Please wait...";
            // 
            // ProcView
            // 
            this.ProcView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4});
            this.ProcView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcView.FullRowSelect = true;
            this.ProcView.LargeImageList = this.StatusImageList;
            this.ProcView.Location = new System.Drawing.Point(0, 0);
            this.ProcView.Name = "ProcView";
            this.ProcView.OwnerDraw = true;
            this.ProcView.Size = new System.Drawing.Size(570, 352);
            this.ProcView.SmallImageList = this.StatusImageList;
            this.ProcView.TabIndex = 9;
            this.ProcView.UseCompatibleStateImageBehavior = false;
            this.ProcView.View = System.Windows.Forms.View.Details;
            this.ProcView.VirtualMode = true;
            this.ProcView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ProcView_DrawColumnHeader);
            this.ProcView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.ProcView_DrawSubItem);
            this.ProcView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.ProcView_RetrieveVirtualItem);
            // 
            // column1
            // 
            this.column1.Text = "Name";
            this.column1.Width = 160;
            // 
            // column2
            // 
            this.column2.Text = "Progress";
            this.column2.Width = 100;
            // 
            // column3
            // 
            this.column3.Text = "Size";
            this.column3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.column3.Width = 121;
            // 
            // column4
            // 
            this.column4.Text = "Status";
            this.column4.Width = 160;
            // 
            // StatusImageList
            // 
            this.StatusImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("StatusImageList.ImageStream")));
            this.StatusImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.StatusImageList.Images.SetKeyName(0, "stopwatch.png");
            this.StatusImageList.Images.SetKeyName(1, "media_play.png");
            this.StatusImageList.Images.SetKeyName(2, "error.png");
            this.StatusImageList.Images.SetKeyName(3, "media_stop_red.png");
            this.StatusImageList.Images.SetKeyName(4, "warning.png");
            this.StatusImageList.Images.SetKeyName(5, "check.png");
            this.StatusImageList.Images.SetKeyName(6, "redo.png");
            this.StatusImageList.Images.SetKeyName(7, "about.png");
            this.StatusImageList.Images.SetKeyName(8, "CLOSED2.ICO");
            this.StatusImageList.Images.SetKeyName(9, "CLOSED2.png");
            // 
            // pbW7
            // 
            this.pbW7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbW7.ContainerControl = this;
            this.pbW7.Location = new System.Drawing.Point(0, 6);
            this.pbW7.Name = "pbW7";
            this.pbW7.Size = new System.Drawing.Size(489, 21);
            this.pbW7.TabIndex = 10;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(495, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "&Stop...";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // panelParrent
            // 
            this.panelParrent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelParrent.Controls.Add(this.ProcView);
            this.panelParrent.Controls.Add(this.panelProgress);
            this.panelParrent.Location = new System.Drawing.Point(23, 50);
            this.panelParrent.Name = "panelParrent";
            this.panelParrent.Size = new System.Drawing.Size(570, 382);
            this.panelParrent.TabIndex = 12;
            // 
            // panelProgress
            // 
            this.panelProgress.Controls.Add(this.pbW7);
            this.panelProgress.Controls.Add(this.btnStop);
            this.panelProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProgress.Location = new System.Drawing.Point(0, 352);
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new System.Drawing.Size(570, 30);
            this.panelProgress.TabIndex = 10;
            // 
            // Processing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelParrent);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "Processing";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.Processing_Load);
            this.panelParrent.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.Label lblBottom;
        private FlickerFreeListView ProcView;
        private Windows7ProgressBar pbW7;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.ColumnHeader column1;
        private System.Windows.Forms.ColumnHeader column2;
        private System.Windows.Forms.ColumnHeader column3;
        private System.Windows.Forms.ColumnHeader column4;
        private System.Windows.Forms.ImageList StatusImageList;
        private System.Windows.Forms.Panel panelParrent;
        private System.Windows.Forms.Panel panelProgress;
    }
}
