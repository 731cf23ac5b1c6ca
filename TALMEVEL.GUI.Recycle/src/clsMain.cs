using TALMEVEL.Worker.Global;
using log4net;
using System.Diagnostics;
using System.Reflection;

namespace TALMEVEL.GUI.Recycle
{
    public class clsMain : IclsMain
    {
        #region ClassMemeber
        private TALMEVEL.Worker.Global.IclsMain _foxWorkerGlobal;
        readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructor
        public clsMain(TALMEVEL.Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        ~clsMain()
        {
        }
        #endregion

        public void ShowRecycle()
        {
            // The URL opens in the default browser; the token is read on each call,
            // so the page opens signed in.
            TALMEVEL.Helper.ShellOpen.Start(TALMEVEL.GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.DomainUrl + "/redirect?next=trash&t=" + _foxWorkerGlobal.FoxApi.Auth.Token);
        }
    }
}
