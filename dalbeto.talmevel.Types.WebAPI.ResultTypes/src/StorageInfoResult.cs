namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Storage figures. DiskSpace and UsedDiskSpace are in megabytes, so free space is DiskSpace
    /// minus UsedDiskSpace; for example, 1024 minus 300 leaves 724 MB. Long is used so that large
    /// counts do not overflow.
    /// </summary>
    public class StorageInfoResult : BaseResult
    {

        /// <summary>
        /// Maximaler Megabyte Speicherplatz
        /// </summary>
        public long DiskSpace { get; set; }
        
        /// <summary>
        /// Belegter Megabyte Speicherplatz
        /// </summary>
        public long UsedDiskSpace { get; set; }
        
        /// <summary>
        /// Dokumentenanzahl
        /// </summary>
        public long DocumentCount { get; set; }
        
        /// <summary>
        /// Ordneranzahl
        /// </summary>
        public long FolderCount { get; set; }

    }
}
