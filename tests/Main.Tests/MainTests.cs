using System.IO;
using System.Linq;
using System.Windows.Forms;
using FrmConfig = TALMEVEL.GUI.AppConfig.FrmConfig;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.GUI.Wizard;
using TALMEVEL.SQL.DAL;
using TALMEVEL.XMLConfig;
using Xunit;
using static Main.Tests.Host;

namespace Main.Tests
{
    [Collection("Host")]
    public class MainTests
    {
        /// <summary>The first start's setup wizard, as a new user fills it in.</summary>
        internal static IclsMain RunWizard()
        {
            IclsMain wizard = new clsMain(new TALMEVEL.CAPI.clsMain(false), false);
            Dialogs.Texts.Clear();
            using (var frm = new FrmMain(wizard, false))
            {
                frm.Show();
                Find<TextBox>(frm, "txtUsername").Text = "anna";
                Find<TextBox>(frm, "txtPassword").Text = "secret";
                Find<Button>(frm, "btnLogin").PerformClick();
                Find<Button>(frm, "btnOK").PerformClick();
                Assert.Equal("", string.Join(" | ", Dialogs.Texts));
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            return wizard;
        }

        [Fact]
        public void FirstStart_WizardCreatesDatabaseAndRootFolder()
        {
            string dbFolder = NewDataDirectory();
            IclsMain wizard = RunWizard();

            string root = Path.Combine(System.Environment.GetEnvironmentVariable("userprofile"), TalmevelTemplates.CurrentTemplate.AppTitle);
            Assert.True(Directory.Exists(root));
            Assert.True(File.Exists(Path.Combine(dbFolder, "TALMEVEL.db")));
            using (var uow = new UnitOfWork())
            {
                Assert.True(uow.DBIsValid);
                Assert.Equal("anna", uow.Users.GetAll().Single().Name);
                var rootRow = uow.Folders.GetAll().Single();
                Assert.True(rootRow.IsRoot && rootRow.DoSync && rootRow.IsFxChecked && rootRow.IsLocalChecked);
                Assert.Equal(root, rootRow.FullName);
                Assert.Equal(wizard.FoxApi.GetRootFolder().Id, rootRow.FxFolderId);
            }
        }

        [Fact]
        public void SelectiveSync_UntickedFolderIsStoredWithoutSync()
        {
            NewDataDirectory();
            var api = new TALMEVEL.CAPI.clsMain(false);
            TALMEVEL.CAPI.Types.dalsavelCredentials.Username = "anna";
            TALMEVEL.CAPI.Types.dalsavelCredentials.Password = new System.Security.SecureString();
            foreach (char c in "secret") TALMEVEL.CAPI.Types.dalsavelCredentials.Password.AppendChar(c);
            Assert.True(api.Auth.RequestToken());
            api.CreateFolder(api.GetRootFolder().Id, "Archive");
            api.CreateFolder(api.GetRootFolder().Id, "Projects");
            IclsMain wizard = new clsMain(api, false);
            using (var uow = new UnitOfWork())
            {
                Assert.True(wizard.CreateDB(uow));
            }

            clsSelectivSyncFolder selSync = wizard.FoxSelSyncFol;
            selSync.rootFolder = Path.Combine(Temp, "selective");
            selSync.InitialiseFolderTree(true);
            selSync.fxFolderTree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Archive").Checked = false;
            selSync.SetFXFolderTreeToDB();

            using (var uow = new UnitOfWork())
            {
                var rows = uow.Folders.GetAll().ToList();
                Assert.Equal(2, rows.Count);
                Assert.True(rows.Single(f => f.IsRoot).DoSync);
                Assert.False(rows.Single(f => f.Name == "Archive").DoSync);
                Assert.Equal(Path.Combine(selSync.rootFolder, "Archive"), rows.Single(f => f.Name == "Archive").FullName);
            }
        }

        [Fact]
        public void Config_ChangedSettingIsSavedAndReadBack()
        {
            using (var frm = new FrmConfig(null, 3))
            {
                CheckBox downloadOnly = Find<CheckBox>(frm, "DownloadOnly");
                bool wanted = !downloadOnly.Checked;
                downloadOnly.Checked = wanted;
                Find<NumericUpDown>(frm, "SyncInterval").Value = 30;
                frm.SaveSettings();
            }

            // The file is read again over values changed in memory.
            Section sync = Sync.Instance.ConfSectionDic["Sync"];
            bool saved = sync.GetSettingValue("DownloadOnly") == "True";
            sync.SetSettingValue("DownloadOnly", "changed");
            sync.SetSettingValue("SyncInterval", "1");
            Sync.Instance.AlreadyLoaded = false;
            Sync.Instance.Load();
            Assert.Equal(saved.ToString(), sync.GetSettingValue("DownloadOnly"));
            Assert.Equal("1800000", sync.GetSettingValue("SyncInterval"));
        }

        [Fact]
        public void Config_ReopenedAfterCancel_ShowsTheSavedSettings()
        {
            var config = new TALMEVEL.GUI.AppConfig.clsMain(null);
            CheckBox downloadOnly = Find<CheckBox>(config.GetForm(), "DownloadOnly");
            bool saved = downloadOnly.Checked;
            downloadOnly.Checked = !saved; // then Cancel: nothing is saved
            using (FrmConfig frm = config.GetForm())
                Assert.Equal(saved, Find<CheckBox>(frm, "DownloadOnly").Checked);
        }
    }
}
