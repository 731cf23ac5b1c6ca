/*
 * Registers SmartZone.config with a SmartZone section of seven settings for startup, taskbar,
 * topmost, saved position and opacity; Top and Left default to 20 and Opacity to 100, all stored
 * as strings.
 */
namespace TALMEVEL.XMLConfig
{
    public class SmartZone : ConfigBase<SmartZone>
    {
        public SmartZone()
        {
            this.Filename = "SmartZone.config";

            Section section = new Section()
            {
                Name = "SmartZone",
                SetDic = new SettingDic() {
                    { "StartWithTalmevel", "False" },
                    { "ShowInTaskbar", "False" },
                    { "ShowAllwaysOnTop", "True" },
                    { "SavePosition", "True" },
                    { "Top", "20" },
                    { "Left", "20" },
                    { "Opacity", "100" }
                }
            };

            this.AddSection(section);
        }
    }
}
