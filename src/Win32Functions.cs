using System;
using System.Runtime.InteropServices;

namespace SecureDataEraser
{
    /// <summary>
    /// Calls into the Windows API. Under Mono the DLLs are mapped (App.config) to a small native
    /// library beside the exe; shell32 stays unmapped, so SHGetFileInfo fails there and the
    /// caller falls back to its own picture.
    /// </summary>
    internal static class Win32Functions
    {
        [Flags]
        public enum InternetConnectionState : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40
        }

        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool InternetGetConnectedState(ref InternetConnectionState flags, int reserved);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        public const uint SHGFI_ICON = 0x100;
        public const uint SHGFI_SMALLICON = 0x1;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint flags);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("kernel32.dll", EntryPoint = "GetDiskFreeSpace", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetDiskFreeSpaceNative(string root, out uint sectorsPerCluster, out uint bytesPerSector, out uint freeClusters, out uint totalClusters);

        /// <summary>
        /// The counts are DWORDs; the cluster counts are widened to long for the caller's sums.
        /// </summary>
        public static bool GetDiskFreeSpace(string root, ref int sectorsPerCluster, ref int bytesPerSector, ref long freeClusters, ref long totalClusters)
        {
            uint spc, bps, free, total;
            bool ok = GetDiskFreeSpaceNative(root, out spc, out bps, out free, out total);
            sectorsPerCluster = (int)spc;
            bytesPerSector = (int)bps;
            freeClusters = free;
            totalClusters = total;
            return ok;
        }
    }
}
