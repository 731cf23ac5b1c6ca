/*
 * Declares document operations for shared listings, audit-proof marking, changing a document's
 * type and reading its access list.
 */
using TALMEVEL.CAPI.Types;
using System;

namespace TALMEVEL.CAPI.Document
{
    public interface IclsMain
    {

        FxListSharedDocumentsResult ListSharedDocs(string userName = "");
        FxBaseResult MarkAsAuditProof(Guid docId, DateTime auditProofUntil, bool isAuditProof);
        FxBaseResult ChangeDocType(Guid docId, Guid docTypeId);
        FxDocumentAcl GetDocumentACL(Guid id);
    }
}
