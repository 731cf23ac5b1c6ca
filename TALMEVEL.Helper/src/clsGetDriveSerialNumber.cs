using log4net;
using System;
using System.Management;
using System.Reflection;

namespace TALMEVEL.Helper
{
    public class clsGetDriveSerialNumber
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Volume serial number of the drive (e.g. "C:\") through WMI; "" where WMI has no answer
        /// (so the caller takes its fallback).
        /// </summary>
        public string GetDriveSerialNumberWmiQuery(string driveRoot)
        {
            try
            {
                string drive = driveRoot.TrimEnd('\\');
                using (var searcher = new ManagementObjectSearcher("SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DeviceID = '" + drive + "'"))
                {
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        return Convert.ToString(disk["VolumeSerialNumber"]);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return "";
        }
    }
}
