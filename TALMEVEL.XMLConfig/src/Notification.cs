/*
 * Registers Notification.config with one section of two flags, ShowSplashOnStartUp and
 * ShowDesktopNotification, both defaulting to the string True; callers must run Load to read them.
 */
namespace TALMEVEL.XMLConfig
{
    public class Notification : ConfigBase<Notification>
    {
        public Notification()
        {
            this.Filename = "Notification.config";

            Section section = new Section()
            {
                Name = "Notification",
                SetDic = new SettingDic() {
                    { "ShowSplashOnStartUp", "True" },
                    { "ShowDesktopNotification", "True" }
                }
            };

            this.AddSection(section);
        }
    }
}
