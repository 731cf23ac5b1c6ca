/*
 * Opens and closes the document manager window for callers that hold only the interface, keeping
 * at most one form instance in a field. Each show call first closes and disposes any form already
 * held, then creates a new one from the worker object and a SID list and shows it modally or not.
 * Exceptions while showing are logged by message only and are not rethrown.
 */
using System;
using System.Reflection;
using TALMEVEL.Worker.Main;
using System.Collections.Generic;
using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;

namespace TALMEVEL.GUI.DocumentManager
{
    public class clsMain : IclsMain
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        private FrmDocumentManager frmDocumentManager;

        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }

        public void ShowDocumentManager(List<string> userListSID, bool dialog = true)
        {
            try
            {
                log.Info("ShowDocumentManager()");

                if(frmDocumentManager != null)
                {
                    CloseDocumentManager();
                }

                // The last argument is false here and true in the single-SID path; that is the
                // only difference in how the two paths build the form.
                frmDocumentManager = new FrmDocumentManager(_foxWorkerMain, userListSID, false);
                
                if(dialog)
                {
                    // ShowDialog blocks until the user closes the form, while Show returns at once
                    // and leaves the form open.
                    frmDocumentManager.ShowDialog();
                }
                else
                {
                    frmDocumentManager.Show();
                }
                 
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        public void ShowDocumentManagerUser(string SID, bool dialog = true)
        {
            try
            {
                log.Info("ShowDocumentManager()");

                if (frmDocumentManager != null)
                {
                    CloseDocumentManager();
                }

                // This check runs after any open form has been closed, so an empty SID still
                // closes the current window before the message appears.
                if(String.IsNullOrEmpty(SID))
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerMsgDlg001"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.OK,
                        DALSAVELMsgDlg.DALSAVELIcon.Information,
                        true,
                        true,
                        false);
                    return;
                }

                // Wraps the single SID in a one-element list so the same form constructor serves
                // both entry points.
                List<string> userListSID = new List<string>() {SID};
                frmDocumentManager = new FrmDocumentManager(_foxWorkerMain, userListSID, true);

                if (dialog)
                {
                    frmDocumentManager.ShowDialog();
                }
                else
                {
                    frmDocumentManager.Show();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        public void CloseDocumentManager()
        {
            log.Info("CloseDocumentManager");

            if (frmDocumentManager != null)
            {
                frmDocumentManager.Close();
                frmDocumentManager.Dispose();
            }
        }

    }
}
