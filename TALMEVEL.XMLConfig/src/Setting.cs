/*
 * Holds one named string setting, its default value and two flags that Load records.
 */
namespace TALMEVEL.XMLConfig
{
    public class Setting : ISetting
    {
        private string _name;
        /// <summary>
        /// Stays null until Load or SetSettingValue fills it, and Section's lookup then falls back
        /// to DefaultValue.
        /// </summary>
        private string _value;
        private string _defaultValue;
        /// <summary>
        /// True when Load found the element in the file, even if that element was empty.
        /// </summary>
        private bool _wasInFile;
        /// <summary>
        /// Set by Load when the file value was missing or empty; SetSettingValue leaves it
        /// unchanged.
        /// </summary>
        private bool _isDefaultValue;

        public Setting() { }

        /// <summary>
        /// Used by SettingDic.Add, so settings declared in the config classes start with only Name
        /// and DefaultValue set.
        /// </summary>
        public Setting(string name, string defaultValue)
        {
            this.Name = name;
            this.DefaultValue = defaultValue;
        }

        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        public string Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        public string DefaultValue
        {
            get
            {
                return this._defaultValue;
            }
            set
            {
                this._defaultValue = value;
            }
        }

        public bool WasInFile
        {
            get
            {
                return this._wasInFile;
            }
            set
            {
                this._wasInFile = value;
            }
        }

        public bool IsDefaultValue
        {
            get
            {
                return this._isDefaultValue;
            }
            set
            {
                this._isDefaultValue = value;
            }
        }
    }
}
