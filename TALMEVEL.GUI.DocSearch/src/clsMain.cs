/*
 * Opens and closes one document search form for the worker object passed to the constructor.
 * ShowDocSearch first closes any form it still holds. It then asks the worker's API whether the
 * application is on; if not, it may show an offline notice and returns None without building a
 * form. Otherwise it builds a new form with the keywords and shows it modally or modelessly.
 * CloseDocSearch closes, disposes and forgets the held form.
 */
using TALMEVEL.Localization;
using TALMEVEL.Worker.Main;
using TALMEVEL.XMLConfig;
using log4net;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.GUI.DocSearch
{
    public class clsMain : IclsMain
    {
        #region Variabelen

        readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Worker.Main.IclsMain _foxWorkerMain;
        private FrmDocSearch _frmDocSearch;
        #endregion

        #region Properties
        /// <summary>
        /// The "Sync" section is read once, when the object is built, and is where the choice to
        /// hide the offline notice is stored.
        /// </summary>
        Section _secSync = XMLConfig.ConfigBase<Sync>.Instance.ConfSectionDic["Sync"];
        #endregion

        #region Constructor

        public clsMain(Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }

        #endregion


        #region Public Functions
        public DialogResult ShowDocSearch(bool dialog = true, string keyWords = "")
        {
            DialogResult rslt = DialogResult.None;
            try
            {

                log.Info($"ShowDocSearch({dialog.ToString()})");
                if (_frmDocSearch != null)
                    CloseDocSearch();

                if (!_foxWorkerMain.FoxApi.CheckIsTalmevelOn())
                {
                    // The notice shows while the setting is missing or equals "false" in any
                    // letter case, so a first run shows it; for example, a stored "False"
                    // lowercases to "false" and the notice appears again.
                    if (_secSync.GetSettingValue("TurnOffSyncOfflineMsg", "false").ToLower() == "false")
                    {
                        MsgDlg.DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUIDocSearchMsgDlg001Text"), Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MsgDlg.DALSAVELMsgDlg.DALSAVELButtons.OK, MsgDlg.DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, true);
                        // The dialog's stop-showing flag is written back as "True" or "False";
                        // once "True" is saved, the check above fails and later offline calls skip
                        // the notice.
                        _secSync.SetSettingValue("TurnOffSyncOfflineMsg", MsgDlg.DALSAVELMsgDlg.StopShowOfflineMsgNotification.ToString());
                    }
                    return DialogResult.None;
                }

                _frmDocSearch = new FrmDocSearch(_foxWorkerMain, keyWords);
                // A modal call returns the form's result after the form closes; a modeless call
                // returns None at once and leaves the form in the field until CloseDocSearch.
                if (dialog)
                    rslt = _frmDocSearch.ShowDialog();
                else
                    _frmDocSearch.Show();
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the caller gets None, because rslt is assigned
                // only after ShowDialog returns.
                log.Error(ex.Message);
            }
            return rslt;
        }

        public void CloseDocSearch()
        {
            log.Info($"CloseDocSearch");
            if (_frmDocSearch != null)
            {
                _frmDocSearch.Close();
                _frmDocSearch.Dispose();
                // Clearing the field lets the null checks here and in ShowDocSearch treat the
                // search as closed.
                _frmDocSearch = null;
            }
        }
        #endregion
    }
}
