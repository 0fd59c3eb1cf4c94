using System;
using System.IO;
using System.Threading;

namespace SecureDataEraser
{
    /// <summary>
    /// Overwrites a file pass by pass with the patterns of the selected scheme, then deletes it.
    /// </summary>
    public class Shredder
    {
        /// <summary>
        /// Each value is the position of the scheme in Algoritm.FillDataFromAlgo.
        /// </summary>
        public enum ShredMethod
        {
            Simple = 0,
            British_HMG_IS5_Base_Line = 1,
            Russian_GOST_P50739 = 2,
            US_Air_Force_5020 = 3,
            British_HMG_IS5_Enhanced = 4,
            US_DOD_5220_22_M = 5,
            US_Army_AR380_19 = 6,
            German_VSITR = 7,
            Canadian_RCMP_TSSIT_OPS_II = 8,
            USDOD_5220_22_M_E_C_E = 9,
            Bruce_Schneier = 10,
            Peter_Gutmann_Lite = 11,
            Peter_Gutmann = 12
        }

        public delegate void ShrederEventHandler(object sender, ShrederEventArgs e);

        public class ShrederEventArgs : EventArgs
        {
            public int _index;

            public ShrederEventArgs(int index)
            {
                this._index = index;
            }
        }

        public event ShrederEventHandler ShrederEvent;

        /// <summary>
        /// Set by the caller for each file; it calls Tick every 500 ms.
        /// </summary>
        public System.Threading.Timer timer;

        private const int BlockSize = 1048576;
        private int index = 0;

        /// <summary>
        /// Reports the row of the file being shredded.
        /// </summary>
        public void Tick(object state)
        {
            if (ShrederEvent != null)
                ShrederEvent(this, new ShrederEventArgs(index));
        }

        /// <summary>
        /// The passes that the scheme's description calls verified.
        /// </summary>
        private static bool IsVerified(ShredMethod method, int pase, int pases)
        {
            switch (method)
            {
                case ShredMethod.British_HMG_IS5_Base_Line:
                case ShredMethod.US_DOD_5220_22_M:
                    return true;
                case ShredMethod.British_HMG_IS5_Enhanced:
                case ShredMethod.US_Army_AR380_19:
                case ShredMethod.Canadian_RCMP_TSSIT_OPS_II:
                    return pase == pases - 1;
            }
            return false;
        }

        /// <summary>
        /// Each pass writes the whole file with a fresh zeroed buffer filled by ShredBuff and is
        /// flushed to disk. The cancel flag is checked between blocks and leaves the file in place.
        /// </summary>
        public void ShredFile(string path, ShredMethod method, mSource file, int index)
        {
            this.index = index;
            int pases = Algo.CurrentAlgoritm.pases;
            try
            {
                file.Status = eStatus.Processing;
                using (FileStream st = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    long length = st.Length;
                    for (int pase = 0; pase < pases; pase++)
                    {
                        bool verify = IsVerified(method, pase, pases);
                        st.Position = 0;
                        for (long position = 0; position < length; position += BlockSize)
                        {
                            if (WiperLib.cancel)
                            {
                                file.Status = eStatus.Canceled;
                                return;
                            }
                            int n = (int)Math.Min(BlockSize, length - position);
                            byte[] bytes = FillBytesAlgoritm.ShredBuff(new byte[n], pase);
                            st.Write(bytes, 0, n);
                            if (verify && !ReadBack(st, bytes, n))
                            {
                                file.Status = eStatus.Error;
                                return;
                            }
                            file.WipeSize += n;
                            WiperLib.TotalWipe += n;
                        }
                        st.Flush(true);
                    }
                }
                File.Delete(path);
                file.Status = eStatus.Finished;
            }
            catch (ThreadAbortException)
            {
                // Stop aborts the worker once it waits; the abort may arrive here, after the flag.
                file.Status = eStatus.Canceled;
            }
            catch (Exception)
            {
                file.Status = eStatus.Error;
            }
        }

        /// <summary>
        /// Reads the block just written and compares it with what was written.
        /// </summary>
        private static bool ReadBack(FileStream st, byte[] bytes, int n)
        {
            st.Flush(true);
            st.Position -= n;
            byte[] read = new byte[n];
            int done = 0;
            while (done < n)
            {
                int r = st.Read(read, done, n - done);
                if (r == 0)
                    return false;
                done += r;
            }
            for (int i = 0; i < n; i++)
                if (read[i] != bytes[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Removes the folder only when it holds nothing; with subfolders, empty subfolders are
        /// removed first.
        /// </summary>
        public void ShredEmptyDirectory(string directory, bool subfolders)
        {
            if (subfolders)
                foreach (string sub in Directory.GetDirectories(directory))
                    ShredEmptyDirectory(sub, true);
            if (Directory.GetFileSystemEntries(directory).Length == 0)
                Directory.Delete(directory);
        }
    }
}
