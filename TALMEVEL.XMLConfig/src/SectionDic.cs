using System.Collections.Generic;
namespace TALMEVEL.XMLConfig
{
    /// <summary>
    /// Dictionary for sections with an overloaded Add method to directly add sections to the dictionary
    /// </summary>
    public class SectionDic : Dictionary<string, Section>
    {
        /// <summary>
        /// Add a section to the dictionary by name
        /// </summary>
        /// <param name="name"></param>
        public void Add(string name)
        {
            base.Add(name, new Section(name));
        }

        /// <summary>
        /// Add a section to the dictionary
        /// </summary>
        /// <param name="section"></param>
        public void Add(Section section)
        {
            // The dictionary key is the section's name at the time it is added. Renaming it later
            // does not change the key.
            base.Add(section.Name, section);
        }
    }
}
