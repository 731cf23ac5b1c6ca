using System;
using TALMEVEL.SQL;
using TALMEVEL.Localization;
using TALMEVEL.CAPI.Types;
using log4net;
using Newtonsoft.Json.Linq;
using static Newtonsoft.Json.JsonConvert;
using static TALMEVEL.CAPI.Types.dalsavelCredentials;
using TALMEVEL.Helper;

namespace TALMEVEL.CAPI_v2.Auth_v2
{
    /// <summary>
    /// Holds the access token for the service, obtained with the stored Username and Password.
    /// </summary>
    public class clsMain : IclsMain
    {
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private string _token = string.Empty;

        public clsMain()
        { }

        ~clsMain()
        { }

        /// <summary>
        /// The first read with no token held makes a network request. If that request fails, the
        /// empty token is returned.
        /// </summary>
        public string Token
        {
            get
            {
                if (string.IsNullOrEmpty(_token))
                {
                    requestToken();
                }
                return _token;
            }

            set
            {
                _token = value;
            }
        }

        public bool RequestToken()
        {
            return requestToken();
        }

        private bool requestToken()
        {
            try
            {
                log.Info(String.Format("requestRoken()"));

                // The password is turned into a plain string only for this call.
                JObject ret = ClientBase<Auth>.Instance.RequestToken(Username, Helpers.ConvertToUnSecureString(Password));
                var result = ClientBase<Auth>.Instance.GetResultFromResponse<JObject>(ret);
                // With no result, the previously held token is kept unchanged.
                if (result == null)
                    return false;

                _token = result.Value<string>("token");

            }
            catch (Exception ex)
            {
                log.Error(String.Format("setTokenForUser(): Exception --> {0}", ex.Message.ToString()));
                return false;
            }
            return true;
        }
    }
}
