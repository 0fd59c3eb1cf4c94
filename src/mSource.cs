namespace SecureDataEraser
{
    /// <summary>
    /// Edition of the running copy. Anything but reg applies WiperLib.Limitation.
    /// </summary>
    public enum regType
    {
        trial = 0,
        reg = 1
    }

    /// <summary>
    /// State of one row of the processing page. The values follow the image order of
    /// Processing's StatusImageList; TrialLimit shares the Canceled image.
    /// </summary>
    public enum eStatus
    {
        Wait = 0,
        Processing = 1,
        Error = 2,
        Canceled = 3,
        NotReady = 4,
        Finished = 5,
        Create = 6,
        Info = 7,
        FolderOk = 8,
        FolderErr = 9,
        TrialLimit = 10
    }

    /// <summary>
    /// One row of a wipe job: a file, a drive or an information line (Size -5).
    /// </summary>
    public class mSource
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public long Percent { get; set; }
        /// <summary>
        /// Bytes written so far, all passes counted.
        /// </summary>
        public long WipeSize { get; set; }
        public int Pase { get; set; }
        public int TotalPercent { get; set; }
        public eStatus Status { get; set; }
    }
}
