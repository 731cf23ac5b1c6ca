/*
 * Registers Proxy.config with a Proxy section of six string settings for mode, address, port and
 * credentials; the address, port, user name and password default to empty strings.
 */
namespace TALMEVEL.XMLConfig
{
    public class Proxy : ConfigBase<Proxy>
    {
        public Proxy()
        {
            this.Filename = "Proxy.config";

            Section section = new Section()
            {
                Name = "Proxy",
                SetDic = new SettingDic() {
                    { "Proxy", "1" },
                    { "IPAdress", "" },
                    { "Port", "" },
                    { "UseAuthentication", "False" },
                    { "Username", "" },
                    { "Password", "" },
                }

            };
            this.AddSection(section);

        }
    }
}
