using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Describes the caller's default folder, including whether it is shared.
    /// </summary>
    public class DefaultFolderResult : BaseResult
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

        public bool IsShared { get; set; }
    }
}
