using System.IO;
using TALMEVEL.XMLConfig;
using Xunit;

namespace Core.Tests
{
    public class XMLConfigTests
    {
        [Fact]
        public void Save_ThenLoad_ReadsTheValueBack_AndABrokenFileIsReplaced()
        {
            TCPServer config = TCPServer.Instance;
            Section section = config.ConfSectionDic["TCPServer"];
            section.SetSettingValue("Port", "4711");
            Assert.True(config.Save());

            section.SetSettingValue("Port", "1");
            config.AlreadyLoaded = false;
            Assert.True(config.Load());
            Assert.Equal("4711", section.GetSettingValue("Port"));

            File.WriteAllText(config.Filename, "<configuration><TCPServer><Port>");
            bool replaced = false;
            config.CorrupConfigurationReplaced += (s, e) => replaced = true;
            config.AlreadyLoaded = false;
            Assert.False(config.Load());
            Assert.True(replaced);
            Assert.Equal("2604", section.GetSettingValue("Port"));
            Assert.Contains("configuration", File.ReadAllText(config.Filename));
        }
    }
}
