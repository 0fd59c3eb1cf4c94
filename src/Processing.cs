/*
 * Shows the progress of one wipe run in a virtual list view. Init resets the shared counters,
 * subscribes to WiperLib's static events and then starts a space, file or disk wipe. Each progress
 * event swaps in the event's Sources list as WipeList and resizes the virtual list, marshalling
 * onto the UI thread when needed. The list builds its rows on demand from WipeList, draws its own
 * progress bars and updates the overall bar while doing so. A complete or cancel event restores
 * the finished UI and unsubscribes every handler.
 */
using SecureDataEraser.My.Controls;
using Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SecureDataEraser
{
    public partial class Processing : UserControl
    {
        /// <summary>
        /// Total byte count for the run, shared across instances. Multiplied by the pass count, it
        /// is the denominator of overall progress in ProcView_RetrieveVirtualItem; while that
        /// product is zero the overall bar is left as it is.
        /// </summary>
        public static long TotalSize;

        public Processing()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // Zeroing TotalWipe makes overall progress for this run start from 0 rather than from
            // the previous run's count.
            WiperLib.TotalWipe = 0;
            btnStop.Enabled = true;
            panelProgress.Visible = true;
            pbW7.Value = 0;
            lblBottom.Text = LanguageText.txtlblProcessingBottomV1;
            btnStop.Text = LanguageText.btnProcessingStop;
            ProcView.Columns[0].Text = LanguageText.hdrProcessingName;
            ProcView.Columns[1].Text = LanguageText.hdrProcessingProgress;
            ProcView.Columns[2].Text = LanguageText.hdrProcessingSize;
            ProcView.Columns[3].Text = LanguageText.hdrProcessingStatus;
            // Passes the localized disk texts to WiperLib under its names DR1 to DR6.
            WiperLib.DR1 = LanguageText.txtProcessingDisk1;
            WiperLib.DR2 = LanguageText.txtProcessingDisk2;
            WiperLib.DR3 = LanguageText.txtProcessingDisk3;
            WiperLib.DR4 = LanguageText.txtProcessingDisk4;
            WiperLib.DR5 = LanguageText.txtProcessingDisk5;
            WiperLib.DR6 = LanguageText.txtProcessingDisk6;
            frmMain.myForm.progTaskBar.Value = 0;
            frmMain.myForm.progTaskBar.Style = ProgressBarStyle.Blocks;
            frmMain.myForm.progTaskBar.ShowInTaskbar = true;
            // These subscriptions come before the switch below starts a wipe, so events raised
            // from the start of the wipe reach this control.
            WiperLib.CancelEvent += new EventHandler(WiperLib_CancelEvent);
            WiperLib.CompleteEvent += new EventHandler(WiperLib_CompleteEvent);
            WiperLib.FilesEvent += new WiperLib.FileEventHandler(this.WiperLib_FileEvent);
            WiperLib.DiskEvent += new WiperLib.DiskEventHandler(this.WiperLib_DiskEvent);
            WiperLib.SpaceEvent += new WiperLib.SpaceEventHandler(this.WiperLib_SpaceEvent);

            // Only the three modes start anything; any other mode value leaves the heading
            // unchanged and runs no wipe.
            switch (frmMain.mode)
            {
                case frmMain.Mode.Space:
                    lblTop.Text = LanguageText.txtlblProcessingTopSpace;
                    wipeSpace(LanguageText.txtProcessingSpace);
                    break;
                case frmMain.Mode.Files:
                    lblTop.Text = LanguageText.txtlblProcessingTopFile;
                    wipeFiles();
                    break;
                case frmMain.Mode.Disk:
                    lblTop.Text = LanguageText.txtlblProcessingTopDisk;
                    wipeDisk();
                    break;
            }
        }

        private void DisposeEvent()
        {
            WiperLib.CancelEvent -= new EventHandler(WiperLib_CancelEvent);
            WiperLib.CompleteEvent -= new EventHandler(WiperLib_CompleteEvent);
            WiperLib.FilesEvent -= new WiperLib.FileEventHandler(this.WiperLib_FileEvent);
            WiperLib.DiskEvent -= new WiperLib.DiskEventHandler(this.WiperLib_DiskEvent);
            WiperLib.SpaceEvent -= new WiperLib.SpaceEventHandler(this.WiperLib_SpaceEvent);
        }

        /// <summary>
        /// Puts the screen into its finished state: Stop is disabled, the main form's Next is
        /// enabled, and both the inline and taskbar progress are hidden. Refresh redraws the rows
        /// so they show their final status.
        /// </summary>
        private void Finalize()
        {
            btnStop.Enabled = false;
            frmMain.myForm.btnNext.Enabled = true;
            panelProgress.Visible = false;
            pbW7.ShowInTaskbar = false;
            frmMain.myForm.progTaskBar.ShowInTaskbar = false;
            ProcView.Refresh();
            lblBottom.Text = LanguageText.txtlblBottomV1;
        }

        private void WiperLib_CompleteEvent(object sender, EventArgs e)
        {
            // WiperLib may raise this event off the UI thread. Control.Invoke blocks until
            // Finalize has run, so handlers are only removed after the UI has been updated.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.Finalize();
                });
            }
            else
            {
                Finalize();
            }
            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so the handlers added in Init are the ones removed.
            this.DisposeEvent();
        }

        /// <summary>
        /// Cancellation ends the screen exactly as completion does: Finalize runs on the UI thread,
        /// then all handlers are removed.
        /// </summary>
        private void WiperLib_CancelEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this.Finalize();
                });
            }
            else
            {
                this.Finalize();
            }
            this.DisposeEvent();
        }

        /// <summary>
        /// After WiperLib.WipeFiles returns, the virtual list size is synced to the current
        /// WipeList and the rows are repainted.
        /// </summary>
        private void wipeFiles()
        {
            WiperLib.WipeFiles();
            if (ProcView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                });
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// Replaces the whole row source with e.Sources. The list size is set before EnsureVisible
        /// so the index is inside the list, and the guard skips scrolling when e.index is past the
        /// last row.
        /// </summary>
        private void WiperLib_FileEvent(object sender, FileEventArgs e)
        {
            this.WipeList = e.Sources;
            if (ProcView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ProcView.VirtualListSize = WipeList.Count;
                    if (e.index < WipeList.Count) ProcView.EnsureVisible(e.index);
                    ProcView.Refresh();
                });
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                if (e.index < WipeList.Count) ProcView.EnsureVisible(e.index);
                ProcView.Refresh();
            }
        }
        private void wipeDisk()
        {
            WiperLib.WipeDisk();
            if (ProcView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                });
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// Like the file event, but it never scrolls to a row.
        /// </summary>
        private void WiperLib_DiskEvent(object sender, DiskEventArgs e)
        {
            this.WipeList = e.Sources;
            if (ProcView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                });
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        private void wipeSpace(String d)
        {
            WiperLib.WipeSpace(d);
            if (ProcView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                });
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// Same as the file event, except EnsureVisible is called with e.index without a range
        /// check.
        /// </summary>
        private void WiperLib_SpaceEvent(object sender, SpaceEventArgs e)
        {
            this.WipeList = e.Sources;
            if (ProcView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.EnsureVisible(e.index);
                    ProcView.Refresh();
                });
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.EnsureVisible(e.index);
                ProcView.Refresh();
            }
        }

        private void Processing_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The source for every virtual row, read by index. Starts empty and is replaced by each
        /// event's Sources list, so VirtualListSize must always be set to its Count.
        /// </summary>
        private List<mSource> WipeList = new List<mSource>();
        // Made once, for every Info row.
        private Font boldFont;
        /// <summary>
        /// Builds the item for e.ItemIndex on demand from WipeList. The image index follows the
        /// slot order set up in StatusImageList. TrialLimit reuses slot 3, the same image as
        /// Canceled.
        /// </summary>
        private void ProcView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem();
            switch (this.WipeList[e.ItemIndex].Status)
            {
                case eStatus.Wait:
                    e.Item.ImageIndex = 0;
                    break;
                case eStatus.Processing:
                    e.Item.ImageIndex = 1;
                    break;
                case eStatus.Error:
                    e.Item.ImageIndex = 2;
                    break;
                case eStatus.Canceled:
                    e.Item.ImageIndex  = 3;
                    break;
                case eStatus.NotReady:
                    e.Item.ImageIndex  = 4;
                    break;
                case eStatus.Finished:
                    e.Item.ImageIndex  = 5;
                    break;
                case eStatus.Create:
                    e.Item.ImageIndex  = 6;
                    break;
                case eStatus.Info:
                    e.Item.ImageIndex  = 7;
                    break;
                case eStatus.FolderOk:
                    e.Item.ImageIndex = 8;
                    break;
                case eStatus.FolderErr:
                    e.Item.ImageIndex = 9;
                    break;
                case eStatus.TrialLimit:
                    e.Item.ImageIndex = 3;
                    break;
            }
            // A Size of -5 marks a text-only row. It gets its name and three empty subitems so all
            // four columns exist, and Info rows are shown in bold. The early return also skips the
            // overall progress update below.
            if (this.WipeList[e.ItemIndex].Size == -5)
            {
                e.Item.Text = this.WipeList[e.ItemIndex].Name;
                e.Item.SubItems.Add("");
                e.Item.SubItems.Add("");
                e.Item.SubItems.Add("");
                if (this.WipeList[e.ItemIndex].Status == eStatus.Info)
                {
                    if (boldFont == null) boldFont = new Font(e.Item.Font, FontStyle.Bold);
                    e.Item.Font = boldFont;
                }
                return;
            }
            else
            {
                e.Item.Name = this.WipeList[e.ItemIndex].FullName;
                e.Item.Text = this.WipeList[e.ItemIndex].Name;
                e.Item.SubItems.Add(this.WipeList[e.ItemIndex].Percent.ToString());
                e.Item.SubItems.Add(Utils.Utils.BytesToStr(this.WipeList[e.ItemIndex].Size));
                // Info, FolderOk and FolderErr have no case here, so such rows with a real size
                // get no Status subitem and that column stays blank.
                switch (this.WipeList[e.ItemIndex].Status)
                {
                    case eStatus.Wait:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeWait);
                        break;
                    case eStatus.Processing:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeProcessing);
                        break;
                    case eStatus.Error:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeError);
                        break;
                    case eStatus.Canceled:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeCanceled);
                        break;
                    case eStatus.NotReady:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeNotReady);
                        break;
                    case eStatus.Finished:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeFinished);
                        break;
                    case eStatus.Create:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeCreate);
                        break;
                    case eStatus.TrialLimit:
                        e.Item.SubItems.Add(LanguageText.txtlblProcessingTrialLimit);
                        break;
                }
            }
            // Overall percent is TotalWipe * 100 / (TotalSize * passes). For example, TotalSize
            // 2000, 2 passes and TotalWipe 1000 give 100000 / 4000 = 25. The positive check
            // prevents division by zero, and the taskbar bar mirrors the value.
            if (TotalSize * Algo.CurrentAlgoritm.pases > 0)
            {
                pbW7.Value = (int)(WiperLib.TotalWipe * 100 / (TotalSize * Algo.CurrentAlgoritm.pases));
            }
            frmMain.myForm.progTaskBar.Value = pbW7.Value;
        }

        /// <summary>
        /// Only an OK in the confirmation box hands the stop request to WiperLib.Dispose; Cancel
        /// leaves the run going.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(frmMain.myForm, LanguageText.txtmsgProcessingStop, LanguageText.txtmsgProcessingStopCaption, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                WiperLib.Dispose();
            }
        }

        /// <summary>
        /// OwnerDraw is on for the whole list, so headers must opt back into default drawing or
        /// they would not be painted.
        /// </summary>
        private void ProcView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }
        /// <summary>
        /// Only the Progress column (index 1) of rows with a real size is painted by hand; every
        /// other cell, and every cell of a -5 text row, falls back to default drawing.
        /// </summary>
        private void ProcView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            e.Graphics.CompositingMode = CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = InterpolationMode.Bilinear;
            if (e.ColumnIndex != 1 || this.WipeList[e.ItemIndex].Size == -5)
            {
                e.DrawDefault = true;
            }
            else
            {
                // Always true here, because the branch above already sent -5 rows to default
                // drawing.
                if (this.WipeList[e.ItemIndex].Size != -5)
                {
                    // Create rows take their percent straight from Percent; every other status
                    // derives it from bytes wiped against the size of all passes.
                    if (this.WipeList[e.ItemIndex].Status == eStatus.Create)
                    {
                        // Leaves 36 pixels for the percent text, which is drawn 32 pixels from the
                        // right of the cell. For example, a 100 pixel cell at 50% gives a 64 pixel
                        // track and a 32 pixel bar.
                        var width = e.Bounds.Width - 36;
                        var progressDataSize = (width * (int)this.WipeList[e.ItemIndex].Percent) / 100;

                        int p = progressDataSize;
                        // A zero or negative width is raised to 1 so the gradient brush gets a
                        // rectangle with a non-empty area.
                        if (p <= 0) {
                            p = 1;
                        }
                        // A selected row in a focused list gets the highlight background and
                        // highlight text colour; any other row uses the list's ForeColor on the
                        // background already drawn.
                        if (e.Item.Selected && ProcView.Focused) // Selected Row
                        {
                            e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, e.Bounds);
                            using (SolidBrush text = new SolidBrush(SystemColors.HighlightText))
                                e.Graphics.DrawString(string.Format("{0}%", this.WipeList[e.ItemIndex].Percent),
                                    ProcView.Font,
                                    text,
                                    e.Bounds.Left + 2 + e.Bounds.Width - 32,
                                    e.Bounds.Top + 2);
                            Rectangle RectPercent = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, p, e.Bounds.Height - 6);
                            using (LinearGradientBrush bar = new LinearGradientBrush(RectPercent, Color.Blue, Color.MidnightBlue, 0, true))
                                e.Graphics.FillRectangle(bar, RectPercent);
                        }
                        else
                        {
                            using (SolidBrush text = new SolidBrush(ProcView.ForeColor))
                                e.Graphics.DrawString(string.Format("{0}%", this.WipeList[e.ItemIndex].Percent),
                                    ProcView.Font,
                                    text,
                                    e.Bounds.Left + 2 + e.Bounds.Width - 32,
                                    e.Bounds.Top + 2);
                            Rectangle RectPercent = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, p, e.Bounds.Height - 6);
                            using (LinearGradientBrush bar = new LinearGradientBrush(RectPercent, Color.Blue, Color.MidnightBlue, 0, true))
                                e.Graphics.FillRectangle(bar, RectPercent);
                        }
                        // The gray frame spans the bar track and stops short of the percent text.
                        Rectangle rect1 = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 2, e.Bounds.Width - 33, e.Bounds.Height - 3);
                        e.Graphics.DrawRectangle(Pens.Gray, rect1);
                    }
                    else
                    {
                        // Defaults to 1 when the size or pass count is zero, avoiding the
                        // division. Otherwise, for example, Size 1000, 3 passes and WipeSize 1500
                        // give 150000 / 3000 = 50.
                        long procent = 1;
                        if (Algo.CurrentAlgoritm.pases * this.WipeList[e.ItemIndex].Size > 0)
                            procent = (this.WipeList[e.ItemIndex].WipeSize * 100) / (Algo.CurrentAlgoritm.pases * this.WipeList[e.ItemIndex].Size);
                        var width = e.Bounds.Width - 36;
                        long progressDataSize = width;
                        // A Finished row always shows a full bar and 100, whatever its byte count
                        // says. Other rows scale the track by the percent, with a floor of 1
                        // pixel.
                        if (this.WipeList[e.ItemIndex].Status != eStatus.Finished)
                        {
                            progressDataSize = ((long)width * procent) / 100;
                            if (progressDataSize <= 0)
                                progressDataSize = 1;
                        }
                        else
                            procent = 100;
                        // The highlight and normal branches differ only in background and text
                        // colour; the bar and frame are drawn the same way in both.
                        if (e.Item.Selected && ProcView.Focused) // Selected Row
                        {
                            e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, e.Bounds);
                            using (SolidBrush text = new SolidBrush(SystemColors.HighlightText))
                                e.Graphics.DrawString(string.Format("{0}%", procent),
                                    ProcView.Font,
                                    text,
                                    e.Bounds.Left + 2 + e.Bounds.Width - 32,
                                    e.Bounds.Top + 2);
                            Rectangle RectPercent = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, (int)progressDataSize, e.Bounds.Height - 6);
                            using (LinearGradientBrush bar = new LinearGradientBrush(RectPercent, Color.Blue, Color.MidnightBlue, 0, true))
                                e.Graphics.FillRectangle(bar, RectPercent);
                        }
                        else
                        {
                            using (SolidBrush text = new SolidBrush(ProcView.ForeColor))
                                e.Graphics.DrawString(string.Format("{0}%", procent),
                                    ProcView.Font,
                                    text,
                                    e.Bounds.Left + 2 + e.Bounds.Width - 32,
                                    e.Bounds.Top + 2);
                            Rectangle RectPercent = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, (int)progressDataSize, e.Bounds.Height - 6);
                            using (LinearGradientBrush bar = new LinearGradientBrush(RectPercent, Color.Blue, Color.MidnightBlue, 0, true))
                                e.Graphics.FillRectangle(bar, RectPercent);
                        }
                        Rectangle rect1 = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 2, e.Bounds.Width - 33, e.Bounds.Height - 3);
                        e.Graphics.DrawRectangle(Pens.Gray, rect1);
                    }
                }
            }
        }

        /// <summary>
        /// ListView that paints with double buffering and swallows WM_ERASEBKGND. Setting the
        /// result to zero and returning without the base call stops the background being cleared
        /// before each repaint, which would otherwise flash during the frequent Refresh calls.
        /// </summary>
        public class FlickerFreeListView : ListView
        {
            private const int WM_ERASEBKGND = 0x0014;

            public FlickerFreeListView()
            {
                this.DoubleBuffered = true;
            }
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
    }
}
