/*
 * Defines the item kinds and share directions, and a holder that pairs them with a document, a
 * folder or a contact id. Several constructors take result items from different listing calls and
 * copy their fields into new FxDocument or FxFolder objects, so the holder exposes the same two
 * types whichever call produced the data. Copying is skipped when an item's Id is Guid.Empty,
 * which leaves a default-valued object rather than null.
 */
using TALMEVEL.CAPI.Types;
using System;

namespace TALMEVEL.GUI.DocumentManager
{
    /// <summary>
    /// Kind of item the holder describes; the constructors store it as given and never derive it,
    /// so callers must pass the value that matches the data they supply.
    /// </summary>
    public enum TagType
    {
        Dummy,
        Root,
        Contact,
        Folder,
        Document,
        MySelf,
        MySelfFav,
        MySelfDalsavel
    }

    /// <summary>
    /// Stored unchanged by every constructor; nothing in this class reads or checks it.
    /// </summary>
    public enum ShareDirection
    {
        None,
        YouShare,
        ContactShare,
        PublicShare
    }

    /// <summary>
    /// Which properties are filled depends on the constructor used: the payload-free ones set dummy
    /// and optionally contactId, the document ones set fxDocument and canDownload, and the folder
    /// ones set fxFolder. Anything a constructor does not assign keeps its default of null or
    /// false.
    /// </summary>
    public class NodeTagItem
    {
        public TagType tagType { get; set; }

        public ShareDirection shareDirection { get; set; }
        public FxDocument fxDocument { get; set; }
        public FxFolder fxFolder { get; set; }
        public String contactId { get; set; }
        /// <summary>
        /// Set only by the two payload-free constructors; every other constructor leaves it false.
        /// </summary>
        public bool dummy { get; set; }
        /// <summary>
        /// Defaults to true in the document constructors but stays false for folder and
        /// payload-free holders, because they never assign it.
        /// </summary>
        public bool canDownload { get; set; }

        /// <summary>
        /// Builds a holder with no payload: document, folder and contact id all stay null.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, bool _dummy)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.dummy = _dummy;
        }

        /// <summary>
        /// Same as the payload-free form but also records a contact SID.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, string _sid, bool _dummy)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.contactId = _sid;
            this.dummy = _dummy;
        }
        /// <summary>
        /// Wraps an existing FxDocument as given; unlike the result-item constructors it sets no
        /// contact id and does not test the Id.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, FxDocument _fxDocument, bool _canDownload = true)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.fxDocument = _fxDocument;
            this.canDownload = _canDownload;
        }

        /// <summary>
        /// Converts an item from a contact-documents listing into a new FxDocument field by field,
        /// and records which contact it belongs to.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, string _contactId, FxListContactDocumentsResult.Item _fxDocument, bool _canDownload = true)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.contactId = _contactId;
            // Created before the Id test, so fxDocument is not null after this constructor even
            // when the item carries no Id.
            this.fxDocument = new FxDocument();
            this.canDownload = _canDownload;
            // An item whose Id is Guid.Empty is treated as carrying no data: nothing is copied and
            // every field of the new FxDocument keeps its default.
            if (_fxDocument.Id != Guid.Empty)
            {
                this.fxDocument.CanRead = _fxDocument.CanRead;
                this.fxDocument.CanReadWrite = _fxDocument.CanReadWrite;
                this.fxDocument.DocumentOwner = _fxDocument.DocumentOwner;
                this.fxDocument.DocumentTypeId = _fxDocument.DocumentTypeId;
                this.fxDocument.DocumentTypeName = _fxDocument.DocumentTypeName;
                this.fxDocument.FolderId = _fxDocument.FolderId;
                this.fxDocument.FolderName = _fxDocument.FolderName;
                this.fxDocument.FolderPath = _fxDocument.FolderPath;
                this.fxDocument.Id = _fxDocument.Id;
                this.fxDocument.IsAuditProof = _fxDocument.IsAuditProof;
                this.fxDocument.IsDeleted = _fxDocument.IsDeleted;
                this.fxDocument.IsDownloadOnly = _fxDocument.IsDownloadOnly;
                this.fxDocument.IsEncrypted = _fxDocument.IsEncrypted;
                this.fxDocument.IsIndexed = _fxDocument.IsIndexed;
                this.fxDocument.IsOffline = _fxDocument.IsOffline;
                this.fxDocument.IsOwnDocument = _fxDocument.IsOwnDocument;
                this.fxDocument.IsProcessed = _fxDocument.IsProcessed;
                this.fxDocument.IsPublic = _fxDocument.IsPublic;
                this.fxDocument.IsShared = _fxDocument.IsShared;
                this.fxDocument.KeyName = _fxDocument.KeyName;
                this.fxDocument.MimeType = _fxDocument.MimeType;
                this.fxDocument.Name = _fxDocument.Name;
                // The source property OriginalName is written to the target property OrginalName;
                // the two types use different names for it.
                this.fxDocument.OrginalName = _fxDocument.OriginalName;
                this.fxDocument.Size = _fxDocument.Size;
                this.fxDocument.Version = _fxDocument.Version;
            }
        }

        /// <summary>
        /// Same conversion as the contact-documents constructor, for an item from a
        /// shared-documents listing; both source types expose the same fields, so a field added to
        /// FxDocument has to be copied in both places.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, string _contactId, FxListSharedDocumentsResult.Item _fxDocument, bool _canDownload = true)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.contactId = _contactId;
            this.fxDocument = new FxDocument();
            this.canDownload = _canDownload;
            if(_fxDocument.Id != Guid.Empty)
            {
                this.fxDocument.CanRead = _fxDocument.CanRead;
                this.fxDocument.CanReadWrite = _fxDocument.CanReadWrite;
                this.fxDocument.DocumentOwner = _fxDocument.DocumentOwner;
                this.fxDocument.DocumentTypeId = _fxDocument.DocumentTypeId;
                this.fxDocument.DocumentTypeName = _fxDocument.DocumentTypeName;
                this.fxDocument.FolderId = _fxDocument.FolderId;
                this.fxDocument.FolderName = _fxDocument.FolderName;
                this.fxDocument.FolderPath = _fxDocument.FolderPath;
                this.fxDocument.Id = _fxDocument.Id;
                this.fxDocument.IsAuditProof = _fxDocument.IsAuditProof;
                this.fxDocument.IsDeleted = _fxDocument.IsDeleted;
                this.fxDocument.IsDownloadOnly = _fxDocument.IsDownloadOnly;
                this.fxDocument.IsEncrypted = _fxDocument.IsEncrypted;
                this.fxDocument.IsIndexed = _fxDocument.IsIndexed;
                this.fxDocument.IsOffline = _fxDocument.IsOffline;
                this.fxDocument.IsOwnDocument = _fxDocument.IsOwnDocument;
                this.fxDocument.IsProcessed = _fxDocument.IsProcessed;
                this.fxDocument.IsPublic = _fxDocument.IsPublic;
                this.fxDocument.IsShared = _fxDocument.IsShared;
                this.fxDocument.KeyName = _fxDocument.KeyName;
                this.fxDocument.MimeType = _fxDocument.MimeType;
                this.fxDocument.Name = _fxDocument.Name;
                this.fxDocument.OrginalName = _fxDocument.OriginalName;
                this.fxDocument.Size = _fxDocument.Size;
                this.fxDocument.Version = _fxDocument.Version;
            }
        }

        /// <summary>
        /// Wraps an existing FxFolder as given; canDownload and dummy stay false and no contact id
        /// is set.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, FxFolder _fxFolder)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.fxFolder = _fxFolder;
        }

        /// <summary>
        /// Copies a favourite-folders item into a new FxFolder, using the same Guid.Empty rule as
        /// the document constructors.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, FxListFavouriteFoldersResult.Item _fxFolder)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.fxFolder = new FxFolder();
            if (_fxFolder.Id != Guid.Empty)
            {
                this.fxFolder.Id = _fxFolder.Id;
                this.fxFolder.DefaultDocTypeId = _fxFolder.DefaultDocTypeId;
                this.fxFolder.IsFav = _fxFolder.IsFav;
                this.fxFolder.IsShared = _fxFolder.IsShared;
                this.fxFolder.Name = _fxFolder.Name;
                this.fxFolder.ParentFolderId = _fxFolder.ParentFolderId;
                this.fxFolder.Path = _fxFolder.Path;
            }
        }

        /// <summary>
        /// Same seven-field copy for an item from a folder-tree result; this and the
        /// favourite-folders version need to be kept in step.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, FxFolderTreeResult.Item _fxFolder)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.fxFolder = new FxFolder();
            if (_fxFolder.Id != Guid.Empty)
            {
                this.fxFolder.Id = _fxFolder.Id;
                this.fxFolder.DefaultDocTypeId = _fxFolder.DefaultDocTypeId;
                this.fxFolder.IsFav = _fxFolder.IsFav;
                this.fxFolder.IsShared = _fxFolder.IsShared;
                this.fxFolder.Name = _fxFolder.Name;
                this.fxFolder.ParentFolderId = _fxFolder.ParentFolderId;
                this.fxFolder.Path = _fxFolder.Path;
            }
        }

        /// <summary>
        /// Copies only Id, Name, ParentFolderId and Path, so DefaultDocTypeId, IsFav and IsShared
        /// keep their defaults on folders built from this result type.
        /// </summary>
        public NodeTagItem(TagType _tagType, ShareDirection _shareDirection, FxListFoldersSidResult.Item _fxFolder)
        {
            this.tagType = _tagType;
            this.shareDirection = _shareDirection;
            this.fxFolder = new FxFolder();
            if (_fxFolder.Id != Guid.Empty)
            {
                this.fxFolder.Id = _fxFolder.Id;
                this.fxFolder.Name = _fxFolder.Name;
                this.fxFolder.ParentFolderId = _fxFolder.ParentFolderId;
                this.fxFolder.Path = _fxFolder.Path;
            }
        }
    }
}
