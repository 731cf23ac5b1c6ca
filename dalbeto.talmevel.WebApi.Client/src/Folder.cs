using System;
using System.Collections.Specialized;
using System.Globalization;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Thin static wrappers over the folder endpoints: each method names its parameters, calls
    /// ApiClient.DoRequest with the session token and returns the typed result unchanged. Parameter
    /// names must match what the service expects.
    /// </summary>
    public static class Folder
    {
        /// <summary>
        /// Get Root Folder
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static DefaultFolderResult RootFolder(string token)
        {
            // No parameters are sent, so the session the token identifies decides which root
            // folder is returned.
            return ApiClient.DoRequest<DefaultFolderResult>(ApiFunctionUrls.FolderRootFolder, token);
        }

        /// <summary>
        /// FolderTree
        /// </summary>
        /// <param name="rootFolderName"></param>
        /// <param name="flat"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static FolderTreeResult FolderTree(string rootFolderName, bool flat, string token)
        {
            // bool.ToString() sends "True" or "False" with a capital first letter, so the service
            // has to accept that spelling. FolderTree, Create, SetFavourite and ListSharedFolders
            // all rely on it.
            return ApiClient.DoRequest<FolderTreeResult>(new NameValueCollection
            {
                {"rootFolderName", rootFolderName},
                {"flat", flat.ToString()}
            }, ApiFunctionUrls.FolderFolderTree, token);
        }

        /// <summary>
        /// FolderSelection
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListFoldersResult ListFolders(string folderId, string token)
        {
            // The summary above says FolderSelection, but this method lists the folders under
            // folderId.
            return ApiClient.DoRequest<ListFoldersResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderListFolders, token);
        }

        /// <summary>
        /// FolderSelection
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListFavouriteFoldersResult ListFavourite(string token)
        {
            // Takes no folder id, so the favourites returned are those of the session user.
            return ApiClient.DoRequest<ListFavouriteFoldersResult>(ApiFunctionUrls.FolderListFavourite, token);
        }

        /// <summary>
        /// DocumentSelection
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListDocumentsResult ListDocuments(string folderId, string token)
        {
            // Returns the documents of folderId, where ListFolders returns its subfolders. Both
            // send the same parameter name.
            return ApiClient.DoRequest<ListDocumentsResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderListDocuments, token);
        }

        /// <summary>
        /// Neuen Ordner anlegen
        /// </summary>
        /// <param name="parentFolderId"></param>
        /// <param name="name"></param>
        /// <param name="defaultDocTypeId"></param>
        /// <param name="isFav"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static CreateFolderResult Create(string parentFolderId, string name, string defaultDocTypeId, bool isFav, string token)
        {
            // All four values are sent together. A null parentFolderId or defaultDocTypeId is
            // passed on as given, and whether that means a default is up to the service.
            return ApiClient.DoRequest<CreateFolderResult>(new NameValueCollection
            {
                {"parentFolderId", parentFolderId},
                {"name", name},
                {"defaultDocTypeId", defaultDocTypeId},
                {"isFav", isFav.ToString()}
            }, ApiFunctionUrls.FolderCreate, token);
        }

        /// <summary>
        /// Folder umbenennen
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="name"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Rename(string folderId, string name, string token)
        {
            // Sends the new name as given, with no local check for empty or duplicate names.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"name", name}
            }, ApiFunctionUrls.FolderRename, token);
        }

        /// <summary>
        /// Folder löschen
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Delete(string folderId, string token)
        {
            // Deletes the folder on the service. The call returns only a BaseResult, so the caller
            // learns the outcome from that result.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderDelete, token);
        }

        /// <summary>
        /// Folder verschieben
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="targetFolderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult Move(string folderId, string targetFolderId, string token)
        {
            // Both ids are required. targetFolderId becomes the new parent of folderId.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"targetFolderId", targetFolderId}
            }, ApiFunctionUrls.FolderMove, token);
        }

        /// <summary>
        /// Get Folder Path
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static FolderPathResult Path(string folderId, string token)
        {
            // Looks up the path of a known folder id; ResolvePath below does the reverse.
            return ApiClient.DoRequest<FolderPathResult>(new NameValueCollection
            {
                 {"folderId", folderId}
            }, ApiFunctionUrls.FolderPath, token);
        }

        /// <summary>
        /// Resolve Virtual Path
        /// </summary>
        /// <param name="path"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ResolvePathResult ResolvePath(string path, string token)
        {
            // Takes a path string, where Path above takes an id. The path is sent exactly as
            // given.
            return ApiClient.DoRequest<ResolvePathResult>(new NameValueCollection
            {
                 {"path", path}
            }, ApiFunctionUrls.FolderResolvePath, token);
        }

        /// <summary>
        /// Berechtigung für User anlegen
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="userName"></param>
        /// <param name="rights"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [Obsolete("Please use AllowSid")]
        public static BaseResult Allow(string folderId, string userName, int rights, string token)
        {
            // rights is formatted with the invariant culture so the number reaches the service
            // without culture-specific characters. All the Allow and Deny methods follow this
            // rule.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"userName", userName},
                {"rights", rights.ToString(CultureInfo.InvariantCulture)}
            }, ApiFunctionUrls.FolderAllow, token);
        }

        /// <summary>
        /// Berechtigung für Gruppe anlegen
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="groupName"></param>
        /// <param name="rights"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [Obsolete("Please use AllowSid")]
        public static BaseResult AllowGroup(string folderId, string groupName, int rights, string token)
        {
            // Same as Allow, but the grant is made by group name instead of user name.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"groupName", groupName},
                {"rights", rights.ToString(CultureInfo.InvariantCulture)}
            }, ApiFunctionUrls.FolderAllowGroup, token);
        }

        /// <summary>
        /// Berechtigung für eine Sid anlegen
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="sid"></param>
        /// <param name="rights"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult AllowSid(string folderId, string sid, int rights, string token)
        {
            // The same grant made by sid, which the obsolete Allow and AllowGroup methods point
            // to.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"sid", sid},
                {"rights", rights.ToString(CultureInfo.InvariantCulture)}
            }, ApiFunctionUrls.FolderAllowSid, token);
        }

        /// <summary>
        /// Sends a whole acl string in one call. recursiveDepth tells the service how far down the
        /// tree to apply it.
        /// </summary>
        public static BaseResult AllowBulk(string folderId, string acl, int recursiveDepth, string token)
        {
            // recursiveDepth uses the current culture's ToString, unlike the rights value in the
            // methods around it.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"acl", acl},
                {"recursiveDepth", recursiveDepth.ToString()}
            }, ApiFunctionUrls.FolderAllowBulk, token);
        }

        /// <summary>
        /// Berechtigung für User verweigern
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="userName"></param>
        /// <param name="rights"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [Obsolete("Please use DenySid")]
        public static BaseResult Deny(string folderId, string userName, int rights, string token)
        {
            // Mirrors Allow but records a denial; the parameter set is the same.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"userName", userName},
                {"rights", rights.ToString(CultureInfo.InvariantCulture)}
            }, ApiFunctionUrls.FolderDeny, token);
        }

        /// <summary>
        /// Berechtigung für Gruppe verweigern
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="groupName"></param>
        /// <param name="rights"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        [Obsolete("Please use DenySid")]
        public static BaseResult DenyGroup(string folderId, string groupName, int rights, string token)
        {
            // Group variant of Deny. It is obsolete in favour of DenySid.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"groupName", groupName},
                {"rights", rights.ToString(CultureInfo.InvariantCulture)}
            }, ApiFunctionUrls.FolderDenyGroup, token);
        }

        /// <summary>
        /// Berechtigung für eine Sid verweigern
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="sid"></param>
        /// <param name="rights"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult DenySid(string folderId, string sid, int rights, string token)
        {
            // Sid variant of Deny, keeping the same folderId, sid and rights parameters.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"sid", sid},
                {"rights", rights.ToString(CultureInfo.InvariantCulture)}
            }, ApiFunctionUrls.FolderDenySid, token);
        }

        /// <summary>
        /// Versendung des Folders terminieren
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult RemoveShare(string folderId, string token)
        {
            // Ends the sharing of the folder; only the folder id is sent.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderRemoveShare, token);
        }

        /// <summary>
        /// Reads the folder's current permission list without changing it.
        /// </summary>
        public static FolderAclResult Acl(string folderId, string token)
        {
            // The permissions come back in FolderAclResult.
            return ApiClient.DoRequest<FolderAclResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderAcl, token);
        }

        /// <summary>
        /// Details zu Ordner liefern
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static FolderDetailsResult Details(string folderId, string token)
        {
            // Reads the folder's details without changing anything.
            return ApiClient.DoRequest<FolderDetailsResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderDetails, token);
        }

        /// <summary>
        /// Startet die rekursive Anwendung der aktuellen Berechtigungen von einem Ordner auf seine Sub-Ordner und Dokumente
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult ApplyAclRecursive(string folderId, string token)
        {
            // Asks the service to copy the folder's current permissions to its subfolders and
            // documents. Permission changes made earlier reach those items only through a call
            // like this.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId}
            }, ApiFunctionUrls.FolderApplyAclRecursive, token);
        }

        /// <summary>
        /// Änderung ob favorit
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="isFav"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult SetFavourite(string folderId, bool isFav, string token)
        {
            // isFav is sent as "True" or "False", the same form Create uses.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"isFav", isFav.ToString()}
            }, ApiFunctionUrls.FolderSetFavourite, token);
        }

        /// <summary>
        /// Änderung des Default DocType
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="docTypeId"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static BaseResult SetDefaultDocType(string folderId, string docTypeId, string token)
        {
            // Changes only the folder's default document type, nothing else about it.
            return ApiClient.DoRequest<BaseResult>(new NameValueCollection
            {
                {"folderId", folderId},
                {"docTypeId", docTypeId}
            }, ApiFunctionUrls.FolderSetDefaultDocType, token);
        }

        /// <summary>
        /// Fetch shared folder structure for sid from acl_share table
        /// </summary>
        /// <param name="sid"></param>
        /// <param name="rootFolderName"></param>
        /// <param name="flat"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static ListSharedFoldersResult ListSharedFolders(string sid, string rootFolderName, bool flat, string token)
        {
            // Unlike FolderTree, this also sends a sid, so the shared structure returned belongs
            // to that sid rather than to the caller.
            return ApiClient.DoRequest<ListSharedFoldersResult>(new NameValueCollection
            {
                {"sid", sid},
                {"rootFolderName", rootFolderName},
                {"flat", flat.ToString()}
            }, ApiFunctionUrls.FolderListSharedFolders, token);
        }
    }
}
