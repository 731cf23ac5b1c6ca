using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.Localization;
using Xunit;

namespace Worker.Tests
{
    [Collection("stub")]
    public class ProxyTests
    {
        public ProxyTests(StubServer server) { }

        [Fact]
        public void ProxyDialog_TestsTheConnection_AndSavesTheSetting()
        {
            Account a = Account.Create(Path.Combine(StubServer.Temp, "proxy"), "sync", "secret");
            TALMEVEL.XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"].SetSettingValue("Proxy", "1");
            using (var dialogs = new Dialogs())
            {
                dialogs.Other = f =>
                {
                    if (f.Name != "FrmProxy") return;
                    Dialogs.All(f).OfType<RadioButton>().Single(r => r.Name == "rBtnProxyNone").Checked = true;
                    Dialogs.All(f).OfType<Button>().Single(b => b.Name == "btnTest").PerformClick();
                    Dialogs.All(f).OfType<Button>().Single(b => b.Name == "btnOK").PerformClick();
                };
                new TALMEVEL.GUI.Proxy.clsMain(a.Api, false).ShowDialogFrmProxy();
                Assert.Equal(new[] { "DALSAVELGuiWizardFrmProxyMsgDlg011", "DALSAVELGuiWizardFrmProxyMsgDlg001" }.Select(DALSAVELLanguage.getString), dialogs.Shown());
            }
            TALMEVEL.XMLConfig.Proxy.Instance.AlreadyLoaded = false;
            TALMEVEL.XMLConfig.Proxy.Instance.Load();
            Assert.Equal("0", TALMEVEL.XMLConfig.Proxy.Instance.ConfSectionDic["Proxy"].GetSettingValue("Proxy", ""));

            // a tested choice that is not saved (No) leaves the stored one in force
            using (var dialogs = new Dialogs { Answer = text => DialogResult.No })
            {
                dialogs.Other = f =>
                {
                    if (f.Name != "FrmProxy") return;
                    Dialogs.All(f).OfType<RadioButton>().Single(r => r.Name == "rBtnProxyAuto").Checked = true;
                    Dialogs.All(f).OfType<Button>().Single(b => b.Name == "btnOK").PerformClick();
                };
                new TALMEVEL.GUI.Proxy.clsMain(a.Api, false).ShowDialogFrmProxy();
            }
            Assert.Equal(dalbeto.talmevel.WebApi.Client.ApplicationSettings.ProxySettings.None, dalbeto.talmevel.WebApi.Client.ApplicationSettings.Proxy);
        }
    }
}
