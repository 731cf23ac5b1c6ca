using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.XMLConfig;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using Api = dalbeto.talmevel.WebApi.Client;

namespace TALMEVEL.CAPI
{
    /// <summary>
    /// Facade over the cloud service. Owns the sub-APIs; its own folder, document and account calls
    /// go to the web API client like theirs: the current token is sent, a 401 with TokenInvalid
    /// logs in again and repeats the call once, any other answer than 200 is logged and shown in
    /// a dialog, and the answer is copied into the Fx types.
    /// </summary>
    public class clsMain : IclsMain
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Konstruktoren

        /// <summary>
        /// The v1 base URL comes from the appSetting "ApiBaseUrl" when it is set. portable needs
        /// nothing here: Auth and v2 read the Portable appSetting themselves.
        /// </summary>
        public clsMain(bool portable)
        {
            string baseUrl = ConfigurationManager.AppSettings["ApiBaseUrl"];
            if (!string.IsNullOrEmpty(baseUrl))
            {
                Api.ApiFunctionUrls.SetBaseUrl(new Uri(baseUrl));
            }
            Auth = new TALMEVEL.CAPI.Auth.clsMain(this);
            Contact = new TALMEVEL.CAPI.Contact.clsMain(this);
            DocType = new TALMEVEL.CAPI.DocType.clsMain(this);
            User = new TALMEVEL.CAPI.User.clsMain(this);
            Message = new TALMEVEL.CAPI.Message.clsMain(this);
            Document = new TALMEVEL.CAPI.Document.clsMain(this);
            Legal = new TALMEVEL.CAPI.Legal.clsMain(this);
            v2 = new CAPI_v2.clsMain();
        }

        #endregion

        #region Sub-APIs

        public TALMEVEL.CAPI.Contact.IclsMain Contact { get; }
        public TALMEVEL.CAPI.DocType.IclsMain DocType { get; }
        public TALMEVEL.CAPI.User.IclsMain User { get; }
        public TALMEVEL.CAPI.Message.IclsMain Message { get; }
        /// <summary>
        /// No key ring implementation exists; always null.
        /// </summary>
        public TALMEVEL.CAPI.KeyRing.IclsMain KeyRing { get; }
        public TALMEVEL.CAPI.Document.IclsMain Document { get; }
        public TALMEVEL.CAPI.Legal.IclsMain Legal { get; }
        public TALMEVEL.CAPI.Auth.IclsMain Auth { get; }
        public CAPI_v2.IclsMain v2 { get; }

        #endregion

        #region Verbindung und Konto

        public void ChangeLanguage(string langId)
        {
            Api.ApplicationInformation.Language = langId;
        }

        /// <summary>
        /// Proxy "0" = none, "1" = automatic, "2" = manual with IPAdress and Port, and with
        /// Username and the encrypted Password when UseAuthentication is "true".
        /// </summary>
        public bool ChangeProxy(Section secProxy)
        {
            try
            {
                string proxy = secProxy.GetSettingValue("Proxy", "1");
                Api.ApplicationSettings.WebProxy = null;
                Api.ApplicationSettings.Proxy = proxy == "0" ? Api.ApplicationSettings.ProxySettings.None : Api.ApplicationSettings.ProxySettings.Auto;
                if (proxy == "2")
                {
                    WebProxy webProxy = new WebProxy(secProxy.GetSettingValue("IPAdress", "").Trim(), int.Parse(secProxy.GetSettingValue("Port", "")));
                    if (secProxy.GetSettingValue("UseAuthentication", "false").ToLower() == "true")
                    {
                        webProxy.Credentials = new NetworkCredential(secProxy.GetSettingValue("Username", ""), Helpers.Decrypt(secProxy.GetSettingValue("Password", "")));
                    }
                    Api.ApplicationSettings.WebProxy = webProxy;
                    Api.ApplicationSettings.Proxy = Api.ApplicationSettings.ProxySettings.Userdefined;
                }
                return true;
            }
            catch (Exception ex)
            {
                log.Error("ChangeProxy(): " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// True when a server answers at the service's address through the current proxy settings,
        /// whatever it answers.
        /// </summary>
        public bool CheckForInternet()
        {
            try
            {
                WebRequest request = WebRequest.Create(Api.ApiFunctionUrls.BaseUrl);
                request.Timeout = Api.ApplicationSettings.HttpTimeout;
                if (Api.ApplicationSettings.Proxy == Api.ApplicationSettings.ProxySettings.None)
                    request.Proxy = null;
                else if (Api.ApplicationSettings.Proxy == Api.ApplicationSettings.ProxySettings.Userdefined)
                    request.Proxy = Api.ApplicationSettings.WebProxy;
                request.GetResponse().Close();
                return true;
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // The answer is closed too, else its connection stays taken.
                ex.Response.Close();
                return true;
            }
            catch (Exception ex)
            {
                log.Warn("CheckForInternet(): " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// The service is on when its version call answers 200.
        /// </summary>
        public bool CheckIsTalmevelOn()
        {
            try
            {
                ApiVersionResult result = Api.Info.Version();
                return result != null && result.Status == 200;
            }
            catch (Exception ex)
            {
                log.Warn("CheckIsTalmevelOn(): " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// While the terms are not accepted, the service answers with MustAcceptTacToContinue.
        /// </summary>
        public bool CheckIsTaCAccept()
        {
            UserDetailsResult result = Call(this, "CheckIsTaCAccept", t => Api.User.Details(t));
            return result == null || result.Error != ErrorCode.MustAcceptTacToContinue;
        }

        /// <summary>
        /// While the account data is incomplete, the service answers with
        /// MustCompleteAccountDataToContinue.
        /// </summary>
        public bool CheckAccountDataComplete()
        {
            UserDetailsResult result = Call(this, "CheckAccountDataComplete", t => Api.User.Details(t));
            return result == null || result.Error != ErrorCode.MustCompleteAccountDataToContinue;
        }

        /// <summary>
        /// The local folder for what others share (the DB upgrade to version 7 creates it).
        /// </summary>
        public string sharedRootFolderName => "My Community";

        public Guid sharedRootFolderId => new Guid("00000000-0000-0000-0000-000000000001");

        public FxUserDetailsResult GetUserDetails()
        {
            UserDetailsResult result = Call(this, "GetUserDetails", t => Api.User.Details(t), "DALSAVELCapiMsgDlg002Text");
            FxUserDetailsResult res = toFx<FxUserDetailsResult>(result);
            if (res.Status == 200)
            {
                res.FirstName = result.FirstName;
                res.LastName = result.LastName;
                res.UserName = result.UserName;
            }
            return res;
        }

        public FxStorageInfoResult GetUserStorageInfo()
        {
            StorageInfoResult result = Call(this, "GetUserStorageInfo", t => Api.User.StorageInfo(t), "DALSAVELCapiMsgDlg003Text");
            FxStorageInfoResult res = toFx<FxStorageInfoResult>(result);
            if (res.Status == 200)
            {
                res.DiskSpace = result.DiskSpace;
                res.UsedDiskSpace = result.UsedDiskSpace;
                res.DocumentCount = result.DocumentCount;
                res.FolderCount = result.FolderCount;
            }
            return res;
        }

        /// <summary>
        /// A change the service accepts is taken into the in-memory credentials and stored like a
        /// login's, so later logins use the new password.
        /// </summary>
        public bool SetUserPassword(string oldPassword, string newPassword)
        {
            if (Call(this, "SetUserPassword", t => Api.User.ChangePassword(oldPassword, newPassword, t), "DALSAVELCapiMsgDlg004Text")?.Status != 200)
            {
                return false;
            }
            dalsavelCredentials.Password = new System.Security.SecureString();
            Array.ForEach(newPassword.ToCharArray(), dalsavelCredentials.Password.AppendChar);
            ((TALMEVEL.CAPI.Auth.clsMain)Auth).writeCredentialsToDB();
            return true;
        }

        public FxFileFormatsResult GetFileFormats()
        {
            FileFormatsResult result = Call(this, "GetFileFormats", t => Api.Info.FileFormats(), "DALSAVELCapiMsgDlg006Text");
            FxFileFormatsResult res = toFx<FxFileFormatsResult>(result);
            if (res.Status == 200)
            {
                res.Supported = result.Supported.Select(x => new FxBaseFileFormatItem { Extension = x.Extension }).ToList();
                res.Forbidden = result.Forbidden.Select(x => new FxBaseFileFormatItem { Extension = x.Extension }).ToList();
            }
            return res;
        }

        public FxUserInfo GetUserInfo()
        {
            return new clsUserInfo().GetUserInfo(this);
        }

        /// <summary>
        /// Time of the last change in the cloud; DateTime.MinValue when it cannot be read.
        /// </summary>
        public DateTime GetLastChangeTime
        {
            get
            {
                UserChangeHistoryResult result = Call(this, "GetLastChangeTime", t => Api.User.UserChangeHistory(t));
                return (result?.Status == 200 ? toDate(result.LastChangeDocs) : null) ?? DateTime.MinValue;
            }
        }

        #endregion

        #region Ordner

        public bool CheckIsFoldertExists(Guid id)
        {
            return Call(this, "CheckIsFoldertExists", t => Api.Folder.Details(id.ToString(), t))?.Status == 200;
        }

        public FxFolder GetRootFolder()
        {
            DefaultFolderResult result = Call(this, "GetRootFolder", t => Api.Folder.RootFolder(t), "DALSAVELCapiMsgDlg009Text");
            FxFolder res = toFx<FxFolder>(result);
            if (res.Status == 200)
            {
                res.Id = result.Id;
                res.Name = result.Name;
                res.Path = "";
                res.Created = toDate(result.Created);
                res.Modified = toDate(result.Modified);
                res.IsShared = result.IsShared;
                res.IsRoot = true;
            }
            return res;
        }

        public FxFolder GetFolderDetails(Guid folderID)
        {
            FolderDetailsResult result = Call(this, "GetFolderDetails", t => Api.Folder.Details(folderID.ToString(), t), "DALSAVELCapiMsgDlg010Text");
            FxFolder res = toFx<FxFolder>(result);
            if (res.Status == 200)
            {
                fillFolder(res, result.Id, result.Name, result.Path, result.ParentFolderId, result.Created, result.Modified, result.DefaultDocTypeId, result.IsFav, result.IsShared);
            }
            return res;
        }

        /// <summary>
        /// All folders as one flat list, the root (no parent) included.
        /// </summary>
        public FxFolderList GetFolderTree(string rootFolderName = "")
        {
            FolderTreeResult result = Call(this, "GetFolderTree", t => Api.Folder.FolderTree(rootFolderName, true, t), "DALSAVELCapiMsgDlg011Text");
            FxFolderList res = toFx<FxFolderList>(result);
            if (res.Status == 200)
            {
                foreach (FolderTreeResult.Item item in result.Items)
                {
                    FxFolder folder = new FxFolder { Status = 200 };
                    fillFolder(folder, item.Id, item.Name, item.Path, item.ParentFolderId, item.Created, item.Modified, item.DefaultDocTypeId, item.IsFav, item.IsShared);
                    res.Items.Add(folder);
                }
            }
            return res;
        }

        public FxFolderTreeResult GetFolderTree(string rootFolderName, bool flat)
        {
            FolderTreeResult result = Call(this, "GetFolderTree", t => Api.Folder.FolderTree(rootFolderName, flat, t), "DALSAVELCapiMsgDlg011Text");
            FxFolderTreeResult res = toFx<FxFolderTreeResult>(result);
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(toFxTreeItem).ToList();
            }
            return res;
        }

        public FxDocumentList ListAllDocumentsInFolder(Guid id)
        {
            ListDocumentsResult result = Call(this, "ListAllDocumentsInFolder", t => Api.Folder.ListDocuments(id.ToString(), t), "DALSAVELCapiMsgDlg012Text");
            FxDocumentList res = toFx<FxDocumentList>(result);
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(x => toFxDocument(x)).ToList();
            }
            return res;
        }

        /// <summary>
        /// The new folder's id; Guid.Empty when it was not created.
        /// </summary>
        public Guid CreateFolder(Guid parentFolderId, string name)
        {
            CreateFolderResult result = Call(this, "CreateFolder", t => Api.Folder.Create(parentFolderId.ToString(), name, "", false, t), "DALSAVELCapiMsgDlg013Text");
            return result?.Status == 200 ? result.Id : Guid.Empty;
        }

        public bool MoveFolder(Guid folderId, Guid targetFolderId)
        {
            return Call(this, "MoveFolder", t => Api.Folder.Move(folderId.ToString(), targetFolderId.ToString(), t), "DALSAVELCapiMsgDlg014Text")?.Status == 200;
        }

        /// <summary>
        /// 0 = renamed; 2 = a folder of that name exists already (the caller undoes its local
        /// rename); 1 = any other failure.
        /// </summary>
        public int RenameFolder(Guid id, string name)
        {
            BaseResult result = Call(this, "RenameFolder", t => Api.Folder.Rename(id.ToString(), name, t));
            if (result?.Status == 200)
            {
                return 0;
            }
            if (result?.Error == ErrorCode.FolderExists)
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiWorkerGlobalRenameFolderFolderExists"), name), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                return 2;
            }
            showError("DALSAVELCapiMsgDlg015Text", result);
            return 1;
        }

        public bool DeleteFolder(Guid id)
        {
            return Call(this, "DeleteFolder", t => Api.Folder.Delete(id.ToString(), t), "DALSAVELCapiMsgDlg016Text")?.Status == 200;
        }

        /// <summary>
        /// The caller reports a failure itself, so no dialog is shown here.
        /// </summary>
        public FxResolvePathResult ResolvePath(string path)
        {
            ResolvePathResult result = Call(this, "ResolvePath", t => Api.Folder.ResolvePath(path, t));
            FxResolvePathResult res = toFx<FxResolvePathResult>(result);
            if (res.Status == 200)
            {
                res.Id = result.Id;
                res.Name = result.Name;
                res.ParentFolderId = result.ParentFolderId;
            }
            return res;
        }

        public bool SetDefaultDocType(Guid folderId, Guid docTypeId)
        {
            return Call(this, "SetDefaultDocType", t => Api.Folder.SetDefaultDocType(folderId.ToString(), docTypeId.ToString(), t), "DALSAVELCapiMsgDlg017Text")?.Status == 200;
        }

        public FxFolderAclResult GetFolderAcl(Guid folderId)
        {
            FolderAclResult result = Call(this, "GetFolderAcl", t => Api.Folder.Acl(folderId.ToString(), t), "DALSAVELCapiMsgDlg018Text");
            FxFolderAclResult res = toFx<FxFolderAclResult>(result);
            res.Items = new List<FxFolderAclResult.Item>();
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(x => new FxFolderAclResult.Item { SID = x.SID, Name = x.Name, Identifier = x.Identifier, Allowed = x.Allowed, Denied = x.Denied }).ToList();
            }
            return res;
        }

        /// <summary>
        /// The ACL goes to the service as the JSON array of its items.
        /// </summary>
        public bool AllowBulkFolder(Guid id, FxFolderAclResult acl, int recursiveDepth)
        {
            return Call(this, "AllowBulkFolder", t => Api.Folder.AllowBulk(id.ToString(), JsonConvert.SerializeObject(acl.Items), recursiveDepth, t), "DALSAVELCapiMsgDlg019Text")?.Status == 200;
        }

        public bool RemoveShareFolder(Guid id)
        {
            return Call(this, "RemoveShareFolder", t => Api.Folder.RemoveShare(id.ToString(), t), "DALSAVELCapiMsgDlg020Text")?.Status == 200;
        }

        public FxListFavouriteFoldersResult ListFavourite()
        {
            ListFavouriteFoldersResult result = Call(this, "ListFavourite", t => Api.Folder.ListFavourite(t), "DALSAVELCapiMsgDlg022Text");
            FxListFavouriteFoldersResult res = toFx<FxListFavouriteFoldersResult>(result);
            res.Items = new List<FxListFavouriteFoldersResult.Item>();
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(x => new FxListFavouriteFoldersResult.Item { Id = x.Id, Name = x.Name, Path = x.Path, ParentFolderId = x.ParentFolderId, Created = x.Created, Modified = x.Modified, DefaultDocTypeId = x.DefaultDocTypeId, IsFav = x.IsFav, IsShared = x.IsShared }).ToList();
            }
            return res;
        }

        public bool SetFavourite(Guid id, bool isFav)
        {
            return Call(this, "SetFavourite", t => Api.Folder.SetFavourite(id.ToString(), isFav, t), "DALSAVELCapiMsgDlg023Text")?.Status == 200;
        }

        #endregion

        #region Dokumente

        public FxDocumentList ListAllDocs()
        {
            ListAllDocumentsResult result = Call(this, "ListAllDocs", t => Api.Document.ListAllDocs(t), "DALSAVELCapiMsgDlg007Text");
            FxDocumentList res = toFx<FxDocumentList>(result);
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(x => toFxDocument(x)).ToList();
            }
            return res;
        }

        public FxDocumentList ListDeletedDocs()
        {
            ListDeletedDocumentsResult result = Call(this, "ListDeletedDocs", t => Api.Document.ListDeletedDocs(t), "DALSAVELCapiMsgDlg008Text");
            FxDocumentList res = toFx<FxDocumentList>(result);
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(x => toFxDocument(x)).ToList();
            }
            return res;
        }

        public bool CheckIsDocumentExists(Guid id)
        {
            return Call(this, "CheckIsDocumentExists", t => Api.Document.Details(id.ToString(), t))?.Status == 200;
        }

        public bool DeleteDocument(Guid id)
        {
            return Call(this, "DeleteDocument", t => Api.Document.Delete(id.ToString(), t), "DALSAVELCapiMsgDlg024Text")?.Status == 200;
        }

        public bool RestoreDocument(Guid id)
        {
            return Call(this, "RestoreDocument", t => Api.Document.RestoreFromDeleted(id.ToString(), t), "DALSAVELCapiMsgDlg025Text")?.Status == 200;
        }

        public bool MarkAsDeleted(Guid id)
        {
            return Call(this, "MarkAsDeleted", t => Api.Document.MarkAsDeleted(id.ToString(), t), "DALSAVELCapiMsgDlg026Text")?.Status == 200;
        }

        public bool RenameDocument(Guid id, string name)
        {
            return Call(this, "RenameDocument", t => Api.Document.Rename(id.ToString(), name, t), "DALSAVELCapiMsgDlg029Text")?.Status == 200;
        }

        public bool MoveDocument(Guid fxDocId, Guid targetFolderId)
        {
            return Call(this, "MoveDocument", t => Api.Document.Move(fxDocId.ToString(), targetFolderId.ToString(), t), "DALSAVELCapiMsgDlg030Text")?.Status == 200;
        }

        /// <summary>
        /// The attributes go to the service as the JSON array of their items ("" for none).
        /// </summary>
        public bool UpdateBulk(Guid id, string name, string description, List<FxDocumentAttribute> docAttributeList)
        {
            string attributes = docAttributeList == null ? "" : JsonConvert.SerializeObject(docAttributeList);
            return Call(this, "UpdateBulk", t => Api.Document.UpdateBulk(id.ToString(), name, description, attributes, t), "DALSAVELCapiMsgDlg036Text")?.Status == 200;
        }

        public bool AllowBulk(Guid id, FxDocumentAcl docACL, string comment = "")
        {
            return Call(this, "AllowBulk", t => Api.Document.AllowBulk(id.ToString(), JsonConvert.SerializeObject(docACL.Items), comment, t), "DALSAVELCapiMsgDlg052Text")?.Status == 200;
        }

        public FxDocument GetDocumentDetails(Guid fxDocID)
        {
            DocumentDetailsResult result = Call(this, "GetDocumentDetails", t => Api.Document.Details(fxDocID.ToString(), t), "DALSAVELCapiMsgDlg070Text");
            if (result?.Status != 200)
            {
                return toFx<FxDocument>(result);
            }
            FxDocument res = toFxDocument(result);
            res.VersionComment = result.VersionComment;
            res.Description = result.Description;
            res.Pages = result.Pages;
            res.Attributes = result.Attributes.Select(x => new FxDocumentAttribute { Id = x.Id, Name = x.Name, DataType = x.DataType, Value = x.Value, Length = x.Length, Rows = x.Rows }).ToList();
            return res;
        }

        public FxPublishDocumentResult PublishDocument(Guid id, bool isPublic)
        {
            PublishDocumentResult result = Call(this, "PublishDocument", t => Api.Document.Publisch(id.ToString(), isPublic, false, "", t), "DALSAVELCapiMsgDlg071Text");
            FxPublishDocumentResult res = toFx<FxPublishDocumentResult>(result);
            if (res.Status == 200)
            {
                res.PublicTALMEVELUrl = result.PublicUrl;
            }
            return res;
        }

        public bool RemoveShareDocument(Guid id)
        {
            return Call(this, "RemoveShareDocument", t => Api.Document.RemoveShare(id.ToString(), t), "DALSAVELCapiMsgDlg072Text")?.Status == 200;
        }

        public FxDocumentFindResult FindDocument(string keyWords, string folderId = "", bool includeShared = false)
        {
            DocumentFindResult result = Call(this, "FindDocument", t => Api.Document.Find(keyWords, folderId, includeShared, false, t), "DALSAVELCapiMsgDlg073Text");
            FxDocumentFindResult res = toFx<FxDocumentFindResult>(result);
            res.Items = new List<FxDocumentFindResult.Item>();
            if (res.Status == 200)
            {
                res.Items = result.Items.Select(x => new FxDocumentFindResult.Item
                {
                    DocumentId = x.DocumentId, DocumentName = x.DocumentName, DocumentTags = x.DocumentTags, FolderId = x.FolderId, FolderName = x.FolderName,
                    FolderPath = x.FolderPath, Created = x.Created, DocumentTypeId = x.DocumentTypeId, DocumentTypeName = x.DocumentTypeName, Score = x.Score,
                    DocumentOwner = x.DocumentOwner, DocumentOwnerSid = x.DocumentOwnerSid, CanRead = x.CanRead, CanReadWrite = x.CanReadWrite
                }).ToList();
            }
            return res;
        }

        public FxGetFileResult GetOCR(Guid id, int version = 0)
        {
            GetFileResult result = Call(this, "GetOCR", t => Api.Document.GetOcr(id.ToString(), version, t), "DALSAVELCapiMsgDlg074Text");
            FxGetFileResult res = toFx<FxGetFileResult>(result);
            res.FileName = result?.FileName;
            res.ContentLength = result?.ContentLength ?? 0;
            return res;
        }

        public FxGetFileDataResult GetOCRData(Guid id, int version = 0)
        {
            GetFileDataResult result = Call(this, "GetOCRData", t => Api.Document.GetOcrData(id.ToString(), version, t), "DALSAVELCapiMsgDlg075Text");
            FxGetFileDataResult res = toFx<FxGetFileDataResult>(result);
            res.Data = result?.Data;
            return res;
        }

        public FxGetFileResult GetSecureDoc(Guid id, string password, string fileName)
        {
            GetFileResult result = Call(this, "GetSecureDoc", t => Api.Document.GetSecureDoc(id.ToString(), password, fileName, t), "DALSAVELCapiMsgDlg076Text");
            FxGetFileResult res = toFx<FxGetFileResult>(result);
            res.FileName = result?.FileName;
            res.ContentLength = result?.ContentLength ?? 0;
            return res;
        }

        #endregion

        #region Hilfsfunktionen

        /// <summary>
        /// Sends call with the current token. A 401 with TokenInvalid logs in again and repeats the
        /// call once. Any other answer than 200 is logged and, given a msgKey, shown in a dialog.
        /// Exceptions are logged and give null, like no answer.
        /// </summary>
        internal static T Call<T>(IclsMain fxCapi, string name, Func<string, T> call, string msgKey = null) where T : BaseResult
        {
            log.Info(name + "()");
            T result = null;
            try
            {
                result = call(fxCapi.Auth.Token);
                if (result != null && result.Status == 401 && result.Error == ErrorCode.TokenInvalid && fxCapi.Auth.RequestToken())
                {
                    result = call(fxCapi.Auth.Token);
                }
                if (result != null && result.Status != 200)
                {
                    log.Error(string.Format("Fehler beim '{0}':\n {1} - {2}", name, result.Status.ToString(), result.StatusMsg));
                    if (msgKey != null)
                    {
                        showError(msgKey, result);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(name + "(): " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// The text of msgKey takes the status as {0} and the message as {1}.
        /// </summary>
        private static void showError(string msgKey, BaseResult result)
        {
            DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString(msgKey), result?.Status.ToString(), result?.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
        }

        /// <summary>
        /// A new Fx result carrying the answer's status, message and error; no answer gives the
        /// defaults (Status 0).
        /// </summary>
        internal static R toFx<R>(BaseResult result) where R : FxBaseResult, new()
        {
            R res = new R();
            if (result != null)
            {
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                res.Error = (FxErrorCode)(int)result.Error;
            }
            return res;
        }

        /// <summary>
        /// Service dates are strings; empty or unreadable ones give null.
        /// </summary>
        private static DateTime? toDate(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date) ? date : (DateTime?)null;
        }

        private static void fillFolder(FxFolder folder, Guid id, string name, string path, Guid parentFolderId, string created, string modified, Guid defaultDocTypeId, bool isFav, bool isShared)
        {
            folder.Id = id;
            folder.Name = name;
            folder.Path = path ?? "";
            folder.ParentFolderId = parentFolderId;
            folder.Created = toDate(created);
            folder.Modified = toDate(modified);
            folder.DefaultDocTypeId = defaultDocTypeId;
            folder.IsFav = isFav;
            folder.IsShared = isShared;
            folder.IsRoot = parentFolderId == Guid.Empty;
        }

        private static FxFolderTreeResult.Item toFxTreeItem(FolderTreeResult.Item item)
        {
            return new FxFolderTreeResult.Item
            {
                Id = item.Id, Name = item.Name, Path = item.Path ?? "", ParentFolderId = item.ParentFolderId, Created = toDate(item.Created), Modified = toDate(item.Modified),
                DefaultDocTypeId = item.DefaultDocTypeId, IsFav = item.IsFav, IsShared = item.IsShared, IsRoot = item.ParentFolderId == Guid.Empty,
                Items = (item.Items ?? new List<FolderTreeResult.Item>()).Select(toFxTreeItem).ToList()
            };
        }

        /// <summary>
        /// Takes a list item or a details answer (same field names). Modified is the time the
        /// file itself changed, as in Document.ListSharedDocs.
        /// </summary>
        private static FxDocument toFxDocument(dynamic item)
        {
            return new FxDocument
            {
                Status = 200, Id = item.Id, Name = item.Name, OrginalName = item.OriginalName, FolderId = item.FolderId, FolderName = item.FolderName,
                FolderPath = item.FolderPath ?? "", CanRead = item.CanRead, CanReadWrite = item.CanReadWrite, DocumentOwner = item.DocumentOwner,
                IsAuditProof = item.IsAuditProof, IsDeleted = item.IsDeleted, IsDownloadOnly = item.IsDownloadOnly, IsEncrypted = item.IsEncrypted,
                IsIndexed = item.IsIndexed, IsOwnDocument = item.IsOwnDocument, IsOffline = item.IsOffline, IsProcessed = item.IsProcessed,
                IsPublic = item.IsPublic, IsShared = item.IsShared, Version = item.Version, DocumentTypeId = item.DocumentTypeId,
                DocumentTypeName = item.DocumentTypeName, KeyName = item.KeyName, Size = item.Size, MimeType = item.MimeType,
                Created = toDate(item.Created), Modified = toDate(item.PhysicalFileChanged), AuditProofUntil = toDate(item.AuditProofUntil)
            };
        }

        #endregion
    }
}
