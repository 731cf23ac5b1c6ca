/*
 * Defines the result objects of a client API. Each result type inherits an error code, a numeric
 * status and a status message from FxBaseResult, so callers check those before reading the
 * payload. List results nest their own Item classes. Some lists are created empty by a
 * constructor, and others stay null until they are assigned. Folder and document types clean up
 * paths when set: they drop a "Root/" prefix and turn slashes into backslashes. They also store
 * dates as UTC and report DateTime.MinValue as null, while several list items keep their dates as
 * raw strings.
 */
using System;
using System.Collections.Generic;

namespace TALMEVEL.CAPI.Types
{
    /// <summary>
    /// Every result type derives from this, so the error code and status travel with any payload.
    /// </summary>
    public class FxBaseResult
    {
        /// <summary>
        /// The class has no constructor, so on a new instance Status reads 0 and StatusMsg reads
        /// null until something assigns them. Nothing here keeps the three members consistent with
        /// each other.
        /// </summary>
        public FxErrorCode Error { get; set; }

        public int Status { get; set; }

        public string StatusMsg { get; set; }
    }


    /// <summary>
    /// Items starts as an empty list, so a result with no folders can be iterated without a null
    /// check.
    /// </summary>
    public class FxFolderTreeResult : FxBaseResult
    {
        public FxFolderTreeResult()
        {
            // The setter stays public, so a caller can still replace this list with null after
            // construction, and later iteration would then fail.
            Items = new List<Item>();
        }

        public List<Item> Items { get; set; }

        /// <summary>
        /// One node of a recursive folder tree; each node starts with an empty child list.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// _path stays null until Path is assigned. The getter returns the field as it is, with
            /// no null check.
            /// </summary>
            private string _path;
            /// <summary>
            /// Both date fields start at their default, DateTime.MinValue. The getters report that
            /// as null, so a new Item reads no dates until one is set.
            /// </summary>
            private DateTime _fxCreated;
            private DateTime _fxModified;

            public Item()
            {
                // Because every node builds its own list, a leaf has an empty Items rather than
                // null, and a recursive walk ends at leaves without a null test.
                Items = new List<Item>();
            }

            /// <summary>
            /// A stored value of DateTime.MinValue reads back as null, so a "no date" state
            /// survives the round trip.
            /// </summary>
            public DateTime? Created
            {
                // The comparison ignores Kind. A value equal to MinValue reads as null whether it
                // was stored as Utc or came from an Unspecified input that was relabelled.
                get { return _fxCreated == DateTime.MinValue ? null : (DateTime?) _fxCreated; }
                set
                {
                    // A null assignment is ignored and leaves the previous value in place; it does
                    // not clear the date.
                    if (value == null) return;
                    // Unspecified times are taken to be UTC and only relabelled, not shifted. For
                    // example 10:00 Unspecified becomes 10:00 Utc.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        _fxCreated = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                    }

                    // Local times are converted. For example 12:00 Local at UTC+2 is stored as
                    // 10:00 Utc.
                    if (value.Value.Kind == DateTimeKind.Local)
                    {
                        _fxCreated = value.Value.ToUniversalTime();
                    }

                    // The three Kind checks cover every DateTimeKind, so exactly one branch runs
                    // and the field is always UTC.
                    if (value.Value.Kind == DateTimeKind.Utc)
                    {
                        _fxCreated = value.Value;
                    }
                }
            }

            public Guid DefaultDocTypeId { get; set; }

            public Guid Id { get; set; }

            public bool IsFav { get; set; }

            public bool IsShared { get; set; }

            /// <summary>
            /// The children have the same Item type, so the tree can be any depth. Assigning null
            /// here replaces the empty list the constructor created.
            /// </summary>
            public List<Item> Items { get; set; }

            public DateTime? Modified
            {
                get { return _fxModified == DateTime.MinValue ? null : (DateTime?) _fxModified; }
                set
                {
                    // A null assignment leaves the previous Modified value unchanged.
                    if (value == null) return;
                    // Each check reads Kind from the incoming value, not from the field. After an
                    // Unspecified value is relabelled, the Local and Utc checks still see
                    // Unspecified and are skipped.
                    if (value.Value.Kind == DateTimeKind.Unspecified)
                    {
                        _fxModified = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                    }

                    if (value.Value.Kind == DateTimeKind.Local)
                    {
                        // ToUniversalTime applies the running machine's time zone rules for that
                        // date, so the stored instant depends on the system's offset, including
                        // daylight saving.
                        _fxModified = value.Value.ToUniversalTime();
                    }

                    if (value.Value.Kind == DateTimeKind.Utc)
                    {
                        _fxModified = value.Value;
                    }
                }
            }

            public string Name { get; set; }

            public Guid ParentFolderId { get; set; }

            /// <summary>
            /// The setter normalizes the path. "Root/A/B" is stored as "A\B", and "X/Y" as "X\Y".
            /// </summary>
            public string Path
            {
                get { return _path; }
                set
                {
                    // A null value throws on StartsWith, so a null path cannot be assigned.
                    _path = value;
                    // StartsWith is case-sensitive here, so "root/a" keeps its prefix and only has
                    // its slash converted, becoming "root\a". A bare "Root" with no slash is also
                    // kept.
                    if (_path.StartsWith("Root/"))
                    {
                        // Replace removes every "Root/" in the path, not only the leading one.
                        // "Root/Root/x" becomes "x".
                        _path = _path.Replace("Root/", "");
                    }

                    // This runs for every path, prefixed or not. Backslashes already present are
                    // left alone, so "A\B/C" becomes "A\B\C", and "Root/" alone becomes an empty
                    // string.
                    _path = _path.Replace("/", @"\");
                }
            }

            /// <summary>
            /// IsRoot is a separate flag. It is not derived from Path or ParentFolderId.
            /// </summary>
            public bool IsRoot { get; set; }
        }
    }

    /// <summary>
    /// Date is a plain DateTime with no normalization, so it keeps whatever Kind it was given and
    /// reads DateTime.MinValue when unset. TextIsHtml tells the reader how Text is meant to be
    /// shown.
    /// </summary>
    public class FxShowTacResult : FxBaseResult
    {
        public DateTime Date { get; set; }

        public string Id { get; set; }

        public string Text { get; set; }

        public bool TextIsHtml { get; set; }
    }

    /// <summary>
    /// Created is a string here, not a normalized date like the folder types use. KeyId is
    /// Guid.Empty until assigned.
    /// </summary>
    public class FxKeyDetailsResult : FxBaseResult
    {
        public string Created { get; set; }

        public bool IsDefaultKey { get; set; }

        public string KeyHint { get; set; }

        public Guid KeyId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// The exported key is a single string. No encoding or format is applied in this class.
    /// </summary>
    public class FxKeyExportResult : FxBaseResult
    {
        public string Data { get; set; }
    }

    /// <summary>
    /// Items has no initializer, so it is null until assigned, and callers must check for null
    /// before iterating.
    /// </summary>
    public class FxListKeysResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        /// <summary>
        /// The fields match FxKeyDetailsResult, but this is a distinct nested type without the
        /// status fields, so an entry cannot be used where the details result is expected.
        /// </summary>
        public class Item
        {
            public string Created { get; set; }

            public bool IsDefaultKey { get; set; }

            public string KeyHint { get; set; }

            public Guid KeyId { get; set; }

            public string Name { get; set; }
        }
    }

    /// <summary>
    /// This has the same field set as FxListContactRequestsResult.Item, but the two nested types
    /// are distinct. An item from one list cannot be added to the other's list without copying its
    /// fields.
    /// </summary>
    public class FxListPendingContactRequestsResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public string Created { get; set; }

            public string FirstName { get; set; }

            public Guid Id { get; set; }

            public string LastName { get; set; }

            public string Message { get; set; }

            public string UserName { get; set; }
        }
    }

    /// <summary>
    /// Items is null until assigned. The nested Item repeats the pending-request fields, and
    /// Created is again kept as a string.
    /// </summary>
    public class FxListContactRequestsResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public string Created { get; set; }

            public string FirstName { get; set; }

            public Guid Id { get; set; }

            public string LastName { get; set; }

            public string Message { get; set; }

            public string UserName { get; set; }
        }
    }

    /// <summary>
    /// Each member is identified only by SID and UserName strings. Items is null until assigned.
    /// </summary>
    public class FxListGroupMemberResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public string SID { get; set; }

            public string UserName { get; set; }
        }
    }

    /// <summary>
    /// Created is a string, as in the other contact types. Id is Guid.Empty until set.
    /// </summary>
    public class FxCreateContactGroupResult : FxBaseResult
    {
        public string Created { get; set; }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public string SID { get; set; }
    }

    /// <summary>
    /// The nested Item adds no members to FxBaseDocumentListItem. It gives this result its own
    /// element type, and Items is null until assigned.
    /// </summary>
    public class FxListSharedDocumentsResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item : FxBaseDocumentListItem
        {
            
        }
    }

    /// <summary>
    /// ContactStatus is an int kept as it arrives. Birthday, like the other personal fields, is a
    /// string and is not parsed.
    /// </summary>
    public class FxUserFindResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public string About { get; set; }

            public string Address { get; set; }

            public string Birthday { get; set; }

            public string CellPhone { get; set; }

            public string City { get; set; }

            public string CompanyName { get; set; }

            /// <summary>
            /// No enum or range check applies to this number, so any int can be stored.
            /// </summary>
            public int ContactStatus { get; set; }

            public string Country { get; set; }

            public string EmailAddress { get; set; }

            public string FirstName { get; set; }

            public bool IsTrusted { get; set; }

            public string LastName { get; set; }

            public string Province { get; set; }

            public string SID { get; set; }

            public string Telephone { get; set; }

            public string UserName { get; set; }

            public string ZipCode { get; set; }
        }
    }

    /// <summary>
    /// This returns the new document type's Id and Name alongside the status fields.
    /// </summary>
    public class FxCreateDocumentTypeResult : FxBaseResult
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}

namespace TALMEVEL.CAPI.Types
{
    /// <summary>
    /// A folder that is also a result, so a single-folder call returns error and status together
    /// with the data.
    /// </summary>
    public class FxFolder : FxBaseResult
    {
        /// <summary>
        /// These fields start as null and DateTime.MinValue, so Path, Created and Modified read
        /// null until assigned.
        /// </summary>
        private string _path;
        private DateTime _fxCreated;
        private DateTime _fxModified;
        public Guid Id { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// Same normalization as the folder tree items: the "Root/" prefix is dropped and slashes
        /// become backslashes. A null value throws.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set
            {
                _path = value;
                if (_path.StartsWith("Root/"))
                {
                    _path = _path.Replace("Root/", "");
                }

                _path = _path.Replace("/", @"\");
            }
        }

        public Guid ParentFolderId { get; set; }

        /// <summary>
        /// Reads null while unset or MinValue; a null assignment keeps the old value; stored values
        /// are always UTC.
        /// </summary>
        public DateTime? Created
        {
            get { return _fxCreated == DateTime.MinValue ? null : (DateTime?)_fxCreated; }
            set
            {
                if (value == null) return;
                if (value.Value.Kind == DateTimeKind.Unspecified)
                {
                    // Relabelling keeps the clock reading, so 08:30 Unspecified is stored as 08:30
                    // Utc.
                    _fxCreated = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                }

                if (value.Value.Kind == DateTimeKind.Local)
                {
                    _fxCreated = value.Value.ToUniversalTime();
                }

                if (value.Value.Kind == DateTimeKind.Utc)
                {
                    _fxCreated = value.Value;
                }
            }
        }

        /// <summary>
        /// Same UTC rules as Created. A null assignment is a no-op.
        /// </summary>
        public DateTime? Modified
        {
            get { return _fxModified == DateTime.MinValue ? null : (DateTime?)_fxModified; }
            set
            {
                if (value == null) return;
                if (value.Value.Kind == DateTimeKind.Unspecified)
                {
                    _fxModified = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                }

                if (value.Value.Kind == DateTimeKind.Local)
                {
                    _fxModified = value.Value.ToUniversalTime();
                }

                if (value.Value.Kind == DateTimeKind.Utc)
                {
                    _fxModified = value.Value;
                };
            }
        }

        public Guid DefaultDocTypeId { get; set; }

        public bool IsRoot { get; set; }

        public bool IsFav { get; set; }

        public bool IsShared { get; set; }

        /// <summary>
        /// SharedFrom exists only on this folder type, not on the folder tree items, and is stored
        /// as it is given.
        /// </summary>
        public string SharedFrom { get; set; }
    }

    /// <summary>
    /// Items holds FxDocTypeAttribute entries and is null until assigned, since there is no
    /// constructor.
    /// </summary>
    public class FxListAttributesResult : FxBaseResult
    {
        public List<FxDocTypeAttribute> Items { get; set; }
    }

    public class FxListContactDocumentsResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        // ReSharper disable once RedundantExtendsListEntry
        public class Item : FxBaseDocumentListItem
        {
            
        }
    }

    /// <summary>
    /// Unlike FxFolderTreeResult.Item, this nested Item has no constructor. Its child Items is null
    /// until assigned, so a recursive walk must test for null at each level.
    /// </summary>
    public class FxListFoldersSidResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public Guid Id { get; set; }

            public List<Item> Items { get; set; }

            public string Name { get; set; }

            public Guid ParentFolderId { get; set; }

            /// <summary>
            /// Unlike the tree items, this Path is stored exactly as received, with no Root/
            /// stripping or slash conversion.
            /// </summary>
            public string Path { get; set; }
        }
    }

    /// <summary>
    /// All four counters are 64-bit integers. No unit conversion or check that UsedDiskSpace stays
    /// within DiskSpace happens here.
    /// </summary>
    public class FxStorageInfoResult : FxBaseResult
    {
        public long DiskSpace { get; set; }

        public long DocumentCount { get; set; }

        public long FolderCount { get; set; }

        public long UsedDiskSpace { get; set; }
    }
        
    /// <summary>
    /// Ttl is an int and Token a plain string. Nothing here tracks when the token was issued or
    /// whether Ttl has run out.
    /// </summary>
    public class FxTokenResult : FxBaseResult
    {
        public string SID { get; set; }
        public string Token { get; set; }
        public int Ttl { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>
    /// Items holds FxDocument objects and starts empty. The nested Item subclass is not the element
    /// type of the list.
    /// </summary>
    public class FxDocumentList : FxBaseResult
    {
        public FxDocumentList()
        {
            Items = new List<FxDocument>();
        }

        public List<FxDocument> Items { get; set; }

        /// <summary>
        /// Item derives from FxDocument and adds nothing. Since FxDocument derives from
        /// FxBaseResult, every document in Items also carries its own Error and Status members.
        /// </summary>
        public class Item : FxDocument
        {
        }
    }

    public class FxFeatureInfoResult : FxBaseResult
    {
        public FxFeatureInfoResult()
        {
            // Both lists are created here, so a result with no features or feature sets reads as
            // two empty lists rather than null.
            FxFeatures = new List<FxFeatureItem>();
            FxFeatureSets = new List<FxFeatureSetItem>();
        }

        public List<FxFeatureItem> FxFeatures { get; set; }

        public List<FxFeatureSetItem> FxFeatureSets { get; set; }

        public class FxFeatureItem
        {
            public string Description { get; set; }

            public Guid Id { get; set; }

            /// <summary>
            /// IsUnlimited and Quantity are independent. When the flag is true, Quantity still
            /// holds whatever was assigned, and the class does not reconcile the two.
            /// </summary>
            public bool IsUnlimited { get; set; }

            public string Name { get; set; }

            public decimal Quantity { get; set; }
        }

        public class FxFeatureSetItem
        {
            public string Description { get; set; }

            public Guid Id { get; set; }

            /// <summary>
            /// Nothing limits how many sets in a list may have IsMainFeatureSet set to true.
            /// </summary>
            public bool IsMainFeatureSet { get; set; }

            public string Name { get; set; }
        }
    }

    /// <summary>
    /// Dates here are normalized DateTime values, while FxBaseDocumentListItem keeps the same dates
    /// as raw strings.
    /// </summary>
    public class FxDocument : FxBaseResult
    {
        private string _folderPath;
        private DateTime _fxCreated;
        private DateTime _fxModified;
        /// <summary>
        /// All three date fields start at DateTime.MinValue, so Created, Modified and
        /// AuditProofUntil read null on a new document.
        /// </summary>
        private DateTime _fxAuditProofUntil;

        public Guid Id { get; set; }

        public string Name { get; set; }
        public string OrginalName { get; set; }

        public Guid FolderId { get; set; }
        public string FolderName { get; set; }
        /// <summary>
        /// Normalized like folder paths: "Root/Docs/A" is stored as "Docs\A". A null value throws.
        /// </summary>
        public string FolderPath
        {
            get { return _folderPath; }
            set
            {
                _folderPath = value;
                // As with folder paths, the check is case-sensitive and needs the slash. "Root" on
                // its own stays "Root", while "Root/" becomes an empty string.
                if (_folderPath.StartsWith("Root/"))
                {
                    _folderPath = _folderPath.Replace("Root/", "");
                }

                _folderPath = _folderPath.Replace("/", @"\");
            }
        }

        /// <summary>
        /// CanRead and CanReadWrite are separate flags, and nothing here enforces that read-write
        /// access implies read access.
        /// </summary>
        public bool CanRead { get; set; }

        public bool CanReadWrite { get; set; }
        public string DocumentOwner { get; set; }

        public bool IsAuditProof { get; set; }

        public bool IsDeleted { get; set; }

        public bool IsDownloadOnly { get; set; }

        public bool IsEncrypted { get; set; }

        public bool IsIndexed { get; set; }

        public bool IsOwnDocument { get; set; }

        public bool IsOffline { get; set; }

        public bool IsProcessed { get; set; }

        public bool IsPublic { get; set; }

        public bool IsShared { get; set; }

        /// <summary>
        /// Version defaults to 0 until assigned.
        /// </summary>
        public int Version { get; set; }

        public string VersionComment { get; set; }

        public Guid DocumentTypeId { get; set; }

        public string DocumentTypeName { get; set; }

        public string KeyName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Attributes has no initializer, so it is null unless assigned. Each entry pairs an
        /// attribute definition with a string Value.
        /// </summary>
        public List<FxDocumentAttribute> Attributes { get; set; }

        public DateTime? Created
        {
            get { return _fxCreated == DateTime.MinValue ? null : (DateTime?)_fxCreated; }
            set
            {
                if (value == null) return;
                if (value.Value.Kind == DateTimeKind.Unspecified)
                {
                    _fxCreated = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                }

                if (value.Value.Kind == DateTimeKind.Local)
                {
                    // For example, 15:00 Local on a machine at UTC+1 is stored as 14:00 Utc.
                    _fxCreated = value.Value.ToUniversalTime();
                }

                if (value.Value.Kind == DateTimeKind.Utc)
                {
                    _fxCreated = value.Value;
                };
            }
        }

        public DateTime? Modified
        {
            get { return _fxModified == DateTime.MinValue ? null : (DateTime?)_fxModified; }
            set
            {
                if (value == null) return;
                if (value.Value.Kind == DateTimeKind.Unspecified)
                {
                    _fxModified = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                };

                if (value.Value.Kind == DateTimeKind.Local)
                {
                    _fxModified = value.Value.ToUniversalTime();
                };

                if (value.Value.Kind == DateTimeKind.Utc)
                {
                    _fxModified = value.Value;
                };
            }
        }

        /// <summary>
        /// Follows the same rules as Created and Modified: MinValue reads as null, null writes are
        /// ignored, and values are stored in UTC.
        /// </summary>
        public DateTime? AuditProofUntil
        {
            get { return _fxAuditProofUntil == DateTime.MinValue ? null : (DateTime?)_fxAuditProofUntil; }
            set
            {
                // A null write leaves an earlier audit date in place. Once this date has been set,
                // assigning null cannot clear it.
                if (value == null) return;
                if (value.Value.Kind == DateTimeKind.Unspecified)
                {
                    _fxAuditProofUntil = DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                };

                if (value.Value.Kind == DateTimeKind.Local)
                {
                    _fxAuditProofUntil = value.Value.ToUniversalTime();
                };

                if (value.Value.Kind == DateTimeKind.Utc)
                {
                    _fxAuditProofUntil = value.Value;
                };
            }
        }

        /// <summary>
        /// Size is a 64-bit count and Pages an int. Both stay 0 until set, and MimeType stays null.
        /// </summary>
        public long Size { get; set; }
        public int Pages { get; set; }
        public string MimeType { get; set; }
    }

    /// <summary>
    /// Items starts empty and holds FxFolder objects, so every entry carries its own status fields
    /// too.
    /// </summary>
    public class FxFolderList : FxBaseResult
    {
        public FxFolderList()
        {
            Items = new List<FxFolder>();
        }

        public List<FxFolder> Items { get; set; }

        /// <summary>
        /// Item adds nothing to FxFolder. It stands beside Items the same way FxDocumentList.Item
        /// does, without being the list's element type.
        /// </summary>
        public class Item : FxFolder
        {
        }
    }

    /// <summary>
    /// Items starts empty, so a document with no entries yields an empty list.
    /// </summary>
    public class FxDocumentAcl : FxBaseResult
    {
        public FxDocumentAcl()
        {
            Items = new List<Item>();
        }

        public List<Item> Items { get; set; }

        public class Item
        {
            /// <summary>
            /// Allowed and Denied are integers as received; their meaning is set by the service.
            /// </summary>
            public int Allowed { get; set; }

            /// <summary>
            /// Denied is stored independently of Allowed. No check here stops the same value from
            /// appearing in both.
            /// </summary>
            public int Denied { get; set; }

            public string Identifier { get; set; }

            public string Name { get; set; }

            public string SID { get; set; }
        }
    }

    /// <summary>
    /// Items is null until assigned. Each type carries its own attribute list, which is also null
    /// until set.
    /// </summary>
    public class FxListDocumentTypesResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public List<FxDocTypeAttribute> Attributes { get; set; }

            public Guid Id { get; set; }

            /// <summary>
            /// IsSystem is a plain flag. Nothing in this class stops a caller from changing it or
            /// the other members.
            /// </summary>
            public bool IsSystem { get; set; }

            public string Name { get; set; }
        }
    }

    /// <summary>
    /// Describes an attribute definition. FxDocumentAttribute has the same five members plus a
    /// string Value for one document.
    /// </summary>
    public class FxDocTypeAttribute
    {
        public int DataType { get; set; }

        public Guid Id { get; set; }

        public int Length { get; set; }

        public string Name { get; set; }

        public int Rows { get; set; }
    }
}

namespace TALMEVEL.CAPI.Types
{
    /// <summary>
    /// ContactCount is an int stored as it is given, and nothing counts or checks it against the
    /// contacts themselves. Created is a string.
    /// </summary>
    public class FxListContactGroupsResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public int ContactCount { get; set; }

            public string Created { get; set; }

            public Guid Id { get; set; }

            public string Name { get; set; }

            public bool SharingDocsWithGroup { get; set; }

            public string SID { get; set; }
        }
    }

    /// <summary>
    /// Both links are plain strings, and this class does not check their format.
    /// </summary>
    public class FxPublishDocumentResult : FxBaseResult
    {
        public string PublicDownloadUrl { get; set; }

        public string PublicTALMEVELUrl { get; set; }
    }

    /// <summary>
    /// The item fields match FxDocumentAcl.Item, but here Items is null until assigned rather than
    /// starting empty.
    /// </summary>
    public class FxFolderAclResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public int Allowed { get; set; }

            public int Denied { get; set; }

            public string Identifier { get; set; }

            public string Name { get; set; }

            public string SID { get; set; }
        }
    }

    /// <summary>
    /// Score is a float search rank. FolderPath is kept as a raw string, so it keeps any "Root/"
    /// prefix and forward slashes, unlike FxDocument.FolderPath.
    /// </summary>
    public class FxDocumentFindResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public bool CanRead { get; set; }

            public bool CanReadWrite { get; set; }

            public string Created { get; set; }

            public Guid DocumentId { get; set; }

            public string DocumentName { get; set; }

            public string DocumentOwner { get; set; }
            public string DocumentOwnerSid { get; set; }

            public string DocumentTags { get; set; }

            public Guid DocumentTypeId { get; set; }

            public string DocumentTypeName { get; set; }

            public Guid FolderId { get; set; }

            public string FolderName { get; set; }

            public string FolderPath { get; set; }

            public float Score { get; set; }
        }
    }
}

namespace TALMEVEL.CAPI.Types
{
    /// <summary>
    /// Both lists start empty and stay non-null unless a caller assigns null.
    /// </summary>
    public class FxFileFormatsResult : FxBaseResult
    {
        /// <summary>
        /// Both fields are initialized where they are declared, so the lists exist even though the
        /// class has no constructor.
        /// </summary>
        private List<FxBaseFileFormatItem> _forbiddenList = new List<FxBaseFileFormatItem>();
        private List<FxBaseFileFormatItem> _supportedList = new List<FxBaseFileFormatItem>();

        public List<FxBaseFileFormatItem> Forbidden
        {
            get { return _forbiddenList; }
            // Assigning null is accepted and makes Forbidden read null afterwards.
            set { _forbiddenList = value; }
        }

        public List<FxBaseFileFormatItem> Supported
        {
            get { return _supportedList; }
            set { _supportedList = value; }
        }

        /// <summary>
        /// Always returns true, whatever the Supported list contains.
        /// </summary>
        public bool DoNotCheckSupportedFiles => true;
    }

    public class FxGetFileDataResult : FxBaseResult
    {
        /// <summary>
        /// Data holds the whole file in memory as one byte array, and it is null until assigned.
        /// </summary>
        public byte[] Data { get; set; }
    }

    public class FxGetFileResult : FxBaseResult
    {
        /// <summary>
        /// This carries only the length and the file name, not the content.
        /// </summary>
        public long ContentLength { get; set; }

        public string FileName { get; set; }
    }

    /// <summary>
    /// Dates and Path are raw strings here, with no UTC conversion or path normalization, unlike
    /// FxFolder.
    /// </summary>
    public class FxListFavouriteFoldersResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public string Created { get; set; }

            public Guid DefaultDocTypeId { get; set; }

            public Guid Id { get; set; }

            public bool IsFav { get; set; }

            public bool IsShared { get; set; }

            public string Modified { get; set; }

            public string Name { get; set; }

            public Guid ParentFolderId { get; set; }

            public string Path { get; set; }
        }
    }

    /// <summary>
    /// Items is null until assigned. Each message summary keeps Created as a string.
    /// </summary>
    public class FxListMessagesResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public class Item
        {
            public string Created { get; set; }

            public Guid Id { get; set; }

            public bool IsRead { get; set; }

            public string SenderName { get; set; }

            public string Subject { get; set; }
        }
    }

    /// <summary>
    /// Storage figures are kept as preformatted strings, so they cannot be used in arithmetic as
    /// they are.
    /// </summary>
    public class FxUserInfo
    {
        /// <summary>
        /// FxUserInfo does not derive from FxBaseResult, so it carries no Error, Status or
        /// StatusMsg.
        /// </summary>
        public string FirstLastUserName { get; set; }

        public string Tarif { get; set; }

        public string SpeicherGesamt { get; set; }

        public string SpeicherGenutzt { get; set; }

        public string SpeicherGesamtGenutztInProzent { get; set; }

        public bool Versionierung { get; set; }

        /// <summary>
        /// The decimal and MaxUploadFileSizeString are set separately, and nothing keeps the two in
        /// step.
        /// </summary>
        public decimal MaxUploadFileSize { get; set; }

        public string MaxUploadFileSizeString { get; set; }

    }
}

namespace TALMEVEL.CAPI.Types
{
    public class FxListContactsResult : FxBaseResult
    {
        public List<Item> Items { get; set; }

        public FxListContactsResult()
        {
            // Items is created in the constructor, so a result with no contacts reads as an empty
            // list, as FxFolderTreeResult does.
            this.Items = new List<Item>();
        }

        public class Item
        {
            public string About { get; set; }

            public string Address { get; set; }

            public string Birthday { get; set; }

            public string CellPhone { get; set; }

            public string City { get; set; }

            public string CompanyName { get; set; }

            public string Country { get; set; }

            public string EmailAddress { get; set; }

            public string FirstName { get; set; }

            public int GroupCount { get; set; }

            public bool IsTrusted { get; set; }

            public string LastName { get; set; }

            public string Province { get; set; }

            /// <summary>
            /// SharesDocsWithMe and SharingDocsWithContact are independent flags, so either can be
            /// true without the other.
            /// </summary>
            public bool SharesDocsWithMe { get; set; }

            public bool SharingDocsWithContact { get; set; }

            public string SID { get; set; }

            public string Telephone { get; set; }

            public string UserName { get; set; }

            public string ZipCode { get; set; }
        }
    }

    /// <summary>
    /// MessageType and Created are strings stored as they are given. Unlike the list item, this
    /// result also includes Text.
    /// </summary>
    public class FxMessageResult : FxBaseResult
    {
        public string Created { get; set; }

        public Guid Id { get; set; }

        public bool IsRead { get; set; }

        public string MessageType { get; set; }

        public string SenderName { get; set; }

        public string Subject { get; set; }

        public string Text { get; set; }
    }

    public class FxUserDetailsResult : FxBaseResult
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string UserName { get; set; }
    }

    /// <summary>
    /// This holds only the resolved folder's Id, Name and parent. The path that was resolved is not
    /// kept.
    /// </summary>
    public class FxResolvePathResult : FxBaseResult
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid ParentFolderId { get; set; }
    }

    public class FxDocumentAttribute
    {
        public int DataType { get; set; }

        public Guid Id { get; set; }

        public int Length { get; set; }

        public string Name { get; set; }

        public int Rows { get; set; }

        /// <summary>
        /// Value is a string whatever DataType says, so callers must parse it according to DataType
        /// themselves.
        /// </summary>
        public string Value { get; set; }
    }
}
