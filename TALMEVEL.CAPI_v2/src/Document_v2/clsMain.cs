using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using static Newtonsoft.Json.JsonConvert;
using TALMEVEL.Localization;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.GUI.MsgDlg;

namespace TALMEVEL.CAPI_v2.Document_v2
{
    /// <summary>
    /// Document operations against the storage service. Each public method catches its own
    /// failures, logs them and reports only through its return value: false for the bool methods,
    /// Guid.Empty for the upload methods. Nothing is thrown to callers.
    /// </summary>
    public class clsMain : IclsMain
    {
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private TALMEVEL.CAPI_v2.IclsMain _foxCapiV2 = null;
        private string _lastErrorString = null;

        /// <summary>
        /// The given object supplies the Auth whose Token is read again on every request, so a
        /// token renewed during one call is used by later calls.
        /// </summary>
        public clsMain(TALMEVEL.CAPI_v2.IclsMain foxCapiV2)
        {
            _foxCapiV2 = foxCapiV2;
        }

        ~clsMain()
        { }

        public string LastErrorString
        {
            get
            {
                return _lastErrorString;
            }
        }

        public bool ChangeDocType(Guid fxDocId, Guid fxDocTypeId)
        {
            return changeDocType(fxDocId, fxDocTypeId);
        }

        public bool Download(Guid fxDocId, string destFileName, int version = -1)
        {
            return download(fxDocId, destFileName, version);
        }

        public Guid Upload(TALMEVEL.SQL.DomainModel.Document uploadDoc)
        {
            return upload(uploadDoc);
        }

        public Guid Upload(string folderId, string docTypeId, string keyId, FileInfo uploadFile)
        {
            return upload(folderId, docTypeId, keyId, uploadFile);
        }

        public Guid UploadNewVersion(TALMEVEL.SQL.DomainModel.Document doc)
        {
            return uploadNewVersion(doc);
        }



        // private methods
        private bool changeDocType(Guid fxDocId, Guid fxDocTypeId)
        {
            try
            {
                log.Info(String.Format("changeDocType({0}; Filename = {1}", fxDocId, fxDocTypeId));

                // Only the first entry of "response" is checked, and true means status 200 only. A
                // 401 here does not renew the token; it just gives false. If "response" is
                // missing, the exception is logged and false returned.
                JObject ret = ClientBase<Document>.Instance.ChangeDocType(fxDocId, fxDocTypeId, new JObject(), _foxCapiV2.Auth.Token);
                JObject result = (JObject)ret["response"][ 0 ];
                if (result != null)
                    return (int)result["status"] == 200;
            }
            catch (Exception ex)
            {
                log.Error(String.Format("downloadDoc(): Exception --> {0}", ex.Message.ToString()));
            }
            return false;
        }

        private bool download(Guid fxDocId, string destFileName, int version)
        {
            try
            {
                log.Info(String.Format("downloadDoc: FxDocId = {0}; Filename = {1}", fxDocId, destFileName));

                string action = WellKnownApiParameters.Parameter.Document.RequestUrl.Action.Download;
                    // A download takes two steps: ask the service for a URL, then fetch the file
                    // from that URL into destFileName.
                    JObject ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, new Guid(), new Guid(), fxDocId, version);
                try
                {
                    // A 401 with error 202105 counts as an expired token. One new token is
                    // requested and the request is repeated once; a second 401 is not retried. If
                    // the response has no "response" entries, the exception is logged here and the
                    // first response is used below.
                    if (ret != null && ret["response"].First["status"].ToString() == "401" && ret["response"].First["error"].ToString() == "202105")
                    {
                        log.Info("DownloadDoc: Token is invalid, requesting new one");
                        _foxCapiV2.Auth.RequestToken();
                        ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, new Guid(), new Guid(), fxDocId, version);
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }

                // A null URL means no usable result, so false is returned and no file is written.
                string strExistingUrl = ClientBase<Document>.Instance.GetResultFromResponse<string>(ret);
                if (strExistingUrl != null)
                {
                    FileInfo destFile = new FileInfo(destFileName);
                    return ClientBase<Document>.Instance.GetFile(strExistingUrl, destFile);
                }
            }
            catch (Exception ex)
            {
                log.Error(String.Format("downloadDoc(): Exception --> {0}", ex.Message.ToString()));
            }
            return false;
        }

        private Guid uploadNewVersion(TALMEVEL.SQL.DomainModel.Document uploadDoc)
        {
            Guid newDocVersionId = Guid.Empty;

            try
            {
                log.Info(String.Format("uploadDoc: Filename = {0}", uploadDoc.FullName));

                string action = WellKnownApiParameters.Parameter.Document.RequestUrl.Action.Version;
                // This request carries the existing FxDocId, whereas a first upload sends none. No
                // token renewal is tried on this path.
                JObject ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, new Guid(), uploadDoc.FxFolderId, uploadDoc.FxDocId, -1, -1, -1, uploadDoc.Name);
                string strExistingUrl = ClientBase<Document>.Instance.GetResultFromResponse<string>(ret);
                if (strExistingUrl != null)
                {
                    FileInfo uploadFile = new FileInfo(uploadDoc.FullName);
                    JObject jsonReturn = ClientBase<Document>.Instance.PostFile(strExistingUrl, uploadFile);
                    // The id is read from "result.DocumentId" only on status 200; any other status
                    // leaves Guid.Empty.
                    if(jsonReturn != null && (int)jsonReturn["status"] == 200)
                    {
                        newDocVersionId = new Guid(jsonReturn["result"]["DocumentId"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(String.Format("uploadDoc(): Exception --> {0}", ex.Message.ToString()));
            }
            return newDocVersionId;
        }

        private Guid upload(TALMEVEL.SQL.DomainModel.Document uploadDoc)
        {
            Guid newDocId = Guid.Empty;

            try
            {
                log.Info(String.Format("uploadDoc: Filename = {0}", uploadDoc.FullName));

                string action = WellKnownApiParameters.Parameter.Document.RequestUrl.Action.Upload;

                JObject ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, new Guid(), uploadDoc.FxFolderId, new Guid("00000000-0000-0000-0000-000000000000"), -1, -1, -1, uploadDoc.Name);
                try
                {
                    // Same one-time token renewal as in download.
                    if (ret != null && ret["response"].First["status"].ToString() == "401" && ret["response"].First["error"].ToString() == "202105")
                    {
                        log.Info("uploadDoc: Token is invalid, requesting new one");

                        _foxCapiV2.Auth.RequestToken();

                        ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, new Guid(), uploadDoc.FxFolderId, new Guid("00000000-0000-0000-0000-000000000000"), -1, -1, -1, uploadDoc.Name);
                    }
                    // check for rights to upload
                    if (ret != null && ret[ "response" ].First[ "status" ].ToString() == "401" && ret[ "response" ].First[ "error" ].ToString() == "201100")
                    {
                        // A 401 with error 201100 means the user lacks upload rights. The user
                        // gets a dialog and the case is logged, and the same response then goes on
                        // through the steps below. This check follows the renewal, so it sees the
                        // retried response.
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                            String.Format(DALSAVELLanguage.getString("DALSAVELCapi2UploadRightsMsgDlg001Text"), uploadDoc.FullName),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Error,
                            bCaptionResource: true,
                            bButtonTextResource: true);

                        log.Error("uploadDoc: No rights to upload " + uploadDoc.FullName + ".");
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }

                // Upload also takes two steps: get an upload URL, then post the file to it and
                // read the new document id from the reply.
                string strExistingUrl = ClientBase<Document>.Instance.GetResultFromResponse<string>(ret);
                if (strExistingUrl != null)
                {
                    FileInfo uploadFile = new FileInfo(uploadDoc.FullName);
                    JObject jsonReturn = ClientBase<Document>.Instance.PostFile(strExistingUrl, uploadFile);
                    if (jsonReturn != null && (int)jsonReturn["status"] == 200)
                    {
                        newDocId = new Guid(jsonReturn["result"]["DocumentId"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(String.Format("uploadDoc(): Exception --> {0}", ex.Message.ToString()));
            }
            return newDocId;
        }

        private Guid upload(string folderId, string docTypeId, string keyId, FileInfo uploadFile)
        {
            Guid newDocId = Guid.Empty;

            try
            {
                log.Info(String.Format("uploadDoc({0},{1},{2},{3})", folderId, docTypeId, keyId, uploadFile.FullName));

                Guid fFolderId = Guid.Empty;
                // A null or empty id string becomes Guid.Empty. A string that is not a valid Guid
                // throws FormatException, which the outer catch turns into a Guid.Empty return.
                if (!String.IsNullOrEmpty(folderId))
                    fFolderId = new Guid(folderId);

                Guid fDocTypeId = Guid.Empty;
                if (!String.IsNullOrEmpty(docTypeId))
                    fDocTypeId = new Guid(docTypeId);

                Guid fKeyDataId = Guid.Empty;
                if (!String.IsNullOrEmpty(keyId))
                    fKeyDataId = new Guid(keyId);

                string action = WellKnownApiParameters.Parameter.Document.RequestUrl.Action.Upload;

                // This overload also sends a document type and a key data id, and takes the file
                // name from uploadFile rather than from a Document record.
                JObject ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, fDocTypeId, fFolderId, new Guid("00000000-0000-0000-0000-000000000000"), -1, -1, -1, uploadFile.Name, fKeyDataId);
                try
                {
                    if (ret != null && ret["response"].First["status"].ToString() == "401" && ret["response"].First["error"].ToString() == "202105")
                    {
                        log.Info("uploadDoc: Token is invalid, requesting new one");

                        _foxCapiV2.Auth.RequestToken();

                        ret = ClientBase<Document>.Instance.RequestUrl(action, _foxCapiV2.Auth.Token, fDocTypeId, fFolderId, new Guid("00000000-0000-0000-0000-000000000000"), -1, -1, -1, uploadFile.Name, fKeyDataId);
                    }
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }

                string strExistingUrl = ClientBase<Document>.Instance.GetResultFromResponse<string>(ret);
                if (strExistingUrl != null)
                {
                    JObject jsonReturn = ClientBase<Document>.Instance.PostFile(strExistingUrl, uploadFile);
                    if (jsonReturn != null && (int)jsonReturn["status"] == 200)
                    {
                        newDocId = new Guid(jsonReturn["result"]["DocumentId"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(String.Format("uploadDoc(): Exception --> {0}", ex.Message.ToString()));
            }
            return newDocId;
        }
    }
}
