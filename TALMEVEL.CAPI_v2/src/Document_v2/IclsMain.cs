/*
 * Declares the document contract: two Upload overloads and UploadNewVersion return a Guid,
 * Download and ChangeDocType report success as a bool, and LastErrorString is read-only.
 */
using TALMEVEL.SQL.DomainModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Security.Policy;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using TALMEVEL.CAPI_v2;
using TALMEVEL.CAPI_v2.Document_v2;

namespace TALMEVEL.CAPI_v2.Document_v2
{
    public interface IclsMain
    {
        Guid Upload(TALMEVEL.SQL.DomainModel.Document uploadDoc);
        Guid Upload(string folderId, string docTypeId, string keyId, FileInfo uploadFile);
        Guid UploadNewVersion(TALMEVEL.SQL.DomainModel.Document doc);
        /// <summary>
        /// A caller who passes no version gets -1.
        /// </summary>
        bool Download(Guid fxDocId, string destFileName, int version = -1);
        bool ChangeDocType(Guid fxDocId, Guid fxDocTypeId);
        string LastErrorString { get; }       
    }
}
