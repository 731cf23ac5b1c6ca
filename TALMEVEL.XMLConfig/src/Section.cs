/*
 * Holds a named group of settings and gives string access to their values, with lookup and update
 * errors shown through the message dialog instead of thrown.
 */
using TALMEVEL.GUI.MsgDlg;
using System;

namespace TALMEVEL.XMLConfig
{
    public class Section : ISection
    {
        private string _name;
        private SettingDic _setDic;

        /// <summary>
        /// Falls back in three steps: the setting's Value, then its DefaultValue when Value is
        /// null, then the caller's defaultValue. Example: a TCPServer Port that was never loaded
        /// has a null Value, so "2604" is returned, while an unknown name returns the caller's
        /// value. An empty string counts as a value and is returned unchanged.
        /// </summary>
        private string getValue(string settingName, string defaultValue = "")
        {
            string retVal = defaultValue;
            try
            {
                if (this.SetDic.ContainsKey(settingName))
                {
                    retVal = SetDic[settingName].Value;
                }
                if (retVal == null)
                {
                    retVal = SetDic[settingName].DefaultValue;
                }
                if (retVal == null)
                {
                    retVal = defaultValue;
                }
            }
            catch (Exception exc)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(exc, "", true, true, true);
            }
            return retVal;
        }

        /// <summary>
        /// Only updates settings already present in SetDic and returns false for an unknown name or
        /// a null dictionary. It leaves IsDefaultValue unchanged and does not write the file.
        /// </summary>
        private bool setValue(string settingName, string value)
        {
            bool retVal = false;
            try
            {
                if ((SetDic != null) && this.SetDic.ContainsKey(settingName))
                {
                    SetDic[settingName].Value = value;
                    retVal = true;
                }
            }
            catch (Exception exc)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(exc, "", true, true, true);
            }
            return retVal;
        }

        /// <summary>
        /// Leaves Name and SetDic null; the config classes set both through an object initializer.
        /// </summary>
        public Section()
        {
        }

        /// <summary>
        /// Starts with an empty dictionary, which is the form SectionDic.Add(string) creates.
        /// </summary>
        public Section(string sectionName)
        {
            this.Name = sectionName;
            this.SetDic = new SettingDic();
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

        public SettingDic SetDic
        {
            get
            {
                return this._setDic;
            }
            set
            {
                this._setDic = value;
            }
        }

        public string GetSettingValue(string settingName, string defaultValue = "")
        {
            return getValue(settingName, defaultValue);
        }

        public bool SetSettingValue(string settingName, string value)
        {
            return setValue(settingName, value);
        }
    }
}
