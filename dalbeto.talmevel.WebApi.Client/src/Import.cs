using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Wrapper for importing documents through the API.
    /// </summary>
    public static class Import
    {
        /// <summary>
        /// Erstellt aus einem PublicDoc eine endgültig in talmevel gespeicherte Datei an gewünschter Stelle
        /// </summary>
        /// <param name="id"></param>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static DocumentImportResult FromPublicDoc(string id, string folderId, string token)
        {
            // Both id and folderId are required. The result describes the document that the public
            // document produced.
            return ApiClient.DoRequest<DocumentImportResult>(new NameValueCollection
            {
                { "id", id },
                { "folderId", folderId }
            }, ApiFunctionUrls.ImportFromPublicDoc, token);
        }
    }
}
