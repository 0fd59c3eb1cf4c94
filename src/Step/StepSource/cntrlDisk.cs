/*
 * Lists the machine's drives in a virtual list view and records the one the user picks as the wipe
 * target. GetDriversForWipe rebuilds the static drives list and its icons, and
 * DriveView_RetrieveVirtualItem builds each visible row on demand from that list by index. The
 * selected index s is shared by the selection handlers, row building and NextButtonActivate, which
 * enables Next only for a ready, non-CD drive and stores it for the current mode. Init must run
 * first: it sets the texts and subscribes volume and USB notifications that each trigger a
 * rebuild; eventDispose removes both.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using SecureDataEraser.Language;
using SecureDataEraser.Step.StepProcessing;

namespace SecureDataEraser.Step.StepSource
{
    public partial class cntrlDisk : UserControl
    {
        /// <summary>
        /// Static, so shared by every cntrlDisk instance; a row index of the list view is an index
        /// into this list.
        /// </summary>
        private static List<Drive> drives = new List<Drive>();

        /// <summary>
        /// Snapshot of one drive taken at rebuild; label and sizes keep their defaults for a drive
        /// that was not ready, and icon indexes DriveIco.
        /// </summary>
        private class Drive
        {
            public DriveType type;
            public string letter = "";
            public string label = "";
            public string status = "";
            public long size = 0;
            public long freesize = 0;
            public int icon = 0;
        }

        public cntrlDisk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any volume arrival or removal rebuilds the whole list.
        /// </summary>
        private void VolumeInserted(int aMask)
        {
            GetDriversForWipe();
        }

        private void VolumeRemoved(int aMask)
        {
            GetDriversForWipe();
        }
        private void GetDriversForWipe()
        {
            // The letter is captured before the clear because s indexes the old list.
            string selected = s >= 0 && s < drives.Count ? drives[s].letter : null;
            // Images and drives are cleared together so icon indexes line up: the third drive
            // added gets Images.Count - 1 = 2.
            DriveIco.Images.Clear();
            drives.Clear();
            List<DriveInfo> allDrives = Utils.GetDRV();
            Drive drive;
            foreach (DriveInfo d in allDrives)
            {
                drive = new Drive();
                // Only the letter is kept, e.g. "C" from "C:\"; later code rebuilds the root as
                // letter + ":\".
                drive.letter = d.Name[0].ToString();
                // Label and sizes are read only from a ready drive, since DriveInfo throws for
                // them otherwise.
                if (d.IsReady)
                {
                    drive.label = d.VolumeLabel;
                    drive.size = d.TotalSize;
                    drive.freesize = d.TotalFreeSpace;
                    drive.status = LanguageText.stsDiskRedy;
                } else
                {
                    drive.status = LanguageText.stsDiskNotRedy;
                }
                drive.type = d.DriveType;
                DriveIco.Images.Add(Utils.GetPicN(d.Name));
                drive.icon = DriveIco.Images.Count - 1;
                drives.Add(drive);
            }
            DriveView.VirtualListSize = drives.Count;
            // The list may come back in another order, so s follows the selected drive's letter
            // (-1 once it is gone) and Next is re-evaluated against the new list.
            s = drives.FindIndex(x => x.letter == selected);
            // Also refreshes the stored target and Processing.TotalSize from the new list.
            NextButtonActivate();
            DriveView.Refresh();
        }

    /// <summary>
    /// The volume monitor is bound to the main form's handle, so that handle must exist before this
    /// call.
    /// </summary>
    public void Init()
        {
            switch (frmMain.mode)
            {
                case frmMain.Mode.Disk:
                    // Only Disk and Space modes set a heading; another mode leaves lblTop
                    // unchanged.
                    frmMain.myForm.cntrlDisk.lblTop.Text = LanguageText.lblDiskTopV1;                    
                    break;
                case frmMain.Mode.Space:
                    frmMain.myForm.cntrlDisk.lblTop.Text = LanguageText.lblDiskTopV2;                    
                    break;
            }
            this.lblFileSelectTopNote.Text = LanguageText.lblDiskDes;
            this.lblBottom.Text = LanguageText.txtlblBottomV1;
            this.DriveView.Columns[0].Text = LanguageText.hdrDiskName;
            this.DriveView.Columns[1].Text = LanguageText.hdrDiskType;
            this.DriveView.Columns[2].Text = LanguageText.hdrDiskSpace;
            this.DriveView.Columns[3].Text = LanguageText.hdrDiskFree;
            this.DriveView.Columns[4].Text = LanguageText.hdrDiskStatus;
            fNative = new DeviceVolumeMonitor(frmMain.myForm.Handle);
            fNative.Enabled = true;
            fNative.OnVolumeInserted += new DeviceVolumeAction(this.VolumeInserted);
            fNative.OnVolumeRemoved += new DeviceVolumeAction(this.VolumeRemoved);
            // USBDetect discards its own errors, so the list still loads if WMI cannot be used;
            // only the volume monitor then triggers rebuilds.
            USBDetect();
            GetDriversForWipe();
        }
        /// <summary>
        /// Each part is nulled after release, so a repeat call does nothing.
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
        private void cntrlDisk_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called for each row the view shows; sub items must follow the column order Drive, Type,
        /// Total, Free, Status.
        /// </summary>
        private void DriveView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            Drive d = drives[e.ItemIndex];
            e.Item = new ListViewItem();
            e.Item.ImageIndex = d.icon;
            // e.g. letter C with label Data gives "[-C-] Data".
            e.Item.SubItems[0].Text = String.Format("[-{0}-] {1}", d.letter, d.label);
            try
            {
                e.Item.SubItems.Add(d.type.ToString());
                e.Item.SubItems.Add(Utils.BytesToStr(d.size));
                e.Item.SubItems.Add(Utils.BytesToStr(d.freesize));
                e.Item.SubItems.Add(d.status);
                // Readiness is checked live, so a drive that stopped being ready since the rebuild
                // turns red while its status column keeps the older text; if any step throws, the
                // row keeps the sub items added so far.
                if (d.type == DriveType.CDRom || (!new DriveInfo(d.letter + @":\").IsReady))
                    e.Item.ForeColor = Color.Red;
                if (s == e.ItemIndex) e.Item.Selected = true;
            } catch { }

        }

        private void DriveView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // Only the start of the range is kept in s.
            if (e.IsSelected) s = e.StartIndex;
        }

        private void NextButtonActivate()
        {
            // s is -1 until a row is picked and once its drive is gone; Next is then disabled.
            // The upper bound guards against a list that has shrunk.
            if (s < 0 || s > drives.Count - 1) { frmMain.myForm.btnNext.Enabled = false; return; }
            // DriveInfo is queried anew rather than using the snapshot, so readiness and type are
            // current; a CD drive is never accepted.
            if (new DriveInfo(drives[s].letter + @":\").IsReady && new DriveInfo(drives[s].letter + @":\").DriveType != DriveType.CDRom)
            {
                frmMain.myForm.btnNext.Enabled = true;
                switch (frmMain.mode)
                {
                    case frmMain.Mode.Disk:
                        // Disk mode sizes the job by total space, Space mode by free space: a 500
                        // GB drive with 120 GB free gives 500 GB or 120 GB; if the read throws,
                        // TotalSize keeps its previous value.
                        SourceDisk.drive = new DriveInfo(drives[s].letter + @":\");
                        try { Processing.TotalSize = SourceDisk.drive.TotalSize; } catch { }
                        break;
                    case frmMain.Mode.Space:
                        SourceSpace.drive = new DriveInfo(drives[s].letter + @":\");
                        try { Processing.TotalSize = SourceSpace.drive.TotalFreeSpace; } catch { }
                        break;
                }
            }
            else
            {
                frmMain.myForm.btnNext.Enabled = false;
            }
        }

        private void DriveView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Deselection is ignored, so s keeps the last picked row.
            if (e.IsSelected)
            {
                s = e.ItemIndex;
                NextButtonActivate();
            }
        }
    }
}
