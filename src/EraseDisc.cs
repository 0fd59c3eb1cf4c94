/*
 * Runs a whole-drive wipe as one job reported through WiperLib.Sources, whose entry 0 is the drive
 * row. It overwrites the free space with a filler file that deletes itself, then walks the folder
 * tree shredding each file through one Shredder and removing emptied subfolders, then can
 * quick-format the drive with its own file system and label. Progress goes into the mSource rows
 * and WiperLib.TotalWipe, and each change is announced through UpdateEventDisk(0). Each loop
 * checks WiperLib.cancel, and Wipe calls WiperLib.Complete even when the drive was not ready.
 */
using System;
using System.IO;

namespace SecureDataEraser.wipeDisk
{
    /// <summary>
    /// Wipes a whole drive on the worker thread started by WiperLib.WipeDisk: first its free
    /// space, then every file and folder, then, when asked, a quick format.
    /// </summary>
    public class EraseDisc
    {
        /// <summary>
        /// 2 MiB (2 × 1024 × 1024 bytes): the size of each write and the step by which progress
        /// advances.
        /// </summary>
        private const int BlockSize = 2097152;

        public static void Wipe()
        {
            mSource disk = WiperLib.Sources[0];
            // A NotReady drive skips all the work but still falls through to the final update and
            // Complete.
            if (disk.Status != eStatus.NotReady)
            {
                DriveInfo drive = SourceDisk.drive;
                disk.Name = String.Format(WiperLib.DR1, drive.Name);
                disk.Status = eStatus.Processing;
                AddRow(WiperLib.DR3, eStatus.Info);
                WipeFreeSpace(disk, drive);

                AddRow(WiperLib.DR4, eStatus.Info);
                Shredder shreder = new Shredder();
                WipeFolder(shreder, drive.Name);

                // Skipped after a cancel, so a drive whose wipe stopped partway is not formatted.
                if (SourceDisk.format && !WiperLib.cancel)
                {
                    // With drive E: this builds e.g. "E: /FS:NTFS /V:DATA /Q /Y": the root without
                    // its backslash, quick mode, and no confirmation prompt.
                    System.Diagnostics.Process p = Utils.SafeProcessStart("format", String.Format("{0} /FS:{1} /V:{2} /Q /Y",
                        drive.Name.TrimEnd('\\'), drive.DriveFormat, drive.VolumeLabel));
                    if (p != null)
                        p.WaitForExit();
                }
                disk.Name = String.Format(WiperLib.DR1, drive.Name);
                disk.Status = WiperLib.cancel ? eStatus.Canceled : eStatus.Finished;
            }
            WiperLib.UpdateEventDisk(0);
            WiperLib.Complete();
        }

        /// <summary>
        /// Adds a row to the job; Size -5 marks an information row.
        /// </summary>
        private static mSource AddRow(string name, eStatus status)
        {
            mSource row = new mSource();
            row.Name = name;
            row.FullName = name;
            row.Size = -5;
            row.Status = status;
            WiperLib.Sources.Add(row);
            WiperLib.UpdateEventDisk(0);
            return row;
        }

        /// <summary>
        /// A filler file takes the free space, pass by pass, and is deleted when it closes.
        /// </summary>
        private static void WipeFreeSpace(mSource disk, DriveInfo drive)
        {
            string folder = Path.Combine(drive.Name, "~temp");
            Directory.CreateDirectory(folder);
            // Free space is read once; each pass writes up to this many bytes from offset 0 of the
            // same file, so each pass overwrites the one before.
            long free = drive.TotalFreeSpace;
            FillBytesAlgoritm.ByteSelect = 0;
            // A buffer size of 1 turns off FileStream's own buffering, so each block goes straight
            // to the system; DeleteOnClose removes the filler when the using block ends, including
            // after a cancel or an exception.
            using (FileStream st = new FileStream(Path.Combine(folder, "~001"), FileMode.Create, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
            {
                for (int pase = 0; pase < Algo.CurrentAlgoritm.pases && !WiperLib.cancel; pase++)
                {
                    byte[] bytes = FillBytesAlgoritm.ShredBuff(new byte[BlockSize], pase);
                    st.Position = 0;
                    long position = 0;
                    try
                    {
                        for (; position < free && !WiperLib.cancel; position += BlockSize)
                        {
                            // The last block is cut to the remainder: with 5 MiB free the writes
                            // are 2, 2 and 1 MiB.
                            int n = (int)Math.Min(BlockSize, free - position);
                            // Progress is shown in 512-byte sectors, e.g. 4096 at the start of the
                            // second block.
                            disk.Name = String.Format(WiperLib.DR2, drive.Name, position / 512);
                            // Worked out before the write, so it reads 0 on the first block and
                            // stays below 100; with no free space the loop never runs, so nothing
                            // divides by zero.
                            disk.Percent = position * 100 / free;
                            st.Write(bytes, 0, n);
                            disk.WipeSize += n;
                            WiperLib.TotalWipe += n;
                            WiperLib.UpdateEventDisk(0);
                        }
                        // Flush(true) pushes the pass to the disk before the next pass rewinds to
                        // offset 0.
                        st.Flush(true);
                    }
                    catch (IOException)
                    {
                        // The drive is full: this pass ends here and the next ones stop there too.
                        free = Math.Min(free, position);
                    }
                }
            }
            try
            {
                Directory.Delete(folder);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shreds every file of the folder, then its subfolders, which are removed afterwards.
        /// </summary>
        private static void WipeFolder(Shredder shreder, string folder)
        {
            string[] files;
            string[] folders;
            try
            {
                // Both lists are taken before anything is deleted; a folder that cannot be listed
                // becomes an Error row and its contents are left in place.
                files = Directory.GetFiles(folder);
                folders = Directory.GetDirectories(folder);
            }
            catch (Exception)
            {
                AddRow(String.Format("{0}: {1}", WiperLib.DR5, folder), eStatus.Error);
                return;
            }
            foreach (string path in files)
            {
                if (WiperLib.cancel)
                    return;
                mSource file = new mSource();
                file.Name = Path.GetFileName(path);
                file.FullName = path;
                file.Pase = Algo.CurrentAlgoritm.pases;
                file.Size = new FileInfo(path).Length;
                file.Status = eStatus.Wait;
                WiperLib.Sources.Add(file);
                // Count - 1 is the index of the row added just above.
                shreder.ShredFile(path, Algo.CurrentAlgoritm.method, file, WiperLib.Sources.Count - 1);
                WiperLib.UpdateEventDisk(0);
            }
            foreach (string sub in folders)
            {
                // Depth first: the subfolder is emptied before the attempt to delete it, and a
                // cancel inside it returns before that delete.
                WipeFolder(shreder, sub);
                if (WiperLib.cancel)
                    return;
                eStatus status = eStatus.FolderOk;
                try
                {
                    // A delete without recursion succeeds only on an empty folder, so any entry
                    // left inside turns the row into FolderErr.
                    Directory.Delete(sub);
                }
                catch (Exception)
                {
                    status = eStatus.FolderErr;
                }
                AddRow(sub, status);
            }
        }
    }
}
