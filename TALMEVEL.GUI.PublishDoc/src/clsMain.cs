using System;
using System.Reflection;

namespace TALMEVEL.GUI.PublishDoc
{
    /// <summary>
    /// Shows the publish window of one document modally (document manager menu, TCP command publish).
    /// </summary>
    public class clsMain : IclsMain
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private TALMEVEL.CAPI.IclsMain _foxApi;

        public clsMain(TALMEVEL.CAPI.IclsMain foxApi)
        {
            _foxApi = foxApi;
        }

        public void ShowPublishDoc(TALMEVEL.CAPI.Types.FxDocument fxDocument)
        {
            try
            {
                log.Info($"ShowPublishDoc({fxDocument.Id})");
                using (FrmPublishDoc frmPublishDoc = new FrmPublishDoc(_foxApi, fxDocument))
                {
                    frmPublishDoc.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }
    }
}
