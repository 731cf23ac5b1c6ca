using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using TALMEVEL.CAPI.Types;
using System.Linq;
using Api = dalbeto.talmevel.WebApi.Client;

namespace TALMEVEL.CAPI.Legal
{
    /// <summary>
    /// Terms and conditions through the web API, with the facade's token renewal and error
    /// dialogs.
    /// </summary>
    public class clsMain : IclsMain
    {
        private TALMEVEL.CAPI.IclsMain _fxCapi;

        public clsMain(TALMEVEL.CAPI.IclsMain fxCapi)
        {
            _fxCapi = fxCapi;
        }

        public FxShowTacResult ShowTac()
        {
            return toFxShowTac(TALMEVEL.CAPI.clsMain.Call(_fxCapi, "ShowTac", t => Api.Legal.ShowTac(), "DALSAVELCapiMsgDlg077Text"));
        }

        public FxShowTacResult ShowBusinessTac()
        {
            return toFxShowTac(TALMEVEL.CAPI.clsMain.Call(_fxCapi, "ShowBusinessTac", t => Api.Legal.ShowBusinessTac(), "DALSAVELCapiMsgDlg077Text"));
        }

        public bool AcceptTaC()
        {
            return TALMEVEL.CAPI.clsMain.Call(_fxCapi, "AcceptTaC", t => Api.Legal.AcceptTac(t), "DALSAVELCapiMsgDlg078Text")?.Status == 200;
        }

        /// <summary>
        /// Business type 1 of a tenant is "Gewerblich" (commercial).
        /// </summary>
        public bool IsBusinessAccount()
        {
            TenantDetailsResult result = TALMEVEL.CAPI.clsMain.Call(_fxCapi, "IsBusinessAccount", t => Api.Tenant.Details(t), "DALSAVELCapiMsgDlg080Text");
            return result?.Status == 200 && result.Items.Any(x => x.BusinessType == 1);
        }

        private static FxShowTacResult toFxShowTac(ShowTacResult result)
        {
            FxShowTacResult res = TALMEVEL.CAPI.clsMain.toFx<FxShowTacResult>(result);
            if (res.Status == 200)
            {
                res.Id = result.Id;
                res.Date = result.Date;
                res.Text = result.Text;
                res.TextIsHtml = result.TextIsHtml;
            }
            return res;
        }
    }
}
