using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Worker.Tests
{
    /// <summary>
    /// One server replacement (bin/TALMEVEL.ServerStub.exe, own data folder, free port) for all
    /// tests; the program's settings (ApiBaseUrl, RpcUrl) point at it and its config files go to a
    /// temp folder.
    /// </summary>
    public sealed class StubServer : IDisposable
    {
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "workertests-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseUrl;
        private readonly Process _process;

        public StubServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://localhost:" + port;
            string users = string.Join(" ", new[] { "sync", "conflict", "many", "fsw", "queue", "tcp", "dora:noterms", "erin:noterms", "carl:inactive" }
                .Select(u => "--user " + u.Split(':')[0] + ":secret" + (u.Contains(':') ? ":" + u.Split(':')[1] : "")));
            _process = Program.Start(Path.Combine(Root(), "bin", "TALMEVEL.ServerStub.exe"),
                $"--port {port} --host localhost --data \"{Path.Combine(Temp, "server")}\" {users}", false);
            for (int i = 0; i < 100 && !Answers(); i++) Thread.Sleep(100);
            Program.Setup(BaseUrl, Path.Combine(Temp, "config"));
        }

        private bool Answers()
        {
            try { using (new WebClient().OpenRead(BaseUrl + "/info/version")) return true; }
            catch (Exception) { return false; }
        }

        private static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "TALMEVEL.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            try { _process.Kill(); } catch (Exception) { }
            try { Directory.Delete(Temp, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubServer> { }

    /// <summary>
    /// Answers the program's dialogs on whatever thread they run: notes each message and presses
    /// Answer's button (default Yes, else OK); the terms dialog is accepted unless AcceptTerms is false.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public Func<string, DialogResult> Answer = text => DialogResult.Yes;
        public bool AcceptTerms = true;
        public Action<Form> Other = f => { };
        private readonly System.Threading.Timer _timer;
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public Dialogs()
        {
            _timer = new System.Threading.Timer(_ => Poll(), null, 100, 100);
        }

        private void Poll()
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { return; }
            foreach (Form f in open)
            {
                if (!f.IsHandleCreated || !_seen.Add(f)) continue;
                try { f.BeginInvoke(new Action(() => Handle(f))); } catch (Exception) { _seen.Remove(f); }
            }
        }

        private void Handle(Form f)
        {
            if (f.GetType().Name == "FrmDALSAVELMsgDlg")
            {
                string text = string.Join(" ", All(f).OfType<Label>().Select(l => l.Text));
                lock (Texts) Texts.Add(text);
                Program.Log?.Invoke("dialog: " + text);
                DialogResult wanted = Answer(text);
                Button[] buttons = All(f).OfType<Button>().ToArray();
                (buttons.FirstOrDefault(b => b.DialogResult == wanted) ?? buttons.First(b => b.DialogResult != DialogResult.None)).PerformClick();
            }
            else if (f.GetType().Name == "FrmTaCAccept")
            {
                Program.Log?.Invoke("terms dialog");
                if (AcceptTerms)
                {
                    All(f).OfType<CheckBox>().Single().Checked = true;
                    All(f).OfType<Button>().Single(b => b.Name == "btnAccept").PerformClick();
                }
                else All(f).OfType<Button>().Single(b => b.Name == "btnReject").PerformClick();
            }
            else Other(f);
        }

        public string[] Shown() { lock (Texts) return Texts.ToArray(); }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public void Dispose() => _timer.Dispose();
    }

    public static class Program
    {
        public static Action<string> Log;

        /// <summary>
        /// Child process of the login tests: starts Worker.Main for user with its own data folder,
        /// printing each dialog; "returned" is printed only if the start did not end the program.
        /// args: baseUrl dataDir user password [reject]
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Log = Console.WriteLine;
            Setup(args[0], Path.Combine(args[1], "config"));
            using (var dialogs = new Dialogs { AcceptTerms = args.Length < 5 })
            {
                Account account = Account.Create(args[1], args[2], args[3], false);
                var worker = account.StartWorker();
                Console.WriteLine("returned " + !account.Tray.CancelStart);
            }
            return 0;
        }

        /// <summary>Config files into configDir; the two service settings into this process's config file.</summary>
        public static void Setup(string baseUrl, string configDir)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configDir);
            // Under Mono, with the dialogs answered from here, later web calls on a thread that had shown a
            // dialog waited until their timeout; without the WinForms context installed they do not.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            foreach (var setting in new[] { Tuple.Create("ApiBaseUrl", baseUrl), Tuple.Create("RpcUrl", baseUrl + "/rpc") })
            {
                cfg.AppSettings.Settings.Remove(setting.Item1);
                cfg.AppSettings.Settings.Add(setting.Item1, setting.Item2);
            }
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // Mono keeps the file it read first despite RefreshSection: drop it so the next read sees the new settings.
            object system = typeof(ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(system, null);
            DALSAVELLanguage.UpdateLanguage("en");
            string logFile = Environment.GetEnvironmentVariable("WORKER_TESTS_LOG");
            if (logFile != null)
            {
                var appender = new log4net.Appender.FileAppender { File = logFile, Layout = new log4net.Layout.PatternLayout("%date %thread %level %logger - %message%newline%exception") };
                appender.ActivateOptions();
                log4net.Config.BasicConfigurator.Configure(appender);
            }
        }

        /// <summary>Starts a .NET program, through mono where the tests run on Mono.</summary>
        public static Process Start(string exe, string args, bool readOutput)
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args)
            { UseShellExecute = false, RedirectStandardOutput = readOutput };
            return Process.Start(info);
        }
    }

    /// <summary>
    /// What the setup wizard leaves behind for one user: a database (DataDirectory) with the user
    /// and the root folder row, and the local root folder; plus the API facade and the tray icon.
    /// </summary>
    public sealed class Account
    {
        public string Root, Data;
        public TALMEVEL.CAPI.IclsMain Api;
        public TALMEVEL.GUI.Systray.IclsMain Tray;
        public NotifyIcon Icon = new NotifyIcon();

        public static Account Create(string dir, string user, string password, bool loginFirst = true)
        {
            var a = new Account { Data = Path.Combine(dir, "db"), Root = Path.Combine(dir, "root") };
            Directory.CreateDirectory(a.Data);
            Directory.CreateDirectory(a.Root);
            AppDomain.CurrentDomain.SetData("DataDirectory", a.Data);
            dalsavelCredentials.Username = user;
            dalsavelCredentials.Password = new SecureString();
            foreach (char c in password) dalsavelCredentials.Password.AppendChar(c);
            a.Api = new TALMEVEL.CAPI.clsMain(false);
            Guid cloudRoot = loginFirst && a.Api.Auth.RequestToken() ? a.Api.GetRootFolder().Id : Guid.Empty;
            using (var uow = new UnitOfWork())
            {
                Assert.True(uow.CreateDB());
                uow.Users.Add(new User { Id = Guid.NewGuid(), Created = DateTime.UtcNow, LastChanged = DateTime.UtcNow, Name = user, Password = Helpers.Encrypt(password) });
                uow.Folders.Add(new Folder { Id = Guid.NewGuid(), Created = DateTime.UtcNow, LastChanged = DateTime.UtcNow, Name = "TALMEVEL", Path = "", FullName = a.Root,
                    IsRoot = true, DoSync = true, FxFolderId = cloudRoot, IsFxChecked = true, IsLocalChecked = true });
                uow.Commit();
            }
            a.Tray = new TALMEVEL.GUI.Systray.clsMain(a.Api, a.Icon);
            return a;
        }

        public TALMEVEL.Worker.Main.IclsMain StartWorker() => new TALMEVEL.Worker.Main.clsMain(Api, Tray, true);
    }
}
