/*
 * Registers TCPServer.config with a TCPServer section whose Enabled flag defaults to True and
 * whose Port defaults to the string 2604.
 */
namespace TALMEVEL.XMLConfig
{
    public class TCPServer : ConfigBase<TCPServer>
    {
        public TCPServer()
        {
            this.Filename = "TCPServer.config";

            Section section = new Section()
            {
                Name = "TCPServer",
                SetDic = new SettingDic() {
                    { "Enabled", "True" },
                    { "Port", "2604" }
                }
            };

            this.AddSection(section);
        }
    }
}
