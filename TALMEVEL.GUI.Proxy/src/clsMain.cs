namespace TALMEVEL.GUI.Proxy
{
    //This is a class used by the main application to start this library.
    public class clsMain : IclsMain
    {
        private CAPI.IclsMain _foxApi;
        private bool _portable;

        private readonly log4net.ILog log = log4net.LogManager.GetLogger
         (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public clsMain(CAPI.IclsMain foxApi, bool portable)
        {
            _foxApi = foxApi;
            _portable = portable;
        }

        private FrmProxy frmProxy = null;

        public void ShowDialogFrmProxy()
        {
            // frmProxy is reset to null after the dialog closes, so a later call opens
            // the dialog again.
            if (frmProxy == null)
            {
                frmProxy = new FrmProxy(_foxApi, _portable);
                // ShowDialog blocks the caller until the dialog closes.
                frmProxy.ShowDialog();
                frmProxy.TopMost = true;
                frmProxy = null;
            }
        }
    }
}
