using System.Management;


namespace SecureDataEraser
{
    /// <summary>
    /// ResourceScope: Represents an enumeration of all network resources.
    /// </summary>
    public enum ResourceScope : int
    {
        /// <summary>
        /// Scope values are plain sequential numbers, not bit flags. They follow the Win32
        /// constants of the same names, so renumbering them breaks any exchange with those APIs.
        /// </summary>
        RESOURCE_CONNECTED = 0x00000001,
        RESOURCE_GLOBALNET = 0x00000002,
        RESOURCE_REMEMBERED = 0x00000003,
        RESOURCE_RECENT = 0x00000004,
        RESOURCE_CONTEXT = 0x00000005
    }

    /// <summary>
    /// ResourceType: Represents an enumeration of the network resource types.
    /// </summary>
    public enum ResourceType : int
    {
        RESOURCETYPE_ANY = 0x00000000,
        RESOURCETYPE_DISK = 0x00000001,
        RESOURCETYPE_PRINT = 0x00000002,
        RESOURCETYPE_RESERVED = 0x00000008
    }

    /// <summary>
    /// ResourceUsage: Represents an enumeration of the network resource usage types.
    /// </summary>
    public enum ResourceUsage : int
    {
        /// <summary>
        /// Usage values are bit flags and can be combined.
        /// </summary>
        RESOURCEUSAGE_CONNECTABLE = 0x00000001,
        RESOURCEUSAGE_CONTAINER = 0x00000002,
        RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
        RESOURCEUSAGE_SIBLING = 0x00000008,
        RESOURCEUSAGE_ATTACHED = 0x00000010,
        /// <summary>
        /// 0x01 | 0x02 | 0x10 = 0x13; NOLOCALDEVICE and SIBLING are not part of ALL.
        /// </summary>
        RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED),
    }

    /// <summary>
    /// ResourceDisplayType: Represents an enumeration of the resource display types.
    /// </summary>
    public enum ResourceDisplayType : int
    {
        RESOURCEDISPLAYTYPE_GENERIC = 0x00000000,
        RESOURCEDISPLAYTYPE_DOMAIN = 0x00000001,
        RESOURCEDISPLAYTYPE_SERVER = 0x00000002,
        RESOURCEDISPLAYTYPE_SHARE = 0x00000003,
        RESOURCEDISPLAYTYPE_FILE = 0x00000004,
        RESOURCEDISPLAYTYPE_GROUP = 0x00000005,
        RESOURCEDISPLAYTYPE_NETWORK = 0x00000006,
        RESOURCEDISPLAYTYPE_ROOT = 0x00000007,
        RESOURCEDISPLAYTYPE_SHAREADMIN = 0x00000008,
        RESOURCEDISPLAYTYPE_DIRECTORY = 0x00000009,
        RESOURCEDISPLAYTYPE_TREE = 0x0000000a,
        RESOURCEDISPLAYTYPE_NDSCONTAINER = 0x0000000b
    }

    public delegate void DeviceVolumeAction(int aMask);
}
