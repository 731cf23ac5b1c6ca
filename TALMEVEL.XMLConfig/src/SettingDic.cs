using System.Collections.Generic;

namespace TALMEVEL.XMLConfig
{
    /// <summary>
    /// Dictionary for settings with an overloaded Add method to directly add settings to the dictionary
    /// </summary>
    public class SettingDic : Dictionary<string, Setting>
    {
        /// <summary>
        /// Add a setting to the dictionary by setting name and default value
        /// </summary>
        /// <param name="settingName"></param>
        /// <param name="defaultValue"></param>
        public void Add(string settingName, string defaultValue)
        {
            // A duplicate setting name throws from Dictionary.Add. This also lets the collection
            // initializers in the config classes work.
            base.Add(settingName, new Setting(settingName, defaultValue));
        }
    }
}
