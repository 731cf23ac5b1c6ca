using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Class DocType
    /// </summary>
    public static class DocType
    {
        /// <summary>
        /// List document types.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ListDocumentTypesResult.</returns>
        public static ListDocumentTypesResult ListDocumentTypes(string token)
        {
            // Document types are listed without parameters; only the token scopes the result.
            return ApiClient.DoRequest<ListDocumentTypesResult>(ApiFunctionUrls.DocTypeListDocumentTypes, token);
        }

        /// <summary>
        /// Get document type.
        /// </summary>
        /// <param name="documentTypeId">id of document type.</param>
        /// <param name="token">The token.</param>
        /// <returns>DocumentTypeResult.</returns>
        public static DocumentTypeResult GetDocumentType(string documentTypeId, string token)
        {
            // The id is passed through as a string with no format check on the client.
            return ApiClient.DoRequest<DocumentTypeResult>(new NameValueCollection { { "documentTypeId", documentTypeId } }, ApiFunctionUrls.DocTypeGetDocumentType, token);
        }

        /// <summary>
        /// Deletes document type.
        /// </summary>
        /// <param name="documentTypeId">id of document type.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult DeleteDocumentType(string documentTypeId, string token)
        {
            // Deleting sends only the id, so what happens to documents or attributes linked to the
            // type is decided by the server.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "documentTypeId", documentTypeId } }, ApiFunctionUrls.DocTypeDeleteDocumentType, token);
        }

        /// <summary>
        /// Add document type.
        /// </summary>
        /// <param name="name">name of document type.</param>
        /// <param name="token">The token.</param>
        /// <returns>CreateDocumentTypeResult.</returns>
        public static CreateDocumentTypeResult AddDocumentType(string name, string token)
        {
            // Returns CreateDocumentTypeResult rather than BaseResult, so the caller can read the
            // result of the new type.
            return ApiClient.DoRequest<CreateDocumentTypeResult>(new NameValueCollection { { "name", name } }, ApiFunctionUrls.DocTypeAddDocumentType, token);
        }

        /// <summary>
        /// Change document type name.
        /// </summary>
        /// <param name="documentTypeId">The document id.</param>
        /// <param name="name">The new name.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult ChangeDocumentTypeName(string documentTypeId, string name, string token)
        {
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "documentTypeId", documentTypeId }, { "name", name } }, ApiFunctionUrls.DocTypeChangeDocumentTypeName, token);
        }

        /// <summary>
        /// List all attributes.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>ListAttributesResult.</returns>
        public static ListAttributesResult ListAttributes(string token)
        {
            // Lists all attributes, independent of any document type; these ids are used by
            // AddAttribute.
            return ApiClient.DoRequest<ListAttributesResult>(ApiFunctionUrls.DocTypeListAttributes, token);
        }

        /// <summary>
        /// Adds a attribute to document type.
        /// </summary>
        /// <param name="documentTypeId">The id of document type.</param>
        /// <param name="attributeId">id of attribute.</param>
        /// <param name="name">name of attribute.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult AddAttribute(string documentTypeId, string attributeId, string name, string token)
        {
            // Sends the attribute id together with a name, so an existing attribute can be
            // attached under the given name.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "documentTypeId", documentTypeId }, { "attributeId", attributeId }, { "name", name } }, ApiFunctionUrls.DocTypeAddAttribute, token);
        }

        /// <summary>
        /// Removes a attribute to document type.
        /// </summary>
        /// <param name="documentTypeId">The document type id.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RemoveAttribute(string documentTypeId, string attributeId, string token)
        {
            // Both ids are needed because the attribute is detached from this one document type.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "documentTypeId", documentTypeId }, { "attributeId", attributeId } }, ApiFunctionUrls.DocTypeRemoveAttribute, token);
        }

        /// <summary>
        /// Changes a attribute name.
        /// </summary>
        /// <param name="documentTypeId">The document type id.</param>
        /// <param name="attributeId">The attribute id.</param>
        /// <param name="name">The new name.</param>
        /// <param name="token">The token.</param>
        /// <returns>BaseResult.</returns>
        public static BaseResult RenameAttribute(string documentTypeId, string attributeId, string name, string token)
        {
            // Renames the attribute only within the given document type, using the same three keys
            // as AddAttribute.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection { { "documentTypeId", documentTypeId }, { "attributeId", attributeId }, { "name", name } }, ApiFunctionUrls.DocTypeRenameAttribute, token);
        }
    }
}
