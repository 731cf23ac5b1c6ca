namespace TALMEVEL.XMLConfig
{
    public interface ISection
    {
        /// <summary>
        /// The section's name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The section's dictionary of settings
        /// </summary>
        SettingDic SetDic
        {
            get;
            set;
        }

        /// <summary>
        /// defaultValue is returned when the setting is unknown or has neither a value nor a
        /// default.
        /// </summary>
        string GetSettingValue(string settingName, string defaultValue = "");

        /// <summary>
        /// Returns false when the setting name is not in the section.
        /// </summary>
        bool SetSettingValue(string settingName, string value);
    }
}
