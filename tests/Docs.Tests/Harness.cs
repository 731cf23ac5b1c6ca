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
using TALMEVEL.Localization;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Docs.Tests
{
    /// <summary>
    /// The server replacement (bin/TALMEVEL.ServerStub.exe) on a free port with its own data folder;
    /// the program's settings (ApiBaseUrl, RpcUrl) point at it. Alice and Bob are contacts.
    /// </summary>
    public sealed class Server : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "docstests-" + Guid.NewGuid().ToString("N"));
        public readonly TALMEVEL.CAPI.IclsMain Alice, Bob, Carol;
        private readonly Process _process;

        public Server()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string url = "http://localhost:" + port, dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "TALMEVEL.slnx"))) dir = Path.GetDirectoryName(dir);
            string exe = Path.Combine(dir, "bin", "TALMEVEL.ServerStub.exe");
            string args = $"--port {port} --host localhost --data \"{Path.Combine(Dir, "data")}\" --user alice:secret --user bob:secret --user carol:secret";
            bool mono = Type.GetType("Mono.Runtime") != null;
            _process = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args) { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try { using (new WebClient().OpenRead(url + "/info/version")) break; }
                catch (Exception) { System.Threading.Thread.Sleep(100); }
            }
            UseServer(url);
            DALSAVELLanguage.UpdateLanguage("en");
            Environment.SetEnvironmentVariable("TALMEVEL_MAIL_DIR", Path.Combine(Dir, "mail"));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "Opener") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Alice = Login("alice");
            Bob = Login("bob");
            Carol = Login("carol");
            Alice.Contact.RequestContact("bob", "");
            Bob.Contact.ConfirmRequest(Bob.Contact.ListRequests().Items.Single().Id);
        }

        /// <summary>Each facade keeps its own token; the credentials are only read to get it.</summary>
        private static TALMEVEL.CAPI.IclsMain Login(string user)
        {
            dalsavelCredentials.Username = user;
            dalsavelCredentials.Password = new SecureString();
            foreach (char c in "secret") dalsavelCredentials.Password.AppendChar(c);
            var api = new TALMEVEL.CAPI.clsMain(false);
            api.Auth.RequestToken();
            return api;
        }

        /// <summary>Writes the two service settings into this process's config file and drops Mono's cached copy.</summary>
        private static void UseServer(string url)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration cfg = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            cfg.AppSettings.Settings.Remove("ApiBaseUrl");
            cfg.AppSettings.Settings.Add("ApiBaseUrl", url);
            cfg.AppSettings.Settings.Remove("RpcUrl");
            cfg.AppSettings.Settings.Add("RpcUrl", url + "/rpc");
            cfg.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);
        }

        public string Sid(TALMEVEL.CAPI.IclsMain of, string contact) => of.Contact.ListContacts().Items.Single(c => c.UserName == contact).SID;

        public FxDocument Upload(TALMEVEL.CAPI.IclsMain api, Guid folder, string name, string text)
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Dir, Guid.NewGuid().ToString("N"))).FullName, name);
            File.WriteAllText(file, text);
            return api.GetDocumentDetails(api.v2.Document.Upload(folder.ToString(), "", "", new FileInfo(file)));
        }

        public void Dispose()
        {
            try { _process.Kill(); } catch (Exception) { }
            try { Directory.Delete(Dir, true); } catch (Exception) { }
        }
    }

    /// <summary>The main worker as the screens see it: only its API facade.</summary>
    public sealed class Worker : TALMEVEL.Worker.Main.IclsMain
    {
        public Worker(TALMEVEL.CAPI.IclsMain api) { FoxApi = api; }
        public void Dispose() { }
        public bool DeleteAccount { get; set; }
        public bool Portable => false;
        public TALMEVEL.CAPI.IclsMain FoxApi { get; }
        public TALMEVEL.GUI.Systray.IclsMain FoxSysTray => null;
        public TALMEVEL.Worker.Global.IclsMain FoxWorkerGlobal => null;
        public TALMEVEL.Worker.Cloud.IclsMain FoxWorkerCloud => null;
        public TALMEVEL.Worker.Local.IclsMain FoxWorkerLocal => null;
        public TALMEVEL.Worker.Local.FSW.IclsMain FoxWorkerLocalFSW => null;
        public TALMEVEL.Worker.Main.Sync.IclsMain FoxWorkerSync => null;
        public FxUserInfo UserInfo { get; set; }
    }

    /// <summary>
    /// Works the windows while a modal call runs, as a user would: each step waits until its window
    /// is on top and runs on the UI loop; message dialogs are noted and answered with Answer (Yes by
    /// default, OK where that is the only button).
    /// </summary>
    public sealed class Driver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly Queue<Tuple<string, Action<Form>>> _steps = new Queue<Tuple<string, Action<Form>>>();
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        private readonly Timer _timer = new Timer { Interval = 100 };
        private int _ticks;
        private Form _top;
        private Exception _error;

        public Driver()
        {
            _timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (++_ticks > 600) Fail(new TimeoutException("no window for step " + _steps.Count));
                // a window newly on top waits a tick, so a dialog's modal loop has ended before the next step
                if (top != _top) { _top = top; return; }
                if (top == null || _seen.Add(top)) return;
                if (top.GetType().Name == "FrmDALSAVELMsgDlg")
                {
                    _seen.Remove(top);
                    Messages.Add(string.Join(" ", All(top).OfType<Label>().Select(l => l.Text)));
                    Button[] buttons = All(top).OfType<Button>().ToArray();
                    Button answer = buttons.FirstOrDefault(b => b.DialogResult == Answer) ?? buttons.First();
                    top.BeginInvoke((Action)answer.PerformClick);
                }
                else if (_steps.Count > 0 && top.GetType().Name == _steps.Peek().Item1)
                {
                    Action<Form> step = _steps.Dequeue().Item2;
                    top.BeginInvoke((Action)(() =>
                    {
                        try { step(top); }
                        catch (Exception ex) { Fail(ex); }
                    }));
                }
            };
            _timer.Start();
        }

        /// <summary>A failed step closes the windows, so the call under test returns.</summary>
        private void Fail(Exception ex)
        {
            _error = _error ?? ex;
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
        }

        public Driver On(string form, Action<Form> step)
        {
            _steps.Enqueue(Tuple.Create(form, step));
            return this;
        }

        public bool Done => _error == null ? _steps.Count == 0 : throw new Exception("step failed", _error);

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        public static void Click(Form f, string button) => C<Button>(f, button).PerformClick();

        public void Dispose() => _timer.Dispose();
    }
}
