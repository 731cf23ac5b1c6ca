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
using System.Threading;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Upload.Tests
{
    [CollectionDefinition("env")]
    public class EnvCollection : ICollectionFixture<Env> { }

    /// <summary>
    /// The server replacement (bin/TALMEVEL.ServerStub.exe) on a free port, the program's settings
    /// pointed at it, and one signed-in account as the setup wizard leaves it: database, root folder,
    /// Worker.Main. Opened files and web pages go to the opener stand-in (stubs/Opener), which notes
    /// them in OpenLog.
    /// </summary>
    public sealed class Env : IDisposable
    {
        public readonly string Temp = Path.Combine(Path.GetTempPath(), "uploadtests-" + Guid.NewGuid().ToString("N"));
        public string OpenLog, Root;
        public TALMEVEL.CAPI.IclsMain Api;
        public TALMEVEL.Worker.Main.IclsMain Worker;
        public readonly Ui Ui = new Ui();
        private readonly Process _server;

        public Env()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string baseUrl = "http://localhost:" + port, top = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(top, "TALMEVEL.slnx"))) top = Path.GetDirectoryName(top);
            string exe = Path.Combine(top, "bin", "TALMEVEL.ServerStub.exe"), args = $"--port {port} --host localhost --data \"{Path.Combine(Temp, "server")}\" --user up:secret";
            bool mono = Type.GetType("Mono.Runtime") != null;
            _server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + args) { UseShellExecute = false });
            for (int i = 0; i < 100 && !answers(baseUrl); i++) Thread.Sleep(100);

            try { setup(baseUrl, top); }
            catch (Exception) { Dispose(); throw; }
        }

        private void setup(string baseUrl, string top)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(top, "stubs", "Opener") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("TALMEVEL_OPEN_LOG", OpenLog = Path.Combine(Temp, "open.log"));
            // The program's two service settings. Mono keeps the config file as read at start and
            // ignores RefreshSection, so they go into that copy.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var cfg = (Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system);
            foreach (var s in new[] { Tuple.Create("ApiBaseUrl", baseUrl), Tuple.Create("RpcUrl", baseUrl + "/rpc") })
            {
                cfg.AppSettings.Settings.Remove(s.Item1);
                cfg.AppSettings.Settings.Add(s.Item1, s.Item2);
            }
            DALSAVELLanguage.UpdateLanguage("en");
            if (Environment.GetEnvironmentVariable("UPLOAD_TESTS_LOG") is string log)
            {
                var appender = new log4net.Appender.FileAppender { File = log, Layout = new log4net.Layout.PatternLayout("%date %thread %level %logger - %message%newline%exception") };
                appender.ActivateOptions();
                log4net.Config.BasicConfigurator.Configure(appender);
            }
            var sync = TALMEVEL.XMLConfig.ConfigBase<TALMEVEL.XMLConfig.Sync>.Instance;
            sync.ConfSectionDic["Sync"].SetSettingValue("OnlyManualSync", "true");
            sync.Save(true);

            string data = Path.Combine(Temp, "db");
            Root = Path.Combine(Temp, "root");
            Directory.CreateDirectory(data);
            Directory.CreateDirectory(Root);
            AppDomain.CurrentDomain.SetData("DataDirectory", data);
            dalsavelCredentials.Username = "up";
            dalsavelCredentials.Password = new SecureString();
            foreach (char c in "secret") dalsavelCredentials.Password.AppendChar(c);
            Api = new TALMEVEL.CAPI.clsMain(false);
            Assert.True(Api.Auth.RequestToken());
            // New accounts of the server replacement have no document type; folders get one as default.
            Assert.Equal(200, Api.DocType.AddDocumentType("Letter").Status);
            using (var uow = new UnitOfWork())
            {
                Assert.True(uow.CreateDB());
                uow.Users.Add(new User { Id = Guid.NewGuid(), Created = DateTime.UtcNow, LastChanged = DateTime.UtcNow, Name = "up", Password = Helpers.Encrypt("secret") });
                uow.Folders.Add(new Folder { Id = Guid.NewGuid(), Created = DateTime.UtcNow, LastChanged = DateTime.UtcNow, Name = "TALMEVEL", Path = "", FullName = Root,
                    IsRoot = true, DoSync = true, FxFolderId = Api.GetRootFolder().Id, IsFxChecked = true, IsLocalChecked = true });
                uow.Commit();
            }
            Worker = new TALMEVEL.Worker.Main.clsMain(Api, new TALMEVEL.GUI.Systray.clsMain(Api, new NotifyIcon()), true);
        }

        private static bool answers(string baseUrl)
        {
            try { using (new WebClient().OpenRead(baseUrl + "/info/version")) return true; }
            catch (Exception) { return false; }
        }

        /// <summary>A new file outside the sync folder.</summary>
        public string NewFile(string name, string content = "content")
        {
            string file = Path.Combine(Temp, "in", Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }

        /// <summary>Uploads a new file with the wizard in send-file mode; returns its copy in the sync folder.</summary>
        public string Synced(string name, string content)
        {
            string file = NewFile(name, content);
            Ui.On("FrmUploadWizard", w => Ui.Click(w, "btnUpload"));
            new TALMEVEL.GUI.Upload.Wizard.clsMain(Worker).ShowUploadWizard(new List<string> { file }, true, true);
            return Path.Combine(Root, name);
        }

        public FxDocument Cloud(string name) => Api.ListAllDocs().Items.SingleOrDefault(d => d.Name == name && !d.IsDeleted);

        public void Dispose()
        {
            Ui.Dispose();
            try { _server.Kill(); } catch (Exception) { }
            try { Directory.Delete(Temp, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// Plays the user: when a window opens, the step given for its type runs once on the window's own
    /// thread; message dialogs are answered (Answer, else OK) and their texts kept. A window left open
    /// for a minute is closed, so a test fails rather than hangs.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<Exception> Errors = new List<Exception>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly Dictionary<string, Action<Form>> _steps = new Dictionary<string, Action<Form>>();
        private readonly Dictionary<Form, DateTime> _seen = new Dictionary<Form, DateTime>();
        private readonly System.Threading.Timer _timer;

        public Ui()
        {
            _timer = new System.Threading.Timer(_ => poll(), null, 200, 200);
        }

        public void On(string formType, Action<Form> step)
        {
            lock (_steps) _steps[formType] = step;
        }

        private void poll()
        {
            Form[] open;
            try { open = Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated && f.Visible).ToArray(); } catch (Exception) { return; }
            foreach (Form f in open)
            {
                Action<Form> step = null;
                lock (_steps)
                {
                    if (!_seen.ContainsKey(f))
                    {
                        _seen[f] = DateTime.Now;
                        string type = f.GetType().Name;
                        if (type == "FrmDALSAVELMsgDlg") step = answer;
                        else if (_steps.TryGetValue(type, out step)) _steps.Remove(type);
                    }
                    else if (DateTime.Now - _seen[f] > TimeSpan.FromMinutes(1))
                    {
                        _seen[f] = DateTime.MaxValue.AddYears(-1);
                        step = w => { Errors.Add(new TimeoutException(w.GetType().Name + " left open")); w.Close(); };
                    }
                }
                if (step != null)
                    f.BeginInvoke(new Action(() =>
                    {
                        try { step(f); }
                        catch (Exception ex) { lock (_steps) Errors.Add(ex); f.Close(); }
                    }));
            }
        }

        private void answer(Form dlg)
        {
            lock (_steps) Messages.Add(string.Join(" ", All(dlg).OfType<Label>().Select(l => l.Text)));
            Button[] buttons = All(dlg).OfType<Button>().ToArray();
            (buttons.FirstOrDefault(b => b.DialogResult == Answer) ?? buttons.FirstOrDefault(b => b.DialogResult == DialogResult.OK))?.PerformClick();
            if (buttons.Length == 0) dlg.Close();
        }

        public static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        public static T Get<T>(Control c, string name) where T : Control => All(c).OfType<T>().Single(x => x.Name == name);

        public static void Click(Control c, string name) => Get<Button>(c, name).PerformClick();

        /// <summary>Calls a private event handler of a form.</summary>
        public static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>Keeps this thread's windows alive until done() or the time is up.</summary>
        public static bool Pump(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>Answers the open/save file dialog with a path.</summary>
        public void FileDialog(string path) => On("DialogForm", d =>
        {
            All(d).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(d).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        });

        public string[] Shown() { lock (_steps) return Messages.ToArray(); }

        public void Dispose() => _timer.Dispose();
    }
}
