/*
 * Returns the Guid and name of a newly created document type, plus the BaseResult status.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class CreateDocumentTypeResult : BaseResult
    {

        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
