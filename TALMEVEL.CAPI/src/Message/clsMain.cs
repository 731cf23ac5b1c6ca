/*
 * Wraps the message calls of the web API client: sending, counting unread messages, listing,
 * fetching, marking as read or unread, and deleting. Each public method forwards to a private
 * worker, and every worker follows the same steps. It calls the client with the current token from
 * the shared IclsMain. When the answer is status 401 with error code 202105, it renews the token
 * once through RequestToken and retries. A 200 answer is mapped into an Fx type; any other status
 * is logged and shown in an error dialog. A null answer or any exception ends the call with the
 * default value, so callers get false, -1 or a plain result object rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TALMEVEL.CAPI.Types;
using dalbeto.talmevel.WebApi.Client;
using System.Reflection;
using log4net;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;

namespace TALMEVEL.CAPI.Message
{
    public class clsMain : IclsMain
    {
        #region local fields

        /// <summary>
        /// Shared CAPI object that provides Auth. Every request reads _fxCapi.Auth.Token at the
        /// moment it is sent, so a retry after RequestToken uses whatever token Auth then holds.
        /// </summary>
        private TALMEVEL.CAPI.IclsMain _fxCapi;
        /// <summary>
        /// log4net logger named after this class's type, found by reflection when the object is
        /// constructed.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion local fields

        #region constructor

        /// <summary>
        /// Only stores the reference and makes no call. A null fxCapi therefore surfaces later as a
        /// NullReferenceException inside a worker's try block, where it is logged and the default
        /// result is returned.
        /// </summary>
        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            _fxCapi = fxCapi;
        }

        #endregion constructor

        #region interface functions

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public bool Send(string userName, string subject, string message)
        {
            // The public methods only forward to the private workers below. Exceptions raised
            // inside the workers' try blocks are logged and swallowed there.
            return send(userName, subject, message);
        }

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public int UnreadMessageCount()
        {
            // Returns -1 when no count could be obtained, so callers must tell -1 apart from a
            // real count of 0.
            return unreadMessageCount();
        }

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public FxListMessagesResult ListMessages()
        {
            return listMessages();
        }

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public FxMessageResult GetMessage(Guid messageId)
        {
            return getMessage(messageId);
        }

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public bool MarkAsRead(Guid messageId)
        {
            return markAsRead(messageId);
        }

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public bool MarkAsUnread(Guid messageId)
        {
            return markAsUnread(messageId);
        }

        /// <see cref="TALMEVEL.CAPI.IMessage"/>
        public bool Delete(Guid messageId)
        {
            return delete(messageId);
        }

        #endregion interface functions

        #region functions


        /// <summary>
        /// Returns a new FxListMessagesResult. Status and StatusMsg are copied before the status
        /// check, so a failed call still carries the server's status. A null answer or an exception
        /// before that point leaves the object as constructed.
        /// </summary>
        private FxListMessagesResult listMessages()
        {
            log.Info("listMessages()");
            FxListMessagesResult fxListMessagesResult = new FxListMessagesResult();
            try
            {
                dalbeto.talmevel.Types.WebAPI.ResultTypes.ListMessagesResult lmr = dalbeto.talmevel.WebApi.Client.Message.ListMessages(_fxCapi.Auth.Token);
                if (lmr == null)
                {
                    return fxListMessagesResult;
                }

                // A 401 answer with error code 202105 triggers one token renewal and one retry. If
                // RequestToken returns false, or the retry fails again, that answer falls through
                // to the error branch below and is shown to the user. At most two client calls are
                // made.
                if (lmr.Status == 401 && (int)lmr.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        // The retry reads Auth.Token again instead of reusing a saved value, so
                        // the token left by RequestToken is the one sent.
                        lmr = dalbeto.talmevel.WebApi.Client.Message.ListMessages(_fxCapi.Auth.Token);
                        if (lmr == null)
                        {
                            return fxListMessagesResult;
                        }
                    }
                }

                fxListMessagesResult.Status = lmr.Status;
                fxListMessagesResult.StatusMsg = lmr.StatusMsg;

                if (fxListMessagesResult.Status == 200)
                {
                    log.Debug(String.Format("listMessages() Return: Anzahl = {0}"
                    , fxListMessagesResult.Items.Count().ToString()));

                    // Each server item is copied field by field, and only these five fields reach
                    // the caller. A field added to the server item must also be copied here to
                    // become visible.
                    fxListMessagesResult.Items = new List<FxListMessagesResult.Item>();
                    foreach (dalbeto.talmevel.Types.WebAPI.ResultTypes.ListMessagesResult.Item item in lmr.Items)
                    {
                        FxListMessagesResult.Item fxListMessagesItem = new FxListMessagesResult.Item();
                        fxListMessagesItem.Created = item.Created;
                        fxListMessagesItem.Id = item.Id;
                        fxListMessagesItem.IsRead = item.IsRead;
                        fxListMessagesItem.SenderName = item.SenderName;
                        fxListMessagesItem.Subject = item.Subject;

                        fxListMessagesResult.Items.Add(fxListMessagesItem);
                    }
                }
                else
                {
                    // Any non-200 status, including a 401 left after a failed renewal, is logged
                    // and then shown in an OK dialog with the error icon. The localized text is
                    // formatted with the status and StatusMsg as its two arguments, and the title
                    // falls back to an empty string when the template has no FullAppTitle.
                    log.Error(String.Format("Fehler beim 'listMessages':\n {0} - {1}"
                    , fxListMessagesResult.Status.ToString()
                    , fxListMessagesResult.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg065Text"),
                         fxListMessagesResult.Status.ToString(), fxListMessagesResult.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The result object is still returned with
                // whatever was filled in before the failure.
                log.Error(ex.Message.ToString());
            }

            return fxListMessagesResult;
        }


        /// <summary>
        /// On success only the message fields are copied. Unlike listMessages, the server's Status
        /// and StatusMsg are not stored in fxMsgRes, so the status is visible only in the log and
        /// the dialog.
        /// </summary>
        private FxMessageResult getMessage(Guid messageId)
        {
            log.Info(String.Format("getMessage({0})"
            , messageId.ToString()));

            FxMessageResult fxMsgRes = new FxMessageResult();

            try
            {
                // The Guid is sent in its default Guid.ToString() form, with hyphens and no
                // braces.
                dalbeto.talmevel.Types.WebAPI.ResultTypes.MessageResult mr = dalbeto.talmevel.WebApi.Client.Message.GetMessage(messageId.ToString(), _fxCapi.Auth.Token);
                if (mr == null)
                {
                    return fxMsgRes;
                }

                if (mr.Status == 401 && (int)mr.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        mr = dalbeto.talmevel.WebApi.Client.Message.GetMessage(messageId.ToString(), _fxCapi.Auth.Token);
                        if (mr == null)
                        {
                            return fxMsgRes;
                        }
                    }
                }

                if (mr.Status == 200)
                {

                    fxMsgRes.Created = mr.Created;
                    fxMsgRes.Id = mr.Id;
                    fxMsgRes.IsRead = mr.IsRead;
                    fxMsgRes.MessageType = mr.MessageType;
                    fxMsgRes.SenderName = mr.SenderName;
                    fxMsgRes.Subject = mr.Subject;
                    fxMsgRes.Text = mr.Text;
                }
                else
                {
                    log.Error(String.Format("Fehler beim 'getMessage':\n {0} - {1}"
                    , mr.Status.ToString()
                    , mr.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg066Text"),
                         mr.Status.ToString(), mr.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return fxMsgRes;
        }


        /// <summary>
        /// Returns true only when the server answered 200. A null answer, a failed renewal, any
        /// other status and any exception all give false.
        /// </summary>
        private bool delete(Guid messageId)
        {
            log.Info(String.Format("delete({0})"
            , messageId.ToString()));

            bool bMarkAsUnread = false;

            try
            {
                dalbeto.talmevel.Types.WebAPI.ResultTypes.BaseResult br = dalbeto.talmevel.WebApi.Client.Message.Delete(messageId.ToString(), _fxCapi.Auth.Token);
                if (br == null)
                {
                    return bMarkAsUnread;
                }

                if (br.Status == 401 && (int)br.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        br = dalbeto.talmevel.WebApi.Client.Message.Delete(messageId.ToString(), _fxCapi.Auth.Token);
                        if (br == null)
                        {
                            return bMarkAsUnread;
                        }
                    }
                }

                if (br.Status == 200)
                {
                    bMarkAsUnread = true;
                }
                else
                {
                    log.Error(String.Format("Fehler beim 'delete':\n {0} - {1}"
                    , br.Status.ToString()
                    , br.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg069Text"),
                         br.Status.ToString(), br.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return bMarkAsUnread;
        }


        /// <summary>
        /// Follows the same flow as delete but against the MarkAsUnread endpoint, with its own
        /// localized error text. True means the server accepted the change with status 200.
        /// </summary>
        private bool markAsUnread(Guid messageId)
        {
            log.Info(String.Format("markAsUnread({0})"
            , messageId.ToString()));

            bool bMarkAsUnread = false;

            try
            {
                dalbeto.talmevel.Types.WebAPI.ResultTypes.BaseResult br = dalbeto.talmevel.WebApi.Client.Message.MarkAsUnread(messageId.ToString(), _fxCapi.Auth.Token);
                if (br == null)
                {
                    return bMarkAsUnread;
                }

                if (br.Status == 401 && (int)br.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        br = dalbeto.talmevel.WebApi.Client.Message.MarkAsUnread(messageId.ToString(), _fxCapi.Auth.Token);
                        if (br == null)
                        {
                            return bMarkAsUnread;
                        }
                    }
                }

                if (br.Status == 200)
                {
                    bMarkAsUnread = true;
                }
                else
                {
                    log.Error(String.Format("Fehler beim 'markAsUnread':\n {0} - {1}"
                    , br.Status.ToString()
                    , br.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg068Text"),
                         br.Status.ToString(), br.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return bMarkAsUnread;
        }

        /// <summary>
        /// Same flow again for MarkAsRead, returning true only on a 200 answer.
        /// </summary>
        private bool markAsRead(Guid messageId)
        {
            log.Info(String.Format("markAsRead({0})"
            , messageId.ToString()));

            bool bMarkAsRead = false;

            try
            {
                dalbeto.talmevel.Types.WebAPI.ResultTypes.BaseResult br = dalbeto.talmevel.WebApi.Client.Message.MarkAsRead(messageId.ToString(), _fxCapi.Auth.Token);
                if (br == null)
                {
                    return bMarkAsRead;
                }

                if (br.Status == 401 && (int)br.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        br = dalbeto.talmevel.WebApi.Client.Message.MarkAsRead(messageId.ToString(), _fxCapi.Auth.Token);
                        if (br == null)
                        {
                            return bMarkAsRead;
                        }
                    }
                }

                if (br.Status == 200)
                {
                    bMarkAsRead = true;
                }
                else
                {
                    log.Error(String.Format("Fehler beim 'markAsRead':\n {0} - {1}"
                    , br.Status.ToString()
                    , br.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg067Text"),
                         br.Status.ToString(), br.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return bMarkAsRead;
        }

        /// <summary>
        /// The value -1 means no count was obtained. It stays when the status is not 200 or an
        /// exception occurs, and the final debug line then logs -1. A null answer returns -1 before
        /// that log line.
        /// </summary>
        private int unreadMessageCount()
        {
            log.Info("unreadMessageCount");

            int unreadMessageCount = -1;



            try
            {
                dalbeto.talmevel.Types.WebAPI.ResultTypes.UnreadMessageCountResult umc = dalbeto.talmevel.WebApi.Client.Message.UnreadMessageCount(_fxCapi.Auth.Token);
                if (umc == null)
                {
                    return unreadMessageCount;
                }
                if (umc.Status == 401 && (int)umc.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        umc = dalbeto.talmevel.WebApi.Client.Message.UnreadMessageCount(_fxCapi.Auth.Token);
                        if (umc == null)
                        {
                            return unreadMessageCount;
                        }
                    }
                }

                if (umc.Status == 200)
                {
                    // A successful answer replaces -1 with the server's value, which can be 0.
                    unreadMessageCount = umc.UnreadMessages;
                }
                else
                {
                    log.Error(String.Format("Fehler beim 'unreadMessageCount':\n {0} - {1}"
                    , umc.Status.ToString()
                    , umc.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg064Text"),
                         umc.Status.ToString(), umc.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            log.Debug(String.Format("unreadMessageCount() Return: Anzahl = {0}"
            , unreadMessageCount.ToString()));

            return unreadMessageCount;
        }

        /// <summary>
        /// Logs the recipient and subject but not the message body. The client receives userName,
        /// subject and message unchanged together with the token, and the method returns true only
        /// for status 200.
        /// </summary>
        private bool send(string userName, string subject, string message)
        {
            log.Info(String.Format("send({0},{1})"
            , userName
            , subject));

            bool bSend = false;

            try
            {
                dalbeto.talmevel.Types.WebAPI.ResultTypes.BaseResult br = dalbeto.talmevel.WebApi.Client.Message.Send(userName, subject, message, _fxCapi.Auth.Token);
                if (br == null)
                {
                    return bSend;
                }
                // As in the other workers, a second 401 after renewal is not retried again. It
                // goes to the error dialog like any other non-200 status.
                if (br.Status == 401 && (int)br.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        br = dalbeto.talmevel.WebApi.Client.Message.Send(userName, subject, message, _fxCapi.Auth.Token);
                        if (br == null)
                        {
                            return bSend;
                        }
                    }
                }

                if (br.Status == 200)
                {
                    bSend = true;
                }
                else
                {
                    log.Error(String.Format("Fehler beim 'send':\n {0} - {1}"
                    , br.Status.ToString()
                    , br.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(TALMEVEL.Localization.DALSAVELLanguage.getString("DALSAVELCapiMsgDlg063Text"),
                         br.Status.ToString(), br.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return bSend;
        }

        #endregion functions
    }
}
