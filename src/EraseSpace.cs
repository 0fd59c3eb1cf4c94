/*
 * Overwrites a drive's free space by filling it with one temporary file written in 2 MiB blocks.
 * ConvertSpaceToFile takes its target from WiperLib.Sources at indexOfFile and builds one pattern
 * buffer per pass. WipingSpace then writes every pass over each block before the next block.
 * Progress goes out through WiperLib.UpdateEventSpace, and the shared cancel flag is checked
 * before each block. At the end the stream is closed, which deletes the file, the temp folder is
 * removed and WiperLib.Complete is raised.
 */
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.IO;

namespace SecureDataEraser
{
    internal class EraseSpace
    {
        public static FileStream st = null;
        public static int indexOfFile = 0;

        /// <summary>
        /// Seeks back to the same position for each pass, so one block gets every pass before the
        /// writer moves on. Counters grow by fileBlock per pass: with 3 passes, a full block adds 6
        /// MiB to TotalWipe and to file.WipeSize.
        /// </summary>
        private static void WipingSpace(long position, byte[] bytes, int fileBlock, Stream st, mSource file)
        {
            for (int i = 0; i < Algo.CurrentAlgoritm.pases; i++)
            {

                st.Position = position;
                st.Write(blist[i], 0, fileBlock);
                WiperLib.TotalWipe += fileBlock;
                file.WipeSize += fileBlock;
                WiperLib.UpdateEventSpace(0);
            }
        }

        /// <summary>
        /// One pattern buffer per pass, indexed by pass number, rebuilt at the start of each run.
        /// </summary>
        private static List<byte[]> blist = new List<byte[]>();

        public static void ConvertSpaceToFile()
        {
            FillBytesAlgoritm.ByteSelect = 0;
            mSource file = WiperLib.Sources[indexOfFile];
            long read = 0;
            string basename = file.Name;
            // Worked example with 5,000,000 bytes free: total is 2 full blocks (4,194,304 bytes)
            // and fileBlockLast is 805,696.
            long freespace = new DriveInfo(file.Path).TotalFreeSpace;

            int fileBlockLast = (int)(freespace % 2097152);
            byte[] buffer = new byte[2097152];
            byte[] bufferlast = new byte[fileBlockLast];

            long total = (int)(freespace / 2097152);
            // The filler file's FullName, set by WiperLib.WipeSpace, lies inside this folder, so
            // the folder must exist before the stream opens.
            Directory.CreateDirectory(Path.Combine(file.Path, "~temp"));
            file.Status = eStatus.Processing;
            try
            {
                WiperLib.UpdateEventSpace(0);
            }
            catch (Exception) { }
            blist.Clear();
            for (int i = 0; i < Algo.CurrentAlgoritm.pases; i++)
            {
                blist.Add(FillBytesAlgoritm.ShredBuff(new byte[2097152], i));
            }
            // DeleteOnClose removes the filler file when the stream is closed, which frees the
            // space again.
            FileStream st = new FileStream(file.FullName, FileMode.Create, FileAccess.Write, FileShare.Write, 2097152, FileOptions.DeleteOnClose);
            long position = 0;
            int t = 0;
            try
            {
                for (long i = 0; i < total; i++)
                {

                    if (WiperLib.cancel)
                    {
                        st.Close();
                        st = null;
                        file.Status = eStatus.Canceled;
                        try
                        {
                            Directory.Delete(Path.Combine(WiperLib.Sources[indexOfFile].Path, "~temp"));
                        }
                        catch (Exception) { }
                        try
                        {
                            WiperLib.UpdateEventSpace(0);
                        }
                        catch (Exception) { }
                        break;
                    }
                    // The label gives bytes written so far counted in 512-byte units: block 1
                    // gives 2,097,152 / 512 = 4096.
                    file.Name = String.Format(basename + " " + WiperLib.DR6, (i * 2097152) / 512);
                    // With 5,000,000 bytes free, block 1 gives 209,715,200 / 5,000,000 = 41
                    // percent by integer division.
                    file.Percent = (i * 2097152) * 100 / freespace;
                    WipingSpace(position, buffer, 2097152, st, file);
                    position += 2097152;

                    st.Flush();
                    t++;
                }
                WipingSpace(position, bufferlast, fileBlockLast, st, file);
                position += fileBlockLast;

            }
            catch (Exception)
            {
                // Any write error, such as running out of space, ends the fill and is treated as
                // the whole free space being covered.
                position = freespace;
            }

            WiperLib.UpdateEventSpace(0);
            file.Name = basename;

            // st is null here only when the cancel branch has already closed it. A full drive can
            // fail the last flush here; the stream is closed all the same.
            if (st != null)
            {
                try
                {
                    st.Close();
                }
                catch (Exception) { }
                st = null;
            }
            try
            {
                // A non-recursive delete succeeds only once the folder is empty; failures are
                // ignored.
                Directory.Delete(Path.Combine(WiperLib.Sources[indexOfFile].Path, "~temp"));
            }
            catch (Exception) { }

            // A canceled run keeps the Canceled status set inside the loop.
            if (!WiperLib.cancel)
                file.Status = eStatus.Finished;
            WiperLib.UpdateEventSpace(0);
            WiperLib.Complete();
        }

        private static void shreder_ShrederEvent(object sender, Shredder.ShrederEventArgs e)
        {
            WiperLib.UpdateEventFiles(e._index);
        }

    }
    public class SpaceEventArgs
    {
        public SpaceEventArgs(List<mSource> s, int x)
        {
            this.Sources = s;
            this.index = x;
        }
        public List<mSource> Sources { get; private set; }

        public int index { get; private set; }
    }
}
