using System.IO;
using System.Threading;
using SecureDataEraser.Settings;
using CommonLibrary;

namespace SecureDataEraser
{
    class EraseFile
    {
        /// <summary>
        /// Runs on the worker thread started by WiperLib.WipeFiles. It handles sources in list
        /// order and raises Complete once the loop has finished.
        /// </summary>
        public static void Wipe()
        {
            AutoResetEvent autoEvent = new AutoResetEvent(false);
            int _index = 0;
            // creating instance of shredder class to call its functions
            Shredder shreder = new Shredder();
            //Subscribing for Event
            shreder.ShrederEvent += new Shredder.ShrederEventHandler(shreder_ShrederEvent);

            //Go through all of the files!
            foreach (mSource file in WiperLib.Sources)
            {
                // Each file gets its own 500 ms timer that calls shreder.Tick with autoEvent as
                // its state.
                shreder.timer = new System.Threading.Timer(new TimerCallback(shreder.Tick), autoEvent, 0, 500);
                // Editions other than reg mark files above Limitation as TrialLimit and skip them,
                // leaving those files untouched.
                if (WiperLib.regtype != regType.reg) // if registered edition, file larger than Limitation is allow
                {
                    if (file.Size > WiperLib.Limitation)
                    {
                        file.Status = eStatus.TrialLimit;
                        shreder.timer.Dispose();
                        continue;
                    }
                }
                shreder.ShredFile(file.FullName, Algo.CurrentAlgoritm.method, file, _index);
                // delete the directory if it's empty after overwriting file
                try
                {
                    // A failure to remove the folder is ignored so the remaining files still get
                    // shredded.
                    shreder.ShredEmptyDirectory(new FileInfo(file.FullName).DirectoryName, true);
                }
                catch { }
                shreder.timer.Dispose();
                _index++;
            }
            WiperLib.Complete();
        }

        /// <summary>
        /// Passes the shredder's index on to UpdateEventFiles, which raises FilesEvent.
        /// </summary>
        private static void shreder_ShrederEvent(object sender, Shredder.ShrederEventArgs e)
        {
            WiperLib.UpdateEventFiles(e._index);
        }
    }
}
