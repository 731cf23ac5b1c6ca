/*
 * Wraps a modal document type form and keeps at most one instance of it. Showing closes and
 * disposes any form already held, then builds a new one with the worker passed in at construction.
 * Closing disposes the held form and clears the reference.
 */
using System;
using TALMEVEL.GUI.DocTypeManager;

namespace TALMEVEL.GUI.DocTypeManager
{
    /// <summary>
    /// An interface layer between the main module and the sub-form below.
    /// </summary>
    public class clsMain : IclsMain
    {
        #region Class member variables

        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;

        /// <summary>
        /// Null when no form is held.
        /// </summary>
        private FrmDocTypeManager _frmDocTypeManger;

        #endregion

        #region Class Init
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Constructor inits the class member variables.
        /// </summary>
        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }
        #endregion Class Init

        #region methods GUI
        /// <summary>
        /// Initializes the GUI.
        /// </summary>
        public void ShowDocTypeManager()
        {
            try
            {
                log.Info("ShowDocTypeManager()");
                if (_frmDocTypeManger != null)
                {
                    // Releases a form left over from an earlier show before a new one replaces it.
                    CloseDocTypeManager();
                }
                _frmDocTypeManger = new FrmDocTypeManager(_foxWorkerMain);
                // Blocks until the dialog closes; the form stays referenced until the next show or
                // close disposes it.
                _frmDocTypeManger.ShowDialog();
            }
            catch (System.Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so callers do not see the
                // failure.
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Closes the GUI.
        /// </summary>
        public void CloseDocTypeManager()
        {
            log.Info("CloseDocTypeManager");
            if (_frmDocTypeManger != null)
            {
                _frmDocTypeManger.Close();
                _frmDocTypeManger.Dispose();
                // Clearing the field makes further close calls do nothing.
                _frmDocTypeManger = null;
            }
        }

        #endregion methods GUI
    }
}
