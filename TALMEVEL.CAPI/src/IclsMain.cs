/*
 * Declares the top-level cloud API: connectivity and account checks, proxy and language changes,
 * and access to the sub-APIs for contacts, document types, users, messages, key ring, documents,
 * legal terms, auth and a second API version. It also declares folder and document operations
 * keyed by Guid.
 */
using TALMEVEL.CAPI.Types;
using TALMEVEL.XMLConfig;
using System;
using System.Collections.Generic;

namespace TALMEVEL.CAPI
{
    public interface IclsMain
    {
        void ChangeLanguage(string langId);
        bool ChangeProxy(Section secProxy);
        bool CheckForInternet();
        /// <summary>
        /// Auth.requestToken calls this first and gives up with false, without any request, when it
        /// returns false.
        /// </summary>
        bool CheckIsTalmevelOn();
        bool CheckIsTaCAccept();
        string sharedRootFolderName { get; }
        Guid sharedRootFolderId { get; }
        bool CheckAccountDataComplete();
        TALMEVEL.CAPI.Contact.IclsMain Contact { get; }
        TALMEVEL.CAPI.DocType.IclsMain DocType { get; }
        TALMEVEL.CAPI.User.IclsMain User { get; }
        TALMEVEL.CAPI.Message.IclsMain Message { get; }
        TALMEVEL.CAPI.KeyRing.IclsMain KeyRing { get; }
        TALMEVEL.CAPI.Document.IclsMain Document { get; }
        TALMEVEL.CAPI.Legal.IclsMain Legal { get; }
        /// <summary>
        /// The auth implementation reads its own token back through this property in deleteToken.
        /// </summary>
        TALMEVEL.CAPI.Auth.IclsMain Auth { get; }
        /// <summary>
        /// After each successful first-version login, the auth implementation calls
        /// v2.Auth.RequestToken.
        /// </summary>
        CAPI_v2.IclsMain v2 { get; }


        FxUserDetailsResult GetUserDetails();
        FxStorageInfoResult GetUserStorageInfo();
        bool SetUserPassword(string oldPassword, string newPassword);
        FxFileFormatsResult GetFileFormats();
        FxUserInfo GetUserInfo();
        DateTime GetLastChangeTime { get; }
        FxDocumentList ListAllDocs();
        FxDocumentList ListDeletedDocs();
        bool CheckIsFoldertExists(Guid id);
        FxFolder GetRootFolder();
        FxFolder GetFolderDetails(Guid folderID);
        /// <summary>
        /// This overload takes only an optional root folder name and returns an FxFolderList; the
        /// overload below adds the flat flag and returns FxFolderTreeResult.
        /// </summary>
        FxFolderList GetFolderTree(string rootFolderName = "");
        FxFolderTreeResult GetFolderTree(string rootFolderName, bool flat);
        FxDocumentList ListAllDocumentsInFolder(Guid id);
        Guid CreateFolder(Guid parentFolderId, string name);
        bool MoveFolder(Guid folderId, Guid targetFolderId);
        int RenameFolder(Guid id, string name);
        bool DeleteFolder(Guid id);
        FxResolvePathResult ResolvePath(string path);
        bool SetDefaultDocType(Guid folderId, Guid docTypeId);
        FxFolderAclResult GetFolderAcl(Guid folderId);
        bool AllowBulkFolder(Guid id, FxFolderAclResult acl, int recursiveDepth);
        bool RemoveShareFolder(Guid id);
        FxListFavouriteFoldersResult ListFavourite();
        bool SetFavourite(Guid id, bool isFav);
        bool CheckIsDocumentExists(Guid id);
        bool DeleteDocument(Guid id);
        bool RestoreDocument(Guid id);
        bool MarkAsDeleted(Guid id);
        bool RenameDocument(Guid id, string name);
        bool MoveDocument(Guid fxDocId, Guid targetFolderId);
        bool UpdateBulk(Guid id, string name, string description, List<FxDocumentAttribute> docAttributeList);
        bool AllowBulk(Guid id, FxDocumentAcl docACL, string comment = "");
        FxDocument GetDocumentDetails(Guid fxDocID);
        FxPublishDocumentResult PublishDocument(Guid id, bool isPublic);
        bool RemoveShareDocument(Guid id);
        FxDocumentFindResult FindDocument(string keyWords, string folderId = "", bool includeShared = false);
        FxGetFileResult GetOCR(Guid id, int version = 0);
        FxGetFileDataResult GetOCRData(Guid id, int version = 0);
        FxGetFileResult GetSecureDoc(Guid id, string password, string fileName);
    }
}
