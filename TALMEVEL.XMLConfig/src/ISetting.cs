namespace TALMEVEL.XMLConfig
{
    public interface ISetting
    {
        /// <summary>
        /// The setting's name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The setting's value
        /// </summary>
        string Value
        {
            get;
            set;
        }

        /// <summary>
        /// the setting's default value
        /// </summary>
        string DefaultValue
        {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the setting was in the xml config file
        /// </summary>
        bool WasInFile
        {
            // Set by Load only; it does not show whether the next Save will write the element,
            // which it always does.
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the setting has the default value
        /// </summary>
        bool IsDefaultValue
        {
            // True when Load used the default because the element was missing or empty.
            get;
            set;
        }
    }
}
