/*
 * Declares token request, retrieval, deletion and keep-alive operations for authentication.
 */
namespace TALMEVEL.CAPI.Auth
{
    public interface IclsMain
    {
        string Token { get; }
        bool RequestToken();
        string GetToken(bool showMessages);
        bool DeleteToken();
        bool KeepAlive();
    }
}
