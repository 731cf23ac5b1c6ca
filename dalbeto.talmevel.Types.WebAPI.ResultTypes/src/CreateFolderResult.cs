using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Result of creating a folder; ParentFolderId names the folder it was created in.
    /// </summary>
    public class CreateFolderResult : BaseResult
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
        /// Guid.Empty here is also the value that appears when no parent was set.
        /// </summary>
        public Guid ParentFolderId { get; set; }
    }
}
