/*
 * Builds a checkable file-system tree for picking files and folders. Two background workers list
 * the local drives and the network disk shares, and each one becomes a root node. Folders fill in
 * only when they are expanded: a folder with content gets an empty-text placeholder child so that
 * it shows an expander, and the Expanded handler replaces that placeholder with the real
 * subfolders and files. Each batch of new nodes goes to its own thread, which marshals back to the
 * UI thread to set icons and file sizes. Check changes spread down to all descendants and up to
 * ancestors, and the main form's Next button stays enabled while any root is checked or partly
 * checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using _explorer;
using SecureDataEraser;
using _explorer.Tree;
using System.Threading;

namespace SecureDataEraser
{
    public class ARExpl
    {
        /// <summary>
        /// Set by CreateTree; Updater_proc uses it to tell whether it is running on the UI thread.
        /// </summary>
        private TreeViewAdv treeExplorer;
        /// <summary>
        /// Replaced by a new model on every CreateTree call, so roots from an earlier tree are
        /// dropped.
        /// </summary>
        private TreeModel _model;
        public TreeModel Model { get { return _model; } }
        /// <summary>
        /// Gathers every node batch handed to a property thread. AddRange copies the elements, so
        /// this list keeps them even after each thread has emptied its own batch list.
        /// </summary>
        List<MyNode> nodeForUpdate = new List<MyNode>();
        /// <summary>
        /// Only ever set to true in this class, so each new batch starts a property thread.
        /// </summary>
        private bool mode_get = true;
        /// <summary>
        /// Gets one entry per started batch and never loses one, so KillThreads also reaches
        /// threads that have already finished.
        /// </summary>
        private List<Thread> myThreads = new List<Thread>();

        #region MultyThreading (delegat,startar method,Kill thread)
        private delegate void Updater(MyNode node);
        /// <summary>
        /// Called on a worker thread. Off the UI thread it calls itself again through Invoke, which
        /// blocks the worker until the UI thread has updated the node.
        /// </summary>
        private void Updater_proc(MyNode node)
        {
            if (treeExplorer.InvokeRequired)
            {
                Updater shower = new Updater(Updater_proc);
                treeExplorer.Invoke(shower, new object[] { node });
            }
            else
            {
                // Tag holds the full path of the drive, share, folder or file, so the icon is
                // looked up by path.
                node.Image = Utils.GetPicN((string)node.Tag);
                if (node.isFile)
                    try { 
                            // A file that can't be read here keeps its empty Size, because the
                            // exception is swallowed.
                            node.Size = Utils.BytesToStr(new FileInfo((string)node.Tag).Length);
                        }
                        catch{}
            }

            // One tick truncates to zero milliseconds, so this only gives up the rest of the time
            // slice between nodes.
            System.Threading.Thread.Sleep(TimeSpan.FromTicks(1));
        }

        protected void ReadFilesProperties(object obj)
        {
            // This is the same list the caller built, so it is empty once the loop ends.
            List<MyNode> deti = (List<MyNode>)obj;

            while (deti.Count > 0)
            {
                MyNode node = deti[0];
                deti.RemoveAt(0);
                
                Updater_proc(node);
            }
        }
        public void KillThreads()
        {
            // Aborts every thread recorded since this object was created, not only the ones still
            // running.
            foreach (Thread item in myThreads)
                if (item != null)
                    item.Abort();
        }
        private void UpdateNode(List<MyNode> list)
        {
            Thread t = new Thread(ReadFilesProperties);
            myThreads.Add(t);
            t.Start(list);
        }
        #endregion

        /// <summary>
        /// Resets the selection tree. Local drives and network shares load in parallel, and each
        /// completed handler adds its roots on the UI thread, so whichever finishes first appears
        /// first.
        /// </summary>
        public void CreateTree(TreeViewAdv _treeExplorer)
        {
            // LocalUpdater_RunWorkerCompleted restores the default cursor, both on success and on
            // error.
            frmMain.myForm.Cursor = Cursors.WaitCursor;
            mode_get = true;
            treeExplorer = null;
            treeExplorer = _treeExplorer;

            _model = new TreeModel();
            treeExplorer.Model = null;
            treeExplorer.Model = this._model;
            System.ComponentModel.BackgroundWorker LocalUpdater = new System.ComponentModel.BackgroundWorker();
            LocalUpdater.DoWork += new DoWorkEventHandler(LocalUpdater_DoWork);
            LocalUpdater.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LocalUpdater_RunWorkerCompleted);
            LocalUpdater.RunWorkerAsync();
            System.ComponentModel.BackgroundWorker NetworkUpdater = new System.ComponentModel.BackgroundWorker();
            NetworkUpdater.DoWork += new DoWorkEventHandler(NetworkUpdater_DoWork);
            NetworkUpdater.RunWorkerCompleted += new RunWorkerCompletedEventHandler(NetworkUpdater_RunWorkerCompleted);
            NetworkUpdater.RunWorkerAsync();
            updateNextButton();
        }

        private void LocalUpdater_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                frmMain.myForm.Cursor = Cursors.Default;
                return;
            }
            string[] drives = (string[])e.Result;
            List<MyNode> myNodeList = new List<MyNode>();

            foreach (String s in drives)
            {
                DriveInfo di = new DriveInfo(s);
                String dd = di.Name;

                // For example, the drive name "C:\" gives 'C' and the label "(C:)", while Key and
                // Tag keep the full root path.
                Char ch = dd[0];
                String tx = String.Format("({0:s}:)", Char.ToString(ch));
                MyNode root = new MyNode(tx, false);
                root.Key = dd;
                root.Tag = s;
                root.Image = Properties.Resources.folder_closed;
                _model.Nodes.Add(root);
                myNodeList.Add(root);

                try
                {
                    // A drive with any entry gets an empty-text placeholder so that it shows an
                    // expander. A drive that is empty or throws here (for example, one that is not
                    // ready) gets no placeholder.
                    if ((Directory.GetDirectories(s).Length + Directory.GetFiles(s).Length) > 0)
                    {
                        MyNode node = new MyNode(String.Empty, false);
                        root.Nodes.Add(node);
                    }
                }
                catch { }
            }

            //add to the update list
            this.nodeForUpdate.AddRange(myNodeList);
            if (mode_get)
                UpdateNode(myNodeList);

            updateNextButton();
            frmMain.myForm.Cursor = Cursors.Default;
        }

        private void LocalUpdater_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = Directory.GetLogicalDrives();
        }

        /// <summary>
        /// Walks up to the root. The parent becomes Indeterminate as soon as any sibling differs
        /// from this node or is itself Indeterminate. Otherwise every sibling matches, and the
        /// parent takes Checked or Unchecked. Example: siblings A Checked and B Unchecked give an
        /// Indeterminate parent, and each ancestor above it then becomes Indeterminate too.
        /// </summary>
        void checkParent(Node node)
        {
            if (node.Parent == null)
                return;
            CheckState state = CheckState.Unchecked; 

            foreach (Node item in node.Parent.Nodes)
            {
                if (item.CheckState != CheckState.Unchecked)
                    state = CheckState.Checked;

                if (node.CheckState != item.CheckState || item.CheckState == CheckState.Indeterminate)
                {
                    node.Parent.CheckState = CheckState.Indeterminate;
                    //update to root note
                    checkParent(node.Parent);
                    return;
                }
            }
            // Reached only when all siblings share one non-Indeterminate state. Any non-Unchecked
            // sibling has set this to Checked.
            node.Parent.CheckState = state;
            checkParent(node.Parent);
        }
        /// <summary>
        /// Copies the node's state to every loaded descendant, placeholders included. Folder
        /// contents that are not loaded yet take the state later, in AddDirectories and initFile.
        /// </summary>
        void checkChild(Node node)
        {
            if (node.Nodes.Count == 0)
                return;

            foreach (Node item in node.Nodes)
            {
                item.CheckState = node.CheckState;
                checkChild(item);
            }
        }

        /// <summary>
        /// Because checkParent pushes any checked descendant up, it is enough to scan the root
        /// nodes. A root that is Checked or Indeterminate enables Next.
        /// </summary>
        public void updateNextButton()
        {
            if (frmMain.myForm == null)
                return;

            foreach (MyNode item in _model.Nodes)
                if (item.CheckState != CheckState.Unchecked)
                {
                    frmMain.myForm.btnNext.Enabled = true;
                    return;
                }
            frmMain.myForm.btnNext.Enabled = false;
        }

        public void _checkbox_CheckStateChanged(object sender, TreePathEventArgs e)
        {
            MyNode node = e.Path.LastNode as MyNode;
            // A node that reaches Indeterminate through this event is forced to Unchecked before
            // propagating, so a state set by the user is only ever Checked or Unchecked.
            if (node.CheckState == CheckState.Indeterminate)
            {
                node.CheckState = CheckState.Unchecked;
                checkParent(node);
                checkChild(node);
                updateNextButton();
                return;
            }
            checkParent(node);
            checkChild(node);
            updateNextButton();
        }

        private void NetworkUpdater_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            ServerEnum res = e.Result as ServerEnum;
            List<MyNode> myNodeList = new List<MyNode>();

            // Each enumerated share is a path string, which serves as Key and Tag and is probed
            // for content just like a drive.
            foreach (string s in res)
            {
                string fixs = s;

                // A share path s is labelled "(s)", with no colon added as it is for drives.
                String tx = String.Format("({0:s})", fixs);
                MyNode root = new MyNode(tx, false);
                root.Key = s;
                root.Tag = s;
                root.Image = Properties.Resources.folder_closed;
                _model.Nodes.Add(root);
                myNodeList.Add(root);

                try
                {
                    if ((Directory.GetDirectories(s).Length + Directory.GetFiles(s).Length) > 0)
                    {
                        MyNode node = new MyNode(String.Empty, false);
                        root.Nodes.Add(node);
                    }
                }
                catch { }
            }
            this.nodeForUpdate.AddRange(myNodeList);
            if (mode_get)
                UpdateNode(myNodeList);

        }

        private void NetworkUpdater_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // Asks for disk-type shares across the global network.
            ServerEnum _Enum = new ServerEnum(ResourceScope.RESOURCE_GLOBALNET,
                                              ResourceType.RESOURCETYPE_DISK,
                                              ResourceUsage.RESOURCEUSAGE_ALL,
                                              ResourceDisplayType.RESOURCEDISPLAYTYPE_SHARE);
            e.Result = _Enum;
        }

        /// <summary>
        /// Adds one file node per file in the folder at node.Tag. Each node's text is the last path
        /// segment and its Tag is the full path.
        /// </summary>
        private void initFile(MyNode node)
        {

            string[] fileEntries = Directory.GetFiles((String)node.Tag);
            List<MyNode> lmm = new List<MyNode>();

            foreach (string s in fileEntries)
            {
                MyNode newNode = new MyNode(new DirectoryInfo(s).Name, true);
                newNode.Tag = s;
                newNode.Image = Properties.Resources.document_plain;
                newNode.Key = newNode.Text;
                // Only a fully Checked parent passes its state down. Files under an Indeterminate
                // parent start out unchecked.
                if (node.CheckState == CheckState.Checked)
                    newNode.CheckState = CheckState.Checked;
                node.Nodes.Add(newNode);
                lmm.Add(newNode);
            }
            this.nodeForUpdate.AddRange(lmm);
            if (mode_get)
                UpdateNode(lmm);
        }

        /// <summary>
        /// Adds the subfolders of the folder at treeNode.Tag. Each subfolder gets a placeholder if
        /// it has content, following the same rule used for drive roots.
        /// </summary>
        private void AddDirectories(MyNode treeNode)
        {
            string[] subdirectoryEntries = Directory.GetDirectories((String)treeNode.Tag);
            List<MyNode> lm = new List<MyNode>();

            foreach (string subdirectory in subdirectoryEntries)
            {
                MyNode newNode = new MyNode(new DirectoryInfo(subdirectory).Name, false);
                newNode.Tag = subdirectory;
                newNode.Key = newNode.Text;
                if (treeNode.CheckState == CheckState.Checked)
                    newNode.CheckState = CheckState.Checked;
                newNode.Image = Properties.Resources.folder_closed;
                treeNode.Nodes.Add(newNode);
                lm.Add(newNode);
                
                try
                {
                    if ((Directory.GetDirectories(subdirectory).Length + Directory.GetFiles(subdirectory).Length) > 0)
                    {
                        MyNode node = new MyNode(String.Empty, false);
                        newNode.Nodes.Add(node);
                    }
                }
                catch { }
            }

            this.nodeForUpdate.AddRange(lm);
            //start multithreads for loading images & sizes!!!
            if (mode_get)
                UpdateNode(lm);
        }

        /// <summary>
        /// The empty-text child is the expander marker and is removed before loading. A child left
        /// after that means the folder was filled before.
        /// </summary>
        public void treeExplorer_Expanded(object sender, TreeViewAdvEventArgs e)
        {
            if (e.Node.Children.Count > 0)
            {
                if (((MyNode)e.Node.Children[0].Tag).Text == "")
                {
                    MyNode item = (MyNode)e.Node.Tag;
                    item.Nodes.Remove((MyNode)e.Node.Children[0].Tag);
                }
            }
            // Children that remain after the placeholder was removed mean the folder was loaded
            // before, so it is not loaded twice.
            if (e.Node.Children.Count > 0)
                return;


            if (e.Node.Tag == null) return;
            MyNode MyTag = e.Node.Tag as MyNode;
            if (MyTag.isFile)
                return;

            try
            {
                // Subfolders are added before files, so folders are listed first. If listing the
                // subfolders throws, initFile is skipped and the folder stays empty, with no error
                // shown.
                AddDirectories(MyTag);
                initFile(MyTag);
            }
            catch { }
        }

        public void _name_DrawText(object sender, DrawEventArgs e)
        {
        }

        private void expandNode(TreeNodeAdv node)
        {
            node.Expand();
        }

        /// <summary>
        /// BeginUpdate and EndUpdate hold back redrawing until the whole up-and-down propagation is
        /// done.
        /// </summary>
        void checkNode(MyNode node)
        {
            treeExplorer.BeginUpdate();

            node.CheckState = CheckState.Checked;
            checkParent(node);
            checkChild(node);

            treeExplorer.EndUpdate();
        }
    }
}
