using TALMEVEL.Worker.Main;
using log4net;

namespace TALMEVEL.GUI.AppConfig
{
    public interface IclsMain
    {
        FrmConfig GetForm();
        void ShowDialogFrmAppConfig(int tabIndex = 0);
    }

    public class clsMain : IclsMain
    {
        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }

        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        private FrmConfig frmConfig;
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public FrmConfig GetForm()
        {
            // A new form on tab 0 each time, so that it shows the saved settings.
            frmConfig?.Dispose();
            return frmConfig = new FrmConfig(_foxWorkerMain, 0);
        }

        public void ShowDialogFrmAppConfig(int tabIndex = 1)
        {

            // Only the first call builds the form, and ShowDialog blocks until it
            // closes. Later calls reuse the same instance.
            if (frmConfig == null)
            {
                frmConfig = new FrmConfig(_foxWorkerMain, tabIndex);
                frmConfig.ShowDialog();
            }
            else
            {
                // An existing form is switched to the requested tab and shown again.
                frmConfig.tabControlAppConfig.SelectedIndex = tabIndex;
                if (!frmConfig.Visible)
                {
                    frmConfig.ShowDialog();
                }
            }

            frmConfig.BringToFront();

        }

    }
}
