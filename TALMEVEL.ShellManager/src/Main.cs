/*
 * Implements IMain, the set of operations the shell manager runs at install time. It parses
 * command-line switches into a HandoverParams, checks for administrator rights and manages an
 * Application event-log source. It also kills processes and installs, registers and checks
 * shell-extension DLLs through the injected IclsMain server API, and puts SharpShell into or takes
 * it out of the GAC. Most public methods forward to a private lower-case twin that logs its input
 * and result and shows an exception dialog instead of throwing, so callers see false or an empty
 * string on failure. The constructor creates the event source and fills MyParams before any other
 * call can run.
 */
using TALMEVEL.Common.ShellManager;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Logger;
using TALMEVEL.ShellManager.SharpShellServerAPI;
using log4net;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.EnterpriseServices.Internal;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using static TALMEVEL.Logger.Logger;

namespace TALMEVEL.ShellManager
{
    public class Main : IMain
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Order matters: the event source is prepared first so later registration steps can write
        /// to it, then the arguments are parsed into MyParams, then the server API is stored for
        /// the DLL methods.
        /// </summary>
        public Main(string[] args, IclsMain serverApi)
        {
            PrepareEventLog();

            // Get Params
            _myParams = getParamsFromArgs(args);

            _serverApi = serverApi;

            is64Bit = Environment.Is64BitOperatingSystem && Environment.Is64BitProcess;
        }

        /// <summary>
        /// Event source name, registered under the Application log by prepareEventLog;
        /// writeToEventLog silently skips writing while it does not exist.
        /// </summary>
        const string sourceExists = "talmevel sync";

        private HandoverParams _myParams = null;

        private IclsMain _serverApi;

        public IclsMain ServerApi { get { return _serverApi; } }

        public HandoverParams MyParams { get { return _myParams; } }

        /// <summary>
        /// True only when both the OS and this process are 64-bit.
        /// </summary>
        bool is64Bit = false;



        #region WindowsMessages
        /// <summary>
        /// PostMessage and FindWindow are used only by the parameterless restartWinExplorer to
        /// close the taskbar window and wait for it to disappear.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool PostMessage(IntPtr hWnd,
                                       [MarshalAs(UnmanagedType.U4)] uint Msg,
                                       IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName,
                                       string lpWindowName);

        /// <summary>
        /// Start of the Win32 range of application-defined message numbers.
        /// </summary>
        const int WM_USER = 0x400;
        #endregion

        /// <summary>
        /// Returns true only if the file exists, the server API reports at least one entry, and
        /// every entry is both installed and registered for this process's bitness. For example, on
        /// a 64-bit process an entry with isInstall true but is64Registred false makes the result
        /// false.
        /// </summary>
        private bool dllCheckIsInstalled(string fileName)
        {
            bool ret = true;
            try
            {
                log.Info($"dllCheckIsInstalled({fileName})");

                if(!System.IO.File.Exists(fileName))
                {
                    log.Warn($"dllCheckIsInstalled() --> File is missing {fileName}");
                    return false;
                }

                // An empty list counts as not installed.
                var i = ServerApi.IsServerInstalled(fileName);
                if (i.Count == 0)
                {
                    return false;
                }
                foreach (var item in i)
                {
                    // Picks the 64-bit registration flag only when both the OS and the process are
                    // 64-bit; a 32-bit process on a 64-bit OS checks is32Registred.
                    if(Environment.Is64BitOperatingSystem && Environment.Is64BitProcess)
                    {
                        // The non-short-circuit | still yields false when either flag is missing;
                        // both operands are just evaluated.
                        if(!item.isInstall | !item.is64Registred)
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        if (!item.isInstall | !item.is32Registred)
                        {
                            ret = false;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"dllCheckIsInstalled() --> Retrun: {ret}");
            return ret;
        }

        /// <summary>
        /// Force-terminates every TALMEVEL.sync.exe through a hidden cmd running taskkill, and
        /// returns true only when taskkill exits with 0 and no process of that name is left
        /// afterwards.
        /// </summary>
        private bool killTalmevelSync()
        {
            log.Info("killTalmevelSync()");

            bool ret = false;

            try
            {
                Process kill = new Process();
                kill.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                kill.StartInfo.UseShellExecute = false;
                kill.StartInfo.CreateNoWindow = true;
                kill.StartInfo.FileName = "cmd.exe";
                kill.StartInfo.Arguments = "/c taskkill /IM TALMEVEL.sync.exe /F";
                kill.Start();

                // Polls every 250 ms; after the tenth poll (about 2.5 s) the cmd process itself is
                // killed and waiting stops.
                int i = 0;
                while (!kill.HasExited)
                {
                    System.Threading.Thread.Sleep(250);
                    i++;
                    if (i > 9) { kill.Kill(); break; }
                }

                ret = kill.ExitCode == 0;

                // Checked after taskkill because a zero exit code alone does not prove every
                // instance is gone.
                var procs = Process.GetProcessesByName("TALMEVEL.sync");
                if (procs.Length != 0)
                {
                    ret = false;
                }
            }
            catch(Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"killTalmevelSync() --> Return: {ret}");
            return ret;
        }

        /// <summary>
        /// True when the current Windows identity is in the built-in Administrators role; any
        /// failure shows a dialog and yields false.
        /// </summary>
        private bool checkUserIsAdmin()
        {
            log.Info($"checkUserIsAdmin()");

            bool result = false;

            try
            {
                var identity = WindowsIdentity.GetCurrent();
                if (identity != null) result = new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"checkUserIsAdmin() --> Return: {result}");
            return result;
        }

        private void prepareEventLog()
        {
            // The admin check comes first and && short-circuits, so SourceExists and
            // CreateEventSource are only reached for administrators.
            if (CheckUserIsAdmin() && !EventLog.SourceExists(sourceExists))
            {
                EventLog.CreateEventSource(sourceExists, "Application");
            }
        }

        /// <summary>
        /// Writes one entry under the shared source. A missing source makes this a no-op, and a
        /// SecurityException is only logged as a warning. Other exceptions are not caught here.
        /// </summary>
        private void writeToEventLog(string eMessage, EventLogEntryType eType = EventLogEntryType.Information, int eId = 0)
        {
            try
            {
                // Create Eventlog
                EventLog evtLog = new EventLog();
                if (!EventLog.SourceExists(sourceExists)) return;
                evtLog.Source = sourceExists;
                evtLog.EnableRaisingEvents = true;
                evtLog.WriteEntry(eMessage, eType, eId);
            }
            catch (System.Security.SecurityException ex)
            {
                log.Warn($"writeToEventLog() --> Event log not accessible: {ex.Message}");
            }
        }

        /// <summary>
        /// Looks up an assembly's GAC path by display name and returns an empty string when the
        /// name is empty, the lookup fails or the assembly is not in the cache. On Unix the Mono
        /// helper is asked. Elsewhere the fusion assembly cache is queried, where a zero HRESULT
        /// means success.
        /// </summary>
        private string queryAssemblyInfo(string assemblyName)
        {
            string currentAssemblyPath = string.Empty;

            log.Info($"queryAssemblyInfo({assemblyName})");

            try
            {
                if (String.IsNullOrEmpty(assemblyName)) return currentAssemblyPath;

                ASSEMBLY_INFO info = new ASSEMBLY_INFO();
                // The native call writes the path into this preallocated 512-character buffer, and
                // cchBuf tells it the buffer length.
                info.cchBuf = 512;
                info.currentAssemblyPath = new String(' ', info.cchBuf);

                IAssemblyCache ac;
                if (MonoHost.IsUnix) currentAssemblyPath = MonoHost.GacQuery(assemblyName); else
                if (GacApi.CreateAssemblyCache(out ac, 0) == IntPtr.Zero)
                {
                    // Flag value 1 is passed to QueryAssemblyInfo as it stands; only a zero return
                    // copies the path out.
                    if (ac.QueryAssemblyInfo(1, assemblyName, ref info) == IntPtr.Zero)
                    {
                        currentAssemblyPath = info.currentAssemblyPath;
                    }
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info("queryAssemblyInfo() --> Retrun: ");
            return currentAssemblyPath;
        }

        /// <summary>
        /// Maps the switches onto HandoverParams. The install switch wins over uninstall, and
        /// uninstall wins over OnlyExplorerRestart. Keys are looked up in a StringDictionary, so
        /// switch names match in any case. A bare switch gets the value "true" from Arguments,
        /// which selects All. Any exception shows a dialog and returns what was filled so far.
        /// </summary>
        public HandoverParams getParamsFromArgs(string[] args)
        {
            HandoverParams ret = new HandoverParams();
            // Explicit default; only an explicit skip-restart-explorer value of "true" turns it
            // on.
            ret.SkipRestartExplorer = false;

            try
            {
                log.Info($"getParamsFromArgs({args.Count()})");

                Arguments CommandLine = new Arguments(args);

                if (CommandLine["install"] != null)
                {
                    ret.kindOfInstall = KindOfInstall.Install;
                    // "-install" alone gives "true", so All is set; "-install=ShellContextMenu"
                    // gives a component list instead.
                    ret.All = CommandLine["install"].ToLower() == "true";
                }
                else if (CommandLine["uninstall"] != null)
                {
                    ret.kindOfInstall = KindOfInstall.Uninstall;
                    ret.All = CommandLine["uninstall"].ToLower() == "true";
                }
                else if (CommandLine["OnlyExplorerRestart"] != null)
                {
                    ret.kindOfInstall = KindOfInstall.OnlyExplorerRestart;
                }

                // All switches on both component flags without looking at any list.
                if (ret.All)
                {
                    ret.ShellContextMenu = true;
                    ret.ShellIconOverlay = true;
                }
                else
                {
                    string[] components = new string[0];
                    switch (ret.kindOfInstall)
                    {
                        case KindOfInstall.Install:
                            // Components are a lower-cased, semicolon-separated list with empty
                            // entries dropped. For example "/uninstall:ShellIconOverlay;" gives
                            // ["shelliconoverlay"], which sets ShellIconOverlay only.
                            components = CommandLine["install"]?.ToLower().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries) ?? components;
                            break;
                        case KindOfInstall.Uninstall:
                            components = CommandLine["uninstall"]?.ToLower().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries) ?? components;
                            break;
                        default:
                            break;
                    }

                    if (components.Any())
                    {
                        // A list containing "all" sets All here but leaves the two component flags
                        // to their own names.
                        ret.All = components.Contains("all");
                        ret.ShellContextMenu = components.Contains("shellcontextmenu");
                        ret.ShellIconOverlay = components.Contains("shelliconoverlay");
                    }
                }

                if (CommandLine["version"] != null)
                {
                    Version versionBuffer = null;
                    // An unparsable version string leaves NewVersion null.
                    if (Version.TryParse(CommandLine["version"], out versionBuffer)) ret.NewVersion = versionBuffer;
                }

                if (CommandLine["silent"] != null)
                {
                    // Only the value "true" (any case) enables silent mode; a bare -silent yields
                    // "true".
                    ret.Silent = CommandLine["silent"].ToLower() == "true";
                }

                if(CommandLine["skip-restart-explorer"] != null)
                {
                    ret.SkipRestartExplorer = CommandLine["skip-restart-explorer"].ToLower() == "true";
                }
            }
            catch(Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"getParamsFromArgs() --> Retrun");
            return ret;
        }

        public bool CheckUserIsAdmin()
        {
            return checkUserIsAdmin();
        }

        public void PrepareEventLog()
        {
            prepareEventLog();
        }

        public void WriteToEventLog(string eMessage, EventLogEntryType eType = EventLogEntryType.Information, int eId = 0)
        {
            writeToEventLog(eMessage, eType, eId);
        }

        public bool KillTalmevelSync()
        {
            return killTalmevelSync();
        }

        public string QueryAssemblyInfo(string assemblyName)
        {
            return queryAssemblyInfo(assemblyName);
        }

        public bool SharpShellCheck(string assemblyName = "SharpShell")
        {
            return sharpShellCheck(assemblyName);
        }

        public bool SharpShellRegister(string fileName, string assemblyName = "SharpShell")
        {
            return sharpShellRegister(fileName, assemblyName);
        }

        public bool SharpShellUnregister(string fileName = "", string assemblyName = "SharpShell")
        {
            return sharpShellUnregister(fileName, assemblyName);
        }

        public string SharpShellGetDefaultFilename()
        {
            return sharpShellGetDefaultFilename();
        }

        public string ShellIconOverlaysGetDefaultDirectory()
        {
            return shellIconOverlaysGetDefaultDirectory();
        }

        public System.Collections.Generic.List<string> ShellIconOverlaysGetAll(string dirName)
        {
            // Supplies the file pattern for overlay extension DLLs, so only files named
            // TALMEVEL.ShellIconOverlay.Ext*.dll in dirName are returned.
            return shellIconOverlaysGetAll(dirName,"TALMEVEL.ShellIconOverlay.Ext*.dll").ToList();
        }

        public string ShellContextMenuGetDefaultFilename()
        {
            return shellContextMenuGetDefaultFilename();
        }

        public bool DllRegister(string fileName)
        {
            return dllRegister(fileName);
        }

        public bool DllUnregister(string fileName)
        {
            return dllUnregister(fileName);
        }

        public bool DllCheckIsInstalled(string fileName)
        {
            return dllCheckIsInstalled(fileName);
        }

        /// <summary>
        /// Kills every explorer process without waiting for it to exit and without restarting it;
        /// exceptions propagate to the caller.
        /// </summary>
        public void KillAllExplorerInstances()
        {
            foreach (var process in Process.GetProcessesByName("explorer"))
            {
                process.Kill();
            }
        }

        /// <summary>
        /// Builds StartupPath\Shell\ContextMenu\TALMEVEL.ShellContextMenu.dll and returns it only
        /// if the file exists, otherwise an empty string.
        /// </summary>
        private string shellContextMenuGetDefaultFilename()
        {
            string ret = string.Empty;

            try
            {
                log.Info($"shellContextMenuGetDefaultFilename()");

                ret = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Shell\ContextMenu");
                ret = System.IO.Path.Combine(ret, "TALMEVEL.ShellContextMenu.dll");

                if (!System.IO.File.Exists(ret))
                {
                    log.Debug($"sharpShellGetDefaultFilename() -> Fille is missing: {ret}");
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"sharpShellGetDefaultFilename() -> Return: {ret}");
            return ret;
        }

        /// <summary>
        /// Returns StartupPath\Shell\IconOverlay when that directory exists, otherwise an empty
        /// string.
        /// </summary>
        private string shellIconOverlaysGetDefaultDirectory()
        {
            string ret = string.Empty;

            try
            {
                log.Info($"shellIconOverlaysGetDefaultDirectory()");

                ret = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"Shell\IconOverlay");

                if (!System.IO.Directory.Exists(ret))
                {
                    log.Debug($"shellIconOverlaysGetDefaultDirectory() -> Directory is missing: {ret}");
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"shellIconOverlaysGetDefaultDirectory() -> Return: {ret}");
            return ret;
        }

        /// <summary>
        /// Returns the SharpShell.dll path next to the executable when the file exists, otherwise
        /// an empty string.
        /// </summary>
        private string sharpShellGetDefaultFilename()
        {
            string ret = string.Empty;

            try
            {
                log.Info($"sharpShellGetDefaultFilename()");

                ret = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"SharpShell.dll");

                if (!System.IO.File.Exists(ret))
                {
                    log.Debug($"sharpShellGetDefaultFilename() -> Fille is missing: {ret}");
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"sharpShellGetDefaultFilename() -> Return: {ret}");
            return ret;
        }

        /// <summary>
        /// Returns the matching files of dirName, or an empty array when the directory is missing
        /// or listing fails.
        /// </summary>
        private string[] shellIconOverlaysGetAll(string dirName = "", string searchPattern = "TALMEVEL.ShellIconOverlay.Ext*.dll")
        {
            string[] ret = new string[0];

            try
            {
                log.Info($"shellIconOverlaysGetAll({dirName})");

                if(!System.IO.Directory.Exists(dirName))
                {
                    log.Info($"shellIconOverlaysGetAll() --> Directory not exists: {dirName} ");
                    return ret;
                }

                ret = System.IO.Directory.GetFiles(dirName, searchPattern);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"shellIconOverlaysGetAll() --> Return: {ret.Count()} ");
            return ret;
        }

        /// <summary>
        /// Installs and then registers the server through the API, then re-checks with
        /// DllCheckIsInstalled so the result reflects the actual state rather than the calls. A
        /// missing file returns false before anything is written to the event log.
        /// </summary>
        private bool dllRegister(string fileName)
        {
            bool result = false;
            try
            {
                log.Info($"registerDll({fileName})");

                if (!System.IO.File.Exists(fileName))
                {
                    log.Warn($"registerDll() --> File is missing {fileName}");
                    return result;
                }

                // Install must precede register; dllUnregister undoes these in the reverse order.
                ServerApi.InstallServer(fileName,true);
                ServerApi.RegisterServer(fileName);

                result = DllCheckIsInstalled(fileName);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"registerDll() --> Retrun: {result}");

            // Logged as Information whether registration succeeded or failed.
            WriteToEventLog(result ? $"DLL sucessfull registered (Filename: {fileName})" : $"Failed to register DLL (Filename: {fileName}"
            , EventLogEntryType.Information, 0);

            return result;
        }

        /// <summary>
        /// Posts a message to the taskbar window, then polls once per second until no Shell_TrayWnd
        /// window is found, and only then starts WINDIR\explorer.exe through the shell. Exceptions
        /// while stopping return false before anything is restarted.
        /// </summary>
        private bool restartWinExplorer()
        {
            log.Info($"restartWinExplorer()");

            try
            {
                //Stop Explorer
                var ptr = FindWindow("Shell_TrayWnd", null);
                Console.WriteLine("INIT PTR: {0}", ptr.ToInt32());
                PostMessage(ptr, WM_USER + 0x1B4, (IntPtr)0, (IntPtr)0);
                while (true)
                {
                    ptr = FindWindow("Shell_TrayWnd", null);
                    if (ptr.ToInt32() == 0) break;// WINDOW NOT FOUND
                    Thread.Sleep(1000);
                }
            }
            catch(Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                return false;
            }
            

            // Explorer pfad holen
            string sysDir = String.Format(@"{0}\{1}",
            Environment.GetEnvironmentVariable("WINDIR"), "explorer.exe");

            //Start Explorer again
            
            Process explorerProcess = new Process();
            explorerProcess.StartInfo = new ProcessStartInfo() { FileName = sysDir, UseShellExecute = true };
            explorerProcess.Start();

            log.Debug($"restartWinExplorer() --> Return: True");
            return true;
        }

        /// <summary>
        /// Force-kills explorer.exe through taskkill, waiting up to about 2.5 s as in
        /// killTalmevelSync, and reports success from taskkill's exit code. When restartDir names
        /// an existing directory, explorer is started again opened on it; otherwise it is left
        /// stopped.
        /// </summary>
        private bool restartWinExplorer(string restartDir = "")
        {
            bool result = true;

            try
            {
                log.Debug($"restartWinExplorer({restartDir})");

                Process kill = new Process();
                kill.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                kill.StartInfo.UseShellExecute = false;
                kill.StartInfo.CreateNoWindow = true;
                kill.StartInfo.FileName = "cmd.exe";
                kill.StartInfo.Arguments = "/c taskkill /IM explorer.exe /F";
                kill.StartInfo.Verb = "runas";
                kill.Start();

                int i = 0;
                while (!kill.HasExited)
                {
                    System.Threading.Thread.Sleep(250);
                    i++;
                    if (i > 9) { kill.Kill(); break; }
                }

                result = kill.ExitCode == 0;


                if (!string.IsNullOrEmpty(restartDir) && System.IO.Directory.Exists(restartDir))
                {

                    System.Diagnostics.Process.Start("explorer.exe", restartDir);
                }
            }
            catch(Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Debug($"restartWinExplorer() --> Return: {result}");
            return result;
        }

        /// <summary>
        /// Treats SharpShell as present exactly when the GAC lookup returns a non-empty path.
        /// </summary>
        private bool sharpShellCheck(string assemblyName = "SharpShell")
        {
            bool result = false;

            try
            {
                log.Info($"sharpShellCheck({assemblyName})");

                result = !string.IsNullOrEmpty(QueryAssemblyInfo(assemblyName));
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"sharpShellCheck() --> Return: {result}");
            return result;
        }

        /// <summary>
        /// Returns false when the file is missing and true without doing anything when the assembly
        /// is already in the GAC. Otherwise it installs the file into the GAC, with gacutil -i on
        /// Unix and Publish.GacInstall elsewhere, and confirms the result with a fresh GAC lookup.
        /// </summary>
        private bool sharpShellRegister(string fileName, string assemblyName = "SharpShell")
        {
            bool ret = false;

            try
            {

                log.Info($"sharpShellRegister({fileName})");

                // Check if File Exists
                if (!System.IO.File.Exists(fileName))
                {
                    log.Debug($"sharpShellRegister() -> Fille is missing: {fileName}");
                    writeToEventLog($"SharpShell File is missing at {fileName}", EventLogEntryType.Error, 0);
                    return ret;
                }

                // Check if SharpShell allready exists
                if (!string.IsNullOrEmpty(QueryAssemblyInfo(assemblyName)))
                {
                    log.Debug($"sharpShellRegister() -> Fille is missing: {fileName}");
                    writeToEventLog($"SharpShell is allready registered", EventLogEntryType.Error, 0);
                    return true;
                }

                // Publish is only created off Unix; on Unix the gacutil branch runs and the null
                // publisher is never touched.
                Publish publisher = MonoHost.IsUnix ? null : new Publish();
                if (MonoHost.IsUnix) MonoHost.Gacutil("-i", fileName); else
                publisher.GacInstall(fileName);

                ret = SharpShellCheck(assemblyName);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"sharpShellRegister() -> Return: {ret}");

            WriteToEventLog(ret ? "SharpShell Succesfull registered" : "SharpShell registeration failed", EventLogEntryType.Information, 0);

            return ret;
        }

        /// <summary>
        /// Returns true when the assembly is not in the GAC to begin with. Otherwise it removes it
        /// by assembly name. If it is still found and fileName exists, a second removal is tried by
        /// file path, and the result is the outcome of a lookup using fileName as the name.
        /// </summary>
        private bool sharpShellUnregister(string fileName = "", string assemblyName = "SharpShell")
        {
            bool ret = false;

            try
            {
                log.Info($"sharpShellUnregister({fileName},{assemblyName})");

                if(!SharpShellCheck(assemblyName))
                {
                    log.Info($"sharpShellUnregister() --> SharpShell is not in GAC - Nothing to do");
                    WriteToEventLog("SharpShell is not in GAC - Nothing to do", EventLogEntryType.Information, 0);
                    return true;
                }

                Publish publisher = MonoHost.IsUnix ? null : new Publish();
                if (MonoHost.IsUnix) MonoHost.Gacutil("-u", assemblyName); else
                publisher.GacRemove(assemblyName);

                // Success means the lookup no longer finds the assembly.
                ret = !SharpShellCheck(assemblyName);

                if(!ret && System.IO.File.Exists(fileName))
                {
                    if (MonoHost.IsUnix) MonoHost.Gacutil("-us", fileName); else
                    publisher.GacRemove(fileName);

                    ret = !SharpShellCheck(fileName);
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"sharpShellUnregister() -> Return: {ret}");

            WriteToEventLog(ret ? "SharpShell Succesfull unregistered" : "SharpShell unregisteration failed",EventLogEntryType.Information, 0);

            return ret;
        }

        /// <summary>
        /// Mirrors dllRegister: unregisters, then uninstalls, and succeeds when dllCheckIsInstalled
        /// no longer reports the file as installed. A missing file returns false without an
        /// event-log entry.
        /// </summary>
        private bool dllUnregister(string fileName)
        {
            bool result = false;
            try
            {
                log.Info($"unRegisterDll({fileName})");

                if (!System.IO.File.Exists(fileName))
                {
                    log.Warn($"UnregisterDll() --> File is missing {fileName}");
                    return result;
                }

                ServerApi.UnregisterServer(fileName);
                ServerApi.UninstallServer(fileName);

                result = !dllCheckIsInstalled(fileName);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }

            log.Info($"unRegisterDll() --> Result: {result}");

            WriteToEventLog(result ? $"DLL sucessfull unregistered (Filename: {fileName})" : $"Failed to unregister DLL (Filename: {fileName}"
            , EventLogEntryType.Information, 0);
            return result;
        }
    }

    /// <summary>
    /// CreateAssemblyCache returns an HRESULT as IntPtr; zero means the cache object was created.
    /// </summary>
    class GacApi
    {
        [DllImport("fusion.dll")]
        internal static extern IntPtr CreateAssemblyCache(out IAssemblyCache ppAsmCache, int reserved);
    }

    // fusion.dll's assembly cache; UninstallAssembly only holds its vtable slot before QueryAssemblyInfo.
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
    internal interface IAssemblyCache
    {
        /// <summary>
        /// PreserveSig makes each method return its HRESULT instead of throwing on failure.
        /// </summary>
        [PreserveSig]
        IntPtr UninstallAssembly(int flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, IntPtr refData, out int disposition);
        [PreserveSig]
        IntPtr QueryAssemblyInfo(int flags, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, ref ASSEMBLY_INFO assemblyInfo);
    }

    /// <summary>
    /// Sequential layout must match the native structure field by field, because the native call
    /// fills it in place.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ASSEMBLY_INFO
    {
        public int cbAssemblyInfo;
        public int assemblyFlags;
        public long assemblySizeInKB;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string currentAssemblyPath;
        /// <summary>
        /// Length of currentAssemblyPath in characters; queryAssemblyInfo sets it to 512.
        /// </summary>
        public int cchBuf;
    }
}
