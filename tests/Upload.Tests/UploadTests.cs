using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALMEVEL.Localization;
using Xunit;

namespace Upload.Tests
{
    /// <summary>The upload wizard as the tray menu, the send-file start and the TCP command open it.</summary>
    [Collection("env")]
    public class UploadTests
    {
        private readonly Env _env;

        public UploadTests(Env env)
        {
            _env = env;
            env.Ui.Errors.Clear();
        }

        private TALMEVEL.GUI.Upload.Wizard.IclsMain Wizard => new TALMEVEL.GUI.Upload.Wizard.clsMain(_env.Worker);

        [Fact]
        public void TrayMenu_FileAddedInTheWizard_IsUploadedAndCopiedIntoTheSyncFolder()
        {
            string file = _env.NewFile("tray.txt", "tray");
            _env.Ui.On("FrmUploadWizard", w =>
            {
                _env.Ui.FileDialog(file);
                Ui.Click(w, "btnAddFiles");
                Ui.Click(w, "btnUpload");
                w.Close();
            });
            Wizard.ShowUploadWizard(new List<string>(), true, false);
            Assert.Empty(_env.Ui.Errors);
            Assert.NotNull(_env.Cloud("tray.txt"));
            Assert.Equal("tray", File.ReadAllText(Path.Combine(_env.Root, "tray.txt")));
        }

        [Fact]
        public void SendFileMode_UploadsTheGivenFileWithItsDescription_AndClosesByItself()
        {
            string file = _env.NewFile("sent.txt");
            _env.Ui.On("FrmUploadWizard", w =>
            {
                Ui.Get<TextBox>(w, "txtDescription").Text = "sent from the command line";
                Ui.Click(w, "btnUpload");
            });
            Wizard.ShowUploadWizard(new List<string> { file }, true, true);
            Assert.Empty(_env.Ui.Errors);
            Assert.Equal("sent from the command line", _env.Api.GetDocumentDetails(_env.Cloud("sent.txt").Id).Description);
        }

        [Fact]
        public void TcpUploadCommand_OpensTheWizardWithTheFile()
        {
            string file = _env.NewFile("tcp.txt");
            var done = new ManualResetEventSlim();
            _env.Ui.On("FrmUploadWizard", w => { Ui.Click(w, "btnUpload"); w.Close(); done.Set(); });
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                // The TCP server's handler for one connection, as its listener sets it up.
                Socket socket = listener.AcceptSocket();
                var worker = new TALMEVEL.TcpServer.Worker();
                worker.setConnectionData(socket);
                Type instance = typeof(TALMEVEL.TcpServer.Worker).Assembly.GetType("TALMEVEL.TcpServer.ServerInstance");
                Activator.CreateInstance(instance, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { socket, worker, _env.Worker, new List<TALMEVEL.TcpServer.ComPackage>() }, null);
                byte[] command = Encoding.UTF8.GetBytes("upload@|@" + file);
                client.GetStream().Write(command, 0, command.Length);
                Assert.True(done.Wait(60000));
                client.GetStream().Write(Encoding.UTF8.GetBytes("quit"), 0, 4);
            }
            listener.Stop();
            Assert.Empty(_env.Ui.Errors);
            Assert.NotNull(_env.Cloud("tcp.txt"));
        }

        [Fact]
        public void FolderCreatedInTheWizard_ReceivesTheUpload()
        {
            string file = _env.NewFile("infolder.txt");
            _env.Ui.On("FrmUploadWizard", w =>
            {
                _env.Ui.On("FrmCreateFXFolder", f =>
                {
                    Ui.Get<TextBox>(f, "txtFolderName").Text = "Projects";
                    Ui.Get<ComboBox>(f, "cmdBoxDocType").SelectedIndex = 0;
                    Ui.Click(f, "btnCreateFolder");
                });
                var tabs = Ui.Get<TabControl>(w, "tabWizard");
                tabs.SelectedTab = tabs.TabPages["tPFolder"];
                Ui.Click(w, "btnCreateFolder");
                Assert.Equal("Projects", Ui.Get<TreeView>(w, "tVFolder").SelectedNode.Text);
                Ui.Click(w, "btnUpload");
                w.Close();
            });
            Wizard.ShowUploadWizard(new List<string> { file }, true, false);
            Assert.Empty(_env.Ui.Errors);
            Assert.Equal("Projects", _env.Cloud("infolder.txt").FolderName);
            Assert.Contains(_env.Ui.Shown(), m => m == DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg006Text"));
            Assert.True(File.Exists(Path.Combine(_env.Root, "Projects", "infolder.txt")));
        }

        [Theory]
        [InlineData("tool.exe", 0L, null, "DALSAVELGuiUploadWizardMsgDlg009Text")]
        [InlineData("name.txt", 0L, "a/b.txt", "DALSAVELGuiUploadWizardMsgDlg013Text")]
        [InlineData("huge.pdf", 10L << 30, null, "DALSAVELGuiUploadWizardMsgDlg011Text")]
        public void UploadRules_RefuseTheFileWithTheirMessage(string name, long size, string rename, string message)
        {
            string file = _env.NewFile(name);
            if (size > 0)
                using (var fs = File.OpenWrite(file)) fs.SetLength(size);
            _env.Ui.Messages.Clear();
            _env.Ui.On("FrmUploadWizard", w =>
            {
                var grid = Ui.Get<DataGridView>(w, "dGVFiles");
                if (rename != null)
                {
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    grid.ContextMenuStrip.Items["tSMIRename"].PerformClick();
                    grid.EditingControl.Text = rename;
                    grid.EndEdit();
                }
                Ui.Click(w, "btnUpload");
                Assert.Equal(1, grid.Rows.Count);
                w.Close();
            });
            Wizard.ShowUploadWizard(new List<string> { file }, true, false);
            Assert.Empty(_env.Ui.Errors);
            Assert.Contains(_env.Ui.Shown(), m => m.StartsWith(DALSAVELLanguage.getString(message).Split('{', '\\')[0]));
            Assert.Null(_env.Cloud(Path.GetFileName(rename ?? name)));
        }
    }
}
