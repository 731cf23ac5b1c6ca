/*
 * Declares document-type operations: listing types and attributes, creating, renaming and deleting
 * types, and adding, renaming or removing attributes on a type, all keyed by Guid.
 */
using TALMEVEL.CAPI.Types;
using System;

namespace TALMEVEL.CAPI.DocType
{
    public interface IclsMain
    {
        FxListDocumentTypesResult ListAllDocsTypeIds();
        FxListAttributesResult ListAllAttributes();
        FxCreateDocumentTypeResult AddDocumentType(string name);
        bool DeleteDocumentType(Guid fxDocTypeId);
        bool ChangeDocumentTypeName(Guid fxDoxTypeId, string name);
        bool AddAttribute(Guid fxDocTypeId, Guid fxAttributeId, string name);
        bool RenameAttribute(Guid fxDocTypeId, Guid fxAttributeId, string name);
        bool RemoveAttribute(Guid fxDocTypeId, Guid fxAttributeId);
    }
}
