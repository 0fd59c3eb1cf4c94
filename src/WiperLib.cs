/*
 * Static hub that starts and tracks three wipe jobs: selected files, a whole disk and free space.
 * Each entry method resets the cancel flag, rebuilds the shared Sources list, raises its update
 * event and starts a lowest-priority worker thread. Workers report back through the Update methods
 * and Complete, and can read cancel to stop early. Dispose runs Cancel to stop the worker held in
 * m.
 */
using CommonLibrary;
using SecureDataEraser.wipeDisk;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SecureDataEraser
{
    public class WiperLib
    {
        /// <summary>
        /// Each event keeps a private backing delegate; the matching Update method raises it only
        /// when a handler is attached.
        /// </summary>
        public delegate void FileEventHandler(object sender, FileEventArgs e);
        private static FileEventHandler FilesEventHandler;
        public static event FileEventHandler FilesEvent
        {
            add { FilesEventHandler += value; }
            remove { FilesEventHandler -= value; }
        }
        /// <summary>
        /// Called from the worker thread at the end of a job, so handlers run on that thread; the
        /// sender is a fresh object, not this class.
        /// </summary>
        public static void Complete()
        {
            if (CompleteEventHandler != null)
                CompleteEventHandler(new object(), new EventArgs());
        }

        public static IntPtr MainHandle = IntPtr.Zero;
        /// <summary>
        /// Shared list of items being wiped; every event argument carries this same list instance,
        /// so listeners see the workers' later changes to its entries.
        /// </summary>
        public static List<mSource> Sources = new List<mSource>();
        /// <summary>
        /// Sets cancel first so a worker can stop on its own, then polls every millisecond while
        /// the thread is Running, aborts it, clears m and raises CancelEvent.
        /// </summary>
        private static void Cancel()
        {
            cancel = true;
            if (m != null)
            {
                while (m.ThreadState == ThreadState.Running)
                {
                    Thread.Sleep(1);
                }
                m.Abort();
            }
            m = null;
            if (CancelEventHandler != null)
                CancelEventHandler(new object(), new EventArgs());
        }
        public delegate void DiskEventHandler(object sender, DiskEventArgs e);
        private static DiskEventHandler DisksEventHandler;
        public static event DiskEventHandler DiskEvent
        {
            add { DisksEventHandler += value; }
            remove { DisksEventHandler -= value; }
        }
        public delegate void SpaceEventHandler(object sender, SpaceEventArgs e);
        private static SpaceEventHandler SpacesEventHandler;
        public static event SpaceEventHandler SpaceEvent
        {
            add { SpacesEventHandler += value; }
            remove { SpacesEventHandler -= value; }
        }
        private static EventHandler CancelEventHandler;
        public static event EventHandler CancelEvent
        {
            add { CancelEventHandler += value; }
            remove { CancelEventHandler -= value; }
        }
        private static EventHandler CompleteEventHandler;
        public static event EventHandler CompleteEvent
        {
            add { CompleteEventHandler += value; }
            remove { CompleteEventHandler -= value; }
        }
        /// <summary>
        /// Read by EraseSpace before each block; every Wipe method resets it to false before
        /// starting.
        /// </summary>
        public static bool cancel = false;
        public static Thread m = null;
        public static void Dispose()
        {
            Cancel();
        }
        #region FILES
        /// <summary>
        /// x is passed on as the index of the entry that changed; WipeFiles sends 0 before any work
        /// starts.
        /// </summary>
        public static void UpdateEventFiles(int x)
        {
            if (FilesEventHandler != null)
                FilesEventHandler(new object(), new FileEventArgs(Sources, x));
        }
        /// <summary>
        /// EraseSpace adds each block size per pass; nothing here resets it between runs.
        /// </summary>
        public static long TotalWipe = 0;
        public static void WipeFiles()
        {
            cancel = false;
            Sources.Clear();
            // Each entry starts in Wait status with zero percent and the current pass count; the
            // list is published before the thread starts so listeners can show it.
            foreach (FileInfo item in SourceFiles.files)
            {
                mSource file = new mSource();

                file.Name = item.Name;
                file.FullName = item.FullName;
                file.Percent = 0;
                file.Pase = Algo.CurrentAlgoritm.pases;
                file.Size = item.Length;
                file.Status = eStatus.Wait;
                file.TotalPercent = 0;

                Sources.Add(file);
            }
            UpdateEventFiles(0);

            m = new Thread(EraseFile.Wipe);

            m.Priority = ThreadPriority.Lowest;
            m.Start();
        }
        #endregion
        #region DISK

        /// <summary>
        /// x is ignored: disk events carry only the Sources list.
        /// </summary>
        public static void UpdateEventDisk(int x)
        {
            if (DisksEventHandler != null)
                DisksEventHandler(new object(), new DiskEventArgs(Sources));
        }
        public static void WipeDisk()
        {
            cancel = false;
            Sources.Clear();
            mSource file = new mSource();

            file.FullName = SourceDisk.drive.Name;
            file.Path = SourceDisk.drive.Name;
            file.Name = SourceDisk.drive.Name;
            file.Pase = Algo.CurrentAlgoritm.pases;
            file.TotalPercent = 0;

            // A drive that is not ready is still listed, with size 0 and NotReady status, and the
            // worker starts either way. Both branches reset Pase to 0.
            if (SourceDisk.drive.IsReady)
            {
                file.Size = SourceDisk.drive.TotalFreeSpace;
                file.Pase = 0;
                file.Percent = 0;
                file.Status = eStatus.Wait;
            }
            else
            {
                file.Size = 0;
                file.Pase = 0;
                file.Percent = 0;
                file.Status = eStatus.NotReady;
            }
            Sources.Add(file);
            UpdateEventDisk(0);
            m = new Thread(EraseDisc.Wipe);

            m.Priority = ThreadPriority.Lowest;
            m.Start();
        }

        #endregion
        #region SPACE

        public static void UpdateEventSpace(int x)
        {
            if (SpacesEventHandler != null)
                SpacesEventHandler(new object(), new SpaceEventArgs(Sources, x));
        }
        /// <summary>
        /// text is a format string whose {0} receives the drive letter: "Free space {0}" with drive
        /// C:\ gives "Free space C".
        /// </summary>
        public static void WipeSpace(string text)
        {
            cancel = false;
            Sources.Clear();
            mSource file = new mSource();


            // Must match the folder ConvertSpaceToFile creates from Path.Combine(Path, "~temp").
            file.FullName = Path.Combine(SourceSpace.drive.Name, "~temp\\" + "~001");
            file.Path = SourceSpace.drive.Name;
            file.Name = String.Format(text, SourceSpace.drive.Name[0]);
            file.TotalPercent = 0;
            file.Pase = Algo.CurrentAlgoritm.pases;
            if (SourceSpace.drive.IsReady)
            {
                file.Size = SourceSpace.drive.TotalFreeSpace;
                file.Pase = 0;
                file.Percent = 0;
                file.Status = eStatus.Wait;
            }
            else
            {
                file.Size = 0;
                file.Pase = 0;
                file.Percent = 0;
                file.Status = eStatus.NotReady;
            }
            Sources.Add(file);
            UpdateEventSpace(0);

            // Points EraseSpace at the single entry just added.
            EraseSpace.indexOfFile = 0;
            Thread m = new Thread(EraseSpace.ConvertSpaceToFile);
            m.Priority = ThreadPriority.Lowest;
            m.Start();
        }

        #endregion

        //Messages
        public static string DR1 = "Disk [-{0}-]";// -DiskName-
        /// <summary>
        /// DR2 takes a disk name and a sector; EraseSpace appends DR6 to the free-space entry's
        /// name, filled with bytes written divided by 512.
        /// </summary>
        public static string DR2 = "Disk [-{0}-] Sector [{1}]";//DiskName Sector
        public static string DR3 = "Phase 1: Clear free space";
        public static string DR4 = "Phase 2: Remove files";
        public static string DR5 = "Read error";
        public static string DR6 = "[Sector {0}]";


        /// <summary>
        /// Unless regtype is reg, EraseFile marks files larger than Limitation (65,536 bytes) as
        /// TrialLimit and skips them.
        /// </summary>
        public static regType regtype = regType.trial;
        public static long Limitation = 65536;


    }
    /// <summary>
    /// Disk event payload: only the shared Sources list, with no index.
    /// </summary>
    public class DiskEventArgs
    {
        public DiskEventArgs(List<mSource> s)
        {
            this.Sources = s;
        }
        public List<mSource> Sources { get; private set; }
    }
    /// <summary>
    /// File event payload: the shared Sources list plus the index passed to UpdateEventFiles.
    /// </summary>
    public class FileEventArgs
    {
        public FileEventArgs(List<mSource> s, int x)
        {
            this.Sources = s;
            this.index = x;
        }
        public List<mSource> Sources { get; private set; }

        public int index { get; private set; }
    }
}
