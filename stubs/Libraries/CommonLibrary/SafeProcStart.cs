// Stand-in for the outside library CommonLibrary: starts a program or opens an address (shell
// execute), never throwing; null when it could not be started.
using System.Diagnostics;

namespace CommonLibrary
{
    public static class SafeProcStart
    {
        public static Process Start(string fileName, string arguments = null)
        {
            try
            {
                return Process.Start(new ProcessStartInfo(fileName, arguments));
            }
            catch
            {
                return null;
            }
        }
    }
}
