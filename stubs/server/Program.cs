// Stand-in for the licence server (server.exe) that the program starts beside itself.
// "server.exe <code> SDER" asks for the licence: this machine holds none, so no answer file
// (server_d.temp) is written. "server.exe up SDER" hands over the key left in server_up.temp:
// the file is read and deleted and the key refused. No licence is ever granted.
using System;
using System.IO;

namespace LicenceServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "up")
            {
                string request = Path.Combine(Path.GetTempPath(), "server_up.temp");
                string key = "";
                if (File.Exists(request))
                {
                    key = File.ReadAllText(request).Trim();
                    File.Delete(request);
                }
                Console.WriteLine("Registration key refused: {0}", key);
                return 1;
            }
            return 0;
        }
    }
}
