/*
 * Wipes real files in temp folders and checks the results held in WiperLib's static state.
 * TempFolder and MakeFile make the inputs. UseScheme loads the schemes, picks one and zeroes
 * TotalWipe. WipeFiles hands the paths to SourceFiles.files, starts the job and joins the worker
 * WiperLib.m, so the asserts see a finished job. The helpers are internal so the other test
 * classes use them too, and each wipe test sets WiperLib.regtype itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SecureDataEraser;
using Xunit;

namespace Tests
{
    public class FilesTests
    {
        internal static string TempFolder()
        {
            // A unique name per call, so tests never share a folder.
            string folder = Path.Combine(Path.GetTempPath(), "sde-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        internal static string MakeFile(string folder, string name, int size)
        {
            string path = Path.Combine(folder, name);
            byte[] bytes = new byte[size];
            // Seeding with the size makes the bytes repeatable for that size and different between
            // sizes; a size of 0 writes an empty file.
            new Random(size).NextBytes(bytes);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        internal static void UseScheme(Shredder.ShredMethod method)
        {
            Algo.FillDataFromStatic();
            // The enum's numeric value is used as the list index, so algoList must hold the
            // schemes in enum order.
            Algo.CurrentAlgoritm = Algo.algoList[(int)method];
            // TotalWipe is static, so it is zeroed to keep earlier jobs out of this test's count.
            WiperLib.TotalWipe = 0;
        }

        private static void WipeFiles(params string[] paths)
        {
            SourceFiles.files = paths.Select(p => new FileInfo(p)).ToList();
            WiperLib.WipeFiles();
            // Join blocks until the worker thread ends, so the job is over before any assert runs.
            WiperLib.m.Join();
        }

        [Fact]
        public void WipeFilesOverwritesEveryPassThenDeletesTheFilesAndTheEmptiedFolder()
        {
            WiperLib.regtype = regType.trial;
            foreach (Shredder.ShredMethod method in new[] { Shredder.ShredMethod.Simple, Shredder.ShredMethod.US_DOD_5220_22_M })
            {
                string folder = TempFolder();
                string[] files = { MakeFile(folder, "a.txt", 1000), MakeFile(folder, "b.doc", 3000), MakeFile(folder, "empty", 0) };
                UseScheme(method);

                WipeFiles(files);

                Assert.All(WiperLib.Sources, s => Assert.Equal(eStatus.Finished, s.Status));
                Assert.All(files, f => Assert.False(File.Exists(f)));
                // The folder, once emptied, is deleted as well.
                Assert.False(Directory.Exists(folder));
                // The sizes 1000 + 3000 + 0 give 4000 bytes per pass; with three passes the
                // expected total is 12000.
                Assert.Equal(4000L * Algo.CurrentAlgoritm.pases, WiperLib.TotalWipe);
            }
        }

        [Fact]
        public void UnregisteredCopyLeavesAFileOverTheLimitUntouched()
        {
            WiperLib.regtype = regType.trial;
            string folder = TempFolder();
            // One byte over Limitation, so the trial copy must refuse this file.
            string big = MakeFile(folder, "big.bin", (int)WiperLib.Limitation + 1);
            string small = MakeFile(folder, "small.bin", 100);
            byte[] before = File.ReadAllBytes(big);
            UseScheme(Shredder.ShredMethod.Simple);

            WipeFiles(big, small);

            Assert.Equal(eStatus.TrialLimit, WiperLib.Sources[0].Status);
            Assert.Equal(before, File.ReadAllBytes(big));
            // The small file after it is still wiped, so one refused file does not stop the job.
            Assert.Equal(eStatus.Finished, WiperLib.Sources[1].Status);
            Assert.False(File.Exists(small));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void VerifiedPassesReadBackWhatTheyWrote()
        {
            WiperLib.regtype = regType.reg;
            string folder = TempFolder();
            string file = MakeFile(folder, "verified.bin", 3 * 1048576 + 17);
            UseScheme(Shredder.ShredMethod.British_HMG_IS5_Enhanced);

            WipeFiles(file);

            Assert.Equal(eStatus.Finished, WiperLib.Sources[0].Status);
            // Three times the length, the partial last block included: 3 × 3145745 = 9437235.
            Assert.Equal(3L * (3 * 1048576 + 17), WiperLib.Sources[0].WipeSize);
            Assert.False(Directory.Exists(folder));
            // Puts the trial registration back for later tests.
            WiperLib.regtype = regType.trial;
        }

        [Fact]
        public void AFileThatCannotBeOpenedEndsInError()
        {
            WiperLib.regtype = regType.trial;
            string folder = TempFolder();
            string file = MakeFile(folder, "gone.bin", 10);
            string other = MakeFile(folder, "other.bin", 10);
            UseScheme(Shredder.ShredMethod.Simple);
            // The preview has read the sizes; the file goes before the wipe starts.
            SourceFiles.files = new List<FileInfo> { new FileInfo(file), new FileInfo(other) };
            // Refresh loads each FileInfo's attributes now, so Length is already known when the
            // file is deleted next.
            SourceFiles.files.ForEach(f => f.Refresh());
            File.Delete(file);

            WiperLib.WipeFiles();
            WiperLib.m.Join();

            // The missing file ends in Error, and the next file is still wiped.
            Assert.Equal(eStatus.Error, WiperLib.Sources[0].Status);
            Assert.Equal(eStatus.Finished, WiperLib.Sources[1].Status);
        }

        [Fact]
        public void ShredBuffFillsTheSchemesPatterns()
        {
            UseScheme(Shredder.ShredMethod.Peter_Gutmann);
            // The expected bytes are fixed for each pass number, so these passes write set
            // patterns rather than random data.
            Assert.Equal(new byte[] { 0x92, 0x49, 0x24, 0x92, 0x49 }, FillBytesAlgoritm.ShredBuff(new byte[5], 6));
            Assert.Equal(new byte[] { 0x55, 0x55 }, FillBytesAlgoritm.ShredBuff(new byte[2], 4));

            UseScheme(Shredder.ShredMethod.US_DOD_5220_22_M);
            // The 1, 2, 3 in the buffer come back as zeros, so ShredBuff overwrites the buffer's
            // existing bytes.
            Assert.Equal(new byte[] { 0, 0, 0 }, FillBytesAlgoritm.ShredBuff(new byte[] { 1, 2, 3 }, 1));
            Assert.Equal(new byte[] { 0x97, 0x97, 0x97 }, FillBytesAlgoritm.ShredBuff(new byte[3], 2));
        }
    }
}
