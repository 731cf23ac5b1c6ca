/*
 * Registers Language.config with a single Language section whose LangId setting defaults to en;
 * nothing is read until a caller runs Load.
 */
namespace TALMEVEL.XMLConfig
{
    public class Language : ConfigBase<Language>
    {
        public Language()
        {
            this.Filename = "Language.config";

            Section section = new Section() { 
                Name = "Language",
                SetDic = new SettingDic() {
                    { "LangId", "en" },
                }

            };

            this.AddSection(section);
        }
    }
}
