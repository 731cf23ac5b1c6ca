/*
 * Holds one entry of a document listing as a plain mutable record. Identifiers are Guids, names
 * and timestamps are strings, and permission and state are separate flags. There is no validation
 * or logic.
 */
using System;

namespace TALMEVEL.CAPI.Types
{
    public class FxBaseDocumentListItem
    {
        /// <summary>
        /// Kept as a string, not a date, so no parsing or format check happens here.
        /// </summary>
        public string AuditProofUntil { get; set; }

        public bool CanRead { get; set; }

        /// <summary>
        /// Set independently of CanRead, and nothing here keeps the two flags consistent.
        /// </summary>
        public bool CanReadWrite { get; set; }

        public string Created { get; set; }

        public string DocumentOwner { get; set; }

        public string DocumentOwnerSid { get; set; }

        public Guid DocumentTypeId { get; set; }

        public string DocumentTypeName { get; set; }

        public Guid FolderId { get; set; }

        public string FolderName { get; set; }

        public string FolderPath { get; set; }

        public Guid Id { get; set; }

        public bool IsAuditProof { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsDownloadOnly { get; set; }

        public bool IsEncrypted { get; set; }

        public bool IsIndexed { get; set; }

        public bool IsOffline { get; set; }

        public bool IsOwnDocument { get; set; }

        public bool IsProcessed { get; set; }

        public bool IsPublic { get; set; }

        public bool IsShared { get; set; }

        public string KeyName { get; set; }

        public string MimeType { get; set; }

        public string Modified { get; set; }

        public string Name { get; set; }

        public string OriginalName { get; set; }

        public string PhysicalFileChanged { get; set; }

        /// <summary>
        /// A long, so sizes beyond the int range fit.
        /// </summary>
        public long Size { get; set; }

        public int Version { get; set; }
    }
}
