/*
 * Declares the authentication contract: a settable Token string and a RequestToken call that
 * reports success as a bool.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using TALMEVEL.Helper;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics.Eventing.Reader;

namespace TALMEVEL.CAPI_v2.Auth_v2
{
    public interface IclsMain
    {
        string Token { get; set; }
        bool RequestToken();
    }
}
