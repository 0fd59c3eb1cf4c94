/*
 * Builds the list of files a Files job will wipe and hands it to the job only when the walk
 * finishes. Init clears the shared state and starts bgFilePreview with the tree's root nodes. On
 * the worker thread, CollectFiles walks them through AddNodes, AddFolder and AddFile.
 * RunWorkerCompleted then runs on the UI thread, fills the list view and totals, and sets the
 * navigation buttons. The Stop button and the walk share the cancelFill flag. The stop delegate
 * reads it between nodes and between subfolders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using _explorer.Tree;
using SecureDataEraser.Language;
using SecureDataEraser.Step.StepProcessing;
using SecureDataEraser.Step.StepSource;

namespace SecureDataEraser.Step.StepFilesPreview
{
    /// <summary>
    /// This is the wizard page listing every file the wipe will take: the ticked files of the tree
    /// and the whole content of its ticked folders, read from disk in bgFilePreview.
    /// </summary>
    public class FilesPreview : UserControl
    {
        /// <summary>
        /// Set to stop the fill; the list then ends where it got to and only Back is enabled.
        /// </summary>
        public bool cancelFill = false;
        /// <summary>
        /// This is replaced at the start of each run, filled during the walk and counted in the
        /// total line after it.
        /// </summary>
        private List<string> folders = new List<string>();

        public FilesPreview()
        {
            InitializeComponent();
        }

        public void Init()
        {
            lblTop.Text = LanguageText.lblPrevTop;
            lblPrevDes.Text = LanguageText.lblPrevDes;
            hdrName.Text = LanguageText.hdrPrevName;
            hdrSize.Text = LanguageText.hdrPrevSize;
            hdrDate.Text = LanguageText.hdrPrevDate;
            hdrType.Text = LanguageText.hdrPrevType;
            lblPrevWarning.Text = LanguageText.lblPrevWarning;
            lblBottom.Text = LanguageText.txtlblPrevBottomV1;
            btnStop.Text = LanguageText.txtbtnPrevStop;
            lblTotal.Text = "";
            lstFiles.Items.Clear();

            // SourceFiles.files and Processing.TotalSize are emptied up front, so a stopped or
            // failed run leaves them empty rather than holding an earlier list.
            SourceFiles.files.Clear();
            Processing.TotalSize = 0;
            cancelFill = false;
            btnStop.Enabled = true;
            // RunWorkerAsync throws InvalidOperationException while the worker is still busy, so
            // Init must not be called again until the previous fill has completed.
            bgFilePreview.RunWorkerAsync(cntrlFiles.explorer.Model.Nodes);
        }

        /// <summary>
        /// Returns every ticked file below the given tree nodes: a Checked file node gives its
        /// file, a Checked folder gives everything under it on disk (each folder read is added to
        /// folders), an Indeterminate folder is walked through its loaded children. Unreadable
        /// folders are skipped. Stops early once stop() returns true.
        /// </summary>
        public static List<FileInfo> CollectFiles(IEnumerable nodes, List<string> folders, Func<bool> stop)
        {
            List<FileInfo> files = new List<FileInfo>();
            AddNodes(nodes, files, folders, stop);
            return files;
        }

        private static void AddNodes(IEnumerable nodes, List<FileInfo> files, List<string> folders, Func<bool> stop)
        {
            // Each element is cast to Node, so the collection must hold only Node objects.
            foreach (Node node in nodes)
            {
                // The empty-text child that only marks an expander has no path.
                if (stop() || node.Tag == null)
                    continue;
                // A Checked node that is not a MyNode is handled as a folder.
                MyNode item = node as MyNode;
                // An Unchecked node is skipped along with everything below it.
                if (node.CheckState == CheckState.Checked)
                {
                    if (item != null && item.isFile)
                        AddFile((string)node.Tag, files);
                    else
                        AddFolder((string)node.Tag, files, folders, stop);
                }
                else if (node.CheckState == CheckState.Indeterminate)
                    AddNodes(node.Nodes, files, folders, stop);
            }
        }

        private static void AddFolder(string path, List<FileInfo> files, List<string> folders, Func<bool> stop)
        {
            // Both listings are read before the path is recorded, so a folder that can't be read
            // is neither counted nor walked.
            string[] found, subfolders;
            try
            {
                found = Directory.GetFiles(path);
                subfolders = Directory.GetDirectories(path);
            }
            catch
            {
                return;
            }
            // A folder is recorded before its subfolders, so each parent comes before its children
            // in folders.
            folders.Add(path);
            // Subfolders come first, so the folder's own files are wiped last and the wipe can
            // remove the folder once they are gone.
            foreach (string folder in subfolders)
            {
                // A stop leaves this folder's own files out, along with the rest of its
                // subfolders.
                if (stop())
                    return;
                AddFolder(folder, files, folders, stop);
            }
            foreach (string file in found)
                AddFile(file, files);
        }

        /// <summary>
        /// The size is read here, off the UI thread; a file whose size can't be read is left out.
        /// </summary>
        private static void AddFile(string path, List<FileInfo> files)
        {
            try
            {
                FileInfo file = new FileInfo(path);
                // Reading Length makes FileInfo load the file's data. A file that has vanished
                // throws here and is dropped by the catch. The comparison itself is always true
                // once the read succeeds.
                if (file.Length >= 0)
                    files.Add(file);
            }
            catch { }
        }

        private void bgFilePreview_DoWork(object sender, DoWorkEventArgs e)
        {
            folders = new List<string>();
            // The anonymous delegate reads cancelFill on the worker thread while btnStop_Click
            // sets it on the UI thread.
            e.Result = CollectFiles((IEnumerable)e.Argument, folders, delegate { return cancelFill; });
        }

        private void bgFilePreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result after DoWork threw would raise an exception, so an empty list is
            // used instead. DoWork never sets e.Cancel, so after Stop the partial list still
            // arrives here as Result.
            List<FileInfo> files = e.Error == null ? (List<FileInfo>)e.Result : new List<FileInfo>();
            long size = 0;
            List<ListViewItem> rows = new List<ListViewItem>();
            foreach (FileInfo file in files)
            {
                // The total is the sum of the lengths read during the walk. Files of 1000 and 2500
                // bytes give 3500, which BytesToStr formats.
                size += file.Length;
                rows.Add(new ListViewItem(new string[] { file.Name, Utils.BytesToStr(file.Length), file.LastWriteTime.ToString(), file.Extension }));
            }
            // BeginUpdate and a single AddRange keep the list view from redrawing once per row.
            lstFiles.BeginUpdate();
            lstFiles.Items.AddRange(rows.ToArray());
            lstFiles.EndUpdate();
            lblTotal.Text = String.Format("{0} {1}, {2} {3}, {4} {5}", LanguageText.lblPrevTF, files.Count,
                LanguageText.lblPrevFD, folders.Count, LanguageText.lblPrevSZ, Utils.BytesToStr(size));
            btnStop.Enabled = false;
            // Back is enabled whether the walk finished or was stopped. Next is enabled only
            // further down, for a complete list.
            frmMain.myForm.btnBack.Enabled = true;
            if (cancelFill)
            {
                lblBottom.Text = "";
                return;
            }

            // Only a complete list goes on to the wipe.
            SourceFiles.files.AddRange(files);
            // The wipe's total is taken from the sizes read here and is not read again from disk.
            Processing.TotalSize = size;
            lblBottom.Text = LanguageText.txtlblPrevBottomV2;
            frmMain.myForm.btnNext.Enabled = true;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The walk checks only cancelFill. CancelAsync just sets CancellationPending, which
            // DoWork never reads.
            cancelFill = true;
            bgFilePreview.CancelAsync();
        }

        #region Winform Designer generated code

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
            this.lblTop = new System.Windows.Forms.Label();
            this.lblPrevDes = new System.Windows.Forms.Label();
            this.lstFiles = new System.Windows.Forms.ListView();
            this.hdrName = new System.Windows.Forms.ColumnHeader();
            this.hdrSize = new System.Windows.Forms.ColumnHeader();
            this.hdrDate = new System.Windows.Forms.ColumnHeader();
            this.hdrType = new System.Windows.Forms.ColumnHeader();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblPrevWarning = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblBottom = new System.Windows.Forms.Label();
            this.bgFilePreview = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.lblTop.Location = new System.Drawing.Point(19, 19);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(339, 20);
            this.lblTop.TabIndex = 0;
            this.lblTop.Text = "Wipe File - Step 3 of 4: Confirm file list";
            // 
            // lblPrevDes
            // 
            this.lblPrevDes.AutoSize = true;
            this.lblPrevDes.Location = new System.Drawing.Point(20, 50);
            this.lblPrevDes.Name = "lblPrevDes";
            this.lblPrevDes.Size = new System.Drawing.Size(254, 13);
            this.lblPrevDes.TabIndex = 1;
            this.lblPrevDes.Text = "The following files and/or folders will be wiped:";
            // 
            // lstFiles
            // 
            this.lstFiles.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.hdrName,
            this.hdrSize,
            this.hdrDate,
            this.hdrType});
            this.lstFiles.FullRowSelect = true;
            this.lstFiles.Location = new System.Drawing.Point(23, 66);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(569, 295);
            this.lstFiles.TabIndex = 2;
            this.lstFiles.UseCompatibleStateImageBehavior = false;
            this.lstFiles.View = System.Windows.Forms.View.Details;
            // 
            // hdrName
            // 
            this.hdrName.Text = "Name";
            this.hdrName.Width = 230;
            // 
            // hdrSize
            // 
            this.hdrSize.Text = "Size";
            this.hdrSize.Width = 90;
            // 
            // hdrDate
            // 
            this.hdrDate.Text = "Date";
            this.hdrDate.Width = 140;
            // 
            // hdrType
            // 
            this.hdrType.Text = "Type";
            this.hdrType.Width = 80;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(20, 370);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(0, 13);
            this.lblTotal.TabIndex = 3;
            // 
            // lblPrevWarning
            // 
            this.lblPrevWarning.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrevWarning.Location = new System.Drawing.Point(20, 390);
            this.lblPrevWarning.Name = "lblPrevWarning";
            this.lblPrevWarning.Size = new System.Drawing.Size(572, 30);
            this.lblPrevWarning.TabIndex = 4;
            this.lblPrevWarning.Text = "WARNING: ALL FILES WILL BE DELETED USING A SECURE WIPE ALGORITHM. NO UNDELETE OR RECOVERY WILL BE POSSIBLE!";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(517, 428);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "&Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblBottom
            // 
            this.lblBottom.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(20, 435);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(70, 13);
            this.lblBottom.TabIndex = 6;
            this.lblBottom.Text = "Please wait...";
            // 
            // bgFilePreview
            // 
            this.bgFilePreview.WorkerSupportsCancellation = true;
            this.bgFilePreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgFilePreview_DoWork);
            this.bgFilePreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgFilePreview_RunWorkerCompleted);
            // 
            // FilesPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblBottom);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblPrevWarning);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.lblPrevDes);
            this.Controls.Add(this.lblTop);
            this.Name = "FilesPreview";
            this.Size = new System.Drawing.Size(613, 461);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Winform Designer variables

        private IContainer components;
        public BackgroundWorker bgFilePreview;
        private Label lblTop;
        private Label lblPrevDes;
        private ListView lstFiles;
        private ColumnHeader hdrName;
        private ColumnHeader hdrSize;
        private ColumnHeader hdrDate;
        private ColumnHeader hdrType;
        private Label lblTotal;
        private Label lblPrevWarning;
        private Button btnStop;
        private Label lblBottom;

        #endregion
    }
}
