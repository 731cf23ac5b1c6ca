/*
 * Wraps document operations of the web API client (changing a document's type, setting audit-proof
 * state, listing shared documents and reading a document's ACL) behind the IclsMain interface.
 * Each public method only forwards to a private method, which calls the static client with the
 * token from the injected _fxCapi.Auth. If the call answers 401 with TokenInvalid, the method asks
 * Auth for a new token and repeats the call once. It then copies Status and StatusMsg into a
 * freshly created result object. Exceptions are logged and swallowed, so callers always receive a
 * result object and must check its Status.
 */
using System;
using System.Collections.Generic;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using System.Linq;
using System.Reflection;
using TALMEVEL.CAPI;

namespace TALMEVEL.CAPI.Document
{
	public class clsMain : IclsMain
	{

        /// <summary>
        /// Logger named after the declaring type, so log lines carry this class's full name.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Source of the auth token and of RequestToken for every call; it is assigned only in the
        /// constructor and dereferenced on each request.
        /// </summary>
        private TALMEVEL.CAPI.IclsMain _fxCapi;
		#region Konstruktoren/Destruktoren

        /// <summary>
        /// The passed instance must already have a usable Auth, since no method checks it for null.
        /// </summary>
        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            _fxCapi = fxCapi;
        }
		#endregion

        #region IclsMain Member

        /// <summary>
        /// An empty userName is passed to the client unchanged; this layer gives it no special
        /// meaning.
        /// </summary>
        public FxListSharedDocumentsResult ListSharedDocs(string userName = "")
        {
            return listSharedDocs(userName);
        }
    
        public FxBaseResult MarkAsAuditProof(System.Guid docId, DateTime auditProofUntil, bool isAuditProof)
        {
            return markAsAuditProof(docId, auditProofUntil, isAuditProof);
        }
        public FxBaseResult ChangeDocType(System.Guid docId, System.Guid docTypeId)
        {
            return changeDocType(docId, docTypeId);
        }

		#endregion

        #region IclsMain Member


        public FxDocumentAcl GetDocumentACL(Guid id)
        {
            return getDocumentACL(id);
        }

        #endregion

        #region Private Methoden

        /// <summary>
        /// A null reply from the client, on either attempt, returns the untouched default result.
        /// </summary>
        private FxBaseResult changeDocType(System.Guid docId, System.Guid docTypeId)
        {
            log.Info(string.Format("changeDocType({0},{1})", docId.ToString(), docTypeId.ToString()));
            FxBaseResult result = new FxBaseResult();
            try
            {
                var resultResult = dalbeto.talmevel.WebApi.Client.Document.ChangeDocType(docId.ToString(), docTypeId.ToString(), "", _fxCapi.Auth.Token);
                if (resultResult == null) return result;
                // Retry happens only for the exact pair 401 plus TokenInvalid. A 401 with another
                // error code, or a failed RequestToken, leaves the first reply in place, and its
                // status is copied out as is.
                if (resultResult.Status == 401 && resultResult.Error == dalbeto.talmevel.Types.WebAPI.ResultTypes.ErrorCode.TokenInvalid)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        // The retry reads _fxCapi.Auth.Token again, so it picks up the token that
                        // RequestToken just obtained.
                        resultResult = dalbeto.talmevel.WebApi.Client.Document.ChangeDocType(docId.ToString(), docTypeId.ToString(), "", _fxCapi.Auth.Token);
                        if (resultResult == null) return result;
                    }
                }
                result.Status = resultResult.Status;
                result.StatusMsg = resultResult.StatusMsg;
            }
            catch (Exception ex)
            {
                this.log.Error(ex.Message);
            }
            // Logged after the catch block, so it also runs when an exception left the result at
            // its defaults.
            log.Debug(string.Format("changeDocType - Return: {0}", result.Status));
            return result;
        }
        
        /// <summary>
        /// Follows the same call, retry and copy steps as changeDocType. The id goes to the client
        /// as a string, while auditProofUntil and isAuditProof are passed as their own types.
        /// </summary>
        private FxBaseResult markAsAuditProof(System.Guid docId, DateTime auditProofUntil, bool isAuditProof)
        {
            log.Info(string.Format("markAsAuditProof({0},{1},{2})", docId.ToString(), auditProofUntil.ToString(), isAuditProof.ToString()));
            FxBaseResult result = new FxBaseResult();
            try
            {
                var resultResult = dalbeto.talmevel.WebApi.Client.Document.MarkAsAuditProof(docId.ToString(), auditProofUntil, isAuditProof, _fxCapi.Auth.Token);
                if (resultResult == null) return result;
                if (resultResult.Status == 401 && resultResult.Error == dalbeto.talmevel.Types.WebAPI.ResultTypes.ErrorCode.TokenInvalid)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        resultResult = dalbeto.talmevel.WebApi.Client.Document.MarkAsAuditProof(docId.ToString(), auditProofUntil, isAuditProof, _fxCapi.Auth.Token);
                        if (resultResult == null) return result;
                    }
                }
                result.Status = resultResult.Status;
                result.StatusMsg = resultResult.StatusMsg;
            }
            catch (Exception ex)
            {
                this.log.Error(ex.Message);
            }
            log.Debug(string.Format("markAsAuditProof - Return: {0}", result.Status));
            return result;
        }
       
        /// <summary>
        /// Besides the status copy, this method builds the item list on success and shows an error
        /// dialog to the user on any other status.
        /// </summary>
        private FxListSharedDocumentsResult listSharedDocs(string userName = "")
        {
            log.Info(string.Format("listSharedDocs({0})", userName));
            FxListSharedDocumentsResult result = new FxListSharedDocumentsResult();

            try
            {
                var resultResult = dalbeto.talmevel.WebApi.Client.Document.ListSharedDocs(userName, "", _fxCapi.Auth.Token);
                // Returning here skips the error dialog, so a null reply gives the user no visible
                // message.
                if (resultResult == null) return result;
                if (resultResult.Status == 401 && resultResult.Error == dalbeto.talmevel.Types.WebAPI.ResultTypes.ErrorCode.TokenInvalid)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        resultResult = dalbeto.talmevel.WebApi.Client.Document.ListSharedDocs(userName, "", _fxCapi.Auth.Token);
                        if (resultResult == null) return result;
                    }
                }
                result.Status = resultResult.Status;
                result.StatusMsg = resultResult.StatusMsg;

                // Items is assigned a new list only on status 200. For example, a 403 reply leaves
                // Items as the result constructor set it and goes to the dialog branch.
                if (result.Status == 200)
                { 
                    result.Items = new List<FxListSharedDocumentsResult.Item>();
                    foreach (dalbeto.talmevel.Types.WebAPI.ResultTypes.ListSharedDocumentsResult.Item item in resultResult.Items)
                    {
                        FxListSharedDocumentsResult.Item newitem = new FxListSharedDocumentsResult.Item();
                        newitem.Id = item.Id;
                        newitem.Name = item.Name;
                        newitem.FolderId = item.FolderId;
                        newitem.FolderName = item.FolderName;
                        newitem.FolderPath = item.FolderPath;
                        newitem.IsDeleted = item.IsDeleted;
                        newitem.IsEncrypted = item.IsEncrypted;
                        newitem.IsProcessed = item.IsProcessed;
                        newitem.Created = item.Created;
                        // Modified is filled from the server's PhysicalFileChanged field, not from
                        // a field named Modified.
                        newitem.Modified = item.PhysicalFileChanged;
                        newitem.Version = item.Version;
                        newitem.DocumentTypeId = item.DocumentTypeId;
                        newitem.AuditProofUntil = item.AuditProofUntil;
                        newitem.CanRead = item.CanRead;
                        newitem.CanReadWrite = item.CanReadWrite;
                        newitem.DocumentOwner = item.DocumentOwner;
                        newitem.DocumentOwnerSid = item.DocumentOwnerSid;
                        newitem.DocumentTypeName = item.DocumentTypeName;
                        newitem.IsAuditProof = item.IsAuditProof;
                        newitem.IsIndexed = item.IsIndexed;
                        newitem.IsDownloadOnly = item.IsDownloadOnly;
                        newitem.IsPublic = item.IsPublic;
                        newitem.IsShared = item.IsShared;
                        newitem.IsOffline = item.IsOffline;
                        newitem.KeyName = item.KeyName;
                        newitem.OriginalName = item.OriginalName;

                        result.Items.Add(newitem);
                    }
                }
                else
                {
                    // On non-200, the status and message are logged first and then shown through a
                    // localized format string that takes them as its two arguments.
                    this.log.Error(string.Format("Fehler beim 'listSharedDocs':\n {0} - {1}", result.Status.ToString(), result.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg001Text"), result.Status.ToString(), result.StatusMsg),
                            TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }
            // Counts result.Items outside the try block, so this line runs on every path that
            // reaches the end of the method.
            log.Debug(string.Format("listSharedDocs - Return: Document Anzahl = {0}", result.Items.Count().ToString()));
            return result;
        }
      
        /// <summary>
        /// An empty Guid skips the web call entirely and returns a default FxDocumentAcl with no
        /// status set by this method.
        /// </summary>
        private FxDocumentAcl getDocumentACL(Guid id)
        {
            log.Debug("getDocumentACL(id)");
            FxDocumentAcl result = new FxDocumentAcl();
            try
            {
                if (id != Guid.Empty)
                {
                    // Unlike the other methods, the reply of this first call is not checked for
                    // null before Status is read. Only the retried reply is checked.
                    var resultResult = dalbeto.talmevel.WebApi.Client.Document.Acl(id.ToString(), _fxCapi.Auth.Token);
                    if (resultResult.Status == 401 && resultResult.Error == dalbeto.talmevel.Types.WebAPI.ResultTypes.ErrorCode.TokenInvalid)
                    {
                        if (_fxCapi.Auth.RequestToken())
                        {
                            resultResult = dalbeto.talmevel.WebApi.Client.Document.Acl(id.ToString(), _fxCapi.Auth.Token);
                            if (resultResult == null) return result;
                        }
                    }
                    result.Status = resultResult.Status;
                    result.StatusMsg = resultResult.StatusMsg;
                    if (result.Status == 200)
                    {
                        // Entries are appended to the Items collection the new FxDocumentAcl
                        // already holds; no list is created here. Each entry copies SID, Name,
                        // Identifier, Allowed and Denied one to one.
                        foreach (dalbeto.talmevel.Types.WebAPI.ResultTypes.DocumentAclResult.Item item in resultResult.Items)
                        {
                            FxDocumentAcl.Item newitem = new FxDocumentAcl.Item();
                            newitem.SID = item.SID;
                            newitem.Name = item.Name;
                            newitem.Identifier = item.Identifier;
                            newitem.Allowed = item.Allowed;
                            newitem.Denied = item.Denied;
                            result.Items.Add(newitem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex.Message);
            }
            // Logged at Info on every exit that reaches the end, including after an empty id or a
            // caught exception, so it does not confirm that an ACL was loaded.
            this.log.Info(string.Format("getDocumentACL(id = {0}) --> Return: ACL", id.ToString()));
            return result;
        }
        #endregion
    }
}
