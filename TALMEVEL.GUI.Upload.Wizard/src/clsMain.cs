using System;
using System.Collections.Generic;
using log4net;

namespace TALMEVEL.GUI.Upload.Wizard
{
    /// <summary>
    /// Entry point of the upload wizard for the tray menu, the drop zone, the TCP command and the
    /// send-file start.
    /// </summary>
    public class clsMain : IclsMain
    {
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;

        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }

        public void ShowUploadWizard(List<string> files, bool dialog = true, bool sendFileMode = false)
        {
            try
            {
                log.Info($"ShowUploadWizard({files?.Count}, {dialog}, {sendFileMode})");
                FrmUploadWizard frm = new FrmUploadWizard(_foxWorkerMain, files ?? new List<string>(), sendFileMode);
                if (dialog)
                {
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                    frm.Show();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }
    }
}
