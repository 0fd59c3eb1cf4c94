// Stand-in for the outside library CommonLibrary: the program's guard for unhandled exceptions, on
// the UI thread (Application.ThreadException) and on other threads (AppDomain.UnhandledException).
using System;
using System.Threading;
using System.Windows.Forms;

namespace CommonLibrary
{
    public class FatalError
    {
        /// <summary>
        /// Set once an unhandled exception has been reported.
        /// </summary>
        public static bool fatalerror = false;

        private readonly string programName;

        public FatalError(string programName)
        {
            this.programName = programName;
            Application.ThreadException += new ThreadExceptionEventHandler(this.OnThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.OnUnhandledException);
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Report(e.Exception);
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Report(e.ExceptionObject);
        }

        private void Report(object error)
        {
            fatalerror = true;
            MessageBox.Show(Convert.ToString(error), programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
