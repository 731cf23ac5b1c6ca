using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class FolderDetailsResult : BaseResult
    {
        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Created { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Modified { get; set; }

        public string Name { get; set; }

        public Guid Id { get; set; }

        /// <summary>
        /// Guid.Empty is also the value seen when no parent was set.
        /// </summary>
        public Guid ParentFolderId { get; set; }

        /// <summary>
        /// Der Pfad zur aktuellen Ordnerlöcation aus Name und ID des Ordners bestehend.
        /// Ergebnis: "Name/c82a55fa-c133-40e3-83d3-2b4e14d8ecae/Name/58e08abd-1e9d-4df8-8b64-905b9f3c0755"
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Document type used by default for documents in this folder.
        /// </summary>
        public Guid DefaultDocTypeId { get; set; }

        public bool IsFav { get; set; }

        public bool IsShared { get; set; }
    }
}
