using System.Collections.Generic;
using System.IO;

namespace SecureDataEraser
{
    /// <summary>
    /// The files that the preview collected for a Files job.
    /// </summary>
    public static class SourceFiles
    {
        public static List<FileInfo> files = new List<FileInfo>();
    }

    /// <summary>
    /// The drive of a Disk job, its size and whether it is formatted at the end.
    /// </summary>
    public static class SourceDisk
    {
        public static DriveInfo drive;
        public static long Size;
        public static bool format;
    }

    /// <summary>
    /// The drive whose free space a Space job wipes.
    /// </summary>
    public static class SourceSpace
    {
        public static DriveInfo drive;
    }
}
