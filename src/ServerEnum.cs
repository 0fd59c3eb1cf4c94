using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SecureDataEraser
{
    /// <summary>
    /// The remote names of the network resources of one display type (e.g. the shares), found by
    /// walking the network through mpr's WNet enumeration, containers included. When the network
    /// can't be enumerated (no network, no provider) the list is empty.
    /// </summary>
    public class ServerEnum : IEnumerable
    {
        private const int NO_ERROR = 0;
        private const int BUFFER_SIZE = 16384;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct NETRESOURCE
        {
            public ResourceScope dwScope;
            public ResourceType dwType;
            public ResourceDisplayType dwDisplayType;
            public ResourceUsage dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        private static extern int WNetOpenEnum(ResourceScope dwScope, ResourceType dwType, ResourceUsage dwUsage, IntPtr lpNetResource, out IntPtr lphEnum);

        [DllImport("mpr.dll", CharSet = CharSet.Auto)]
        private static extern int WNetEnumResource(IntPtr hEnum, ref int lpcCount, IntPtr lpBuffer, ref int lpBufferSize);

        [DllImport("mpr.dll")]
        private static extern int WNetCloseEnum(IntPtr hEnum);

        private List<string> names = new List<string>();

        public ServerEnum(ResourceScope scope, ResourceType type, ResourceUsage usage, ResourceDisplayType displayType)
        {
            Enumerate(IntPtr.Zero, scope, type, usage, displayType);
        }

        public IEnumerator GetEnumerator()
        {
            return names.GetEnumerator();
        }

        /// <summary>
        /// container is null for the top of the network, else a NETRESOURCE in the caller's buffer.
        /// </summary>
        private void Enumerate(IntPtr container, ResourceScope scope, ResourceType type, ResourceUsage usage, ResourceDisplayType displayType)
        {
            IntPtr handle;
            if (WNetOpenEnum(scope, type, usage, container, out handle) != NO_ERROR)
                return;
            IntPtr buffer = Marshal.AllocHGlobal(BUFFER_SIZE);
            try
            {
                int itemSize = Marshal.SizeOf(typeof(NETRESOURCE));
                while (true)
                {
                    int count = -1;
                    int size = BUFFER_SIZE;
                    // Ends on ERROR_NO_MORE_ITEMS, or on any failure.
                    if (WNetEnumResource(handle, ref count, buffer, ref size) != NO_ERROR)
                        break;
                    for (int i = 0; i < count; i++)
                    {
                        IntPtr item = new IntPtr(buffer.ToInt64() + i * itemSize);
                        NETRESOURCE res = (NETRESOURCE)Marshal.PtrToStructure(item, typeof(NETRESOURCE));
                        if (res.dwDisplayType == displayType)
                            names.Add(res.lpRemoteName);
                        if ((res.dwUsage & ResourceUsage.RESOURCEUSAGE_CONTAINER) == ResourceUsage.RESOURCEUSAGE_CONTAINER)
                            Enumerate(item, scope, type, usage, displayType);
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
                WNetCloseEnum(handle);
            }
        }
    }
}
