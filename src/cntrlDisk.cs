/*
 * Shows the machine's drives in a virtual list so the user can pick one to wipe, and keeps that
 * list current as volumes and USB devices come and go. Init sets the texts, starts a native volume
 * monitor on the main form's handle and a WMI watcher, then fills the list once. After that, every
 * insert, removal or USB event rebuilds the list through GetDriversForWipe. Rows are drawn on
 * demand from the drives collection, and the selected index s is shared by the selection handlers,
 * the rebuild and NextButtonActivate. NextButtonActivate enables Next and stores the chosen drive
 * in SourceDisk or SourceSpace and its size in Processing.TotalSize, depending on the mode;
 * eventDispose stops both watchers.
 */
namespace SecureDataEraser
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;

    /// <summary>
    /// Signature shared with the volume monitor's insert and remove events; the handlers here do
    /// not read the mask argument.
    /// </summary>
    public delegate void DeviceVolumeAction(int aMask);

    public class cntrlDisk : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Native volume notifications, created in Init and released in eventDispose.
        /// </summary>
        DeviceVolumeMonitor fNative;
        /// <summary>
        /// Rows backing the virtual list, rebuilt in full on each refresh; an entry's position
        /// matches both its row index and its icon's index in DriveIco.
        /// </summary>
        static List<Drive> drives = new List<Drive>();
        /// <summary>
        /// WMI watcher started by USBDetect; null before that and after eventDispose.
        /// </summary>
        ManagementEventWatcher w;

        /// <summary>
        /// Subscribes to WMI creation, deletion and modification events for USB controller devices,
        /// polled every 3 seconds. Any exception while building or starting the watcher is caught,
        /// and the list then refreshes only through the volume monitor.
        /// </summary>
        public void USBDetect()
        {
            ManagementOperationObserver observer = new ManagementOperationObserver();
            ManagementScope scope = new ManagementScope(@"root\CIMV2");
            scope.Options.EnablePrivileges = true; //sets required privilege

            try
            {
                WqlEventQuery q = new WqlEventQuery();
                q.EventClassName = "__InstanceOperationEvent";
                q.WithinInterval = new TimeSpan(0, 0, 3);
                q.Condition = @"TargetInstance ISA 'Win32_USBControllerDevice'";
                w = new ManagementEventWatcher(scope, q);
                w.EventArrived += new EventArrivedEventHandler(w_EventArrived);
                w.Start();
            }
            catch (Exception) { }
            
        }

        /// <summary>
        /// Runs on a WMI thread, so the rebuild is marshalled onto the control's UI thread with
        /// Invoke, which waits for it to finish, before the list and image list are touched.
        /// </summary>
        public void w_EventArrived(object sender, EventArrivedEventArgs e)
        {
            if (DriveView.InvokeRequired)
            {
                MethodInvoker rfd = delegate
                {
                    GetDriversForWipe();
                };
                this.Invoke(rfd);
            }
            else GetDriversForWipe();
        }

        public cntrlDisk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both volume handlers ignore the mask and rebuild the whole list.
        /// </summary>
        void VolumeInserted(int aMask)
        {
            GetDriversForWipe();
        }

        void VolumeRemoved(int aMask)
        {
            GetDriversForWipe();
        }

        /// <summary>
        /// Rebuilds the rows from Utils.GetDRV. For a drive named C:\ the letter is C. Drives that
        /// are not ready keep an empty label and zero sizes and only get the not-ready status.
        /// Icons are cleared and re-added in the same order as the rows, so each row's icon index
        /// equals its own index.
        /// </summary>
        private void GetDriversForWipe()
        {
            // Taken before the list is cleared so the same drive can be found again after the
            // rebuild.
            string selected = s >= 0 && s < drives.Count ? drives[s].letter : null;
            DriveIco.Images.Clear();
            drives.Clear();

            List<DriveInfo> DI = Utils.GetDRV();

            Drive drive; 
            foreach (DriveInfo d in DI)
            {
                drive = new Drive();
                drive.letter = Convert.ToString(d.Name.ToCharArray()[0]);
                if (d.IsReady)
                {
                    drive.label = d.VolumeLabel;
                    drive.size = d.TotalSize;
                    drive.freesize = d.TotalFreeSpace;
                    drive.status = LanguageText.stsDiskRedy;
                }
                else
                {
                    drive.status = LanguageText.stsDiskNotRedy;
                }
                drive.type = d.DriveType;
                DriveIco.Images.Add((System.Drawing.Image)Utils.GetPicN(d.Name));
                drive.icon = DriveIco.Images.Count - 1;
                drives.Add(drive);
            }
            // Setting the virtual size makes the view request its rows again through
            // DriveView_RetrieveVirtualItem.
            DriveView.VirtualListSize = drives.Count;
            // The list may come back in another order, so s follows the selected drive's letter
            // (-1 once it is gone) and Next is re-checked after every refresh.
            s = drives.FindIndex(x => x.letter == selected);
            NextButtonActivate();
            DriveView.Refresh();
        }

        /// <summary>
        /// Needs the main form to have a handle, since the volume monitor is bound to it; the first
        /// fill comes last, after both watchers are attached.
        /// </summary>
        public void Init()
        {
            // Only the top caption depends on the mode; the other texts are the same in both
            // modes.
            switch (frmMain.mode)
            {
                case frmMain.Mode.Disk:
                    frmMain.myForm.cntrlDisk.lblTop.Text = LanguageText.lblDiskTopV1;
                    break;
                case frmMain.Mode.Space:
                    frmMain.myForm.cntrlDisk.lblTop.Text = LanguageText.lblDiskTopV2;
                    break;
            }
            lblFileSelectTopNote.Text = LanguageText.lblDiskDes;
            lblBottom.Text = LanguageText.txtlblBottomV1;
            DriveView.Columns[0].Text = LanguageText.hdrDiskName;
            DriveView.Columns[1].Text = LanguageText.hdrDiskType;
            DriveView.Columns[2].Text = LanguageText.hdrDiskSpace;
            DriveView.Columns[3].Text = LanguageText.hdrDiskFree;
            DriveView.Columns[4].Text = LanguageText.hdrDiskStatus;
            fNative = new DeviceVolumeMonitor(frmMain.myForm.Handle);
            fNative.Enabled = true;
            fNative.OnVolumeInserted += new DeviceVolumeAction(VolumeInserted);
            fNative.OnVolumeRemoved += new DeviceVolumeAction(VolumeRemoved);
            
            USBDetect();

            GetDriversForWipe();
        }

        /// <summary>
        /// Detaches and stops both watchers and clears the fields, so a second call does nothing;
        /// Dispose does not do this itself.
        /// </summary>
        public void eventDispose()
        {
            if (fNative != null)
            {
                fNative.Dispose();
                fNative = null;
            }
            if (w != null)
            {
                w.EventArrived -= new EventArrivedEventHandler(w_EventArrived);
                w.Stop();
                w = null;
            }
        }

        private void cntrlDisk_Load(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Index of the selected row in drives, or -1 for none; written by the selection handlers
        /// and the rebuild, and read when rows are drawn and by NextButtonActivate.
        /// </summary>
        int s = -1;
        /// <summary>
        /// Builds the row for e.ItemIndex on demand; the first column reads [-C-] followed by the
        /// label. A row turns red for a CD-ROM drive or when a fresh DriveInfo check finds the
        /// drive not ready, which can differ from the status stored at the last rebuild. Marking
        /// row s as selected keeps the highlight after a refresh. An exception leaves the row with
        /// only the columns added so far.
        /// </summary>
        private void DriveView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            Drive drive = (Drive)drives[e.ItemIndex];
            e.Item = new ListViewItem();
            e.Item.ImageIndex = drive.icon;
            e.Item.SubItems[0].Text = "[-"  + drive.letter + "-] " + drive.label;
            try
            {
                e.Item.SubItems.Add(Convert.ToString(drive.type));
                e.Item.SubItems.Add(Utils.BytesToStr(drive.size));
                e.Item.SubItems.Add(Utils.BytesToStr(drive.freesize));
                e.Item.SubItems.Add(drive.status);
                if (drive.type == DriveType.CDRom || !(new DriveInfo(drive.letter + ":\\").IsReady)) e.Item.ForeColor = Color.Red;
                if (s == e.ItemIndex) e.Item.Selected = true;
            }
            catch { }
        }


        /// <summary>
        /// A range selection moves s to its first index; deselection leaves s unchanged.
        /// </summary>
        private void DriveView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            if (e.IsSelected) s = e.StartIndex;
        }


        /// <summary>
        /// One list row captured at rebuild time; the sizes stay 0 for drives that were not ready.
        /// </summary>
        private class Drive
        {
            public string letter = "";
            public string label = "";
            public string status = "";
            public DriveType type;
            public long size;
            public long freesize;
            public int icon;
        }
        private void NextButtonActivate()
        {
            // With no selection or a stale index, Next is disabled.
            if (s < 0 || s > drives.Count - 1) { frmMain.myForm.btnNext.Enabled = false; return; }
                // Readiness and type are checked live, not taken from the cached row. In Disk mode
                // the wipe size is the total size, and in Space mode it is the free space: a 500
                // GB drive with 120 GB free gives 500 GB or 120 GB. If reading the size throws,
                // Processing.TotalSize keeps its earlier value while Next stays enabled.
                if (new DriveInfo(drives[s].letter + ":\\").IsReady && new DriveInfo(drives[s].letter + ":\\").DriveType != DriveType.CDRom)
                {
                    frmMain.myForm.btnNext.Enabled = true;
                    switch (frmMain.mode)
                    {
                        case frmMain.Mode.Disk:
                            SourceDisk.drive = new DriveInfo(drives[s].letter + ":\\");
                            try
                            {
                                Processing.TotalSize = SourceDisk.drive.TotalSize;
                            }
                            catch { }
                            break;
                        case frmMain.Mode.Space:
                            SourceSpace.drive = new DriveInfo(drives[s].letter + ":\\");
                            try
                            {
                                Processing.TotalSize = SourceSpace.drive.TotalFreeSpace;
                            }
                            catch { }
                            break;
                    }
                }
                else
                {
                    frmMain.myForm.btnNext.Enabled = false;
                }
        }

        /// <summary>
        /// Only selection events update s and re-check Next; the matching deselection event is
        /// ignored.
        /// </summary>
        private void DriveView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                s = e.ItemIndex;
                NextButtonActivate();
            }
        }

        // flicker-free ListView
        public class FlickerFreeListView : ListView
        {
            /// <summary>
            /// Windows message sent before the background is erased.
            /// </summary>
            const int WM_ERASEBKGND = 0x0014;

            public FlickerFreeListView()
            {
                this.DoubleBuffered = true;
            }

            /// <summary>
            /// Answering the erase message without passing it on leaves the background unpainted;
            /// together with double buffering, this avoids an erase followed by a redraw.
            /// </summary>
            protected override void WndProc(ref Message m)
            {

                if (m.Msg == WM_ERASEBKGND)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }

                base.WndProc(ref m);
            }

        }




        /// <summary>
        /// Releases the designer components, including the icon list; the watchers are released
        /// separately through eventDispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);


        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Label lblTop;
        private Label lblBottom;
        private ColumnHeader column1;
        private ColumnHeader column3;
        private ColumnHeader column2;
        /// <summary>
        /// Runs in virtual mode, so rows exist only through RetrieveVirtualItem and
        /// VirtualListSize.
        /// </summary>
        private FlickerFreeListView DriveView;
        private ImageList DriveIco;
        private Label lblFileSelectTopNote;
        private ColumnHeader column5;
        private ColumnHeader column4;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTop = new System.Windows.Forms.Label();
            this.lblBottom = new System.Windows.Forms.Label();
            this.DriveView = new SecureDataEraser.cntrlDisk.FlickerFreeListView();
            this.column1 = new System.Windows.Forms.ColumnHeader();
            this.column2 = new System.Windows.Forms.ColumnHeader();
            this.column3 = new System.Windows.Forms.ColumnHeader();
            this.column4 = new System.Windows.Forms.ColumnHeader();
            this.column5 = new System.Windows.Forms.ColumnHeader();
            this.DriveIco = new System.Windows.Forms.ImageList(this.components);
            this.lblFileSelectTopNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(47, 20);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Step";
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(120, 13);
            this.lblBottom.TabIndex = 7;
            this.lblBottom.Text = "Click Next to continue...";
            // 
            // DriveView
            // 
            this.DriveView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DriveView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column1,
            this.column2,
            this.column3,
            this.column4,
            this.column5});
            this.DriveView.FullRowSelect = true;
            this.DriveView.HideSelection = false;
            this.DriveView.LargeImageList = this.DriveIco;
            this.DriveView.Location = new System.Drawing.Point(23, 66);
            this.DriveView.MultiSelect = false;
            this.DriveView.Name = "DriveView";
            this.DriveView.Size = new System.Drawing.Size(569, 355);
            this.DriveView.SmallImageList = this.DriveIco;
            this.DriveView.TabIndex = 8;
            this.DriveView.UseCompatibleStateImageBehavior = false;
            this.DriveView.View = System.Windows.Forms.View.Details;
            this.DriveView.VirtualMode = true;
            this.DriveView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.DriveView_RetrieveVirtualItem);
            this.DriveView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.DriveView_ItemSelectionChanged);
            this.DriveView.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.DriveView_VirtualItemsSelectionRangeChanged);
            // 
            // column1
            // 
            this.column1.Text = "Drive";
            this.column1.Width = 100;
            // 
            // column2
            // 
            this.column2.Text = "Type";
            this.column2.Width = 80;
            // 
            // column3
            // 
            this.column3.Text = "Total Space";
            this.column3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.column3.Width = 90;
            // 
            // column4
            // 
            this.column4.Text = "Free Space";
            this.column4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.column4.Width = 90;
            // 
            // column5
            // 
            this.column5.Text = "Status";
            this.column5.Width = 80;
            // 
            // DriveIco
            // 
            this.DriveIco.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.DriveIco.ImageSize = new System.Drawing.Size(16, 16);
            this.DriveIco.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblFileSelectTopNote
            // 
            this.lblFileSelectTopNote.AutoSize = true;
            this.lblFileSelectTopNote.Location = new System.Drawing.Point(20, 50);
            this.lblFileSelectTopNote.Name = "lblFileSelectTopNote";
            this.lblFileSelectTopNote.Size = new System.Drawing.Size(246, 13);
            this.lblFileSelectTopNote.TabIndex = 11;
            this.lblFileSelectTopNote.Text = "Select the files and folders you want to wipe clean:";
            // 
            // cntrlDisk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFileSelectTopNote);
            this.Controls.Add(this.DriveView);
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.lblTop);
            this.Name = "cntrlDisk";
            this.Size = new System.Drawing.Size(613, 461);
            this.Load += new System.EventHandler(this.cntrlDisk_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
