using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;
using SecureDataEraser;
using SecureDataEraser.Settings;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The update check against the update server stand-in, reached as the proxy, and the
    /// new-version window's Skip.
    /// </summary>
    public class UpdateTests
    {
        private const string Url = "http://www.vendor.example/download";

        /// <summary>
        /// Runs frmMain's update check through the update server stand-in serving the given version;
        /// its result, null when it offers nothing. The check touches no control of the form.
        /// </summary>
        private static UpdateInfo CheckAgainst(string version)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} {3}",
                Path.Combine(Application.StartupPath, "UpdateServer.exe"), port, version, Url));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            using (Process server = Process.Start(start))
            {
                try
                {
                    server.StandardOutput.ReadLine();
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                    object main = FormatterServices.GetUninitializedObject(typeof(frmMain));
                    GC.SuppressFinalize(main);
                    DoWorkEventArgs e = new DoWorkEventArgs(null);
                    typeof(frmMain).GetMethod("bw_new_version_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(main, new object[] { null, e });
                    return (UpdateInfo)e.Result;
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        [Fact]
        public void ANewerVersionYieldsItsUpdateInfo()
        {
            // The check compares "2.1" and the current "2.0" with their dots made commas: 21 > 20,
            // or 2,1 > 2 where the comma is the decimal separator.
            Assert.Equal("2.0", Utils.GetVersionShort());

            UpdateInfo info = CheckAgainst("2.1");

            Assert.Equal("2.1", info.Version);
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), info.Date);
            Assert.Equal(Url, info.URL);
        }

        [Fact]
        public void TheSameVersionYieldsNone()
        {
            Assert.Null(CheckAgainst(Utils.GetVersionShort()));
        }

        [Fact]
        public void SkipStoresTheVersionSoItIsNotOfferedAgain()
        {
            // The check leaves its registry key open, and under Mono an open key keeps the values
            // it first read: as in the program, which checks once per start, it reads the stored
            // SkipUpdate from a key it has not opened before, here a fresh one.
            string myKey = Constants.myKey;
            Constants.myKey = myKey + "\\test-" + Guid.NewGuid().ToString("N");
            try
            {
                UpdateInfo info = new UpdateInfo { Version = "2.1", Date = "01.02.2030", URL = Url };
                Ui.Run(() =>
                {
                    frmNewVersion window = new frmNewVersion(info);
                    window.Show();
                    MainWindowTests.Click(window, "btnSkip");
                    window.Dispose();
                });

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Constants.myKey + "\\Settings"))
                    Assert.Equal("2.1", key.GetValue("SkipUpdate"));
                Assert.Null(CheckAgainst("2.1"));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(Constants.myKey, false);
                Constants.myKey = myKey;
            }
        }
    }
}
