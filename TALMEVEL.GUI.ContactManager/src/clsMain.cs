using System;
using System.Reflection;

namespace TALMEVEL.GUI.ContactManager
{
    /// <summary>
    /// Shows the contact manager modally (tray menu Plugins).
    /// </summary>
    public class clsMain : IclsMain
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            FoxWorkerMain = foxWorkerMain;
        }

        public TALMEVEL.Worker.Main.IclsMain FoxWorkerMain { get; }

        public void ShowContactManager()
        {
            try
            {
                log.Info("ShowContactManager()");
                using (FrmContactManager frmContactManager = new FrmContactManager(this))
                {
                    frmContactManager.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }
    }
}
