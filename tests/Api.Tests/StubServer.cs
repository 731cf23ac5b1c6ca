using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.Login;
using TALMEVEL.Localization;

namespace Api.Tests
{
    /// <summary>
    /// Starts the server replacement (bin/TALMEVEL.ServerStub.exe) on a free port with its own data
    /// folder and points the program's settings (ApiBaseUrl, RpcUrl, DomainUrl, UpdateUrl) at it.
    /// Dir holds its data and the tests' files; it is deleted at the end.
    /// </summary>
    public sealed class StubServer : IDisposable
    {
        public readonly string BaseUrl;
        private readonly Process _process;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "apitests-" + Guid.NewGuid().ToString("N"));

        public StubServer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://localhost:" + port;
            Program.UseServer(BaseUrl);
            string exe = Path.Combine(Root(), "bin", "TALMEVEL.ServerStub.exe");
            string args = $"--port {port} --host localhost --data \"{Path.Combine(Dir, "data")}\" --user alice:secret --user bob:secret --user carl:secret:inactive --user dora:secret:noterms --user erik:secret:business --user fritz:secret";
            _process = Program.Start(exe, args, false);
            for (int i = 0; i < 100 && !answers(); i++) System.Threading.Thread.Sleep(100);
            DALSAVELLanguage.UpdateLanguage("en");
        }

        private bool answers()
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
            try { Directory.Delete(Dir, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// Answers the program's dialogs while a call runs: notes each message's text and presses OK or
    /// Yes; a login form gets Login (default: closed, which is Cancel).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public Action<FrmLogin> Login = f => f.Close();
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public Dialogs()
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && _seen.Add(f)).ToList())
                {
                    if (f is FrmLogin login) Login(login);
                    else if (f.GetType().Name == "FrmDALSAVELMsgDlg")
                    {
                        Texts.Add(string.Join(" ", All(f).OfType<Label>().Select(l => l.Text)));
                        Program.Log?.Invoke("dialog: " + Texts.Last());
                        All(f).OfType<Button>().OrderByDescending(b => b.DialogResult == DialogResult.Yes).First().PerformClick();
                    }
                }
            };
            _timer.Start();
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public void Dispose() => _timer.Dispose();
    }

    public static class Program
    {
        public static Action<string> Log;

        /// <summary>
        /// Child process of the inactive-account test: logs user in through CAPI Auth, printing each
        /// dialog; "returned" is printed only if the program did not end itself.
        /// args: baseUrl user password. Of the zip-update test (args: baseUrl update): 041's update
        /// check and zip update, printing the update's name and DoUpdate's answer.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Log = Console.WriteLine;
            UseServer(args[0]);
            DALSAVELLanguage.UpdateLanguage("en");
            if (args[1] == "update")
            {
                var updater = new TALMEVEL.Updater.clsMain();
                TALMEVEL.Updater.UpdateInfo info = updater.GetUpdateInfo();
                Console.WriteLine(info.Name + " " + updater.DoUpdate(info));
                return 0;
            }
            using (new Dialogs())
            {
                var api = new TALMEVEL.CAPI.clsMain(false);
                SetCredentials(args[1], args[2]);
                Console.WriteLine("returned " + api.Auth.RequestToken());
            }
            return 0;
        }

        public static void SetCredentials(string user, string password)
        {
            dalsavelCredentials.Username = user;
            dalsavelCredentials.Password = new SecureString();
            foreach (char c in password) dalsavelCredentials.Password.AppendChar(c);
        }

        /// <summary>
        /// Writes the program's service settings into this process's config file and has it
        /// read again (Mono ignores RefreshSection: its cached config is dropped instead).
        /// </summary>
        public static void UseServer(string baseUrl)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            foreach (var setting in new[] { Tuple.Create("ApiBaseUrl", baseUrl), Tuple.Create("RpcUrl", baseUrl + "/rpc"), Tuple.Create("DomainUrl", baseUrl),
                Tuple.Create("UpdateUrl", baseUrl + "/sync/xml"), Tuple.Create("UpdateUrlPortable", baseUrl + "/portable/xml") })
            {
                cfg.AppSettings.Settings.Remove(setting.Item1);
                cfg.AppSettings.Settings.Add(setting.Item1, setting.Item2);
            }
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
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
}
