/*
 * Returns the Guid of an imported document, plus the BaseResult status fields.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class DocumentImportResult : BaseResult
    {
        public Guid DocumentId { get; set; }
    }
}
