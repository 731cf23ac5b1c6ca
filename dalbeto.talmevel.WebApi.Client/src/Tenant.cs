using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;

namespace dalbeto.talmevel.WebApi.Client
{
    /// <summary>
    /// Class about tenant functions.
    /// </summary>
    public static class Tenant
    {
        #region Details

        /// <summary>
        /// Getting details about a specific tenant.
        /// </summary>
        /// <param name="token">Login token getting from "Login.Login"</param>
        /// <returns></returns>
        public static TenantDetailsResult Details(string token)
        {
            // An empty parameter collection is sent; the tenant is identified only by the login
            // token.
            return ApiClient.DoRequest<TenantDetailsResult>(new NameValueCollection(), ApiFunctionUrls.TenantDetails, token);
        }

        #endregion

    }
}
