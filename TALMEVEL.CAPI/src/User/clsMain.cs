/*
 * Wraps the user calls of the web API client: searching user accounts and reading the feature info
 * of the account behind the token. Both private workers read the token from the shared IclsMain.
 * On a 401 answer with error code 202105 they renew the token once via RequestToken and retry. A
 * 200 answer is mapped into Fx types; any other status is logged and shown in an error dialog.
 * GetFeatureInfo decides whether to serve the cached _fxFeatureInfo or call getFeatureInfo, so the
 * cache is filled or replaced only there, and exceptions are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using System.Reflection;
using log4net;
using TALMEVEL.Localization;

namespace TALMEVEL.CAPI.User
{
    public class clsMain : IclsMain
    {
        #region local fields

        /// <summary>
        /// Shared CAPI object that provides Auth. Both workers read Auth.Token from it on each
        /// request, including the retry after renewal.
        /// </summary>
        private TALMEVEL.CAPI.IclsMain _fxCapi;
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Cache for GetFeatureInfo. It stays null until a first fetch returns status 200 or a
        /// refresh stores a result.
        /// </summary>
        private FxFeatureInfoResult _fxFeatureInfo;
        #endregion local fields

        #region constructor
        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            _fxCapi = fxCapi;
        }

        #endregion constructor

        #region interface functions

        /// <see cref="TALMEVEL.CAPI.IUser"/>
        public FxUserFindResult Find(string searchString)
        {
            return find(searchString);
        }

        /// <summary>
        /// Holt die Featureinfo.
        /// </summary>
        /// <param name="refresh">Wenn true, dann wird der Inhalt mit aktuellen Daten überschrieben</param>
        public FxFeatureInfoResult GetFeatureInfo(bool refresh = false)
        {
            // With refresh, the server is called and its result is stored whatever its status. A
            // later call without refresh then returns that stored result, even if its status was
            // not 200.
            if(refresh)
            {
                _fxFeatureInfo = getFeatureInfo();
                return _fxFeatureInfo;
            }
            else if(_fxFeatureInfo != null)
            {
                // Any non-null cached value is returned without a server call.
                return _fxFeatureInfo;
            }
            else
            {
                FxFeatureInfoResult fxFeatureInfo = getFeatureInfo();
                // On a first fetch only a status-200 result is cached, so a failed fetch is tried
                // again on the next call.
                if (fxFeatureInfo.Status == 200)
                    _fxFeatureInfo = fxFeatureInfo;
                return fxFeatureInfo;
            }
        }

        #endregion interface functions

        #region functions

        //Userkonto
        private FxUserFindResult find(string searchString)
        {
            log.Debug("User.Find()");

            FxUserFindResult fxUserFindResult = new FxUserFindResult();

            try
            {
                // A null or empty search string returns an empty FxUserFindResult without
                // contacting the server.
                if (string.IsNullOrEmpty(searchString))
                    return fxUserFindResult;

                log.Info(String.Format("find({0})"
                , searchString));

                dalbeto.talmevel.Types.WebAPI.ResultTypes.UserFindResult UserFind = dalbeto.talmevel.WebApi.Client.User.Find(searchString, _fxCapi.Auth.Token);
                // Retries only when RequestToken succeeds. The retried answer replaces the first
                // one for everything below.
                if (UserFind.Status == 401 && (int)UserFind.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                        UserFind = dalbeto.talmevel.WebApi.Client.User.Find(searchString, _fxCapi.Auth.Token);
                }

                // Status and StatusMsg are copied before the check, so callers see the server
                // status on failure too.
                fxUserFindResult.Status = UserFind.Status;
                fxUserFindResult.StatusMsg = UserFind.StatusMsg;

                if (UserFind.Status == 200)
                {
                    log.Debug(string.Format("fxUserFindResult - Return: True"));

                    // Items is assigned only on status 200. All seventeen fields of each server
                    // item are copied one to one.
                    fxUserFindResult.Items = new List<FxUserFindResult.Item>();
                    foreach (dalbeto.talmevel.Types.WebAPI.ResultTypes.UserFindResult.Item item in UserFind.Items)
                    {
                        FxUserFindResult.Item fxUserFind = new FxUserFindResult.Item();
                        fxUserFind.About = item.About;
                        fxUserFind.Address = item.Address;
                        fxUserFind.Birthday = item.Birthday;
                        fxUserFind.CellPhone = item.CellPhone;
                        fxUserFind.City = item.City;
                        fxUserFind.CompanyName = item.CompanyName;
                        fxUserFind.ContactStatus = item.ContactStatus;
                        fxUserFind.Country = item.Country;
                        fxUserFind.EmailAddress = item.EmailAddress;
                        fxUserFind.FirstName = item.FirstName;
                        fxUserFind.IsTrusted = item.IsTrusted;
                        fxUserFind.LastName = item.LastName;
                        fxUserFind.Province = item.Province;
                        fxUserFind.SID = item.SID;
                        fxUserFind.Telephone = item.Telephone;
                        fxUserFind.UserName = item.UserName;
                        fxUserFind.ZipCode = item.ZipCode;

                        fxUserFindResult.Items.Add(fxUserFind);
                    }
                }
                else
                {
                    // Non-200 answers are logged and shown in an OK dialog, with the status and
                    // StatusMsg as the format arguments of the localized text.
                    log.Error(string.Format("Fehler beim 'User.Find':\n {0} - {1}", UserFind.Status.ToString(), UserFind.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg044Text"),
                         UserFind.Status.ToString(), UserFind.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }

            return fxUserFindResult;

        }

        /// <summary>
        /// Builds a new FxFeatureInfoResult on every call. A null first answer is logged as an
        /// error and returns it untouched. A null answer after renewal returns it without a log
        /// entry.
        /// </summary>
        private FxFeatureInfoResult getFeatureInfo()
        {
            FxFeatureInfoResult result = new FxFeatureInfoResult();

            try
            {
                log.Info(string.Format("getFeatureInfo:"));

                dalbeto.talmevel.Types.WebAPI.ResultTypes.FeatureInfoResult UserGetFeatureInfo = dalbeto.talmevel.WebApi.Client.User.FeatureInfo(_fxCapi.Auth.Token);
                if(UserGetFeatureInfo == null)
                {
                    log.Error("Fehler beim Abrufen des Benutzerinformationen:  FXCapiClient.User.FeatureInfo() lieferte null zurück");
                    return result;
                }

                if(UserGetFeatureInfo.Status == 401 && (int)UserGetFeatureInfo.Error == 202105)
                {
                    if (_fxCapi.Auth.RequestToken())
                    {
                        UserGetFeatureInfo = dalbeto.talmevel.WebApi.Client.User.FeatureInfo(_fxCapi.Auth.Token);
                        if (UserGetFeatureInfo == null)
                        {
                            return result;
                        }
                    }                        
                }

                result.Status = UserGetFeatureInfo.Status;
                result.StatusMsg = UserGetFeatureInfo.StatusMsg;

                if (result.Status == 200)
                {
                    log.Debug(string.Format("getUserDetails - Return: True"));
                    // Features and feature sets are appended to the lists of the new result
                    // object, in server order.
                    foreach (dalbeto.talmevel.Types.WebAPI.ResultTypes.FeatureInfoResult.FeatureItem item in UserGetFeatureInfo.Features)
                    {
                        FxFeatureInfoResult.FxFeatureItem fxFeatureItem = new FxFeatureInfoResult.FxFeatureItem();
                        fxFeatureItem.Id = item.Id;
                        fxFeatureItem.Name = item.Name;
                        fxFeatureItem.Description = item.Description;
                        fxFeatureItem.Quantity = (decimal)item.Quantity;
                        fxFeatureItem.IsUnlimited = item.IsUnlimited;

                        result.FxFeatures.Add(fxFeatureItem);
                    }

                    foreach (dalbeto.talmevel.Types.WebAPI.ResultTypes.FeatureInfoResult.FeatureSetItem item in UserGetFeatureInfo.FeatureSets)
                    {
                        FxFeatureInfoResult.FxFeatureSetItem fxFeatureSetItem = new FxFeatureInfoResult.FxFeatureSetItem();
                        fxFeatureSetItem.Id = item.Id;
                        fxFeatureSetItem.Name = item.Name;
                        fxFeatureSetItem.Description = item.Description;
                        // clsUserInfo picks Info.Tarif from the feature set flagged here as the
                        // main one.
                        fxFeatureSetItem.IsMainFeatureSet = item.IsMainFeatureSet;

                        result.FxFeatureSets.Add(fxFeatureSetItem);
                    }
                }
                else
                {
                    log.Error(string.Format("Fehler beim 'User.Feature':\n {0} - {1}", result.Status.ToString(), result.StatusMsg));
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                         string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg021Text"),
                         result.Status.ToString(), result.StatusMsg),
                         TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                         DALSAVELMsgDlg.DALSAVELIcon.Error);
                }
            }
            catch (Exception ex)
            {
                log.Error("Fehler beim Abrufen des Benutzerinformationen: " + ex.Message.ToString());
            }

            return result;
        }
        #endregion functions

       
    }
}
