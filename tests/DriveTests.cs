/*
 * Runs the free-space and disk wipes through WiperLib's static state and checks what they leave on
 * disk. Each test points SourceSpace.drive or SourceDisk.drive at a new LoopImage and picks a
 * scheme with FilesTests.UseScheme, which also zeroes WiperLib.TotalWipe. It then starts the job
 * inside RunToComplete and reads the results from WiperLib.Sources and TotalWipe; in these drive
 * jobs the first row stands for the job itself. The last test drives the confirm page of the main
 * form on the UI thread through Ui.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SecureDataEraser;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The free-space and disk wipes, each on its own small loop-mounted image.
    /// </summary>
    public class DriveTests
    {
        /// <summary>
        /// Runs a wipe job and waits for WiperLib.Complete.
        /// </summary>
        private static void RunToComplete(Action start, Action whileRunning = null)
        {
            // A manual-reset event stays set once signalled, so WaitOne still returns true if
            // Complete fires before the wait begins.
            ManualResetEvent done = new ManualResetEvent(false);
            EventHandler complete = (s, e) => done.Set();
            // The handler is attached before start(), so a job that finishes at once cannot raise
            // CompleteEvent unseen.
            WiperLib.CompleteEvent += complete;
            try
            {
                start();
                // whileRunning runs on the test thread after the job has started and before the
                // wait, for tests that act on a running job.
                if (whileRunning != null)
                    whileRunning();
                Assert.True(done.WaitOne(TimeSpan.FromMinutes(2)), "the job did not complete");
            }
            finally
            {
                // CompleteEvent is static, so a handler left attached would keep firing on later
                // tests' jobs; finally detaches it even when an assert fails.
                WiperLib.CompleteEvent -= complete;
            }
        }

        [Fact]
        public void WipeSpaceFillsTheFreeSpaceEveryPassAndLeavesTheFiles()
        {
            // Each scheme gets a fresh image, so the first run's fill cannot affect the second's
            // free space.
            foreach (Shredder.ShredMethod method in new[] { Shredder.ShredMethod.Simple, Shredder.ShredMethod.Russian_GOST_P50739 })
                using (LoopImage image = new LoopImage("SPACE"))
                {
                    string kept = FilesTests.MakeFile(image.Mount, "kept.bin", 5000);
                    byte[] before = File.ReadAllBytes(kept);
                    SourceSpace.drive = image.Drive;
                    // Read after the kept file is written and before the wipe, so free is exactly
                    // the space the job must fill.
                    long free = SourceSpace.drive.TotalFreeSpace;
                    FilesTests.UseScheme(method);

                    RunToComplete(() => WiperLib.WipeSpace("Free space of {0}"));

                    Assert.Equal(eStatus.Finished, WiperLib.Sources[0].Status);
                    // Every pass covers each whole 2 MiB block of the free space, and is handed no
                    // more than the remainder after them; the drive fills up in it.
                    Assert.InRange(WiperLib.TotalWipe, Algo.CurrentAlgoritm.pases * (free / 2097152) * 2097152, Algo.CurrentAlgoritm.pases * free);
                    // Only the kept file and lost+found remain, so any files the wipe made to fill
                    // the space are gone; order is ignored.
                    Assert.Equal(new[] { kept, Path.Combine(image.Mount, "lost+found") }.OrderBy(p => p),
                        Directory.GetFileSystemEntries(image.Mount).OrderBy(p => p));
                    Assert.Equal(before, File.ReadAllBytes(kept));
                }
        }

        [Fact]
        public void StoppingTheFreeSpaceWipeEndsCanceled()
        {
            using (LoopImage image = new LoopImage("SPACE", 16))
            {
                SourceSpace.drive = image.Drive;
                FilesTests.UseScheme(Shredder.ShredMethod.Peter_Gutmann);

                RunToComplete(() => WiperLib.WipeSpace("{0}"), () =>
                {
                    // Waiting until TotalWipe leaves zero makes sure the worker has started
                    // writing before Dispose, so the stop hits a running job.
                    while (WiperLib.TotalWipe == 0)
                        Thread.Sleep(1);
                    WiperLib.Dispose();
                });

                Assert.Equal(eStatus.Canceled, WiperLib.Sources[0].Status);
                // Fewer bytes than every pass over the whole drive were counted, so the job did
                // not run to its end.
                Assert.True(WiperLib.TotalWipe < Algo.CurrentAlgoritm.pases * SourceSpace.drive.TotalSize);
                // The ~temp folder on the image must be gone even though the job was canceled.
                Assert.False(Directory.Exists(Path.Combine(image.Mount, "~temp")));
            }
        }

        [Fact]
        public void WipeDiskShredsEveryFileAndFolderThenFormatsWhenAsked()
        {
            // Runs once with formatting asked for and once without, each on a new image.
            foreach (bool format in new[] { true, false })
                using (LoopImage image = new LoopImage("WIPEME"))
                {
                    Directory.CreateDirectory(Path.Combine(image.Mount, "docs", "old"));
                    FilesTests.MakeFile(image.Mount, "top.txt", 1500);
                    FilesTests.MakeFile(Path.Combine(image.Mount, "docs"), "a.doc", 70000);
                    FilesTests.MakeFile(Path.Combine(image.Mount, "docs", "old"), "b.doc", 10);
                    // The file system type is read before the wipe, so the check after it can show
                    // that the type and the label survived in both cases.
                    string type = LoopImage.Sh("blkid", "-o value -s TYPE " + image.Image);
                    SourceDisk.drive = image.Drive;
                    SourceDisk.format = format;
                    FilesTests.UseScheme(Shredder.ShredMethod.US_DOD_5220_22_M);

                    RunToComplete(() => WiperLib.WipeDisk());

                    Assert.Equal(eStatus.Finished, WiperLib.Sources[0].Status);
                    // Rows of negative Size are left out; after the first row the rest must be
                    // exactly the three file names, so each file, nested or not, got one row.
                    Assert.Equal(new[] { "a.doc", "b.doc", "top.txt" }, WiperLib.Sources.Where(s => s.Size >= 0).Skip(1).Select(s => s.Name).OrderBy(n => n));
                    // Every row after the first, files and folders alike, ends in one of these
                    // three states; none is left Wait, Error or Canceled.
                    Assert.All(WiperLib.Sources.Skip(1), s => Assert.Contains(s.Status, new[] { eStatus.Info, eStatus.Finished, eStatus.FolderOk }));
                    // With formatting the image holds only the new file system's lost+found;
                    // without it every file and folder was removed, so it is empty.
                    Assert.Equal(format ? new[] { "lost+found" } : new string[0],
                        Directory.GetFileSystemEntries(image.Mount).Select(Path.GetFileName));
                    Assert.Equal(type, LoopImage.Sh("blkid", "-o value -s TYPE " + image.Image));
                    Assert.Equal("WIPEME", LoopImage.Sh("blkid", "-o value -s LABEL " + image.Image));
                }
        }

        [Fact]
        public void TheConfirmTickDrivesNext()
        {
            using (LoopImage image = new LoopImage("CONFIRM"))
            {
                frmMain main = Ui.Main();
                SourceDisk.drive = image.Drive;
                // Find with true searches nested controls, so the agree box is found however deep
                // it sits under the confirm page.
                CheckBox agree = (CheckBox)main.cntrlConfirm.Controls.Find("DiskWarningCheckBoxAgree", true)[0];
                Ui.Run(() => main.cntrlConfirm.Init());

                // A click sets CheckState, which raises CheckStateChanged under Mono too.
                Ui.Run(() => agree.CheckState = CheckState.Checked);
                // Ticking enables Next and unticking disables it again, so Next follows the box
                // both ways.
                Assert.True(Ui.Get(() => main.btnNext.Enabled));
                Ui.Run(() => agree.CheckState = CheckState.Unchecked);
                Assert.False(Ui.Get(() => main.btnNext.Enabled));
            }
        }
    }
}
