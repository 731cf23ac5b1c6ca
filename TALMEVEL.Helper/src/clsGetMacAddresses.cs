using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace TALMEVEL.Helper
{
    public class clsGetMacAddresses
    {
        /// <summary>
        /// MAC addresses (xx:xx:xx:xx:xx:xx) of the network adapters that have one.
        /// </summary>
        public List<string> getMacAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                .Where(b => b.Length == 6)
                .Select(b => string.Join(":", b.Select(x => x.ToString("X2"))))
                .ToList();
        }
    }
}
