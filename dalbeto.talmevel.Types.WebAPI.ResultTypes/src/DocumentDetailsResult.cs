using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Ein detailiertes Objekt mit Informationen über ein Dokument.
    /// </summary>
    /// <example>
    /// <code>
    /// <![CDATA[
    /// Fehlercodes:
    ///     1707 = GET_DOCUMENT_FAILED
    /// ]]>
    /// </code>
    /// </example>
    public class DocumentDetailsResult : BaseResult
    {
        /// <summary>
        /// Metainformationen die in der Regel Teil der Volltextsuche sind.
        /// </summary>
        public List<DocumentAttribute> Attributes { get; set; }

        /// <summary>
        /// Access flags are the caller's rights on this document, not the owner's.
        /// </summary>
        public bool CanRead { get; set; }

        public bool CanReadWrite { get; set; }


        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Created { get; set; }

        public Guid Id { get; set; }

        /// <summary>
        /// Kept for older clients; it duplicates Id, so both should be filled with the same Guid.
        /// </summary>
        [Obsolete("Please use Id instead")]
        public Guid DocumentId { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Das Dokument darf nur heruntergeladen aber nicht betrachtet werden.
        /// </summary>
        public bool IsDownloadOnly { get; set; }

        public bool IsEncrypted { get; set; }

        public bool IsIndexed { get; set; }

        public bool IsProcessed { get; set; }

        /// <summary>
        /// Ist ein Dokument öffentlich, wenn PublicUntil = NULL oder das Verfallsdatum
        /// in der Zukunft liegt.
        /// </summary>
        public bool IsPublic { get; set; }

        public bool IsShared { get; set; }

        public bool IsOffline { get; set; }

        /// <summary>
        /// True bei einem elektronischen Beweisstück.
        /// </summary>
        public bool IsAuditProof { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string AuditProofUntil { get; set; }

        /// <summary>
        /// KeyName in deliver-API
        /// </summary>
        public string KeyName { get; set; }

        public string MimeType { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Modified { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string PhysicalFileChanged { get; set; }

        /// <summary>
        /// Voraussichtlicher Dateiname zum Zeitpunkt des Uploads.
        /// </summary>
        public string OriginalName { get; set; }

        [Obsolete("Please use FolderId instead")]
        public Guid ParentFolderId { get; set; }

        /// <summary>
        /// Kept for older clients; FolderName should carry the same folder name.
        /// </summary>
        [Obsolete("Please use Foldername instead")]
        public string ParentFolderName { get; set; }

        /// <summary>
        /// Die ID des Ordners.
        /// </summary>
        public Guid FolderId { get; set; }

        /// <summary>
        /// Der Name des Ordners.
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// Der Pfad zum Ordner aus zu große Tiefe gekappt.
        /// </summary>
        public string FolderPath { get; set; }

        /// <summary>
        /// Size in bytes as a long, so large files do not overflow.
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// Number of the current version; VersionComment belongs to that version.
        /// </summary>
        public int Version { get; set; }

        public string VersionComment { get; set; }

        /// <summary>
        /// True wenn die SID des Erstellers gleich der SID des Aufrufers ist
        /// </summary>
        public bool IsOwnDocument { get; set; }
        /// <summary>
        /// Der Ersteller des Dokuments.
        ///</summary>
        public string DocumentOwner { get; set; }

        /// <summary>
        /// DocumentTypeId and DocumentTypeName describe the type that the Attributes list belongs
        /// to.
        /// </summary>
        public Guid DocumentTypeId { get; set; }

        public string DocumentTypeName { get; set; }

        /// <summary>
        /// HTML oder plain text.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Knappe umrechung. Wird im Client zur anzeige in Speicheranforderungen verwendet.
        /// </summary>
        public int Pages { get; set; }

        /// <summary>
        /// TRUE, wenn ein Dokument mit einem Passwort geschützt ist.
        /// BITTE BEACHTEN: Wird das Dokument über die API angefordert, so schützt
        /// IsProtected nicht den Zugriff auf das Dokument.
        /// </summary>
        public bool IsProtected { get; set; }

        /// <summary>
        /// True wenn ein Ablaufdatum für das Dokument gesetzt ist.
        /// </summary>
        public bool IsPublicUntil { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string PublicUntil { get; set; }

        public DocumentDetailsResult()
        {
            // Attributes starts empty so a document without metadata serializes an empty list
            // rather than null.
            Attributes = new List<DocumentAttribute>();
        }
    }
}
