/*
 * Wraps the authentication endpoints, each call packing its arguments into form fields and passing
 * them, with a URL constant and sometimes a token, to ApiClient.DoRequest. TwoFactorAuthTokenQR
 * instead downloads a file through ApiClient.GetFile and returns its bytes.
 */
using System;
using System.Collections.Specialized;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;


namespace dalbeto.talmevel.WebApi.Client
{
    public static class Auth
    {
        public static TokenResult RequestToken(string userName, string password)
        {
            NameValueCollection values = new NameValueCollection { { "username", userName }, { "password", password } };
            return ApiClient.DoRequest<TokenResult>(values, ApiFunctionUrls.AuthRequestToken);
        }

        public static BaseResult DeleteToken(string token)
        {
            // No form fields are sent; the token is passed straight to DoRequest.
            return ApiClient.DoRequest<BaseResult>(ApiFunctionUrls.AuthDeleteToken, token);
        }

        public static BaseResult KeepAlive(string token)
        {
            return ApiClient.DoRequest<BaseResult>(ApiFunctionUrls.AuthKeepAlive, token);
        }

        public static TokenResult ObtainFromTwoFactorAuthToken(string twoFactorAuthTokenId)
        {
            NameValueCollection values = new NameValueCollection { { "twoFactorAuthTokenId", twoFactorAuthTokenId } };
            return ApiClient.DoRequest<TokenResult>(values, ApiFunctionUrls.AuthObtainFromTwoFactorAuthToken);
        }

        public static GetFileDataResult TwoFactorAuthTokenQR(string twoFactorAuthTokenId)
        {
            GetFileDataResult result = new GetFileDataResult();
            NameValueCollection values = new NameValueCollection { { "id", twoFactorAuthTokenId } };
            try
            {
                // GetFile returns a local path, which is then read in full.
                var path = ApiClient.GetFile(values, ApiFunctionUrls.AuthTwoFactorAuthTokenQR);
                // Status is set before the read; if reading throws, the catch overwrites it with
                // 400.
                result.Status = 200;
                result.Data = System.IO.File.ReadAllBytes(path);
            }
            catch (System.Exception ex)
            {
                // Any exception from the download or the read ends up here, so none escapes this
                // method.
                result.Status = 400;
                result.StatusMsg = ex.Message;
                result.Error = ErrorCode.QrCodeImageGenerationFailed;
            }
            return result;
        }
    }
}
