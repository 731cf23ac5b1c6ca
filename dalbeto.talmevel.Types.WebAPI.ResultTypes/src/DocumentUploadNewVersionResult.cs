/*
 * Returns the document Guid and an int version number after a new version is uploaded.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentUploadNewVersionResult : BaseResult
    {
        public Guid DocumentId { get; set; }

        public int Version { get; set; }
    }
}
