/*
 * Tests the Files job's pages in frmMain: the explorer tree's three-state ticks,
 * FilesPreview.CollectFiles turning ticks into files and folders, folder expansion, and Stop on
 * the processing page. Pages are shown by setting main.step on the UI thread through Ui.Run.
 * Values are read back with Ui.Get or polled with Ui.WaitFor. Folder and FileNode build tree nodes
 * by hand, whose Tag holds the full path and Key the display text. Static settings a test changes,
 * such as WiperLib.regtype, Ui.Answer and the step, are put back in finally, so later tests start
 * from trial mode and step 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using _explorer.Tree;
using SecureDataEraser;
using SecureDataEraser.Step.StepFilesPreview;
using SecureDataEraser.Step.StepProcessing;
using SecureDataEraser.Step.StepSource;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pages of the Files job: the tree's ticks, the preview's collection and Stop on the
    /// processing page.
    /// </summary>
    public class FilesPageTests
    {
        /// <summary>
        /// Builds a childless folder node named by the path's last part; callers add the empty-text
        /// child when the folder should look unexpanded.
        /// </summary>
        private static MyNode Folder(string path)
        {
            MyNode node = new MyNode(Path.GetFileName(path), false);
            node.Tag = path;
            node.Key = node.Text;
            return node;
        }

        /// <summary>
        /// The Tag is the parent's Tag joined with the name, so the parent must already be tagged;
        /// the node is also added to the parent's children.
        /// </summary>
        private static MyNode FileNode(MyNode parent, string name)
        {
            MyNode node = new MyNode(name, true);
            node.Tag = Path.Combine((string)parent.Tag, name);
            node.Key = node.Text;
            parent.Nodes.Add(node);
            return node;
        }

        [Fact]
        public async Task StopCancelsTheRunningWipeAndLeavesThePageIdle()
        {
            frmMain main = Ui.Main();
            Button stop = (Button)main.processing.Controls.Find("btnStop", true)[0];
            string folder = FilesTests.TempFolder();
            // Files mode and a registered copy, so none of the files is held back by the trial
            // limit that FilesTests exercises.
            frmMain.mode = frmMain.Mode.Files;
            WiperLib.regtype = regType.reg;
            // Every dialog the form opens is answered OK, so the stop confirmation goes ahead with
            // no user.
            Ui.Answer = form => DialogResult.OK;
            try
            {
                FilesTests.UseScheme(Shredder.ShredMethod.Peter_Gutmann);
                // The three files are 4 MiB plus 1, 2 and 3 bytes; MakeFile seeds its random bytes
                // with the size, so each file's content differs.
                SourceFiles.files = Enumerable.Range(1, 3)
                    .Select(i => new FileInfo(FilesTests.MakeFile(folder, i + ".bin", 4 * 1048576 + i))).ToList();
                // The contents are saved before the wipe, so the test can later tell which files
                // were left untouched.
                Dictionary<string, byte[]> before = SourceFiles.files.ToDictionary(f => f.FullName, f => File.ReadAllBytes(f.FullName));
                // The sum of the three lengths, 12 MiB plus 6 bytes (12582918).
                Processing.TotalSize = SourceFiles.files.Sum(f => f.Length);
                // Step 5 of the Files job shows the processing page and calls its Init.
                Ui.Run(() => main.step = 5);
                // Stop is clicked only once the first file's row shows Processing, so the wipe is
                // running.
                Assert.True(Ui.WaitFor(() => WiperLib.Sources[0].Status == eStatus.Processing));

                // WiperLib.Cancel waits on the UI thread for the worker, so the click gets a time limit.
                Task click = Task.Run(() => Ui.Run(() => stop.PerformClick()));
                // If the click is still blocked after a minute, the delay task wins, Assert.Same
                // fails, and the test ends instead of hanging.
                Assert.Same(click, await Task.WhenAny(click, Task.Delay(TimeSpan.FromMinutes(1))));
                // Awaited again to rethrow any exception raised inside the click.
                await click;

                // The stop message must be among the dialogs that Ui recorded.
                Assert.Contains(Ui.Dialogs, d => d.Contains(SecureDataEraser.Language.LanguageText.txtmsgProcessingStop));
                // The worker is aborted as soon as it waits; the rows it has not reached by then stay Wait.
                // Only the file it was overwriting, the first one not finished, may have changed.
                mSource[] left = WiperLib.Sources.SkipWhile(s => s.Status == eStatus.Finished).ToArray();
                // At least one row was not finished, so the stop came before the job's end.
                Assert.NotEmpty(left);
                Assert.All(left, s =>
                {
                    Assert.Contains(s.Status, new[] { eStatus.Canceled, eStatus.Wait });
                    // No unfinished row's file was deleted.
                    Assert.True(File.Exists(s.FullName));
                });
                Assert.All(left.Skip(1), s => Assert.Equal(before[s.FullName], File.ReadAllBytes(s.FullName)));
                // After the stop the page is idle again: Stop is disabled and Next is enabled.
                Assert.False(Ui.Get(() => stop.Enabled));
                Assert.True(Ui.Get(() => main.btnNext.Enabled));
            }
            finally
            {
                // Answer, the step, the registration and TotalSize are static, so they are
                // restored here even when an assert fails.
                Ui.Answer = null;
                Ui.Run(() => main.step = 0);
                WiperLib.regtype = regType.trial;
                Processing.TotalSize = 0;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PreviewReadsTickedFoldersFromDiskAndIndeterminateOnesThroughTheirTickedChildren()
        {
            string folder = FilesTests.TempFolder();
            string sub = Path.Combine(folder, "sub");
            string deep = Path.Combine(sub, "deep");
            Directory.CreateDirectory(deep);
            string[] files = { FilesTests.MakeFile(folder, "a.txt", 10), FilesTests.MakeFile(folder, "b.txt", 20),
                FilesTests.MakeFile(sub, "c.txt", 30), FilesTests.MakeFile(deep, "d.txt", 40) };

            // A ticked folder not yet expanded: only the placeholder child is loaded.
            MyNode root = Folder(folder);
            root.Nodes.Add(new MyNode(String.Empty, false));
            root.CheckState = CheckState.Checked;
            TreeModel model = new TreeModel();
            model.Nodes.Add(root);
            List<string> folders = new List<string>();

            // Only the placeholder is loaded under the ticked root, so CollectFiles must read the
            // folder from disk. All four files come back, and every folder it passes through, the
            // root included, goes into folders.
            List<FileInfo> found = FilesPreview.CollectFiles(model.Nodes, folders, () => false);

            Assert.Equal(files.OrderBy(f => f), found.Select(f => f.FullName).OrderBy(f => f));
            Assert.Equal(new[] { folder, sub, deep }.OrderBy(f => f), folders.OrderBy(f => f));

            // An expanded folder with one file and the subfolder ticked.
            root.Nodes.Clear();
            MyNode subNode = Folder(sub);
            subNode.Nodes.Add(new MyNode(String.Empty, false));
            subNode.CheckState = CheckState.Checked;
            root.Nodes.Add(subNode);
            FileNode(root, "a.txt").CheckState = CheckState.Checked;
            FileNode(root, "b.txt");
            // With the root Indeterminate, its children decide: ticked a.txt is taken, unticked
            // b.txt is skipped, and ticked sub is read from disk.
            root.CheckState = CheckState.Indeterminate;
            folders.Clear();

            found = FilesPreview.CollectFiles(model.Nodes, folders, () => false);

            // a.txt, c.txt and d.txt are collected; b.txt is not.
            Assert.Equal(new[] { files[0], files[2], files[3] }.OrderBy(f => f), found.Select(f => f.FullName).OrderBy(f => f));
            // Only the ticked sub and deep below it are listed; the Indeterminate root is not.
            Assert.Equal(new[] { sub, deep }.OrderBy(f => f), folders.OrderBy(f => f));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AFolderLoadsItsEntriesOnceHoweverOftenItIsExpanded()
        {
            frmMain main = Ui.Main();
            frmMain.mode = frmMain.Mode.Files;
            // A unique folder name, so repeated or parallel runs cannot collide.
            string path = Path.Combine(Path.GetTempPath(), "sde-expand-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            FilesTests.MakeFile(path, "only.txt", 10);
            try
            {
                Ui.Run(() => main.step = 2);
                // Waits until the page's tree holds its first nodes before adding the test folder.
                Assert.True(Ui.WaitFor(() => cntrlFiles.explorer.Model.Nodes.Count > 0));
                // A folder with content comes with the empty-text child that marks it expandable.
                MyNode folder = Folder(path);
                folder.Nodes.Add(new MyNode(String.Empty, false));
                Ui.Run(() => cntrlFiles.explorer.Model.Nodes.Add(folder));
                // The tree's expander click: expanded, collapsed, expanded again.
                MethodInfo setExpanded = typeof(TreeViewAdv).GetMethod("SetExpanded", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (bool expanded in new[] { true, false, true })
                    Ui.Run(() => setExpanded.Invoke(main.cntrlFiles.treeExplorer, new object[] { folder, expanded }));

                // After expanding, collapsing and expanding again, the placeholder is gone and
                // only.txt appears exactly once, so the second expand did not load the entries
                // again.
                Assert.Equal(new[] { "only.txt" }, folder.Nodes.Select(n => n.Text));
            }
            finally
            {
                Ui.Run(() => main.step = 0);
                Directory.Delete(path, true);
            }
        }

        [Fact]
        public void TicksCascadeThroughTheTreeAndDriveNext()
        {
            frmMain main = Ui.Main();
            frmMain.mode = frmMain.Mode.Files;
            WiperLib.regtype = regType.reg;
            try
            {
                Ui.Run(() => main.step = 2);
                // The drive roots come from a background worker; they stay Unchecked.
                Assert.True(Ui.WaitFor(() => cntrlFiles.explorer.Model.Nodes.Count > 0));

                // This folder is never created on disk; the nodes are built by hand.
                string path = Path.Combine(Path.GetTempPath(), "sde-ticks");
                MyNode folder = Folder(path);
                MyNode sub = Folder(Path.Combine(path, "sub"));
                folder.Nodes.Add(sub);
                // a.txt and b.txt sit in the folder, c.txt and d.txt in sub.
                MyNode[] files = { FileNode(folder, "a.txt"), FileNode(folder, "b.txt"), FileNode(sub, "c.txt"), FileNode(sub, "d.txt") };
                Ui.Run(() => cntrlFiles.explorer.Model.Nodes.Add(folder));
                // A click sets the node's state, then the tree raises CheckStateChanged.
                Action<MyNode, CheckState> click = (node, state) => Ui.Run(() =>
                {
                    node.CheckState = state;
                    // The handler is called directly with the node's tree path, as the tree does
                    // after a click.
                    cntrlFiles.explorer._checkbox_CheckStateChanged(main.cntrlFiles._checkbox, new TreePathEventArgs(new TreePath(node)));
                });

                click(folder, CheckState.Checked);
                // Ticking the folder ticks everything below it, and a tick enables Next.
                Assert.All(files.Concat(new[] { sub }), n => Assert.Equal(CheckState.Checked, n.CheckState));
                Assert.True(Ui.Get(() => main.btnNext.Enabled));

                click(files[3], CheckState.Unchecked);
                // Unticking d.txt leaves sub with one ticked and one unticked file, so sub turns
                // Indeterminate and the folder above follows; Next stays enabled while anything is
                // ticked.
                Assert.Equal(CheckState.Indeterminate, sub.CheckState);
                Assert.Equal(CheckState.Indeterminate, folder.CheckState);
                Assert.True(Ui.Get(() => main.btnNext.Enabled));

                click(files[3], CheckState.Checked);
                // Ticking d.txt again makes sub whole, and the folder turns Checked with it.
                Assert.Equal(CheckState.Checked, sub.CheckState);
                Assert.Equal(CheckState.Checked, folder.CheckState);

                // The three-state box hands the handler an Indeterminate folder.
                click(files[0], CheckState.Unchecked);
                click(folder, CheckState.Indeterminate);
                // An Indeterminate folder handed to the handler is cleared with everything under
                // it, so nothing is ticked and Next turns off.
                Assert.All(files.Concat(new[] { sub, folder }), n => Assert.Equal(CheckState.Unchecked, n.CheckState));
                Assert.False(Ui.Get(() => main.btnNext.Enabled));
            }
            finally
            {
                Ui.Run(() => main.step = 0);
                WiperLib.regtype = regType.trial;
            }
        }
    }
}
