using System;
using System.IO;
using System.Linq;
using System.Threading;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Localization;
using TALMEVEL.XMLConfig;
using Xunit;

namespace Worker.Tests
{
    /// <summary>
    /// The sync engine through Worker.Main against the server replacement; each test is its own
    /// account with its own database and root folder.
    /// </summary>
    [Collection("stub")]
    public class SyncTests : IDisposable
    {
        private readonly Dialogs _dialogs = new Dialogs();
        private Account _a;
        private TALMEVEL.Worker.Main.IclsMain _worker;

        public SyncTests(StubServer server)
        {
            Section sync = ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"];
            sync.SetSettingValue("OnlyManualSync", "true");
            sync.SetSettingValue("LastCloudChange", "");
            sync.SetSettingValue("deleteDocumentAmount", "100");
            ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.Save(true);
        }

        private void Start(string user)
        {
            _a = Account.Create(Path.Combine(StubServer.Temp, user), user, "secret");
            _worker = _a.StartWorker();
        }

        private string Local(params string[] path) => Path.Combine(new[] { _a.Root }.Concat(path).ToArray());

        /// <summary>One sync run (OnlyManualSync: one run per StartSync); returns the tray text after it.</summary>
        private string RunSync()
        {
            Thread.Sleep(1100); // the engine compares file times to the second
            _a.Icon.Text = "";
            _worker.FoxWorkerSync.StartSync(0);
            for (int i = 0; i < 600; i++)
            {
                Thread.Sleep(100);
                string t = _a.Icon.Text;
                if (t.EndsWith(" - ready") || t.EndsWith(" - Fehler") || t.EndsWith(" - angehalten")) { Thread.Sleep(500); return t; }
            }
            throw new TimeoutException("sync run");
        }

        private FxDocument Cloud(string name) => _a.Api.ListAllDocs().Items.SingleOrDefault(d => d.Name == name && !d.IsDeleted);

        private Guid Upload(Guid folder, string name, string text)
        {
            string file = Path.Combine(StubServer.Temp, name);
            File.WriteAllText(file, text);
            return _a.Api.v2.Document.Upload(folder.ToString(), "", "", new FileInfo(file));
        }

        [Fact]
        public void SyncRun_UploadsDownloadsRenamesMovesAndDeletes_BothWays()
        {
            Start("sync");
            Guid root = _a.Api.GetRootFolder().Id, sub = _a.Api.CreateFolder(root, "Sub");
            File.WriteAllText(Local("local.txt"), "local");
            Guid cloudId = Upload(root, "cloud.txt", "cloud");
            Assert.EndsWith(" - ready", RunSync());
            Assert.False(new DirectoryInfo(_a.Root).Attributes.HasFlag(FileAttributes.ReadOnly)); // Mono takes it as no write bits
            Assert.Equal(root, Cloud("local.txt").FolderId);
            Assert.Equal("cloud", File.ReadAllText(Local("cloud.txt")));
            Assert.True(Directory.Exists(Local("Sub")));

            File.Move(Local("local.txt"), Local("local2.txt"));
            Assert.True(_a.Api.RenameDocument(cloudId, "cloud2.txt"));
            Assert.EndsWith(" - ready", RunSync());
            Assert.NotNull(Cloud("local2.txt"));
            Assert.Null(Cloud("local.txt"));
            Assert.True(File.Exists(Local("cloud2.txt")) && !File.Exists(Local("cloud.txt")));

            File.Move(Local("local2.txt"), Local("Sub", "local2.txt"));
            Assert.True(_a.Api.MoveDocument(cloudId, sub));
            Assert.EndsWith(" - ready", RunSync());
            Assert.Equal(sub, Cloud("local2.txt").FolderId);
            Assert.True(File.Exists(Local("Sub", "cloud2.txt")) && !File.Exists(Local("cloud2.txt")));

            File.Delete(Local("Sub", "local2.txt"));
            Assert.True(_a.Api.MarkAsDeleted(cloudId));
            Assert.EndsWith(" - ready", RunSync());
            Assert.Null(Cloud("local2.txt"));
            Assert.False(File.Exists(Local("Sub", "cloud2.txt")));
        }

        [Fact]
        public void BothSidesChanged_IsMarkedAsConflict_AndNeitherSideIsOverwritten()
        {
            Start("conflict");
            File.WriteAllText(Local("both.txt"), "first");
            Assert.EndsWith(" - ready", RunSync());
            FxDocument cloud = Cloud("both.txt");

            File.WriteAllText(Local("both.txt"), "changed locally");
            string other = Path.Combine(StubServer.Temp, "both.txt");
            File.WriteAllText(other, "changed in the cloud");
            Assert.NotEqual(Guid.Empty, _a.Api.v2.Document.UploadNewVersion(new TALMEVEL.SQL.DomainModel.Document { FullName = other, Name = "both.txt", FxFolderId = cloud.FolderId, FxDocId = cloud.Id }));

            Assert.EndsWith(" - Fehler", RunSync());
            Assert.Equal(1, _worker.FoxWorkerGlobal.DB.Doc.GetDocumentByFxDocId(cloud.Id).ErrorCode);
            Assert.Equal(TALMEVEL.Worker.Main.Sync.SyncStates.error, _worker.FoxWorkerSync.SyncState);
            Assert.Contains(DALSAVELLanguage.getString("DALSAVELWorkerMainMsgDlg002Text"), _dialogs.Shown());
            Assert.Equal(2, _a.Api.GetDocumentDetails(cloud.Id).Version);
            Assert.Equal("changed locally", File.ReadAllText(Local("both.txt")));
        }

        [Fact]
        public void DeletingManyLocally_AsksFirst_AndNoKeepsThemInTheCloud()
        {
            Start("many");
            ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance.ConfSectionDic["Sync"].SetSettingValue("deleteDocumentAmount", "2");
            foreach (string name in new[] { "x.txt", "y.txt", "keep.txt" }) File.WriteAllText(Local(name), name);
            Assert.EndsWith(" - ready", RunSync());

            File.Delete(Local("x.txt"));
            File.Delete(Local("y.txt"));
            string question = string.Format(DALSAVELLanguage.getString("DALSAVELDialogDeleteXItemsLocal"), 2);
            Assert.StartsWith("2 documents were deleted locally", question);
            _dialogs.Answer = text => text == question ? System.Windows.Forms.DialogResult.No : System.Windows.Forms.DialogResult.Yes;
            Assert.EndsWith(" - ready", RunSync());
            Assert.Contains(question, _dialogs.Shown());
            Assert.NotNull(Cloud("x.txt"));
            Assert.NotNull(Cloud("y.txt"));
            // their rows are gone, so the next run downloads them again
            Assert.EndsWith(" - ready", RunSync());
            Assert.True(File.Exists(Local("x.txt")) && File.Exists(Local("y.txt")));
        }

        [Fact]
        public void FileWatcher_QueuesALocalChangeAndAMove_WhichAreSynced()
        {
            Start("fsw");
            Guid sub = _a.Api.CreateFolder(_a.Api.GetRootFolder().Id, "Sub");
            Assert.EndsWith(" - ready", RunSync());
            _worker.FoxWorkerLocalFSW.StartFSW();
            File.WriteAllText(Local("watched.txt"), "new");
            for (int i = 0; i < 100 && Cloud("watched.txt") == null; i++) Thread.Sleep(200);
            Assert.NotNull(Cloud("watched.txt"));

            // a move to another folder by rename(2) (Mono's File.Move links and unlinks) comes as a rename
            System.Diagnostics.Process.Start("mv", "\"" + Local("watched.txt") + "\" \"" + Local("Sub") + "\"").WaitForExit();
            for (int i = 0; i < 100 && Cloud("watched.txt")?.FolderId != sub; i++) Thread.Sleep(200);
            Assert.Equal(sub, Cloud("watched.txt")?.FolderId);
        }

        [Fact]
        public void QueuedFolderAndItsSubfolder_TakeADeeperFolderChange()
        {
            Start("queue");
            _worker.FoxWorkerSync.SyncState = TALMEVEL.Worker.Main.Sync.SyncStates.error; // the batch stays queued
            var queue = new TALMEVEL.Worker.Main.Sync.SyncFSWWorker(_worker);
            TALMEVEL.Worker.Local.FSW.FSWFolder F(string path) => new TALMEVEL.Worker.Local.FSW.FSWFolder(path, WatcherChangeTypes.Changed);
            Assert.True(queue.AddToSyncQueue(new[] { F(@"C:\A\B"), F(@"C:\A"), F(@"C:\A\B\C") }.ToList(), new[] { F(@"C:\A\x.txt") }.ToList()));
        }

        public void Dispose()
        {
            _worker?.FoxWorkerSync.StopSync(true, true);
            _worker?.Dispose();
            _dialogs.Dispose();
        }
    }
}
