using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.Worker.Main.Sync;
using TALMEVEL.XMLConfig;
using Xunit;
using static Main.Tests.Host;

namespace Main.Tests
{
    [Collection("Host")]
    public class MenuTests
    {
        private static ContextMenuStrip Open(TALMEVEL.Main.clsMain main)
        {
            ContextMenuStrip menu = main.TrayIcon.ContextMenuStrip;
            typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new CancelEventArgs() });
            return menu;
        }

        /// <summary>A new user's first start, with the TCP command server off.</summary>
        internal static void NewTrayUser()
        {
            NewDataDirectory();
            MainTests.RunWizard();
            TCPServer.Instance.Load();
            TCPServer.Instance.ConfSectionDic["TCPServer"].SetSettingValue("Enabled", "False");
        }

        private static ToolStripItem Sync(ContextMenuStrip menu, string name) => ((ToolStripMenuItem)menu.Items["tSMISync"]).DropDownItems[name];

        [Fact]
        public void TrayMenu_EntriesFollowLoginAndSyncState()
        {
            NewTrayUser();

            // Started while the service cannot be reached: no login, no token.
            Settings["ApiBaseUrl"].Value = "http://localhost:1";
            var main = new TALMEVEL.Main.clsMain();
            try
            {
                Assert.True(main.IsCorrectlyInitialized);
                ContextMenuStrip menu = Open(main);
                Assert.False(menu.Items["tSMIUserInfo"].Enabled);
                Assert.True(menu.Items["tSMIAppConfig"].Enabled);
                Assert.False(Sync(menu, "tSMISyncStart").Enabled);
                Assert.False(Sync(menu, "tSMISyncStop").Enabled);

                // The service is back: opening the menu logs in.
                Settings["ApiBaseUrl"].Value = BaseUrl;
                dalbeto.talmevel.WebApi.Client.ApiFunctionUrls.SetBaseUrl(new Uri(BaseUrl));
                main.FoxWorkerMain.FoxWorkerSync.SyncState = SyncStates.ready;
                menu = Open(main);
                Assert.True(menu.Items["tSMIUserInfo"].Enabled);
                Assert.True(Sync(menu, "tSMISyncStart").Enabled);
                Assert.True(Sync(menu, "tSMISyncStop").Enabled);

                main.FoxWorkerMain.FoxWorkerSync.SyncState = SyncStates.sync;
                menu = Open(main);
                Assert.False(Sync(menu, "tSMISyncStart").Enabled);
                Assert.True(Sync(menu, "tSMISyncStop").Enabled);
                Assert.True(Sync(menu, "tSMISyncCancel").Available && Sync(menu, "tSMISyncCancel").Enabled);

                main.FoxWorkerMain.FoxWorkerSync.SyncState = SyncStates.paused;
                menu = Open(main);
                Assert.True(Sync(menu, "tSMISyncStart").Enabled);
                Assert.False(Sync(menu, "tSMISyncStop").Enabled);
                Assert.False(Sync(menu, "tSMISyncCancel").Enabled);
                Assert.Equal("", string.Join(" | ", Dialogs.Texts));
            }
            finally
            {
                main.Dispose();
            }
        }

        /// <summary>Quit, chosen while About is open and answered Yes, ends the program (a child process).</summary>
        [Fact]
        public void Quit_WithAWindowOpen_EndsTheProgram()
        {
            using (Process child = Start(typeof(Host).Assembly.Location, BaseUrl))
            {
                bool ended = child.WaitForExit(60000);
                if (!ended) child.Kill();
                Assert.True(ended);
            }
        }
    }
}
