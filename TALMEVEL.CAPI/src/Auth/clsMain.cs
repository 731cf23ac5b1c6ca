/*
 * Manages the session token for the first API version: it obtains it with the stored credentials,
 * falls back to a login dialog, refreshes it on a timer and deletes it. Each successful request
 * also asks the second API version's auth for a token and writes the credentials to the local
 * database. A System.Threading.Timer, created disabled, is armed after a token is obtained and
 * calls keepAlive, which requests a new token when the server answers 401 with error code 202105.
 * Token and GetToken request a token lazily when none is held. A 401 result is turned into a
 * localized message, and three of its error codes end the process.
 */
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using dalbeto.talmevel.WebApi.Client;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.XMLConfig;
using log4net;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TALMEVEL.CAPI.Auth
{
    public class clsMain : IclsMain
    {
        /// <summary>
        /// Top-level API object: the code calls CheckIsTalmevelOn on it, uses its v2 auth after
        /// each v1 login, and deleteToken reads the token through its Auth property rather than
        /// from _token.
        /// </summary>
        private TALMEVEL.CAPI.IclsMain _fxCapi;
        /// <summary>
        /// Built with due time and period -1 (Timeout.Infinite), so it stays silent until Change
        /// arms it once a token has been obtained.
        /// </summary>
        private System.Threading.Timer _tokenTimer;
        private TimerCallback _tokenTimerCallback;
        /// <summary>
        /// Null until a request succeeds; Token and GetToken treat null or empty as having no token
        /// and request one.
        /// </summary>
        private string _token;
        /// <summary>
        /// Sync section of the XML configuration, read once when the object is built; it holds the
        /// TurnOffSyncOfflineMsg flag.
        /// </summary>
        private Section _secSync = XMLConfig.ConfigBase<Sync>.Instance.ConfSectionDic["Sync"];

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Timer interval in milliseconds, 600000 (10 minutes) until a stored-credential login
        /// replaces it with (Ttl - 300) * 1000; for example Ttl 3600 gives 3300000 ms, a refresh
        /// five minutes before the TTL runs out.
        /// </summary>
        private int _tokenTimeOut = 600000;

        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            _fxCapi = fxCapi;

            this._tokenTimerCallback = new TimerCallback(tokenTimerCallBack);
            // No callback runs before the first successful token request.
            this._tokenTimer = new System.Threading.Timer(this._tokenTimerCallback, null, -1, -1);
        }

        /// <summary>
        /// Returns true when a token was obtained, either directly or through the login dialog;
        /// showMessages gates only the offline and missing-credential messages.
        /// </summary>
        private bool requestToken(bool showMessages = true)
        {
            try
            {
                this.log.Info("requestToken");

                // When offline it returns false without a request; the message appears only if
                // showMessages is set and TurnOffSyncOfflineMsg is "false" (case-insensitive,
                // default "false"), and the dialog's StopShowOfflineMsgNotification choice is then
                // saved so later calls can stay silent.
                if (!_fxCapi.CheckIsTalmevelOn())
                {
                    if (showMessages && _secSync.GetSettingValue("TurnOffSyncOfflineMsg", "false").ToLower() == "false")
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUIDocSearchMsgDlg001Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, true);
                        _secSync.SetSettingValue("TurnOffSyncOfflineMsg", DALSAVELMsgDlg.StopShowOfflineMsgNotification.ToString());
                    }
                    return false;
                }


                // An empty user name or password opens the login dialog; if that succeeds the
                // token is already set, so true is returned at once, otherwise execution falls
                // through to a request with the stored credentials.
                if (!Helpers.HasValue(dalsavelCredentials.Username)
                    || !Helpers.HasValue(dalsavelCredentials.Password.ConvertToUnSecureString()))
                {
                    if (showMessages)
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg008Text"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                    }
                    if (this.getUserFromFrmLogin())
                        return true;
                }

                //Request Token
                TokenResult fxTokenResult = dalbeto.talmevel.WebApi.Client.Auth.RequestToken(dalsavelCredentials.Username,
                                                           dalsavelCredentials.Password.ConvertToUnSecureString());
                this.log.Debug("Login CapiV1");
                // Only status 200 counts as success; any other status is handed to
                // errorHandlingRequestToken and its result is returned.
                if (fxTokenResult.Status == 200)
                {
                    //Login CapiV1
                    this.log.Debug("Login CapiV1 OK");
                    this._token = fxTokenResult.Token;
                    this.log.Debug("Login CapiV1 got Token");
                    // The subtraction treats Ttl as seconds and converts the result to
                    // milliseconds.
                    this._tokenTimeOut = (fxTokenResult.Ttl - 300) * 1000;
                    // Sets the first due time and the period to the same value, so the keep-alive
                    // repeats at that interval.
                    this._tokenTimer.Change(this._tokenTimeOut, this._tokenTimeOut);
                    this.log.Debug("Login CapiV2");
                    //Login CapiV2
                    this._fxCapi.v2.Auth.RequestToken();
                    this.log.Debug("Login CapiV2 OK");

                    //Jetzt schreiben wir den Benutzer- und das Passwort vom Login in die DB - aber nur wenn wir wirklich eingeloggt sind.
                    this.log.Debug("Schreibe DB");
                    this.writeCredentialsToDB();
                    this.log.Debug("Schreibe DB OK.");

                    return true;
                }
                else
                {
                    this.log.Warn($"requestToken(): Fehler {fxTokenResult.Status.ToString()} - {fxTokenResult.StatusMsg}");
                    return this.errorHandlingRequestToken(fxTokenResult);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false.
                this.log.Error($"requestToken(): Exception --> {ex.Message.ToString()}");
            }
            return false;
        }

        /// <summary>
        /// Only status 401 gets handling, and any other status returns false. The error code
        /// selects a localized message formatted with the status and StatusMsg. The first three
        /// codes then return the login dialog's result. A 401 with an unlisted code, or a caught
        /// exception, reaches the final return true.
        /// </summary>
        private bool errorHandlingRequestToken(TokenResult fxTokenResult)
        {

            try
            {
                this.log.Info($"errorHandlingRequestToken({fxTokenResult.Status} - {fxTokenResult.Error})");

                if (fxTokenResult.Status != 401)
                {
                    return false;
                }

                switch (fxTokenResult.Error)
                {
                    case ErrorCode.ApiRequestFailed:
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg001Text"), fxTokenResult.Status, fxTokenResult.StatusMsg),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                        // getUserFromFrmLogin calls back into this method on a failed login, so
                        // repeated wrong credentials alternate between message and dialog through
                        // nested calls.
                        return getUserFromFrmLogin();
                    case ErrorCode.ApiNotAvailable:
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg002Text"), fxTokenResult.Status, fxTokenResult.StatusMsg),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                        return getUserFromFrmLogin();
                    case ErrorCode.LoginWrongCredentials:
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg003Text"), fxTokenResult.Status, fxTokenResult.StatusMsg),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                        return getUserFromFrmLogin();
                    // TokenExists, LoginAccountExpired and LoginAccountIncative end the process right after
                    // the message; the return after Kill is not expected to run.
                    case ErrorCode.TokenExists:
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg004Text"), fxTokenResult.Status, fxTokenResult.StatusMsg),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                        Process.GetCurrentProcess().Kill();
                        return false;
                    case ErrorCode.LoginAccountExpired:
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg005Text"), fxTokenResult.Status, fxTokenResult.StatusMsg),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                        Process.GetCurrentProcess().Kill();
                        return false;
                    case ErrorCode.LoginAccountIncative:
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg006Text"), fxTokenResult.Status, fxTokenResult.StatusMsg),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.OK,
                            DALSAVELMsgDlg.DALSAVELIcon.Information,
                            true
                            );
                        Process.GetCurrentProcess().Kill();
                        return false;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Prefills a User with the stored name and password and shows the login dialog until the
        /// user confirms or chooses to quit. On OK it requests the token once and returns true, or
        /// the result of errorHandlingRequestToken.
        /// </summary>
        private bool getUserFromFrmLogin()
        {
            try
            {
                TALMEVEL.SQL.DomainModel.User user = new TALMEVEL.SQL.DomainModel.User();
                if (!string.IsNullOrEmpty(dalsavelCredentials.Username))
                {
                    user.Name = dalsavelCredentials.Username;
                }
                if (dalsavelCredentials.Password != null)
                {
                    user.Password = Helpers.ConvertToUnSecureString(dalsavelCredentials.Password);
                }


                // The loop only repeats when the dialog is not confirmed and the user answers No
                // to quitting; Yes ends the process.
                while (true)
                {
                    GUI.Login.FrmLogin fLogin = new GUI.Login.FrmLogin(user);
                    if (fLogin.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        //login showing splash
                        GUI.Splash.IclsMain splash = new GUI.Splash.clsMain();
                        splash.ShowSplash(DALSAVELLanguage.getString("DALSAVELFrmSplashInfoText002"));

                        // The request uses the decrypted form of user.Password.
                        TokenResult fxTokenResult = dalbeto.talmevel.WebApi.Client.Auth.RequestToken(user.Name, Helpers.Decrypt(user.Password));
                        if (fxTokenResult.Status == 200)
                        {
                            this._token = fxTokenResult.Token;
                            // Unlike requestToken, this path does not recompute _tokenTimeOut from
                            // Ttl; it rearms with the current value.
                            this._tokenTimer.Change(this._tokenTimeOut, this._tokenTimeOut);

                            // The stored credentials are replaced: the password SecureString is
                            // cleared and refilled character by character, and stays empty when
                            // the decrypted password is empty.
                            dalsavelCredentials.Username = user.Name;
                            dalsavelCredentials.Password.Clear();
                            if (!string.IsNullOrEmpty(Helpers.Decrypt(user.Password)))
                            {
                                Array.ForEach(Helpers.Decrypt(user.Password).ToCharArray(), dalsavelCredentials.Password.AppendChar);
                            }
                            //login CapiV2
                            this._fxCapi.v2.Auth.RequestToken();
                            //login done

                            this.writeCredentialsToDB();
                            splash.CloseSplash();
                            return true;
                        }
                        //login splash close
                        splash.CloseSplash();
                        // A failed login is handed to the shared error handling, which may open
                        // this dialog again in a nested call.
                        return this.errorHandlingRequestToken(fxTokenResult);
                    }
                    if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELCapiAuthMsgDlg007Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Warning,
                        true
                        ) == DialogResult.Yes)
                    {
                        Process.GetCurrentProcess().Kill();
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions, including any from the dialogs, are logged and yield false.
                log.Error(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Saves the current credentials, with the password passed through Helpers.Encrypt, to the
        /// first User row of the local database. A new row with a fresh Guid is created when there
        /// is none. Nothing happens when the database file is absent, and exceptions are logged and
        /// swallowed.
        /// </summary>
        internal void writeCredentialsToDB()
        {
            try
            {
                if (!this.checkDBFileExists())
                {
                    return;
                }
                UnitOfWork unitOfWork = new UnitOfWork();
                // Only the first record returned is updated, so the store behaves as holding one
                // user.
                TALMEVEL.SQL.DomainModel.User record = unitOfWork.Users.GetAll().FirstOrDefault();
                if (record != null)
                {
                    record.Name = dalsavelCredentials.Username;
                    record.Password = Helpers.Encrypt(dalsavelCredentials.Password.ConvertToUnSecureString());
                    // The update path changes only Name and Password; LastChanged is left as it
                    // was.
                    unitOfWork.Users.AddOrUpdate(record);
                    unitOfWork.Commit();
                }
                else
                {
                    record = new TALMEVEL.SQL.DomainModel.User();
                    record.Id = Guid.NewGuid();
                    record.Created = DateTime.UtcNow;
                    // A new record starts with LastChanged equal to Created, both in UTC.
                    record.LastChanged = record.Created;
                    record.Name = dalsavelCredentials.Username;
                    record.Password = Helpers.Encrypt(dalsavelCredentials.Password.ConvertToUnSecureString());
                    unitOfWork.Users.AddOrUpdate(record);
                    unitOfWork.Commit();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

        }

        /// <summary>
        /// Portable mode (appSetting Portable = "true", any case) looks for the DB folder next to
        /// the executable; otherwise it uses ApplicationData\talmevel\DB. Any exception yields
        /// false.
        /// </summary>
        private bool checkDBFileExists()
        {
            bool retVal = false;

            try
            {
                bool isPortable = false;
                // Checking the key first keeps ToLower off the null that the indexer returns for a
                // missing key.
                if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains("Portable"))
                {
                    isPortable = System.Configuration.ConfigurationManager.AppSettings["Portable"].ToLower() == "true";
                }
                string dbFolder = string.Empty;
                if (isPortable)
                {
                    dbFolder = Path.Combine(System.Windows.Forms.Application.StartupPath, "DB");
                }
                else
                {
                    dbFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\talmevel\\DB";
                }
                // Only the existence of TALMEVEL.db in that folder is tested; the file is not
                // opened.
                retVal = File.Exists(Path.Combine(dbFolder, "TALMEVEL.db"));
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Returns true only for status 200; other statuses are logged as a warning and exceptions
        /// as an error, both yielding false.
        /// </summary>
        private bool deleteToken()
        {
            try
            {
                this.log.Info("deleteToken");
                // The token comes from _fxCapi.Auth.Token; if that is this object, the getter
                // first requests a token when none is held.
                BaseResult fxBaseResult = dalbeto.talmevel.WebApi.Client.Auth.DeleteToken(_fxCapi.Auth.Token);

                if (fxBaseResult.Status == 200)
                {
                    return true;
                }
                else
                {
                    this.log.Warn($"deleteToken(): Fehler {fxBaseResult.Status.ToString()} - {fxBaseResult.StatusMsg}");
                }
            }
            catch (Exception ex)
            {
                this.log.Error($"deleteToken(): Exception --> {ex.Message.ToString()}");
            }
            return false;
        }

        /// <summary>
        /// Runs from the timer callback, on a thread-pool thread, and reads this.Token, which can
        /// itself start a request when no token is held.
        /// </summary>
        private bool keepAlive()
        {
            try
            {
                this.log.Info("keepAliveToken()");
                var fxBaserResult = dalbeto.talmevel.WebApi.Client.Auth.KeepAlive(this.Token);

                // A missing result counts as failure and is not logged.
                if (fxBaserResult == null)
                {
                    return false;
                }

                if (fxBaserResult.Status == 200)
                {
                    return true;
                }
                // Status 401 with the raw error value 202105 triggers a full new token request;
                // only its success turns this into true.
                if ((fxBaserResult.Status == 401) && ((int)fxBaserResult.Error == 202105))
                {
                    if (this.RequestToken())
                    {
                        return true;
                    }
                }

                // Every remaining case, including a failed re-request, is logged with the status
                // and the numeric and named error before returning false.
                this.log.Warn($"keepAlive(): Status = {fxBaserResult.Status.ToString()}, Status.Error = {((int)fxBaserResult.Error).ToString()} - {fxBaserResult.Error.ToString()}");
            }
            catch (Exception ex)
            {
                this.log.Error("keepAlive(): " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Requests a token with messages when none is held and returns _token, which stays null or
        /// empty if the request failed.
        /// </summary>
        public string Token
        {
            get
            {
                if (string.IsNullOrEmpty(this._token))
                {
                    this.requestToken();
                    // Rearms the timer even when the request failed, so keepAlive will still run
                    // at the current interval.
                    this._tokenTimer.Change(this._tokenTimeOut, this._tokenTimeOut);
                }
                return this._token;
            }
        }

        /// <summary>
        /// Same as Token, but showMessage only silences the offline and missing-credential
        /// messages; the login dialog and 401 messages can still appear.
        /// </summary>
        public string GetToken(bool showMessage)
        {
            if (string.IsNullOrEmpty(this._token))
            {
                this.requestToken(showMessage);
                this._tokenTimer.Change(this._tokenTimeOut, this._tokenTimeOut);
            }
            return this._token;
        }

        public bool DeleteToken()
        {
            return this.deleteToken();
        }

        public bool KeepAlive()
        {
            return this.keepAlive();
        }

        /// <summary>
        /// Always requests a new token with messages, even when one is already held; keepAlive
        /// relies on this to replace a rejected token.
        /// </summary>
        public bool RequestToken()
        {
            return this.requestToken();
        }

        /// <summary>
        /// The state object is ignored and the keep-alive result is discarded; failures show up
        /// only in the log.
        /// </summary>
        private void tokenTimerCallBack(object obj)
        {
            this.KeepAlive();
        }
    }
}
