/*
 * Builds display strings and lists for the eraser's user interface from shell, file system and
 * application data. It provides small shell icons, version text stamped with the executable's last
 * write date, the list of logical drives and sizes in readable units. Every method is static and
 * stateless apart from the shared unit constants, so they can be called in any order.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
namespace SecureDataEraser
{
    class Utils
    {
        /// <summary>
        /// Each product is computed in int range (1,073,741,824 at most) before being widened to
        /// long; BytesToStr divides by these fields.
        /// </summary>
        public static long i64GB = 1024 * 1024 * 1024,
               i64MB=1024 * 1024,
               i64KB = 1024;

        public static Bitmap GetPicN(string Filename)
        {
            try
            {
                var s = new Win32Functions.SHFILEINFO();
                IntPtr hImageSmall = Win32Functions.SHGetFileInfo(Filename, 0, ref s, (uint)System.Runtime.InteropServices.Marshal.SizeOf(s),
                        (uint)(Win32Functions.SHGFI_ICON | Win32Functions.SHGFI_SMALLICON));
                // If the shell finds no icon, hIcon stays zero and Icon.FromHandle throws. The
                // catch then supplies the fallback picture.
                // The shell's icon handle is ours to destroy once it is copied.
                using (var icon = Icon.FromHandle(s.hIcon))
                using (var bmp = icon.ToBitmap())
                {
                    Win32Functions.DestroyIcon(s.hIcon);
                    // Scaling into a new Bitmap gives an independent copy, so the result outlives
                    // the disposed icon and bitmap above.
                    return (new Bitmap(bmp, new Size(16, 16)));
                }
            }
            catch
            {
                // Returned for any failure, including a path the shell cannot resolve.
                return (SecureDataEraser.Properties.Resources.document_plain);
            }
        }
        
        public static string GetVersionUpdate()
        {
            string curVer = System.Windows.Forms.Application.ProductVersion.ToString();
            // new Version throws on a product version that does not parse; parts that are not
            // given read as -1, so "1.2" yields Build and Revision of -1.
            Version ver = new Version(curVer);
            int major = ver.Major;
            int minor = ver.Minor;
            
            System.IO.FileInfo fi = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
            // The "release" date is the executable's last write time, written in the current
            // culture's short date form.
            string date = fi.LastWriteTime.Date.ToShortDateString();

            return string.Format("{0:d}.{1:d}, released on {2:s}", major, minor, date);
        }

        /// <summary>
        /// Gives only major and minor, e.g. "2.3" for 2.3.0.15.
        /// </summary>
        public static string GetVersionShort()
        {
            string curVer = System.Windows.Forms.Application.ProductVersion.ToString();
            Version ver = new Version(curVer);
            int major = ver.Major;
            int minor = ver.Minor;
            
            return string.Format("{0:d}.{1:d}", major, minor);
        }

        public static string GetVersion()
        {
            string curVer = System.Windows.Forms.Application.ProductVersion.ToString();
            Version ver = new Version(curVer);
            int major = ver.Major;
            int minor = ver.Minor;
            int revision = ver.Revision;
            int build = ver.Build;

            System.IO.FileInfo fi = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
            string date = fi.LastWriteTime.Date.ToShortDateString();

            // The localized template receives major, minor, the fourth version part and the date,
            // in that order.
            return string.Format(SecureDataEraser.Language.LanguageText.txtUtilsVersion, major, minor, revision, date);
        }

        public static List<DriveInfo> GetDRV()
        {
            List<DriveInfo> list = new List<DriveInfo>();
            // Gives root paths such as "C:\"; the drives are not checked for readiness, so some
            // DriveInfo properties may throw for empty or unready drives.
            string[] drives = Directory.GetLogicalDrives();
            
            foreach (string drv in drives)
            {
                DriveInfo dif = new DriveInfo(drv);

                list.Add(dif);
            }
           
            return list;
        }

        public static string BytesToStr(long size)
        {
            try
            {
                // Integer division picks the largest unit reached: 1,572,864 bytes gives 0 GB,
                // then 1 MB, shown as 1.5. Zero or negative sizes fall through to plain bytes.
                if (size / i64GB > 0)
                {
                    return (string.Format(SecureDataEraser.Language.LanguageText.txtUtilsGb, Math.Round((double)size / i64GB, 2)));
                }
                else if (size / i64MB > 0)
                {
                    return (string.Format(SecureDataEraser.Language.LanguageText.txtUtilsMb, Math.Round((double)size / i64MB, 2)));
                }
                else if (size / i64KB > 0)
                {
                    return (string.Format(SecureDataEraser.Language.LanguageText.txtUtilsKb, Math.Round((double)size / i64KB, 2)));
                }
                else
                    return (string.Format(SecureDataEraser.Language.LanguageText.txtUtilsBytes, size));
                 
            }
            catch
            {
                // Used when formatting fails, for example on a malformed language template.
                return ("0");
            }
        }

        /// <summary>
        /// Starts the program or opens the address; null when that fails.
        /// </summary>
        public static System.Diagnostics.Process SafeProcessStart(string fileName, string arguments = null)
        {
            return CommonLibrary.SafeProcStart.Start(fileName, arguments);
        }

        public static string GetVersionLang()
        {

            string curVer = System.Windows.Forms.Application.ProductVersion.ToString();
            Version ver = new Version(curVer);
            int major = ver.Major;
            int minor = ver.Minor;
            int revision = ver.Revision;
            int build = ver.Build;

            FileInfo fi = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
            string date = fi.LastWriteTime.Date.ToShortDateString();

            return string.Format("{0:d}.{1:d} (Build {2:d}), released on {3:s}", major, minor, revision, date);
        }
    }
}
