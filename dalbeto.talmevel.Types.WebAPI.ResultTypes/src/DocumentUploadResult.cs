/*
 * Returns the Guid of an uploaded document, plus the BaseResult status fields.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentUploadResult : BaseResult
    {
        public Guid DocumentId { get; set; }
    }
}
