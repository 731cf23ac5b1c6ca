/*
 * Registers and unregisters the COM shell icon overlay handlers kept in a ShellIconOverlay folder
 * beside the application, and restarts Explorer so it picks up the change. The public methods hand
 * off to private workers that return true on success and false on any failure, logging each step
 * instead of throwing. Registration first installs SharpShell.dll into the global assembly cache,
 * then registers every TALMEVEL.ShellIconOverlay.Ext*.dll that has no ShellIconOverlayIdentifiers
 * key under HKLM yet. Unregistration works in the opposite order: it removes the extensions first
 * and SharpShell from the cache last. On Unix the MonoHost helpers are used in place of
 * RegistrationServices and the Publish class.
 */
using Microsoft.Win32;
using log4net;
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using TALMEVEL.Common.ShellManager;

namespace TALMEVEL.GUI.ShellIconOverlay
{
    /// <summary>
    /// Also opens the modal form through ShowShellIconOverlay, and that form calls back into this
    /// same instance for the register, unregister and restart actions.
    /// </summary>
    public class clsMain : IclsMain
    {
        private FrmShellIconOverlay _frmShellIconOverlay;

        #region Log4Net Deklarationen
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Eigene Deklarationen
        /// <summary>
        /// Folder that is opened in a new Explorer window after the restart; if it does not exist,
        /// only Explorer itself is restarted.
        /// </summary>
        private string _restartDir = string.Empty;
        #endregion

        #region Construct - Destruct
        public clsMain(string restartDir)
        {
            this._restartDir = restartDir;
        }
        ~clsMain()
        {
            
        }
        #endregion

        #region Öffentliche Methode

        #region Show Funktionen

        /// <summary>
        /// Creates the form once and reuses it: ShowDialog blocks until the form closes, and a
        /// modal form is hidden rather than disposed when it closes, so the cached instance can be
        /// shown again.
        /// </summary>
        public void ShowShellIconOverlay()
        {
            if (this._frmShellIconOverlay == null)
            {
                this._frmShellIconOverlay = new FrmShellIconOverlay(this);
            }
            this._frmShellIconOverlay.ShowDialog();
        }
        #endregion

        public bool RegisterShellIconOverlays(bool silent = false)
        {
            return registerShellIconOverlay(silent);
        }
        public bool UnRegisterShellIconOverlays(bool silent = false)
        {
            return this.unRegisterShellIconOverlay(silent);
        }
        public bool RestartWinExplorer()
        {
            return this.restartWinExplorer(this._restartDir);
        }
        #endregion

        #region Private Methoden
        /// <summary>
        /// Startet den Datei-Explorer neu.
        /// </summary>
        /// <returns>bool (true = ok, false = Problem)</returns>
        private bool restartWinExplorer(string restartDir)
        {
            log.Info(String.Format("restartWinExplorer({0})", restartDir));
            bool result = true;
            // A single cmd /c runs taskkill /F on every explorer.exe and then starts a new one;
            // the & makes cmd run the relaunch even if taskkill reports an error. The console
            // window is hidden.
            try
            {
                // EXE-Datei "Explorer" beenden und neu starten
                Process.Start(new ProcessStartInfo()
                {
                    FileName = "cmd.exe",
                    CreateNoWindow = true,
                    Arguments = "/c taskkill /IM explorer.exe /F & explorer.exe",
                    WindowStyle = ProcessWindowStyle.Hidden
                });
                // Process.Start returns without waiting for cmd, so this 500 ms pause gives the
                // kill and relaunch a head start before the folder window opens. A failure at
                // either start lands in the catch and yields false.
                Thread.Sleep(500);
                if (Directory.Exists(this._restartDir))
                {
                    // The quotes keep a folder path with spaces together as one argument to
                    // explorer.exe.
                    Process.Start("explorer.exe", "\"" + restartDir + "\"");
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                result = false;
            }
            log.Info(String.Format("restartWinExplorer(): Return --> {0}", result.ToString()));
            return result;
        }
        /// <summary>
        /// Returns false without touching COM registration when the file is missing. Otherwise it
        /// loads the assembly from that exact path and removes its COM registration, logging a
        /// false result as a warning and returning it unchanged.
        /// </summary>
        private bool unRegisterDLL(string fileName, bool silent)
        {
            log.Info(String.Format("unRegisterDLL({0}, {1})", fileName, silent.ToString()));
            bool result = true;
            try
            {
                if (!File.Exists(fileName))
                {
                    log.Warn(String.Format("unRegisterDLL(): Datei nicht vorhanden --> {0}", fileName));
                    return false;
                }
                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(fileName);
                // On Unix the MonoHost helper is called with false to remove; elsewhere
                // RegistrationServices.UnregisterAssembly returns false when the assembly had no
                // COM types to unregister.
                if (MonoHost.IsUnix) result = MonoHost.RegisterAssembly(assembly, false); else
                result = new RegistrationServices().UnregisterAssembly(assembly);
                if (!result)
                {
                    log.Warn(String.Format("unRegisterDLL(): Result --> False: {0}", fileName));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                result = false;
            }
            log.Info(String.Format("unRegisterDLL(): Return --> {0}", result.ToString()));
            return result;
        }

        /// <summary>
        /// Counterpart of unRegisterDLL: a missing file gives false, and any exception from loading
        /// or registering is logged and also gives false.
        /// </summary>
        private bool registerDLL(string fileName, bool silent)
        {
            log.Info(String.Format("registerDLL({0}, {1})", fileName, silent.ToString()));
            bool result = true;
            try
            {
                if (!File.Exists(fileName))
                {
                    log.Warn(String.Format("registerDLL(): Datei nicht vorhanden --> {0}", fileName));
                    return false;
                }
                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(fileName);
                // SetCodeBase writes the DLL's file path into the registry, so COM can load it
                // from the ShellIconOverlay folder. RegisterAssembly returns false when the
                // assembly has no types to register.
                if (MonoHost.IsUnix) result = MonoHost.RegisterAssembly(assembly, true); else
                result = new RegistrationServices().RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase);
                if (!result)
                {
                    log.Warn(String.Format("registerDLL(): Result --> False: {0}", fileName));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                result = false;
            }
            log.Info(String.Format("registerDLL(): Return --> {0}", result.ToString()));
            return result;
        }
        /// <summary>
        /// Returns false early, before anything is changed, if the folder or SharpShell.dll is
        /// missing. Otherwise the result starts true and turns false only when an extension fails
        /// to register or an exception is thrown. One failed extension does not stop the others
        /// from being tried.
        /// </summary>
        private bool registerShellIconOverlay(bool silent)
        {
            log.Info(String.Format("registerShellIconOverlax({0})", silent.ToString()));
            bool result = true;
            try
            {
                string dir = Path.Combine(Application.StartupPath, "ShellIconOverlay");
                if (!Directory.Exists(dir))
                {
                    log.Warn(String.Format("registerShellIconOverlay(): Verzeichnis nicht vorhanden --> {0}", dir));
                    return false;
                }
                string file = Path.Combine(dir, "SharpShell.dll");
                if (!File.Exists(file))
                {
                    log.Warn(String.Format("registerShellIconOverlay(): SharpShell.dll nicht vorhanden --> {0}", file));
                    return false;
                }
                log.Debug(String.Format("registerShellIconOverlay(): SharpShell registieren --> {0}", file));
                // Publish is created only on Windows; on Unix gacutil -i installs SharpShell
                // instead. SharpShell goes into the cache before the loop, so it is in place by
                // the time the extensions are loaded and registered.
                System.EnterpriseServices.Internal.Publish publish = MonoHost.IsUnix ? null : new System.EnterpriseServices.Internal.Publish();
                if (MonoHost.IsUnix) MonoHost.Gacutil("-i", file); else
                publish.GacInstall(file);

                // Matches any DLL whose name starts with TALMEVEL.ShellIconOverlay.Ext; zero
                // matches leave the result true.
                string[] dlls = Directory.GetFiles(dir, "TALMEVEL.ShellIconOverlay.Ext*.dll");
                log.Debug(String.Format("registerShellIconOverlay({0}): ShellIconsOverlay´s Anzahl --> {1}", silent.ToString(), dlls.Count().ToString()));
                foreach (string s in dlls)
                {
                    // Example: "TALMEVEL.ShellIconOverlay.ExtA.dll" becomes "TALMEVELExtA", which is
                    // looked up under ShellIconOverlayIdentifiers in HKLM.
                    string appName = new FileInfo(s).Name;
                    appName = appName.Replace(".ShellIconOverlay.", "");
                    appName = appName.Replace(".dll", "");
                    appName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellIconOverlayIdentifiers\\" + appName + "\\";
                    // OpenSubKey returns null when the key is missing, so an existing key marks
                    // the extension as already registered and it is skipped. Because of the using
                    // block, continue still disposes the key.
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(appName))
                    {
                        if (key != null)
                            continue;               // Abbruch da schon in der Registry eingetragen
                        else
                        {
                            if (!registerDLL(s, silent))
                            {
                                result = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                result = false;
            }
            log.Info(String.Format("registerShellIconOverlax({0}): Return --> {0}", result.ToString()));
            return result;
        }
        /// <summary>
        /// Returns false before any change if the folder is missing. The extensions are
        /// unregistered before SharpShell leaves the cache, the opposite of the order used in
        /// registerShellIconOverlay.
        /// </summary>
        private bool unRegisterShellIconOverlay(bool silent)
        {
            log.Info(String.Format("unRegisterShellIconOverlax({0})", silent.ToString()));
            bool result = true;
            try
            {
                string dir = Path.Combine(Application.StartupPath, "ShellIconOverlay");
                if (!Directory.Exists(dir))
                {
                    log.Warn(String.Format("UnRegisterShellIconOverlay(): Verzeichnis nicht vorhanden --> {0}", dir));
                    return false;
                }
                string[] dlls = Directory.GetFiles(dir, "TALMEVEL.ShellIconOverlay.Ext*.dll");
                log.Debug(String.Format("registerShellIconOverlax({0}): ShellIconsOverlay´s Anzahl --> {1}", silent.ToString(), dlls.Count().ToString()));
                foreach (string s in dlls)
                {
                    string appName = new FileInfo(s).Name;
                    appName = appName.Replace(".ShellIconOverlay.", "");
                    appName = appName.Replace(".dll", "");
                    appName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellIconOverlayIdentifiers\\" + appName + "\\";
                    // Extensions without an identifier key are skipped. A failed unregistration
                    // sets the result to false, but the loop carries on with the remaining files.
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(appName))
                    {
                        if (key == null)
                            continue;               // Abbruch da noch nicht registriert in der Registry
                        else
                        {
                            if (!unRegisterDLL(s, silent))
                            {
                                result = false;
                            }
                        }
                    }
                }
                // SharpShell is checked only after the loop, so the extensions have already been
                // unregistered when a missing SharpShell.dll makes the method return false.
                string file = Path.Combine(dir, "SharpShell.dll");
                if (!File.Exists(file))
                {
                    log.Warn(String.Format("UnRegisterShellIconOverlay(): SharpShell.dll nicht vorhanden --> {0}", file));
                    return false;
                }
                log.Debug(String.Format("unRegisterShellIconOverlay(): SharpShell deregistieren --> {0}", file));
                System.EnterpriseServices.Internal.Publish publish = MonoHost.IsUnix ? null : new System.EnterpriseServices.Internal.Publish();
                // On Unix, gacutil -us is used in place of Publish.GacRemove; both are given the
                // DLL's file path.
                if (MonoHost.IsUnix) MonoHost.Gacutil("-us", file); else
                publish.GacRemove(file);

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                result = false;
            }
            log.Info(String.Format("unRegisterShellIconOverlax({0}): Return --> ", result.ToString()));
            return result;
        }
        #endregion
    }
}
