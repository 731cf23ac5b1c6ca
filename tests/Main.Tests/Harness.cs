using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.Localization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Main.Tests
{
    [CollectionDefinition("Host")]
    public class HostCollection : ICollectionFixture<Host> { }

    /// <summary>
    /// The server replacement (bin/TALMEVEL.ServerStub.exe) on a free port with user anna; the
    /// program's settings point at it; config files, home and databases in a temp folder.
    /// </summary>
    public sealed class Host : IDisposable
    {
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "maintests-" + Guid.NewGuid().ToString("N"));
        public static string BaseUrl;
        public static KeyValueConfigurationCollection Settings;
        private readonly Process _server;
        private readonly Dialogs _dialogs = new Dialogs();

        public Host()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string baseUrl = "http://localhost:" + port, root = Path.GetDirectoryName(typeof(Host).Assembly.Location);
            while (!File.Exists(Path.Combine(root, "TALMEVEL.slnx"))) root = Path.GetDirectoryName(root);
            string exe = Path.Combine(root, "bin", "TALMEVEL.ServerStub.exe"), args = $"--port {port} --host localhost --data \"{Path.Combine(Temp, "server")}\" --user anna:secret";
            _server = Start(exe, args);
            for (int i = 0; i < 100 && !Answers(baseUrl); i++) System.Threading.Thread.Sleep(100);

            // As on Windows: %APPDATA% (Mono: XDG_CONFIG_HOME) of the new user.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
            UseServer(baseUrl);
        }

        /// <summary>
        /// The program's two service settings, set in Mono's cached configuration (in memory):
        /// the config file is the test host's, not ours to write.
        /// </summary>
        public static void UseServer(string baseUrl)
        {
            ConfigurationManager.AppSettings.Get("System"); // loads it
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var cfg = (Configuration)system.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system);
            Settings = cfg.AppSettings.Settings;
            Settings.Add("ApiBaseUrl", BaseUrl = baseUrl);
            Settings.Add("RpcUrl", baseUrl + "/rpc");
            DALSAVELLanguage.UpdateLanguage("en");
        }

        /// <summary>Starts a .NET program, under Mono through mono.</summary>
        public static Process Start(string exe, string args)
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            return Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args) { UseShellExecute = false });
        }

        private static bool Answers(string baseUrl)
        {
            try { using (new WebClient().OpenRead(baseUrl + "/info/version")) return true; }
            catch (Exception) { return false; }
        }

        /// <summary>A new user: fresh %userprofile% and database folder (DataDirectory, as the start sets it).</summary>
        public static string NewDataDirectory()
        {
            string dir = Path.Combine(Temp, Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("userprofile", Path.Combine(dir, "home"));
            Directory.CreateDirectory(Path.Combine(dir, "db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.Combine(dir, "db"));
            return Path.Combine(dir, "db");
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public void Dispose()
        {
            _dialogs.Dispose();
            try { _server.Kill(); } catch (Exception) { }
            try { Directory.Delete(Temp, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// Notes and closes the program's message dialogs on whatever thread they run, so that a failing
    /// step cannot hang a test.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public static readonly List<string> Texts = new List<string>();
        private readonly System.Threading.Timer _timer;

        public Dialogs()
        {
            _timer = new System.Threading.Timer(_ =>
            {
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (Exception) { return; }
                foreach (Form f in open.Where(f => f.IsHandleCreated && f.GetType().Namespace == "TALMEVEL.GUI.MsgDlg"))
                {
                    try { f.BeginInvoke(new Action(() => { lock (Texts) Texts.Add(string.Join(" ", All(f).OfType<Label>().Select(l => l.Text))); f.Close(); })); }
                    catch (Exception) { }
                }
            }, null, 200, 200);
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public void Dispose() => _timer.Dispose();
    }

    public static class Program
    {
        /// <summary>
        /// Child process of the quit test (args: baseUrl): a new user's first start, then the tray
        /// program opens About, and Quit is chosen there and answered Yes; "returned" is printed only
        /// if Application.Run came back.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Host.UseServer(args[0]);
            TALMEVEL.Logger.Logger.Setup();
            MenuTests.NewTrayUser();
            var main = new TALMEVEL.Main.clsMain();
            ContextMenuStrip menu = main.TrayIcon.ContextMenuStrip;
            Form Open(string name) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == name);
            // One timer a step: a timer does not tick again while its own click waits in a window's loop.
            var steps = new (Func<bool> ready, Action act)[]
            {
                (() => true, () => menu.Items["tSMIInfo"].PerformClick()),
                (() => Open("FrmInfo") != null, () => menu.Items["tSMIClose"].PerformClick()),
                (() => Open("FrmDALSAVELMsgDlg") != null, () => Dialogs.All(Open("FrmDALSAVELMsgDlg")).OfType<Button>().Single(b => b.DialogResult == DialogResult.Yes).PerformClick())
            };
            Timer[] timers = steps.Select(x => new Timer { Interval = 200 }).ToArray();
            for (int i = 0; i < steps.Length; i++)
            {
                int n = i;
                timers[n].Tick += (s, e) =>
                {
                    if (!steps[n].ready()) return;
                    timers[n].Stop();
                    if (n + 1 < timers.Length) timers[n + 1].Start();
                    steps[n].act();
                };
            }
            timers[0].Start();
            Application.Run();
            Console.WriteLine("returned");
        }
    }
}
