/*
 * Opens the attributes dialog modally for a document and can close it again. ShowAttributes logs
 * the document id, closes and disposes any dialog kept from an earlier call, then builds a new
 * FrmAttributes from the worker and the document and shows it. Errors are logged, not rethrown.
 */
using System;
using System.Reflection;
using TALMEVEL.Worker.Main;

namespace TALMEVEL.GUI.Attributes
{
    /// <summary>
    /// Stellt die Hauptereignisse des Forms FrmAttributes zur Verfügung
    /// </summary>
    public class clsMain : IclsMain
    {
        #region private Felder

        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        /// <summary>
        /// Logger named after the declaring type, clsMain.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region public Constructors

        /// <summary>
        /// Konstruktor
        /// </summary>
        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            // Passed on to every dialog that ShowAttributes creates.
            _foxWorkerMain = foxWorkerMain;
        }

        #endregion

        #region public Events

        /// <summary>
        /// Holds the last dialog created; null until the first ShowAttributes.
        /// </summary>
        private FrmAttributes frmAttributes;

        /// <summary>
        /// Öffnet das Attributes-Fenster
        /// </summary>
        /// <param name="fxDocument"></param>
        public void ShowAttributes(TALMEVEL.CAPI.Types.FxDocument fxDocument)
        {
            try
            {
                // A null fxDocument throws here and is caught below, so no dialog opens.
                log.Info($"ShowAttributes({fxDocument.Id.ToString()})");
                if (frmAttributes != null)
                {
                    CloseAttributes();
                }
                frmAttributes = new FrmAttributes(_foxWorkerMain, fxDocument);
                // ShowDialog blocks until the dialog closes, so ShowAttributes returns only then.
                frmAttributes.ShowDialog();
            }
            catch (Exception ex)
            {
                // Only the message is logged; the caller gets no error.
                log.Error(ex.Message);
            }
        }

        public void CloseAttributes()
        {
            log.Info("CloseAttributes");
            if (frmAttributes != null)
            {
                frmAttributes.Close();
                frmAttributes.Dispose();
            }
        }

        #endregion
    }
}
