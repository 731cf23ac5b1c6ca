using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Folder found by resolving a path. It holds the same identifying fields as a folder list
    /// item, minus the flags and the path itself.
    /// </summary>
    public class ResolvePathResult : BaseResult
    {   
        /// <summary>
        /// Erstellt (yyy-MM-ddTHH:mm:ssZ)
        /// </summary>
        public string Created { get; set; }

        /// <summary>
        /// Geändert (yyy-MM-ddTHH:mm:ssZ)
        /// </summary>
        public string Modified { get; set; }

        /// <summary>
        /// Ordner Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Ordner ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// ID Vorgänger Ordner
        /// </summary>
        public Guid ParentFolderId { get; set; }

    }
}
