/*
 * Keeps named sections of string settings in memory and maps them to an XML file shaped as
 * configuration/Section/Setting, one instance per derived type. A derived class sets Filename and
 * registers its sections through AddSection in its constructor. Load then fills each setting's
 * Value from the file or from its default, and Save writes every section back out. Static fields
 * of a generic class exist once per closed type, so each derived config has its own instance, file
 * name, section dictionary and lock. Load and Save take that lock, while AddSection,
 * ClearSectionDic and Instance do not.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Xml;
using TALMEVEL.GUI.MsgDlg;

namespace TALMEVEL.XMLConfig
{
    /// <summary>
    /// Each derived class passes itself as T, as in Language : ConfigBase&lt;Language&gt;, and the
    /// new() constraint lets Instance run that constructor on first access.
    /// </summary>
    public abstract class ConfigBase<T> where T : class ,new()
    {
        /// <summary>
        /// Created on the first read of Instance and then returned for every later read.
        /// </summary>
        private static T _instance;

        /// <summary>
        /// Full path built by the Filename setter and shared by every object of the same T.
        /// </summary>
        private static string _filename;

        /// <summary>
        /// Holds the sections that Load fills and Save writes; it stays null until the first
        /// AddSection call.
        /// </summary>
        private static SectionDic _sectionDic;

        private readonly static object lockObj = new object();

        /// <summary>
        /// Per object, unlike the static fields; once it is true, Load returns true without reading
        /// the file again.
        /// </summary>
        private bool _alreadyLoaded;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }

        public SectionDic ConfSectionDic
        {
            get
            {
                return _sectionDic;
            }
        }

        public string Filename
        {
            get
            {
                return _filename;
            }
            set
            {
                // Every config file lives in the talmevel\config folder under the user's
                // application-data folder, created on first use.
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"talmevel\config");
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // A bare name such as Language.config becomes the file of that name inside the
                // config folder; the last object of a type to set it decides the path for the
                // whole type.
                _filename = Path.Combine(dir, value);
            }
        }

        public bool AlreadyLoaded
        {
            get
            {
                return _alreadyLoaded;
            }
            set
            {
                this._alreadyLoaded = value;
            }
        }

        /// <summary>
        /// Raised by Load after a file that could not be parsed has been overwritten with an empty
        /// configuration element.
        /// </summary>
        public event EventHandler<EventArgs> CorrupConfigurationReplaced;

        /// <summary>
        /// clearDicBefore only has an effect when the dictionary already exists; Dictionary.Add
        /// throws ArgumentException if a section with the same Name is already registered.
        /// </summary>
        public void AddSection(Section section, bool clearDicBefore = false)
        {
            if (_sectionDic == null)
            {
                _sectionDic = new SectionDic();
            }
            else if(clearDicBefore)
            {
                _sectionDic.Clear();
            }
            _sectionDic.Add(section);
        }

        public void ClearSectionDic()
        {
            _sectionDic?.Clear();
        }

        /// <summary>
        /// Returns false without touching settings when no file name is set or the file does not
        /// exist. Otherwise it returns true only when every registered setting had its element in
        /// the file; for example, a file holding Language/LangId gives LangId its stored text and
        /// returns true.
        /// </summary>
        public bool Load()
        {
            lock (lockObj)
            {
                if (String.IsNullOrEmpty(Filename))
                {
                    return false;
                }

                if (!File.Exists(Filename))
                {
                    return false;
                }

                if (AlreadyLoaded)
                {
                    return true;
                }

                XmlDocument doc = new XmlDocument();

                try
                {
                    doc.Load(Filename);
                }
                catch (XmlException)
                {
                    // replace corrupt config with an empty config
                    XmlElement root = doc.CreateElement("configuration");
                    doc.AppendChild(root);
                    // Saving the empty document leaves valid XML for the next start; every setting
                    // then falls back to its default below, so Load returns false.
                    doc.Save(Filename);
                    if (CorrupConfigurationReplaced != null)
                        CorrupConfigurationReplaced(this, new EventArgs());
                }

                // Set before the settings are read, so a later call returns true even if this pass
                // found missing settings.
                AlreadyLoaded = true;

                bool allSettingsFound = true;

                foreach (Section sect in _sectionDic.Values)
                {
                    foreach (Setting set in sect.SetDic.Values)
                    {
                        // Section and setting names form the XPath directly, for example
                        // /configuration/Proxy/Port.
                        XmlNode node = doc.SelectSingleNode("/configuration/" + sect.Name + "/" + set.Name);
                        if (node != null)
                        {
                            // An element that exists but is empty still counts as found: the
                            // default is used, WasInFile is true and the result stays unaffected.
                            if (!String.IsNullOrEmpty(node.InnerText))
                            {
                                set.Value = node.InnerText;
                                set.IsDefaultValue = false;
                            }
                            else
                            {
                                set.Value = set.DefaultValue;
                                set.IsDefaultValue = true;
                            }
                            set.WasInFile = true;
                        }
                        else
                        {
                            set.Value = set.DefaultValue;
                            set.IsDefaultValue = true;
                            set.WasInFile = false;
                            allSettingsFound = false;
                        }
                    }
                }

                return allSettingsFound;
            }
        }

        /// <summary>
        /// Rebuilds the whole file from the in-memory sections, so elements in the old file that
        /// are not registered are dropped. With writeDefaults, a null or empty Value is written as
        /// its DefaultValue; without it, the empty value is written.
        /// </summary>
        public bool Save(bool writeDefaults = true)
        {
            lock (lockObj)
            {
                if (String.IsNullOrEmpty(Filename))
                {
                    return false;
                }

                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\"?><configuration></configuration>");

                foreach (Section sect in _sectionDic.Values)
                {
                    XmlElement sectionElem = doc.CreateElement(sect.Name);
                    doc.DocumentElement.AppendChild(sectionElem);

                    foreach (Setting set in sect.SetDic.Values)
                    {
                        XmlElement settingElem = doc.CreateElement(set.Name);
                        if (String.IsNullOrEmpty(set.Value))
                        {
                            if (writeDefaults)
                            {
                                settingElem.InnerText = set.DefaultValue;
                            }
                            else
                            {
                                settingElem.InnerText = set.Value;
                            }
                        }
                        else
                        {
                            settingElem.InnerText = set.Value;
                        }
                        sectionElem.AppendChild(settingElem);
                    }
                }
                try
                {
                    // IO and XML errors go to the message dialog instead of being thrown, and the
                    // method returns true once a file name is set.
                    doc.Save(_filename);
                }
                catch (IOException ioExc)
                {
                    DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ioExc, "", true, true, true);
                }
                catch (XmlException xmlExc)
                {
                    DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(xmlExc, "", true, true, true);
                }
            }
            return true;
        }
    }
}
