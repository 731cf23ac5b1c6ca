/*
 * Opens a form for a chosen document or folder as a modal dialog, passing the API object given to
 * the constructor through to that form; ShowACL first closes any form left from an earlier call,
 * and CloseACL closes and disposes the current one.
 */
using System;
using System.Windows.Forms;
using TALMEVEL.CAPI;

namespace TALMEVEL.GUI.ACL
{
    public interface IclsMain
    {
        void ShowACL(clsMain.TargetType targetType, CAPI.Types.FxDocument fxDocument, CAPI.Types.FxFolder fxFolder);
        void CloseACL();
    }

    public class clsMain: IclsMain
    {

        TALMEVEL.CAPI.IclsMain _foxApi;
        readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        FrmAcl frmACL;          //Formular ACL

        /// <summary>
        /// Passed unchanged to the form to say whether the document or the folder argument is the
        /// target.
        /// </summary>
        public enum TargetType
        {
            doc = 1,
            folder = 2
        }

        public clsMain(TALMEVEL.CAPI.IclsMain foxApi)
        {
            this._foxApi = foxApi;
        }

        /// <summary>
        /// Zeigt das ACL- Formular an
        /// </summary>
        /// <param name="targetType">Art des Ziels (Dokument oder Ordner)</param>
        /// <param name="fxDocument">Ausgewähltes Dokument</param>
        /// <param name="fxFolder">Ausgewählter Ordner</param>
        public void ShowACL(TargetType targetType, CAPI.Types.FxDocument fxDocument, CAPI.Types.FxFolder fxFolder)
        {
            try
            {
                log.Info("ShowACL()");
                // A form left from an earlier call is closed and disposed before the new one is
                // built.
                if (frmACL !=null)
                {
                    CloseACL();
                }
                frmACL = new FrmAcl(this._foxApi, targetType, fxDocument, fxFolder);
                // ShowDialog blocks until the dialog is closed, so ShowACL returns only
                // afterwards.
                frmACL.ShowDialog();
            }
            catch (Exception e)
            {
                // Only the message is logged and the exception is swallowed, so the caller gets no
                // sign of failure.
                log.Error(e.Message);
                return;
            }
        }

        /// <summary>
        /// Schließt das ACL Formular
        /// </summary>
        public void CloseACL()
        {
            log.Info($"CloseACL");
            if (frmACL != null)
            {
                // Close is followed by Dispose so the form's resources are released as well.
                frmACL.Close();
                frmACL.Dispose();
            }
        }
    }
}
