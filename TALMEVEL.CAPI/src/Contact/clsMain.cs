/*
 * Wraps the contact web API calls for contacts, contact groups, contact requests, invitations and
 * a contact's documents and folders, and turns each server answer into an Fx… result object, a
 * bool or a count. Each public method forwards to a private lower camel case counterpart. Each of
 * those logs the call and sends the request with the token from the shared _fxCapi.Auth. If the
 * answer is 401 with error code 202105 and RequestToken() returns true, it repeats the request
 * once. It then copies the data on status 200, or logs the error and shows a localized error
 * dialog. Null answers and exceptions raised inside the try blocks end in the method's default
 * return value (false, -1 or a fresh result object), and the exceptions are only logged. The
 * folder listing also fills in a root folder name from _fxCapi and rebuilds the folder tree
 * recursively from the server's nested lists.
 */
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using dalbeto.talmevel.WebApi.Client;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.CAPI.Contact
{
    public class clsMain : IclsMain
    {
        /// <summary>
        /// log4net logger named after the declaring type, which is found by reflection, so entries
        /// from this class can be filtered by that type name. The request methods write an Info
        /// entry when called, an Error entry on a non-200 answer or an exception, and some add a
        /// Debug entry with the item count.
        /// </summary>
        private readonly ILog log =
           LogManager.GetLogger
              (MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Shared object that supplies Auth.Token for each request, Auth.RequestToken() for the
        /// single retry after a 401, and GetRootFolder() for the folder listing. The token property
        /// is read anew at each call site rather than cached here.
        /// </summary>
        private TALMEVEL.CAPI.IclsMain _fxCapi;

        #region Instanzierung
        /// <summary>
        /// Stores fxCapi without checking it. The private methods read it only inside their try
        /// blocks, so a null value surfaces later, on each call, as a logged exception and the
        /// default return value, not here at construction.
        /// </summary>
        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            _fxCapi = fxCapi;
        }
        #endregion

        /// <summary>
        /// Each public method below only forwards its arguments to the private method of the same
        /// name in lower camel case. The logging, the retry and the error handling all live in
        /// those private methods, so behaviour changes belong there.
        /// </summary>
        public FxListContactDocumentsResult ListDocumentsSID(string SID)
        {
            return listDocumentsSID(SID);
        }

        /// <summary>
        /// SID defaults to an empty string and is passed unchanged as the second argument of the
        /// API call, after the token.
        /// </summary>
        public FxListContactsResult ListContacts(string SID = "")
        {
            return listContacts(SID);
        }

        public FxListContactGroupsResult ListGroups(string SID = "")
        {
            return listGroups(SID);
        }

        /// <summary>
        /// Unlike the private method, rootFolderName has no default here, so callers must pass it.
        /// A value for which HasValue() is false is replaced inside listFoldersSID by the name of
        /// the folder returned from GetRootFolder().
        /// </summary>
        public FxListFoldersSidResult ListFoldersSID(string SID, bool flat, string rootFolderName)
        {
            return listFoldersSID(SID, flat, rootFolderName);
        }

        public FxListContactGroupsResult ListContactGroups(string SID)
        {
            return listContactGroups(SID);
        }

        public FxCreateContactGroupResult CreateGroup(string name)
        {
            return createGroup(name);
        }

        public bool RenameGroup(Guid groupId, string name)
        {
            return renameGroup(groupId, name);
        }

        public bool DeleteGroup(Guid groupId)
        {
            return deleteGroup(groupId);
        }

        public FxListGroupMemberResult ListGroupMember(Guid groupId)
        {
            return listGroupMember(groupId);
        }

        public bool AddSIDToGroup(Guid groupId, string contactSID)
        {
            return addSIDToGroup(groupId, contactSID);
        }

        public bool RemoveSIDFromGroup(Guid groupId, string contactSID)
        {
            return removeSIDFromGroup(groupId, contactSID);
        }

        /// <summary>
        /// SIDList goes into a single request body built by updateGroupMember. A null list throws
        /// to the caller instead of returning false, because its Count is read before the try
        /// block.
        /// </summary>
        public bool UpdateGroupMember(Guid groupId, List<string> SIDList)
        {
            return updateGroupMember(groupId, SIDList);
        }

        public bool RequestContact(string userName, string message)
        {
            return requestContact(userName, message);
        }

        /// <summary>
        /// Returns the server's count on status 200 and -1 on every other path, so callers can tell
        /// a failed query from a real count of zero.
        /// </summary>
        public int RequestCount()
        {
            return requestCount();
        }

        public FxListContactRequestsResult ListRequests()
        {
            return listRequests();
        }

        public FxListPendingContactRequestsResult ListPendingRequests()
        {
            return listPendingRequests();
        }

        public bool RemoveRequest(Guid requestId)
        {
            return removeRequest(requestId);
        }

        public bool RejectRequest(Guid requestId)
        {
            return rejectRequest(requestId);
        }

        /// <summary>
        /// message defaults to an empty string and is forwarded as is.
        /// </summary>
        public bool Invite(string name, string email, string message = "")
        {
            return invite(name, email, message);
        }

        public bool ConfirmInvatation(string confirmCode)
        {
            return confirmInvatation(confirmCode);
        }

        public bool RemoveSID(string SID)
        {
            return removeSID(SID);
        }

        /// <summary>
        /// Same -1 convention as RequestCount, but for the pending requests counter.
        /// </summary>
        public int PendingRequestCount()
        {
            return pendingRequestCount();
        }

        public bool ConfirmRequest(Guid requestId)
        {
            return confirmRequest(requestId);
        }

        /// <summary>
        /// Sends the confirmation code with the current token and returns true only when the final
        /// answer has status 200. A null answer, a non-200 answer or an exception all give false.
        /// Only the non-200 case shows a dialog; a null answer returns silently.
        /// </summary>
        private bool confirmInvatation(string confirmCode)
        {
            
            log.Info("confirmInvatation(" + confirmCode + ")");
            // res starts as false and is set to true only on status 200, so every early return and
            // the catch path report failure.
            bool res = false;
            try
            {
                
                var result = dalbeto.talmevel.WebApi.Client.Contact.ConfirmInvitation(confirmCode, _fxCapi.Auth.Token);
                
                // A null answer means there is nothing to inspect, so the method returns false
                // without logging an error or showing a dialog.
                if (result == null)
                {
                    return res;
                }
                
                // The && chain short-circuits, so RequestToken() is only called for a 401 answer
                // that carries error code 202105. If RequestToken() returns false, that 401 answer
                // falls through to the error branch below and is reported like any other failure.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    // The retry reads _fxCapi.Auth.Token again after RequestToken() has run,
                    // instead of reusing the value from the first attempt. There is only this one
                    // retry, so a second 401 goes to the error branch.
                    result = dalbeto.talmevel.WebApi.Client.Contact.ConfirmInvitation(confirmCode, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }

                // Only exactly 200 counts as success; any other code, including other 2xx codes,
                // takes the error branch.
                if (result.Status == 200)
                {
                    res = true;
                }
                else
                {
                    log.Error("Fehler beim 'confirmInvatation':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    // The localized text is used as a format string that receives the status as
                    // argument 0 and StatusMsg as argument 1. A null FullAppTitle gives an empty
                    // dialog title.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg062Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the stack trace. The method then
                // returns false, so callers cannot tell an exception from a rejected or null
                // answer.
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Sends the request id as Guid.ToString(), the hyphenated 36-character form, and returns
        /// true only on a final status 200. It uses the same single 401/202105 retry as
        /// confirmInvatation, and failures show text key DALSAVELCapiMsgDlg060Text.
        /// </summary>
        private bool rejectRequest(Guid requestId)
        {
            
            log.Info("rejectRequest(" + requestId.ToString() + ")");
            bool res = false;
            try
            {
                
                var result = dalbeto.talmevel.WebApi.Client.Contact.RejectRequest(requestId.ToString(), _fxCapi.Auth.Token);
                
                if (result == null)
                {
                    return res;
                }
                
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    // The id string is built again from the same Guid, so both attempts send an
                    // identical value.
                    result = dalbeto.talmevel.WebApi.Client.Contact.RejectRequest(requestId.ToString(), _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }

                if (result.Status == 200)
                {
                    res = true;
                }
                else
                {
                    log.Error("Fehler beim 'rejectRequest':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg060Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Confirms an incoming contact request by its id. It follows the same flow as
        /// rejectRequest: false on null, on non-200 or on an exception, with a dialog only for
        /// non-200.
        /// </summary>
        private bool confirmRequest(Guid requestId)
        {
            
            log.Info("confirmRequest(" + requestId.ToString() + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ConfirmRequest(requestId.ToString(), _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                
                // Same retry gate as the other request methods: RequestToken() runs only for 401
                // with error code 202105, and its result decides whether a second attempt is made.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ConfirmRequest(requestId.ToString(), _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                    }
                else
                {
                    log.Error("Fehler beim 'confirmRequest':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg059Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Removes a contact request by its Guid, sent as the hyphenated string form, and returns
        /// true only when the final answer is status 200. Failures show text key
        /// DALSAVELCapiMsgDlg058Text.
        /// </summary>
        private bool removeRequest(Guid requestId)
        {
            
            log.Info("removeRequest(" + requestId.ToString() + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.RemoveRequest(requestId.ToString(), _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                
                // If RequestToken() returns false here, the original 401 answer is kept and shown
                // in the error dialog.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.RemoveRequest(requestId.ToString(), _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                   }
                else
                {
                    log.Error("Fehler beim 'removeRequest':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg058Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Returns a result whose Status and StatusMsg mirror the final server answer. Items is
        /// assigned only on status 200, as a new list with one copied entry per server item. When
        /// the answer is null, res is returned untouched, with only what the result type's
        /// constructor sets.
        /// </summary>
        private FxListPendingContactRequestsResult listPendingRequests()
        {
            
            log.Info("listRequests()");
            FxListPendingContactRequestsResult res = new FxListPendingContactRequestsResult();
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ListPendingRequests(_fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListPendingRequests(_fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                // Status and message are copied before the 200 check, so a failed answer still
                // reaches the caller with its code and text, not just an empty object.
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // A new list is created on each success, so a server answer with no items
                    // yields an assigned but empty Items list.
                    res.Items = new List<FxListPendingContactRequestsResult.Item>();
                    // Each server item is copied field by field into a new Fx item, so the
                    // returned list holds no objects of the web API result type. If an exception
                    // occurs part way, res keeps Status 200 and the items copied so far.
                    foreach (var item in result.Items)
                    {
                        FxListPendingContactRequestsResult.Item clsItem = new FxListPendingContactRequestsResult.Item();
                        clsItem.Id = item.Id;
                        clsItem.Created = item.Created;
                        clsItem.FirstName = item.FirstName;
                        clsItem.LastName = item.LastName;
                        clsItem.Message = item.Message;
                        clsItem.UserName = item.UserName;
                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listPendingRequests':\n " +
                      res.Status.ToString() + " - " + res.StatusMsg);
                    // Non-200 answers show text key DALSAVELCapiMsgDlg057Text with the status and
                    // message, after the error has been logged.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg057Text"), res.Status.ToString(), res.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            // The Debug entry counts the items in res, the copies made, so after an exception in
            // the loop it reports the partial count rather than the server's.
            log.Debug("listPendingRequests() Return: Anzahl = " + res.Items.Count().ToString());
            return res;
        }

        /// <summary>
        /// Same flow and item mapping as listPendingRequests, but it calls ListRequests, fills
        /// FxListContactRequestsResult and shows text key DALSAVELCapiMsgDlg056Text on failure.
        /// </summary>
        private FxListContactRequestsResult listRequests()
        {
            
            log.Info("listRequests()");
            FxListContactRequestsResult res = new FxListContactRequestsResult();
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ListRequests(_fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    // The retry repeats the identical call; only the token is read again.
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListRequests(_fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                // Copied before branching, so the caller sees the server status even when the
                // dialog has already reported it.
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    res.Items = new List<FxListContactRequestsResult.Item>();
                    // Copies Id, Created, FirstName, LastName, Message and UserName; no other
                    // field of the server item is carried over.
                    foreach (var item in result.Items)
                    {
                        FxListContactRequestsResult.Item clsItem = new FxListContactRequestsResult.Item();
                        clsItem.Id = item.Id;
                        clsItem.Created = item.Created;
                        clsItem.FirstName = item.FirstName;
                        clsItem.LastName = item.LastName;
                        clsItem.Message = item.Message;
                        clsItem.UserName = item.UserName;
                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listRequests':\n " +
                      res.Status.ToString() + " - " + res.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg056Text"), res.Status.ToString(), res.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            // Reports the size of the copied list in res, which can differ from the server's list
            // after an exception.
            log.Debug("listRequests() Return: Anzahl = " + res.Items.Count().ToString());
            return res;
        }

        /// <summary>
        /// Returns PendingContactRequests from a status 200 answer and -1 on any other path. For
        /// example, 200 with a count of 3 returns 3, while 500 logs the error, shows a dialog and
        /// returns -1.
        /// </summary>
        private int pendingRequestCount()
        {
            
            log.Info("pendingRequestCount");
            // -1 is the failure marker and stays in place for the null answer, non-200 and
            // exception paths.
            int res = -1;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.PendingRequestCount(_fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                // A 401 with a different error code, or a failed RequestToken(), skips the retry
                // and ends in the error branch with -1.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.PendingRequestCount(_fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    // Only this line changes res, so a successful count of 0 returns 0 and stays
                    // distinguishable from failure.
                    res = result.PendingContactRequests;
                }
                else
                {
                    log.Error("Fehler beim 'pendingRequestCount':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg055Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            // The Debug entry is written on every path that reaches this line, including failures,
            // where it logs -1.
            log.Debug("pendingRequestCount() Return: Anzahl = " + res.ToString());
            return res;
        }

        /// <summary>
        /// Sends an invitation with the given name, email and message and returns true only on a
        /// final status 200. The defaulted empty message is passed to the API unchanged.
        /// </summary>
        private bool invite(string name, string email, string message = "")
        {
            
            // All three arguments are concatenated into the Info entry, so a null argument shows
            // up as an empty segment in the log.
            log.Info("invite(" + name + "," + email + "," + message + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.Invite(name, email, message, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    // Both attempts send the same name, email and message; only the token is read
                    // again.
                    result = dalbeto.talmevel.WebApi.Client.Contact.Invite(name, email, message, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                    }
                else
                {
                    log.Error("Fehler beim 'invite':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    // Failures show text key DALSAVELCapiMsgDlg061Text with the status and the
                    // server message.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg061Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Removes the contact identified by SID through RemoveSid and returns true only on a final
        /// status 200. Failures show text key DALSAVELCapiMsgDlg079Text.
        /// </summary>
        private bool removeSID(string SID)
        {
            
            log.Info("removeSID(" + SID + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.RemoveSid(SID, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                
                // Gate for the single retry; RequestToken() is reached only after both status and
                // error code have matched.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.RemoveSid(SID, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }

                if (result.Status == 200)
                {
                    res = true;
                }
                else
                {
                    log.Error("Fehler beim 'removeSID':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg079Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }



            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Returns ContactRequests from a status 200 answer, otherwise -1. Unlike
        /// pendingRequestCount, it reads the ContactRequests field and shows text key
        /// DALSAVELCapiMsgDlg054Text on failure.
        /// </summary>
        private int requestCount()
        {
            
            log.Info("requestCount()");
            int res = -1;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.RequestCount(_fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                // When this condition is false, the first answer is evaluated as it stands.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.RequestCount(_fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    // The server's count is returned as is; no clamping or validation is applied.
                    res = result.ContactRequests;
                }
                else
                {
                    log.Error("Fehler beim 'requestCount':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg054Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            log.Debug("requestCount() Return: Anzahl = " + res.ToString());
            return res;
        }

        /// <summary>
        /// Sends a contact request to userName with an accompanying message and returns true only
        /// on a final status 200.
        /// </summary>
        private bool requestContact(string userName, string message)
        {
            
            // Only userName is written to the Info entry; message is sent but not logged.
            log.Info("requestContact(" + userName + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.RequestContact(userName, message, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                // The retry repeats the request with the same userName and message.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.RequestContact(userName, message, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                        res = true;
                    }
                else
                {
                    log.Error("Fehler beim 'requestContact':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    // Failures show text key DALSAVELCapiMsgDlg053Text.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg053Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Sends the whole SID list for a group in one request body and returns true only on a
        /// final status 200. Failures show text key DALSAVELCapiMsgDlg051Text.
        /// </summary>
        private bool updateGroupMember(Guid groupId, List<string> SIDList)
        {
            
            // SIDList.Count is read here, before the try block, so a null list throws a
            // NullReferenceException to the caller instead of returning false.
            log.Info("addSIDToGroup(" + groupId.ToString() + ",Anzahl = " + SIDList.Count.ToString() + ")");
            bool res = false;
            try
            {
                // Builds a comma-separated run of JSON strings. Each SID goes through
                // JsonConvert.SerializeObject, which quotes and escapes it, and a null entry
                // becomes null.
                string sidList = String.Empty;
                foreach (var sid in SIDList)
                {
                    // The comma goes in front of every entry after the first, so there is no
                    // leading or trailing separator.
                    if (sidList.Length > 0)
                        sidList += ",";
                    sidList += JsonConvert.SerializeObject(sid);
                }
                // Doubled braces are literal braces in string.Format. For ["a","b"] the body
                // becomes { contacts: ["a","b"] }, and an empty list gives { contacts: [] }.
                string body = string.Format("{{ contacts: [{0}] }}", sidList);

                // The body is built once before the first call and reused unchanged for the retry.
                var result = dalbeto.talmevel.WebApi.Client.Contact.UpdateGroupMember(groupId.ToString(), body, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.UpdateGroupMember(groupId.ToString(), body, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                        res = true;
                }
                else
                {
                    log.Error("Fehler beim 'updateGroupMember':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg051Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Removes one contact SID from the group and returns true only on a final status 200.
        /// Failures use text key DALSAVELCapiMsgDlg051Text, the same key as updateGroupMember, so
        /// both failures show the same dialog text.
        /// </summary>
        private bool removeSIDFromGroup(Guid groupId, string contactSID)
        {
            
            log.Info("removeSIDFromGroup(" + groupId.ToString() + "," + contactSID + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.RemoveSidFromGroup(groupId.ToString(), contactSID, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                // Same single retry rule as the other calls: only 401 with error code 202105, and
                // only if RequestToken() returns true.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.RemoveSidFromGroup(groupId.ToString(), contactSID, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                    }
                else
                {
                    log.Error("Fehler beim 'removeSIDFromGroup':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg051Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Adds one contact SID to the group identified by groupId and returns true only on a final
        /// status 200. Failures show text key DALSAVELCapiMsgDlg050Text.
        /// </summary>
        private bool addSIDToGroup(Guid groupId, string contactSID)
        {
            
            log.Info("addSIDToGroup(" + groupId.ToString() + "," + contactSID + ")");
            bool res = false;
            try
            {
                // The group id is sent as the hyphenated Guid string and the SID is passed as
                // given.
                var result = dalbeto.talmevel.WebApi.Client.Contact.AddSidToGroup(groupId.ToString(), contactSID, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.AddSidToGroup(groupId.ToString(), contactSID, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                }
                else
                {
                    log.Error("Fehler beim 'addSIDToGroup':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg050Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Deletes the group identified by groupId and returns true only on a final status 200.
        /// Failures show text key DALSAVELCapiMsgDlg048Text.
        /// </summary>
        private bool deleteGroup(Guid groupId)
        {
            
            log.Info("deleteGroup()");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.DeleteGroup(groupId.ToString(), _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    // Second and last attempt; its answer, whatever its status, decides the
                    // result.
                    result = dalbeto.talmevel.WebApi.Client.Contact.DeleteGroup(groupId.ToString(), _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                    }
                else
                {
                    log.Error("Fehler beim 'deleteGroup':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg048Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Lists the members of one group and copies only SID and UserName for each member. On a
        /// null answer it returns a fresh result object instead of res; both are new and carry no
        /// status.
        /// </summary>
        private FxListGroupMemberResult listGroupMember(Guid groupId)
        {
            // The Guid is concatenated directly, which uses Guid.ToString(), the same form that is
            // sent to the server.
            log.Info("listGroupMember(" + groupId + ")");
            FxListGroupMemberResult res = new FxListGroupMemberResult();
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ListGroupMember(groupId.ToString(), _fxCapi.Auth.Token);
                if (result == null)
                {
                    return new FxListGroupMemberResult();
                }
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListGroupMember(groupId.ToString(), _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return new FxListGroupMemberResult();
                    }
                }
                // Status and StatusMsg are copied on every non-null answer, so callers can inspect
                // failures themselves as well as through the dialog.
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // Unlike the request listings, this Debug entry is written before copying and
                    // reports the number of items the server sent.
                    log.Debug("listGroupMember(" + groupId.ToString() + ") Return: Anzahl = " + result.Items.Count().ToString());
                    res.Items = new List<FxListGroupMemberResult.Item>();
                    foreach (var item in result.Items)
                    {
                        FxListGroupMemberResult.Item clsContact = new FxListGroupMemberResult.Item();
                        clsContact.SID = item.SID;
                        clsContact.UserName = item.UserName;

                        res.Items.Add(clsContact);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listGroupMember':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    // Failures show text key DALSAVELCapiMsgDlg049Text.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg049Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Renames the group identified by groupId to name and returns true only on a final status
        /// 200. Failures show text key DALSAVELCapiMsgDlg047Text.
        /// </summary>
        private bool renameGroup(Guid groupId, string name)
        {
            log.Info("createGroup(" + name + ")");
            bool res = false;
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.RenameGroup(groupId.ToString(), name, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return res;
                }
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    // The retry sends the same group id and new name.
                    result = dalbeto.talmevel.WebApi.Client.Contact.RenameGroup(groupId.ToString(), name, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return res;
                    }
                }
                if (result.Status == 200)
                {
                    res = true;
                }
                else
                {
                    log.Error("Fehler beim 'renameGroup':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg047Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Lists the folders of a contact. If no usable rootFolderName is given, it takes the name
        /// of _fxCapi's root folder, requests the folders in slim form and copies the top-level
        /// entries. When flat is false, it rebuilds each entry's subtree through getSubFolders.
        /// Failures show text key DALSAVELCapiMsgDlg043Text.
        /// </summary>
        private FxListFoldersSidResult listFoldersSID(string SID, bool flat, string rootFolderName = "")
        {
            // SID.ToString() runs before the try block, so a null SID throws to the caller instead
            // of returning an empty result.
            log.Info("listFoldersSID(SID = " + SID.ToString() + ", flat = " + flat.ToString() + ")");
            FxListFoldersSidResult res = new FxListFoldersSidResult();

            try
            {
                // GetRootFolder() is called on every invocation, even when a rootFolderName was
                // supplied and its result goes unused.
                var foldername = _fxCapi.GetRootFolder();
                // The root folder's name is used only when GetRootFolder() returned an object and
                // the supplied name fails HasValue(); a supplied name always wins.
                if (foldername != null && !rootFolderName.HasValue())
                {
                    rootFolderName = foldername.Name;
                }
                // Uses the local slim request rather than a client wrapper method, so the
                // parameters sent are exactly those built in ListFoldersSidSlim.
                var result = ListFoldersSidSlim(SID, flat, rootFolderName, _fxCapi.Auth.Token);
                                
                if (result == null)
                {
                    return new FxListFoldersSidResult();
                }
                // A retry passes the same SID, flat flag and resolved rootFolderName, so the root
                // folder is not looked up a second time.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = ListFoldersSidSlim(SID, flat, rootFolderName, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return new FxListFoldersSidResult();
                    }
                }
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // Reports the number of top-level entries the server returned, not the total
                    // number of folders in the tree.
                    log.Debug("listFoldersSID(SID = " + SID + ") Return: Anzahl = " + result.Items.Count().ToString());
                    res.Items = new List<FxListFoldersSidResult.Item>();
                    // Every top-level entry is copied whatever its ParentFolderId is; the parent
                    // filter applies only inside getSubFolders.
                    foreach (var item in result.Items)
                    {
                        FxListFoldersSidResult.Item clsItem = new FxListFoldersSidResult.Item();
                        clsItem.Id = item.Id;
                        clsItem.Name = item.Name;
                        clsItem.ParentFolderId = item.ParentFolderId;
                        clsItem.Path = item.Path;
                        // Items is always set to a new list, so with flat true each top-level
                        // entry carries an empty Items list.
                        clsItem.Items = new List<FxListFoldersSidResult.Item>();

                        // With flat false, the children are taken from the entry's own nested
                        // Items list of the server answer, filtered by parent id in getSubFolders.
                        if (flat == false)
                            getSubFolders(clsItem, item.Items);

                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listFoldersSID':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    // Non-200 answers are logged and shown in a dialog; res keeps the status and
                    // message but gets no Items.
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg043Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                                   }
            }
            catch (Exception ex)
            {
                // getSubFolders runs inside this try block, so an exception escaping it lands here
                // and res is returned with the folders copied so far.
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Recursively copies folders from the server's nested lists into mainFolder.Items. It
        /// takes from fxFolderList only entries whose ParentFolderId equals mainFolder.Id, then
        /// descends into each entry's own Items list. For example, with mainFolder.Id 5 and the
        /// list [{Id 7, Parent 5}, {Id 9, Parent 8}], only 7 is added and then searched for its own
        /// children.
        /// </summary>
        private void getSubFolders(FxListFoldersSidResult.Item mainFolder, List<ListFoldersSidResult.Item> fxFolderList)
        {
            // ToList() takes a snapshot of the matching entries before the loop. If fxFolderList
            // is null, Where throws here, outside the per-item try, and the exception reaches
            // listFoldersSID's catch block.
            foreach (var fxfol in fxFolderList.Where(xx => xx.ParentFolderId == mainFolder.Id).ToList())
            {
                // Per-child try: a failure in one child or its subtree is logged and the loop
                // moves on to the next sibling.
                try
                {
                    FxListFoldersSidResult.Item item = new FxListFoldersSidResult.Item();
                    item.Id = fxfol.Id;
                    item.Name = fxfol.Name;
                    item.ParentFolderId = fxfol.ParentFolderId;
                    item.Path = fxfol.Path;
                    // A new empty Items list gives the recursive call below a list to add
                    // grandchildren to.
                    item.Items = new List<FxListFoldersSidResult.Item>();
                    // The child is attached before recursing, so it stays in the tree even if
                    // building its own subtree fails part way.
                    mainFolder.Items.Add(item);

                    // The recursion depth follows the nesting of the server data; there is no
                    // depth limit and no cycle check.
                    getSubFolders(item, fxfol.Items);
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }

            }
        }

        /// <summary>
        /// Sends the folder listing request directly through ApiClient.DoRequest with the
        /// parameters sid, flat, rootFolderName and slim=true, to
        /// ApiFunctionUrls.ContactListFoldersSid. flat is sent through bool.ToString(), so it
        /// arrives as True or False. It is static and does not touch _fxCapi; the token is passed
        /// in.
        /// </summary>
        private static dalbeto.talmevel.Types.WebAPI.ResultTypes.ListFoldersSidResult ListFoldersSidSlim(string sid, bool flat, string rootFolderName, string token)
        {
            return ApiClient.DoRequest<dalbeto.talmevel.Types.WebAPI.ResultTypes.ListFoldersSidResult>(new NameValueCollection()
            {
                {"sid", sid},
                {"flat",  flat.ToString()},
                {"rootFolderName",  rootFolderName},
                {"slim", "true"}
            }, ApiFunctionUrls.ContactListFoldersSid, token);
        }

        /// <summary>
        /// Lists the groups related to the contact SID and copies Id, Name, ContactCount, Created,
        /// SharingDocsWithGroup and SID for each. It fills the same result type as listGroups, but
        /// it calls ListContactGroups with the SID as the first argument. Failures show text key
        /// DALSAVELCapiMsgDlg045Text.
        /// </summary>
        private FxListContactGroupsResult listContactGroups(string SID)
        {
            log.Info("listContactGroups(SID = " + SID + ")");
            FxListContactGroupsResult res = new FxListContactGroupsResult();

            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ListContactGroups(SID, _fxCapi.Auth.Token);
                if (result == null)
                {
                    // A null answer returns a new, empty result object; callers get no status to
                    // inspect on this path.
                    return new FxListContactGroupsResult();
                }
                
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListContactGroups(SID, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return new FxListContactGroupsResult();
                    }
                }
                // Status and message are copied before the check, so a non-200 result still
                // reaches the caller alongside the dialog.
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // Reports the number of groups the server sent, logged before copying.
                    log.Debug("listContactGroups(SID = " + SID + ") Return: Anzahl = " + result.Items.Count().ToString());
                    res.Items = new List<FxListContactGroupsResult.Item>();
                    foreach (var item in result.Items)
                    {
                        FxListContactGroupsResult.Item clsItem = new FxListContactGroupsResult.Item();
                        clsItem.Id = item.Id;
                        clsItem.Name = item.Name;
                        clsItem.ContactCount = item.ContactCount;
                        clsItem.Created = item.Created;
                        clsItem.SharingDocsWithGroup = item.SharingDocsWithGroup;
                        clsItem.SID = item.SID;
                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listContactGroups':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg045Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Creates a group named name. On status 200 it copies Created, Id, Name and SID from the
        /// answer; otherwise only Status and StatusMsg are set and the dialog shows text key
        /// DALSAVELCapiMsgDlg046Text.
        /// </summary>
        private FxCreateContactGroupResult createGroup(string name)
        {
            log.Info("createGroup(" + name + ")");
            FxCreateContactGroupResult res = new FxCreateContactGroupResult();
            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.CreateGroup(name, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return new FxCreateContactGroupResult();
                }
                // The retry sends the same name again; it is reached only when the first attempt
                // returned 401 with error code 202105.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.CreateGroup(name, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return new FxCreateContactGroupResult();
                    }
                }
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // These fields are set only on success, so a caller that reads Id after a
                    // failure gets the result type's default value.
                    res.Created = result.Created;
                    res.Id = result.Id;
                    res.Name = result.Name;
                    res.SID = result.SID;
                }
                else
                {
                    log.Error("Fehler beim 'createGroup':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg046Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Lists the documents visible for a contact SID. Each server item is copied property by
        /// property into an FxListContactDocumentsResult.Item, so the caller gets its own objects.
        /// Failures show text key DALSAVELCapiMsgDlg042Text.
        /// </summary>
        private FxListContactDocumentsResult listDocumentsSID(string SID)
        {
            // SID.ToString() is evaluated before the try block, so a null SID throws to the
            // caller.
            log.Info("listDocuments(SID = " + SID.ToString() + ")");
            FxListContactDocumentsResult res = new FxListContactDocumentsResult();
            try
            {

                var result = dalbeto.talmevel.WebApi.Client.Contact.ListDocumentsSid(SID, _fxCapi.Auth.Token);
                if (result == null)
                {
                    return new FxListContactDocumentsResult();
                }
                
                // Retry gate identical to the other calls; ListDocumentsSid is called at most
                // twice.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListDocumentsSid(SID, _fxCapi.Auth.Token);
                    if (result == null)
                    {
                        return new FxListContactDocumentsResult();
                    }
                }
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // Reports the server's item count before copying.
                    log.Debug("listContacts(SID = " + SID + ") Return: Anzahl = " + result.Items.Count().ToString());
                    res.Items = new List<FxListContactDocumentsResult.Item>();
                    foreach (var item in result.Items)
                    {
                        FxListContactDocumentsResult.Item clsItem = new FxListContactDocumentsResult.Item();
                        // One assignment per document property, covering permission, audit-proof,
                        // state flags and file metadata. A property added to the server type is
                        // not carried over until a line is added here.
                        clsItem.AuditProofUntil = item.AuditProofUntil;
                        clsItem.CanRead = item.CanRead;
                        clsItem.CanReadWrite = item.CanReadWrite;
                        clsItem.Created = item.Created;
                        clsItem.DocumentOwner = item.DocumentOwner;
                        clsItem.DocumentOwnerSid = item.DocumentOwnerSid;
                        clsItem.DocumentTypeId = item.DocumentTypeId;
                        clsItem.DocumentTypeName = item.DocumentTypeName;
                        clsItem.FolderId = item.FolderId;
                        clsItem.FolderName = item.FolderName;
                        clsItem.FolderPath = item.FolderPath;
                        clsItem.Id = item.Id;
                        clsItem.IsAuditProof = item.IsAuditProof;
                        clsItem.IsDeleted = item.IsDeleted;
                        clsItem.IsDownloadOnly = item.IsDownloadOnly;
                        clsItem.IsEncrypted = item.IsEncrypted;
                        clsItem.IsIndexed = item.IsIndexed;
                        clsItem.IsOffline = item.IsOffline;
                        clsItem.IsOwnDocument = item.IsOwnDocument;
                        clsItem.IsProcessed = item.IsProcessed;
                        clsItem.IsPublic = item.IsPublic;
                        clsItem.IsShared = item.IsShared;
                        clsItem.KeyName = item.KeyName;
                        clsItem.MimeType = item.MimeType;
                        clsItem.Modified = item.Modified;
                        clsItem.Name = item.Name;
                        clsItem.OriginalName = item.OriginalName;
                        clsItem.PhysicalFileChanged = item.PhysicalFileChanged;
                        clsItem.Size = item.Size;
                        clsItem.Version = item.Version;
                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listDocumentsSID':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg042Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Lists contact groups through ListGroups, passing the token first and SID second, the
        /// reverse of listContactGroups. The item mapping is the same. SID defaults to an empty
        /// string, and failures show text key DALSAVELCapiMsgDlg028Text.
        /// </summary>
        private FxListContactGroupsResult listGroups(string SID = "")
        {
            log.Info("listGroups(SID = " + SID + ")");
            FxListContactGroupsResult res = new FxListContactGroupsResult();

            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ListGroups(_fxCapi.Auth.Token, SID);
                if (result == null)
                {
                    return new FxListContactGroupsResult();
                }
                
                // Only this 401 case with error code 202105 triggers the one retry; every other
                // status goes straight to the 200 check.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListGroups(_fxCapi.Auth.Token, SID);
                    if (result == null)
                    {
                        return new FxListContactGroupsResult();
                    }
                }
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // Reports how many groups the server sent before they are copied.
                    log.Debug("listGroups(SID = " + SID + ") Return: Anzahl = " + result.Items.Count().ToString());
                    res.Items = new List<FxListContactGroupsResult.Item>();
                    foreach (var item in result.Items)
                    {
                        FxListContactGroupsResult.Item clsItem = new FxListContactGroupsResult.Item();
                        clsItem.Id = item.Id;
                        clsItem.Name = item.Name;
                        clsItem.ContactCount = item.ContactCount;
                        clsItem.Created = item.Created;
                        clsItem.SharingDocsWithGroup = item.SharingDocsWithGroup;
                        clsItem.SID = item.SID;
                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listGroups':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg028Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return res;
        }

        /// <summary>
        /// Lists contacts through ListContacts, passing the token first and SID second, and copies
        /// each contact's profile fields into FxListContactsResult items. SID defaults to an empty
        /// string, and failures show text key DALSAVELCapiMsgDlg027Text.
        /// </summary>
        private FxListContactsResult listContacts(string SID = "")
        {
            log.Info("listContacts(SID = " + SID + ")");
            FxListContactsResult res = new FxListContactsResult();

            try
            {
                var result = dalbeto.talmevel.WebApi.Client.Contact.ListContacts(_fxCapi.Auth.Token, SID);
                if (result == null)
                {
                    return new FxListContactsResult();
                }
                // A refused token retry keeps the first 401 answer, which is then copied into res
                // and reported through the dialog.
                if (result.Status == 401 && (int)result.Error == 202105 && _fxCapi.Auth.RequestToken())
                {
                    result = dalbeto.talmevel.WebApi.Client.Contact.ListContacts(_fxCapi.Auth.Token, SID);
                    if (result == null)
                    {
                        return new FxListContactsResult();
                    }
                }
                res.Status = result.Status;
                res.StatusMsg = result.StatusMsg;
                if (res.Status == 200)
                {
                    // Reports how many contacts the server sent before they are copied.
                    log.Debug("listContacts(SID = " + SID + ") Return: Anzahl = " + result.Items.Count().ToString());
                    res.Items = new List<FxListContactsResult.Item>();
                    foreach (var item in result.Items)
                    {
                        FxListContactsResult.Item clsItem = new FxListContactsResult.Item();
                        // Copies SID, the address and contact data, and the trust and sharing
                        // flags one to one; the mapping does no conversion or validation.
                        clsItem.SID = item.SID;
                        clsItem.About = item.About;
                        clsItem.Address = item.Address;
                        clsItem.Birthday = item.Birthday;
                        clsItem.CellPhone = item.CellPhone;
                        clsItem.City = item.City;
                        clsItem.CompanyName = item.CompanyName;
                        clsItem.Country = item.Country;
                        clsItem.EmailAddress = item.EmailAddress;
                        clsItem.FirstName = item.FirstName;
                        clsItem.GroupCount = item.GroupCount;
                        clsItem.IsTrusted = item.IsTrusted;
                        clsItem.LastName = item.LastName;
                        clsItem.Province = item.Province;
                        clsItem.SharesDocsWithMe = item.SharesDocsWithMe;
                        clsItem.SharingDocsWithContact = item.SharingDocsWithContact;
                        clsItem.Telephone = item.Telephone;
                        clsItem.UserName = item.UserName;
                        clsItem.ZipCode = item.ZipCode;
                        res.Items.Add(clsItem);
                    }
                }
                else
                {
                    log.Error("Fehler beim 'listContacts':\n " +
                      result.Status.ToString() + " - " + result.StatusMsg);
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg027Text"), result.Status.ToString(), result.StatusMsg), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);

                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and res is returned as it stands, possibly with
                // Status 200 and a partly filled Items list.
                log.Error(ex.Message.ToString());
            }

            return res;
        }
    }
}
