/*
 * Shows the progress of a wipe run as a virtual, owner-drawn list plus an overall progress bar.
 * Init resets counters and texts, hooks the static WiperLib events, then starts the wipe chosen by
 * frmMain.mode. Each WiperLib progress event replaces WipeList with the list it carries, then
 * resizes and repaints the virtual list, going through Invoke when called off the UI thread.
 * RetrieveVirtualItem builds rows on demand from WipeList and also moves the overall bars, while
 * DrawSubItem paints the per-row progress column. Completion or cancel finalizes the UI and
 * unhooks the handlers, so Init must run again before another pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using My.Controls;
using SecureDataEraser.Language;


namespace SecureDataEraser.Step.StepProcessing
{
    public partial class Processing : UserControl
    {
        /// <summary>
        /// Builds the controls only; nothing is wired to WiperLib until Init is called.
        /// </summary>
        public Processing()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Data Fields

        /// <summary>
        /// Rows shown in ProcView, replaced whole by the list each WiperLib event carries; the
        /// virtual-item and draw handlers read it by row index, so VirtualListSize is always set
        /// from its Count right after it changes.
        /// </summary>
        List<mSource> WipeList = new List<mSource>();
        // Made once, for every Info row.
        System.Drawing.Font boldFont;
        /// <summary>
        /// Public and static; read here as the byte total that, times the pass count, is the
        /// denominator of the overall percentage in ProcView_RetrieveVirtualItem.
        /// </summary>
        public static long TotalSize = 0;

        #endregion

        /// <summary>
        /// Prepares the control for one run and starts it; the handlers are attached before the
        /// wipe call so that events raised during or after that call reach this control.
        /// </summary>
        public void Init()
        {
            // Resets the running byte count that the overall bar divides by TotalSize times
            // passes, so the bar starts from 0 for this run.
            WiperLib.TotalWipe = 0;
            btnStop.Enabled = true;
            panelProgress.Visible = true;
            pbW7.Value = 0;
            this.lblBottom.Text = LanguageText.txtlblProcessingBottomV1;
            btnStop.Text = LanguageText.btnProcessingStop;

            // Column order here must match the cell order built in ProcView_RetrieveVirtualItem:
            // name, progress, size, status.
            ProcView.Columns[0].Text = LanguageText.hdrProcessingName;
            ProcView.Columns[1].Text = LanguageText.hdrProcessingProgress;
            ProcView.Columns[2].Text = LanguageText.hdrProcessingSize;
            ProcView.Columns[3].Text = LanguageText.hdrProcessingStatus;

            // Passes six localized disk strings to WiperLib's DR1 to DR6 fields.
            WiperLib.DR1 = LanguageText.txtProcessingDisk1;
            WiperLib.DR2 = LanguageText.txtProcessingDisk2;
            WiperLib.DR3 = LanguageText.txtProcessingDisk3;
            WiperLib.DR4 = LanguageText.txtProcessingDisk4;
            WiperLib.DR5 = LanguageText.txtProcessingDisk5;
            WiperLib.DR6 = LanguageText.txtProcessingDisk6;

            // Empties the main form's taskbar bar and sets it to blocks;
            // ProcView_RetrieveVirtualItem later keeps it equal to pbW7.
            frmMain.myForm.progTaskBar.Value = 0;
            frmMain.myForm.progTaskBar.Style = ProgressBarStyle.Blocks;
            frmMain.myForm.progTaskBar.ShowInTaskbar = true;
            

            // Handlers are added on every Init and removed only by DisposeEvent after completion
            // or cancel; calling Init again before that would attach them twice and each event
            // would run twice.
            WiperLib.CancelEvent += new System.EventHandler(WiperLib_CancelEvent);
            WiperLib.CompleteEvent += new System.EventHandler(WiperLib_CompleteEvent);
            WiperLib.FilesEvent += new WiperLib.FileEventHandler(WiperLib_FileEvent);
            WiperLib.DiskEvent += new WiperLib.DiskEventHandler(WiperLib_DiskEvent);
            WiperLib.SpaceEvent += new WiperLib.SpaceEventHandler(WiperLib_SpaceEvent);

            // Only the Space mode passes an argument, the localized space text; a mode value not
            // listed here starts no wipe.
            switch(frmMain.mode)
            {
                case frmMain.Mode.Space :
                    lblTop.Text = LanguageText.txtlblProcessingTopSpace;
                    wipeSpace(LanguageText.txtProcessingSpace);                
                    break;
                case frmMain.Mode.Files:
                    lblTop.Text = LanguageText.txtlblProcessingTopFile;
                    wipeFiles();
                    break;
                case frmMain.Mode.Disk :
                    lblTop.Text = LanguageText.txtlblProcessingTopDisk;
                    this.wipeDisk();
                    break;
            }           
            
        }
        /// <summary>
        /// Removal with new delegate instances works because delegate equality compares target and
        /// method, so these match the delegates added in Init.
        /// </summary>
        void DisposeEvent()
        {
            WiperLib.CancelEvent-=new System.EventHandler(WiperLib_CancelEvent);
            WiperLib.CompleteEvent-=new System.EventHandler(WiperLib_CompleteEvent);
            WiperLib.FilesEvent -= new WiperLib.FileEventHandler(WiperLib_FileEvent);           
            WiperLib.DiskEvent -= new WiperLib.DiskEventHandler(WiperLib_DiskEvent);
            WiperLib.SpaceEvent-=new WiperLib.SpaceEventHandler(WiperLib_SpaceEvent);
        }

        /// <summary>
        /// Puts the control in its finished state: Stop disabled, the main form's Next enabled, the
        /// progress panel hidden and taskbar progress off; the last Refresh redraws the list with
        /// its final statuses.
        /// </summary>
        private void Finalize()
        {
            btnStop.Enabled = false;
            frmMain.myForm.btnNext.Enabled = true;
            panelProgress.Visible = false;
            pbW7.ShowInTaskbar = false;
            frmMain.myForm.progTaskBar.ShowInTaskbar = false;
            ProcView.Refresh();
            this.lblBottom.Text = LanguageText.txtlblBottomV1;
        }

        /// <summary>
        /// Runs Finalize on the UI thread, waiting for it through Invoke, then unhooks every
        /// WiperLib handler on the calling thread.
        /// </summary>
        private void WiperLib_CompleteEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => Finalize()));
            }
            else
            {
                Finalize();
            }
            DisposeEvent();
        }

        /// <summary>
        /// Ends the run exactly as WiperLib_CompleteEvent does.
        /// </summary>
        private void WiperLib_CancelEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => Finalize()));
            }
            else
            {
                Finalize();
            }

            DisposeEvent();
        }

        /// <summary>
        /// Starts the file wipe, then sizes the virtual list to the current WipeList and repaints
        /// it.
        /// </summary>
        void wipeFiles()
        {
            WiperLib.WipeFiles();

            // When called off the UI thread, the resize goes through Invoke, which waits until the
            // UI thread has run it.
            if (ProcView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                }));
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// Takes the event's list as the new WipeList, then resizes, scrolls to the row being
        /// worked on and repaints.
        /// </summary>
        void WiperLib_FileEvent(object sender, FileEventArgs e)
        {
            WipeList = e.Sources;

            if (ProcView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    ProcView.VirtualListSize = WipeList.Count;
                    // Scrolls only to an index inside the new list; for example index 5 with 5
                    // rows is skipped.
                    if (e.index < WipeList.Count)
                        ProcView.EnsureVisible(e.index);
                    ProcView.Refresh();
                }));
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                if (e.index < WipeList.Count)
                    ProcView.EnsureVisible(e.index);
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// Same steps as wipeFiles, for the disk wipe.
        /// </summary>
        void wipeDisk()
        { 
            WiperLib.WipeDisk();

            if (ProcView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                }));
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// Unlike the file and space events, this one scrolls to no row.
        /// </summary>
        void WiperLib_DiskEvent(object sender, DiskEventArgs e)
        {
            WipeList = e.Sources;

            if (ProcView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                }));
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        /// <summary>
        /// d is passed straight to WiperLib.WipeSpace; Init supplies the localized space text.
        /// </summary>
        void wipeSpace(string d)
        {
            WiperLib.WipeSpace(d);

            if (ProcView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    ProcView.VirtualListSize = WipeList.Count;
                    ProcView.Refresh();
                }));
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.Refresh();
            }
        }

        void WiperLib_SpaceEvent(object sender, SpaceEventArgs e)
        {
            WipeList = e.Sources;            

            if (ProcView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    ProcView.VirtualListSize = WipeList.Count;
                    // Scrolls to e.index with no bounds check, so it relies on the event giving an
                    // index inside e.Sources.
                    ProcView.EnsureVisible(e.index);
                    ProcView.Refresh();
                }));
            }
            else
            {
                ProcView.VirtualListSize = WipeList.Count;
                ProcView.EnsureVisible(e.index);
                ProcView.Refresh();
            }
        }

        #region Control Events

        /// <summary>
        /// Attached by the designer; all setup happens in Init instead.
        /// </summary>
        private void Processing_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the row for e.ItemIndex from WipeList on demand; icon indexes follow the key
        /// order of StatusImageList, TrialLimit reuses index 3 like Canceled, and an unlisted
        /// status leaves ImageIndex unset.
        /// </summary>
        private void ProcView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = new ListViewItem();

            if (WipeList[e.ItemIndex].Status == eStatus.Wait)
                e.Item.ImageIndex = 0;
            else if (WipeList[e.ItemIndex].Status == eStatus.Processing)
                e.Item.ImageIndex = 1;
            else if (WipeList[e.ItemIndex].Status == eStatus.Error)
                e.Item.ImageIndex = 2;
            else if (WipeList[e.ItemIndex].Status == eStatus.Canceled)
                e.Item.ImageIndex = 3;
            else if (WipeList[e.ItemIndex].Status == eStatus.NotReady)
                e.Item.ImageIndex = 4;
            else if (WipeList[e.ItemIndex].Status == eStatus.Finished)
                e.Item.ImageIndex = 5;
            else if (WipeList[e.ItemIndex].Status == eStatus.Create)
                e.Item.ImageIndex = 6;
            else if (WipeList[e.ItemIndex].Status == eStatus.Info)
                e.Item.ImageIndex = 7;
            else if (WipeList[e.ItemIndex].Status == eStatus.FolderOk)
                e.Item.ImageIndex = 8;
            else if (WipeList[e.ItemIndex].Status == eStatus.FolderErr)
                e.Item.ImageIndex = 9;
            else if (WipeList[e.ItemIndex].Status == eStatus.TrialLimit)
                e.Item.ImageIndex = 3;

            // Size -5 marks a heading row: only the name shows, the other three cells are blank,
            // and Info rows are drawn bold.
            if (WipeList[e.ItemIndex].Size == -5)//Info
            {
                e.Item.Text = WipeList[e.ItemIndex].Name;
                e.Item.SubItems.Add("");
                e.Item.SubItems.Add("");
                e.Item.SubItems.Add("");
                if (WipeList[e.ItemIndex].Status == eStatus.Info)
                {
                    // The bold font is made once from the first Info row's font and reused for
                    // every later one.
                    if (boldFont == null) boldFont = new System.Drawing.Font(e.Item.Font, System.Drawing.FontStyle.Bold);
                    e.Item.Font = boldFont;
                }
            }
            else
            {
                // Cells go in column order; the Progress text is the raw Percent, but DrawSubItem
                // paints its own bar over that column.
                e.Item.Name = WipeList[e.ItemIndex].FullName;
                e.Item.Text = WipeList[e.ItemIndex].Name;
                e.Item.SubItems.Add(WipeList[e.ItemIndex].Percent.ToString());
                e.Item.SubItems.Add(Utils.BytesToStr(WipeList[e.ItemIndex].Size));

                // Info, FolderOk and FolderErr have no status text here, so such rows get only
                // three cells.
                if (WipeList[e.ItemIndex].Status == eStatus.Wait)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeWait);
                else if (WipeList[e.ItemIndex].Status == eStatus.Processing)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeProcessing);
                else if (WipeList[e.ItemIndex].Status == eStatus.Error)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeError);
                else if (WipeList[e.ItemIndex].Status == eStatus.Canceled)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeCanceled);
                else if (WipeList[e.ItemIndex].Status == eStatus.NotReady)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeNotReady);
                else if (WipeList[e.ItemIndex].Status == eStatus.Finished)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeFinished);
                else if (WipeList[e.ItemIndex].Status == eStatus.Create)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTypeCreate);
                else if (WipeList[e.ItemIndex].Status == eStatus.TrialLimit)
                    e.Item.SubItems.Add(LanguageText.txtlblProcessingTrialLimit);

                // Overall percent is bytes wiped so far over TotalSize times passes; for example
                // 300 of 1,000 bytes with 3 passes gives 300*100/3000 = 10. The check skips the
                // division when the product is not positive.
                if ((TotalSize * Algo.CurrentAlgoritm.pases) > 0)                    
                    pbW7.Value = (int)(WiperLib.TotalWipe * 100 / (TotalSize * Algo.CurrentAlgoritm.pases));

                // The taskbar bar copies pbW7, and both move only when a non-heading row is
                // fetched.
                frmMain.myForm.progTaskBar.Value = pbW7.Value;
                
            }            

        }

        /// <summary>
        /// Asks for confirmation first; any answer but OK returns and the run goes on, while OK
        /// calls WiperLib.Dispose.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show(frmMain.myForm, LanguageText.txtmsgProcessingStop,
                                LanguageText.txtmsgProcessingStopCaption, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            WiperLib.Dispose();
        }

        /// <summary>
        /// Headers are left to the system; only cells get custom drawing.
        /// </summary>
        private void ProcView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Paints only the Progress column of ordinary rows as a gradient bar with percent text;
        /// every other cell, and every heading row, falls back to default drawing.
        /// </summary>
        private void ProcView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Half-pixel offset, source-over blending and bilinear interpolation for the gradient
            // bar and frame.
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;

            

            if (e.ColumnIndex != 1 || WipeList[e.ItemIndex].Size == -5) 
            {
                e.DrawDefault = true;
                return;
            }
            else
            {
                if (WipeList[e.ItemIndex].Size != -5)
                {
                    // Rows in Create state take their percent straight from Percent.
                    if (WipeList[e.ItemIndex].Status == eStatus.Create)
                    {
                        int width;

                        // 36 pixels are kept at the right for the percent text; a 100-pixel cell
                        // at 50% gives a bar of (100-36)*50/100 = 32 pixels.
                        width = e.Bounds.Width - 36;

                        int intwidth = width * (int)WipeList[e.ItemIndex].Percent / 100;
                        width = intwidth;

                        // A width of at least 1 keeps the bar rectangle non-empty, since
                        // LinearGradientBrush throws on a rectangle of zero width.
                        if (!(width > 0))
                            width = 1;

                        // A selected row in a focused list gets the highlight background and text
                        // colour; the bar itself is drawn the same either way.
                        if (e.Item.Selected && ProcView.Focused)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, e.Bounds);
                            // The text starts 30 pixels in from the right edge, inside the space
                            // kept free of the bar.
                            using (System.Drawing.SolidBrush text = new System.Drawing.SolidBrush(SystemColors.HighlightText))
                                e.Graphics.DrawString(string.Format("{0}%", WipeList[e.ItemIndex].Percent), ProcView.Font, text, e.Bounds.Left + 2 + e.Bounds.Width - 32, e.Bounds.Top + 2);
                            System.Drawing.Rectangle rb = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, width, e.Bounds.Height - 6);
                            using (System.Drawing.Drawing2D.LinearGradientBrush bar = new System.Drawing.Drawing2D.LinearGradientBrush(rb, System.Drawing.Color.Blue, System.Drawing.Color.MidnightBlue, 0f, true))
                                e.Graphics.FillRectangle(bar, rb);
                        }
                        else
                        {
                            using (System.Drawing.SolidBrush text = new System.Drawing.SolidBrush(ProcView.ForeColor))
                                e.Graphics.DrawString(string.Format("{0}%", WipeList[e.ItemIndex].Percent), ProcView.Font, text, e.Bounds.Left + 2 + e.Bounds.Width - 32, e.Bounds.Top + 2);
                            System.Drawing.Rectangle rb = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, width, e.Bounds.Height - 6);
                            using (System.Drawing.Drawing2D.LinearGradientBrush bar = new System.Drawing.Drawing2D.LinearGradientBrush(rb, System.Drawing.Color.Blue, System.Drawing.Color.MidnightBlue, 0f, true))
                                e.Graphics.FillRectangle(bar, rb);
                        }

                        // Grey frame round the bar area, stopping 33 pixels from the right so it
                        // does not cover the percent text.
                        System.Drawing.Rectangle ra = new System.Drawing.Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 2, e.Bounds.Width - 33, e.Bounds.Height - 3);
                        e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, ra);
                    }
                    else
                    {
                        // Other states derive percent from bytes wiped over size times passes; for
                        // example 600 bytes wiped of a 400-byte item with 3 passes gives
                        // 600*100/1200 = 50. p stays 1 when the product is not positive.
                        long p = 1;

                        if ((Algo.CurrentAlgoritm.pases * WipeList[e.ItemIndex].Size) > 0)
                        {
                            p = WipeList[e.ItemIndex].WipeSize * 100 / (Algo.CurrentAlgoritm.pases * WipeList[e.ItemIndex].Size);
                        }

                        {
                            long width;

                            // Worked in long, since width times p is a long product.
                            width = e.Bounds.Width - 36;

                            // Finished rows always show 100% and a bar over the full width minus
                            // 36, whatever p came out as.
                            if (WipeList[e.ItemIndex].Status != eStatus.Finished)
                            {
                                long lwidth = width * p / 100;
                                width = lwidth;

                                if (!(width > 0))
                                    width = 1;
                            }
                            else
                            {
                                p = 100;
                            }

                            // Same highlight rule and layout as the Create branch, using p instead
                            // of Percent.
                            if (e.Item.Selected && ProcView.Focused)
                            {
                                e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, e.Bounds);
                                
                                using (System.Drawing.SolidBrush text = new System.Drawing.SolidBrush(SystemColors.HighlightText))
                                    e.Graphics.DrawString(string.Format("{0}%", p), ProcView.Font, text, e.Bounds.Left + 2 + e.Bounds.Width - 32, e.Bounds.Top + 2);
                                System.Drawing.Rectangle rb = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, (int)width, e.Bounds.Height - 6);
                                using (System.Drawing.Drawing2D.LinearGradientBrush bar = new System.Drawing.Drawing2D.LinearGradientBrush(rb, System.Drawing.Color.Blue, System.Drawing.Color.MidnightBlue, 0f, true))
                                    e.Graphics.FillRectangle(bar, rb);
                            }
                            else
                            {
                                using (System.Drawing.SolidBrush text = new System.Drawing.SolidBrush(ProcView.ForeColor))
                                    e.Graphics.DrawString(string.Format("{0}%", p), ProcView.Font, text, e.Bounds.Left + 2 + e.Bounds.Width - 32, e.Bounds.Top + 2);
                                System.Drawing.Rectangle rb = new System.Drawing.Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 3, (int)width, e.Bounds.Height - 6);
                                using (System.Drawing.Drawing2D.LinearGradientBrush bar = new System.Drawing.Drawing2D.LinearGradientBrush(rb, System.Drawing.Color.Blue, System.Drawing.Color.MidnightBlue, 0f, true))
                                    e.Graphics.FillRectangle(bar, rb);
                            }
                            // Same frame as the Create branch, drawn last so it sits over the bar
                            // edge.
                            System.Drawing.Rectangle ra = new System.Drawing.Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 2, e.Bounds.Width - 33, e.Bounds.Height - 3);
                            e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, ra);

                        }
                    }
                }
            }
        }

        #endregion
    }
}
