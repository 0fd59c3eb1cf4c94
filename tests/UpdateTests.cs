using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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
        /// Runs frmMain's update check with the loopback port as its proxy; its result, null when it
        /// offers nothing. The check touches no control of the form.
        /// </summary>
        private static UpdateInfo CheckThrough(int port)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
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
            }
        }

        /// <summary>
        /// The update check through the update server stand-in serving the given version.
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
            using (Process server = Process.Start(start))
            {
                try
                {
                    server.StandardOutput.ReadLine();
                    return CheckThrough(port);
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        [Fact]
        public void ANewerVersionYieldsItsUpdateInfo()
        {
            // The check compares "2.1" with the current "2.0" as versions.
            Assert.Equal("2.0", Utils.GetVersionShort());

            UpdateInfo info = CheckAgainst("2.1");

            Assert.Equal("2.1", info.Version);
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), info.Date);
            Assert.Equal(Url, info.URL);
        }

        [Fact]
        public void TheSameOrAnOlderVersionYieldsNone()
        {
            Assert.Null(CheckAgainst(Utils.GetVersionShort()));
            // 1.10 is older than 2.0 in every culture, also where the dot is the decimal separator.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Null(CheckAgainst("1.10"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AFeedFromAnyoneButTheVendorIsRefused()
        {
            // Anyone on the way can answer a plain request; this one answers with a feed offering 9.9.
            TcpListener forger = new TcpListener(IPAddress.Loopback, 0);
            forger.Start();
            Task.Run(() =>
            {
                using (TcpClient client = forger.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n" +
                        "<XML_DIZ_INFO><Program_Info><Program_Version>9.9</Program_Version></Program_Info></XML_DIZ_INFO>");
                    stream.Write(reply, 0, reply.Length);
                }
            });
            try
            {
                TargetInvocationException refused = Assert.Throws<TargetInvocationException>(() => CheckThrough(((IPEndPoint)forger.LocalEndpoint).Port));
                Assert.IsType<WebException>(refused.InnerException);
            }
            finally
            {
                forger.Stop();
            }
        }

        [Fact]
        public void SkipStoresTheVersionSoItIsNotOfferedAgain()
        {
            // As in the program, which checks once per start, the check reads the stored SkipUpdate
            // from a key it has not opened before, here a fresh one.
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
