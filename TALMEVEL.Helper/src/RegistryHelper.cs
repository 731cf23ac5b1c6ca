/*
 * Reads a string value from a subkey of the current user's registry software key, can write a
 * default there first, and returns stored values in lower case.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Linq;
using System.Reflection;

namespace TALMEVEL.Helper
{
    public static class RegistryHelper
    {
        #region Private Fields

        /// <summary>
        /// The log
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Returns defaultValue when the subkey is missing or any step throws; setDefaultValue
        /// decides whether a missing key or value is written first.
        /// </summary>
        public static string GetRegValue(string subKey, string value, string defaultValue = "", bool setDefaultValue = false)
        {
            string registryValue = defaultValue;
            try
            {
                // The key is opened writable so the SetValue call below can add a missing value.
                RegistryKey talmevelRegistry = Registry.CurrentUser.OpenSubKey(@"Software\TALMEVEL\TALMEVEL.sync\" + subKey, true);

                if (talmevelRegistry == null)
                {
                    if (setDefaultValue == true)
                    {
                        // Registry.SetValue creates the missing subkey path and stores
                        // defaultValue as given, without lowercasing it.
                        Registry.SetValue(@"HKEY_CURRENT_USER\Software\TALMEVEL\TALMEVEL.sync\" + subKey, value, defaultValue);
                    }
                    return registryValue;
                }
                if (talmevelRegistry.GetValueNames().Contains(value) == false)
                {
                    if (setDefaultValue == true)
                    {
                        talmevelRegistry.SetValue(value, defaultValue.ToLower());
                    }
                }
                // If the value is absent and was not written, GetValue returns null, ToString
                // throws, and the catch returns defaultValue; a stored "True" comes back as
                // "true".
                registryValue = talmevelRegistry.GetValue(value).ToString().ToLower();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return registryValue;
        }

        #endregion Public Methods
    }
}
