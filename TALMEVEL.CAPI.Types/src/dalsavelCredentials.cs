/*
 * Static properties hold one username and password shared process-wide.
 */
using System.Security;

namespace TALMEVEL.CAPI.Types
{
    public static class dalsavelCredentials
    {
        public static string Username { get; set; }

        public static SecureString Password { get; set; }
    }
}
