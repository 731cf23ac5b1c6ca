using System.Security.Principal;

namespace TALMEVEL.Helper
{
    public class clsGetWinUser
    {
        /// <summary>
        /// Name of the logged on user (DOMAIN\user on Windows).
        /// </summary>
        public string getWinUserName()
        {
            return WindowsIdentity.GetCurrent().Name;
        }
    }
}
