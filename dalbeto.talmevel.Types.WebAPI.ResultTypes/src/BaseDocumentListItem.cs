using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Shared shape of one document row, reused by several list results so that all of them
    /// serialize the same fields.
    /// </summary>
    public class BaseDocumentListItem
    {
        /// <summary>
        /// CanRead and CanReadWrite are separate flags; a client should check CanReadWrite before
        /// offering edits.
        /// </summary>
        public bool CanRead { get; set; }

        public bool CanReadWrite { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Created { get; set; }

        public Guid Id { get; set; }

        public bool IsDeleted { get; set; }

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

        /// <summary>
        /// Ist das Dokument als Offline-Dokument gespeichert?
        /// </summary>
        public bool IsOffline { get; set; }

        /// <summary>
        /// Audit Proof
        /// </summary>
        public bool IsAuditProof { get; set; }

        /// <summary>
        /// KeyName in deliver-API
        /// </summary>
        public string KeyName { get; set; }

        public string MimeType { get; set; }

        public string Name { get; set; }

        public string OriginalName { get; set; }

        /// <summary>
        /// Kept for clients still reading ParentFolderId; new code reads FolderId, which should
        /// carry the same folder.
        /// </summary>
        [Obsolete("Please use FolderId instead")]
        public Guid ParentFolderId { get; set; }

        public Guid FolderId { get; set; }

        public string FolderName { get; set; }

        public string FolderPath { get; set; }

        /// <summary>
        /// Size is a long so files of more than 2 GB still fit without overflow.
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// Version counts document versions and matches the Version field in the version history
        /// items.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// True wenn die SID des Erstellers gleich der SID des Aufrufers ist
        /// </summary>
        public bool IsOwnDocument { get; set; }

        /// <summary>
        /// Der Ersteller des Dokuments
        /// </summary>
        public string DocumentOwner { get; set; }

        /// <summary>
        /// Die SID des Erstellers des Dokuments
        /// </summary>
        public string DocumentOwnerSid { get; set; }

        public Guid DocumentTypeId { get; set; }

        public string DocumentTypeName { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Modified { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string PhysicalFileChanged { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string AuditProofUntil { get; set; }

        /// <summary>
        /// TRUE, wenn ein Dokument mit einem Passwort geschützt ist.
        /// BITTE BEACHTEN: Wird das Dokument über die API angefordert, so schützt
        /// IsProtected nicht den Zugriff auf das Dokument.
        /// </summary>
        public bool IsProtected { get; set; }

        /// <summary>
        /// IsPublicUntil only says that an expiry is set; PublicUntil holds the date itself as an
        /// ISO string, and without an expiry a document counts as public.
        /// </summary>
        public bool IsPublicUntil { get; set; }

        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string PublicUntil { get; set; }

    }
}
