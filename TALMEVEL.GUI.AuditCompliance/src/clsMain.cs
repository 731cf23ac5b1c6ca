/*
 * Opens the audit compliance windows for a document or a folder on behalf of the host API object
 * passed to the constructor. Each Show method first closes and disposes the window held in
 * frmAuditCompliance, when one is set. It then builds a new document or folder window from the
 * stored API object and shows it modally, so the call returns only after the user closes it. Any
 * exception raised while building or showing the window is caught, and only its message is logged.
 */
using System;
using System.Windows.Forms;

using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using System.Reflection;
using log4net;
using log4net.Config;

namespace TALMEVEL.GUI.AuditCompliance
{
    public interface IclsMain
    {
        void ShowAuditComplianceForDoc(FxDocument fxDocument);
        void ShowAuditComplianceForFolder(FxFolder fxFolder);
        void CloseAuditCompliance();

    }
    public class clsMain : IclsMain
    {
        #region private vars
        private TALMEVEL.CAPI.IclsMain _foxApi;
        private FrmAuditCompliance frmAuditCompliance;
        /// <summary>
        /// The logger is named after the declaring type, which resolves to clsMain.
        /// </summary>
        private readonly ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion private vars

        #region public methods
        public clsMain(TALMEVEL.CAPI.IclsMain foxApi)
        {
            this._foxApi = foxApi;
            return;
        }
        /// <summary>
        /// Shows the audit compliance window for a folder
        /// </summary>
        public void ShowAuditComplianceForFolder(FxFolder fxFolder)
        {
            try
            {
                log.Info("ShowACLFolder()");
                if (frmAuditCompliance != null)
                {
                    CloseAuditCompliance();
                }
                FrmAuditComplianceFolder frmAuditComplianceFolder = new FrmAuditComplianceFolder(this._foxApi, fxFolder);
                // ShowDialog blocks this call until the user closes the window.
                frmAuditComplianceFolder.ShowDialog();
            }
            catch (Exception err)
            {
                // Only the message is logged; the stack trace is not kept, and the caller sees no
                // error.
                log.Error(err.Message);
            }
        }
        public void ShowAuditComplianceForDoc(FxDocument fxDocument)
        {
            try
            {
                log.Info("ShowACL()");
                if (frmAuditCompliance != null)
                {
                    CloseAuditCompliance();
                }
                FrmAuditComplianceNew frmAuditComplianceNew = new FrmAuditComplianceNew(this._foxApi, fxDocument);
                frmAuditComplianceNew.ShowDialog();
            }
            catch (Exception err)
            {
                log.Error(err.Message);
            }
        }
        /// <summary>
        /// Closes the audit compliance window
        /// </summary>
        public void CloseAuditCompliance()
        {
            log.Info("CloseACL");
            // Close is called before Dispose, and both are skipped when no window is held.
            if (frmAuditCompliance != null)
            {
                frmAuditCompliance.Close();
                frmAuditCompliance.Dispose();
            }
        }
        #endregion public methods
    }
}
