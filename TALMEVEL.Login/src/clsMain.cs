/*
 * Logs the application in against the API and gates startup on the result. doLogin first copies
 * the stored database user's name and password into the static CAPI credentials. It then requests
 * a token, checks that the account data is complete and, if terms and conditions are not yet
 * accepted, shows the acceptance dialog. Any failed step shows a warning and kills the current
 * process, so true is returned only when every check passes. The credentials come from the single
 * row of the Users table, read through the worker's unit of work.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.GUI.TaC;
using TALMEVEL.Helper;
using log4net;
// because of ambiguous definitions
using dalsavelCAPI = TALMEVEL.CAPI;

namespace TALMEVEL.Login
{
    public interface IclsMain
    {
        bool doLogin();
        void SetDBUserCreadentialsToCapi();
    }

    public class clsMain : IclsMain
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Supplies the token request, the account check and the TaC state, and is also handed to
        /// the TaC dialog.
        /// </summary>
        private dalsavelCAPI.IclsMain _foxApi;
        /// <summary>
        /// Source of the SQL unit of work used to read and write users.
        /// </summary>
        private Worker.Global.IclsMain _foxWorkerGlobal;

        public clsMain(dalsavelCAPI.IclsMain foxApi, Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxApi = foxApi;
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        ~clsMain()
        {
        }

        public bool doLogin() =>
            // Login with TALMEVEL-Token for API
            talmevelLogin();

        public void SetDBUserCreadentialsToCapi()
        {
            doSetDBUserCreadentialsToCapi();
        }

        #region private stuff
        
        /// <summary>
        /// The steps run in a fixed order: credentials, token, account, TaC. Each check is reached
        /// only if the previous one did not kill the process.
        /// </summary>
        private bool talmevelLogin()
        {
            // SetDBUserCreadentialsToCapi
            //
            SetDBUserCreadentialsToCapi();

            // try to login for API
            // check TalmevelToken
            if (!_foxApi.Auth.RequestToken())
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELLoginMsgDlg004Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                    DALSAVELMsgDlg.DALSAVELIcon.Warning);
                // The same message key as for refused terms and conditions is shown here.
                Process.GetCurrentProcess().Kill();
            }

            #region Account

            // check the minimum of talmevel account information
            if (!_foxApi.CheckAccountDataComplete())
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiWizardDlg08Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                    DALSAVELMsgDlg.DALSAVELIcon.Warning);
                Process.GetCurrentProcess().Kill();
            }

            #endregion
            
            #region DSGVO / GDPR

            // do Terms and Conditions
            if (!_foxApi.CheckIsTaCAccept())
            {
                GUI.TaC.IclsMain clsTacMain = new GUI.TaC.clsMain(_foxApi);
                // Any result other than OK, for example Cancel or closing the dialog, counts as
                // refusal.
                if (clsTacMain.ShowTaCAccept() != DialogResult.OK )
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELLoginMsgDlg004Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, 
                        DALSAVELMsgDlg.DALSAVELIcon.Warning);
                    Process.GetCurrentProcess().Kill();
                }
            }

            #endregion

            // everything fine of TALMEVELToken and has accepted TaC
            return true;
        }
        
        private void doSetDBUserCreadentialsToCapi()
        {
            // set current username and password from loaded db-settings
            // --------------------
            //
            TALMEVEL.SQL.DomainModel.User foxUser = getUserFromDB();

            dalsavelCAPI.Types.dalsavelCredentials.Username = foxUser.Name;
            // A fresh, empty SecureString replaces any earlier password, so repeated calls never
            // append to an old value.
            dalsavelCAPI.Types.dalsavelCredentials.Password = new SecureString();
            if (!string.IsNullOrEmpty( foxUser.Password.Decrypt() ) )
            {
                // Characters are appended one at a time because SecureString cannot be built from
                // a string. Decrypt is called a second time here.
                Array.ForEach(foxUser.Password.Decrypt().ToCharArray(), dalsavelCAPI.Types.dalsavelCredentials.Password.AppendChar);
            }
        }

        private User getUserFromDB()
        {
            // return the first detected user entry
            //
            IQueryable<User> allUsers = _foxWorkerGlobal.SqlUoW.Users.GetAll();
            // Zero rows or more than one row both yield a new, unsaved User, so the credentials
            // then hold that object's default values.
            if (allUsers.Count() == 1)
            {
                // get first list item
                return allUsers.First();
            }
            else
            {
                return new User();
            }
        }

        private bool setUserToDB(TALMEVEL.SQL.DomainModel.User foxUser)
        {
            // update or add
            //
            try
            {
                // add or update
                _foxWorkerGlobal.SqlUoW.Users.AddOrUpdate(foxUser);
                // Without Commit, AddOrUpdate is not persisted. An exception from either call is
                // logged by its message only and reported as false.
                _foxWorkerGlobal.SqlUoW.Commit();
                return true;
            }
            catch (Exception e)
            {
                log.Error(e.Message);
            }

            return false;
        }

        #endregion
    }
}
