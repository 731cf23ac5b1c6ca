/*
 * Creates and controls one drop-zone window on behalf of other code. ShowDropZone closes any
 * window it already holds before making and showing a new one, so only one is tracked at a time.
 * EnableDropZone and DisableDropZone switch that window's drop panel between the template's
 * enabled and disabled images and turn dropping on or off. CloseDropZone closes, disposes and
 * forgets the window, and these three methods do nothing when no window is held.
 */
using System;
using System.Windows.Forms;
using TALMEVEL.Localization;
using TALMEVEL.GUI.Upload.Wizard;
using TALMEVEL.GUI.AppConfig;
using TALMEVEL.GUI.DocSearch;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Worker.Main;

namespace TALMEVEL.GUI.Upload.DropZone
{
    public class clsMain : IclsMain
    {
        #region Private Konstanten

        #endregion

        #region Variablen

        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The window currently held, or null before ShowDropZone and after CloseDropZone.
        /// </summary>
        private FrmDropZone _frmDropZone;
        /// <summary>
        /// Worker handed to each new FrmDropZone.
        /// </summary>
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;

        #endregion

        #region Properties

        #endregion

        #region Konstruktoren und Destruktoren

        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            log.Info("Main initialisieren");
            _foxWorkerMain = foxWorkerMain;
        }

        ~clsMain()
        {
        }

        #endregion

        #region Interface member

        public void ShowDropZone(bool enableDrop = true)
        {
            try
            {
                log.Info($"{nameof(this.ShowDropZone)}({enableDrop})");
               
                // An existing window is closed and disposed first, so it is replaced rather than
                // left open beside the new one.
                if (_frmDropZone != null)
                {
                    this.CloseDropZone();
                }
                
                _frmDropZone = new FrmDropZone(_foxWorkerMain);
                _frmDropZone.Show();

                // With enableDrop false the panel keeps the image the form's constructor set.
                if (enableDrop)
                {
                    this.EnableDropZone();
                }

            }
            catch (Exception e)
            {
                // Failures while creating or showing the form are logged and not rethrown.
                log.Error(e.Message);
            }
        }

        /// <summary>
        /// Aktivieren der DropZone
        /// </summary>
        public void EnableDropZone()
        {
            log.Info($"{nameof(this.EnableDropZone)}");
            if (_frmDropZone != null)
            {
                _frmDropZone.panelDropZone.BackgroundImage = TalmevelTemplates.CurrentTemplate.ImageDropzoneEnable;
                _frmDropZone.panelDropZone.AllowDrop = true;
            }
        }

        /// <summary>
        /// Deaktivieren der DropZone
        /// </summary>
        public void DisableDropZone()
        {
            log.Info($"{nameof(this.DisableDropZone)}");
            if (_frmDropZone != null)
            {
                _frmDropZone.panelDropZone.BackgroundImage = TalmevelTemplates.CurrentTemplate.ImageDropzoneDisable;
                _frmDropZone.panelDropZone.AllowDrop = false;
            }
        }

        /// <summary>
        /// Schließen der DropZone
        /// </summary>
        public void CloseDropZone()
        {
            log.Info($"{nameof(this.CloseDropZone)}");
            if (_frmDropZone != null)
            {
                // Close runs the form's closing handler, which may save its position, before
                // Dispose releases it; clearing the field lets ShowDropZone create a fresh window.
                _frmDropZone.Close();
                _frmDropZone.Dispose();
                _frmDropZone = null;
            }
        }

        #endregion
    }
}
