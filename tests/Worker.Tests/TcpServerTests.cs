using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TALMEVEL.Localization;
using TALMEVEL.XMLConfig;
using Xunit;

namespace Worker.Tests
{
    /// <summary>The TCP command server (039) on the port its setting names, as the Explorer context menu talks to it.</summary>
    [Collection("stub")]
    public class TcpServerTests : IDisposable
    {
        private readonly Dialogs _dialogs = new Dialogs();
        private readonly TALMEVEL.Worker.Main.IclsMain _worker;
        private readonly TALMEVEL.TcpServer.Server _server;
        private readonly int _port;

        public TcpServerTests(StubServer stub)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            TCPServer.Instance.ConfSectionDic["TCPServer"].SetSettingValue("Port", _port.ToString());
            _worker = Account.Create(Path.Combine(StubServer.Temp, "tcp" + _port), "tcp", "secret").StartWorker();
            _server = new TALMEVEL.TcpServer.Server(typeof(TALMEVEL.TcpServer.Worker), _worker);
        }

        /// <summary>One request as the context menu sends it ("key@|@value"), then "quit"; the answer's text.</summary>
        private string Ask(string request)
        {
            using (var client = new TcpClient())
            {
                for (int i = 0; i < 50 && !client.Connected; i++)
                {
                    try { client.Connect(IPAddress.Loopback, _port); } catch (SocketException) { System.Threading.Thread.Sleep(100); }
                }
                NetworkStream stream = client.GetStream();
                byte[] data = Encoding.UTF8.GetBytes(request);
                stream.Write(data, 0, data.Length);
                stream.ReadTimeout = 3000;
                var buffer = new byte[1024];
                int read;
                try { read = stream.Read(buffer, 0, buffer.Length); } catch (IOException) { read = 0; }
                System.Threading.Thread.Sleep(100); // 031's quiet interval after the answer, in which the server starts the work
                stream.Write(Encoding.UTF8.GetBytes("quit"), 0, 4);
                return Encoding.UTF8.GetString(buffer, 0, read);
            }
        }

        [Fact]
        public void GetLangId_AnswersTheLanguage_AndGetIsAliveAnswers()
        {
            Assert.Equal(DALSAVELLanguage.LangId, Ask("GetLangId@|@" + DateTime.Now));
            Assert.Equal("is alive", Ask("getisalive@|@"));
        }

        [Fact]
        public void ClientThatResetsAtOnce_LeavesTheServerListening()
        {
            Ask("getisalive@|@");
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, _port);
                client.LingerState = new LingerOption(true, 0);
            }
            System.Threading.Thread.Sleep(500);
            Assert.Equal("is alive", Ask("getisalive@|@"));
        }

        [Fact]
        public void UnknownCommand_GetsAnEmptyAnswer_AndAnErrorDialog()
        {
            Assert.Equal("", Ask("rename@|@x"));
            Assert.Contains(_dialogs.Shown(), t => t.StartsWith(DALSAVELLanguage.getString("DALSAVELGuiMsgDlgMsgDlg001")));
        }

        /// <summary>A command for a deleted file says so and offers no upload of it.</summary>
        [Fact]
        public void CommandForAMissingFile_SaysSo_AndOffersNoUpload()
        {
            _dialogs.Answer = text => System.Windows.Forms.DialogResult.No;
            Ask("acl@|@" + Path.Combine(StubServer.Temp, "gone.txt"));
            string missing = DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg002");
            for (int i = 0; i < 100 && !_dialogs.Shown().Any(t => t.Contains(missing)); i++) System.Threading.Thread.Sleep(100);
            System.Threading.Thread.Sleep(1500);
            Assert.Contains(_dialogs.Shown(), t => t.Contains(missing));
            Assert.DoesNotContain(_dialogs.Shown(), t => t.Contains(DALSAVELLanguage.getString("DALSAVELTcpServerServerInstanceMsgDlg003")));
        }

        /// <summary>Settings: the server switched off and on again listens on its port once more.</summary>
        [Fact]
        public void StoppedServer_FreesItsPort_ForTheNextStart()
        {
            _server.Dispose();
            // Dispose only aborts the listening thread; give it the moment a user takes to tick the box again.
            System.Threading.Thread.Sleep(500);
            var again = new TALMEVEL.TcpServer.Server(typeof(TALMEVEL.TcpServer.Worker), _worker);
            try { Assert.Equal(DALSAVELLanguage.LangId, Ask("GetLangId@|@" + DateTime.Now)); }
            finally { again.Dispose(); }
        }

        public void Dispose()
        {
            _server.Dispose();
            _worker.Dispose();
            _dialogs.Dispose();
        }
    }
}
