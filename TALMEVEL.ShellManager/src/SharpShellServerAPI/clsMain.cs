/*
 * Loads SharpShell shell-extension servers from an assembly through MEF and installs, uninstalls,
 * registers, unregisters or queries them through SharpShell's ServerRegistrationManager. Every
 * operation catches its own exceptions and shows them in an exception dialog instead of letting
 * them propagate. The path-based overloads skip invalid entries and pick 64-bit registration only
 * when both the OS and the process are 64-bit. Registering or unregistering a single server then
 * runs the Explorer-restart check, which either kills Explorer right away or only sets
 * NeedExplorerRestart so that one later DoCollapsedExplorerRestart call serves a whole batch.
 * SkipExplorerRestart turns off both paths.
 */
using System;
using System.Collections.Generic;
using TALMEVEL.GUI;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using log4net;
using SharpShell;
using SharpShell.ServerRegistration;

using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Diagnostics;
using System.IO;

namespace TALMEVEL.ShellManager.SharpShellServerAPI
{
    /// <summary>
    /// Public members delegate to private lower-case implementations. The path overloads loop back
    /// through the public per-server members, so the per-server logging and restart check run for
    /// each server.
    /// </summary>
    public class clsMain : IclsMain
    {
        /// <summary>
        /// The logger is named after the declaring type, which is resolved by reflection when the
        /// field is initialised.
        /// </summary>
        readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Construstors/Deconstructors

        /// <summary>
        /// When silent is true, Explorer is killed without showing the Yes/No prompt. When it is
        /// false, the user is asked first.
        /// </summary>
        public clsMain(bool silent = false)
        {
            _silent = silent;
        }
        ~clsMain()
        {
        }

        #endregion Construstors/Deconstructors

        #region Class Members

        bool _silent;
        public bool Silent
        {
            get { return _silent; }
            set { _silent = value; }
        }

        /// <summary>
        /// When true, the restart check only records that a restart is needed. The actual kill is
        /// left to DoCollapsedExplorerRestart, so registering several servers causes at most one
        /// restart.
        /// </summary>
        bool _collapseExplorerRestarts = false;
        public bool CollapseExplorerRestart
        {
            get { return this._collapseExplorerRestarts; }
            set { this._collapseExplorerRestarts = value; }
        }
        /// <summary>
        /// Set by checkForExplorerRestart and cleared only after Explorer has been killed. A
        /// declined prompt leaves it true.
        /// </summary>
        bool _needExplorerRestart = false;
        public bool NeedExplorerRestart
        {
            get { return this._needExplorerRestart; }
            set { this._needExplorerRestart = value; }
        }
        /// <summary>
        /// When true, both checkForExplorerRestart and doCollapsedExplorerRestart return at once,
        /// before logging or changing NeedExplorerRestart.
        /// </summary>
        bool _skipExplorerRestart = false;
        public bool SkipExplorerRestart
        {
            get { return this._skipExplorerRestart; }
            set { this._skipExplorerRestart = value; }
        }

        public void DoCollapsedExplorerRestart()
        {
            doCollapsedExplorerRestart();
        }
        public IEnumerable<ServerEntry> LoadServers(string path)
        {
            return loadServers(path);
        }
        public void InstallServer(ISharpShellServer server, RegistrationType type, bool codebase = false)
        {
            installServer(server, type, codebase);
        }
        public void UninstallServer(ISharpShellServer server, RegistrationType type)
        {
            uninstallServer(server, type);
        }
        public void RegisterServer(ISharpShellServer server, RegistrationType type)
        {
            registerServer(server, type);
        }
        public void UnregisterServer(ISharpShellServer server, RegistrationType type)
        {
            unregisterServer(server, type);
        }
        public void CheckForExplorerRestart(ISharpShellServer server)
        {
            checkForExplorerRestart(server);
        }
        public ShellExtensionRegistrationInfo GetServerRegistrationInfo(Guid serverCLSID, RegistrationType type)
        {
            return getServerRegistrationInfo(serverCLSID, type);
        }
        public List<InstallInfo> IsServerInstalled(string path)
        {
            return isServerInstalled(path);
        }
        public void InstallServer(string path, bool codebase = false)
        {
            installServer(path, codebase);
        }
        public void UninstallServer(string path)
        {
            uninstallServer(path);
        }
        public void RegisterServer(string path)
        {
            registerServer(path);
        }
        public void UnregisterServer(string path)
        {
            unregisterServer(path);
        }

        /// <summary>
        /// Acts only when both CollapseExplorerRestart and NeedExplorerRestart are true. In silent
        /// mode it kills Explorer and clears the flag. Otherwise it asks first, and if the user
        /// answers No the flag stays true, so a later call asks again.
        /// </summary>
        void doCollapsedExplorerRestart()
        {
            try
            {
                if (SkipExplorerRestart) return;

                log.Info($"doCollapsedExplorerRestart() - CollapseExporerRestart = {CollapseExplorerRestart}; NeedExplorerRestart = {NeedExplorerRestart}");
                if (CollapseExplorerRestart && NeedExplorerRestart)
                {
                    if (Silent)
                    {
                        KillAllExplorerInstances();
                        NeedExplorerRestart = false;
                    }
                    else if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerSharpShellServerApiMsgDlg001"),
                                                TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                                DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                                DALSAVELMsgDlg.DALSAVELIcon.Question,
                                                true) == DialogResult.Yes)
                    {
                        KillAllExplorerInstances();
                        NeedExplorerRestart = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
            log.Info($"checkForExplorerRestart() - Return");
        }

        /// <summary>
        /// Kills every process named explorer, one after another, and does not wait for them to
        /// exit. If Kill throws, the loop stops and the remaining processes are left running.
        /// Callers then catch the exception and show it in a dialog.
        /// </summary>
        public void KillAllExplorerInstances()
        {
            foreach (var process in Process.GetProcessesByName("explorer"))
            {
                process.Kill();
            }
        }

        /// <summary>
        /// Called after a successful register or unregister. Example: with Silent false and
        /// CollapseExplorerRestart false, registering a context-menu server shows the prompt, and
        /// Yes kills Explorer. Other server types change nothing.
        /// </summary>
        void checkForExplorerRestart(ISharpShellServer server)
        {
            try
            {
                if (SkipExplorerRestart) return;
                log.Info($"checkForExplorerRestart({server.DisplayName}) - silent = {Silent}");
                // Only icon-overlay and context-menu handlers lead to an Explorer restart here.
                if (server.ServerType == ServerType.ShellIconOverlayHandler || server.ServerType == ServerType.ShellContextMenu)
                {
                    if (Silent)
                    {
                        // Silent and collapsed: the restart is deferred without any prompt.
                        if (CollapseExplorerRestart)
                        {
                            log.Debug($"NeedExplorerRestart = true | CollapseExplorerRestart == true");
                            NeedExplorerRestart = true;
                        }
                        else
                        {
                            log.Debug($"ExplorerManager.RestartExplorer()");
                            KillAllExplorerInstances();
                            NeedExplorerRestart = false;
                        }
                        return;
                    }
                    else
                    {
                        // Not silent but collapsed: no prompt is shown here either. The question
                        // is asked later, once, in doCollapsedExplorerRestart.
                        if (CollapseExplorerRestart)
                        {
                            log.Debug($"NeedExplorerRestart = true | CollapseExplorerRestart == true");
                            NeedExplorerRestart = true;
                        }
                        else if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerSharpShellServerApiMsgDlg001"),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                            DALSAVELMsgDlg.DALSAVELIcon.Question,
                            true) == DialogResult.Yes)
                        {
                            log.Debug($"ExplorerManager.RestartExplorer()");
                            KillAllExplorerInstances();
                            NeedExplorerRestart = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
            log.Info($"checkForExplorerRestart() - Return");
        }

        /// <summary>
        /// Returns null when the SharpShell lookup throws, after the exception dialog has been
        /// shown. Callers must therefore accept a null result.
        /// </summary>
        ShellExtensionRegistrationInfo getServerRegistrationInfo(Guid serverCLSID, RegistrationType type)
        {
            try
            {
                log.Info($"getServerRegistrationInfo({serverCLSID},{type})");
                return ServerRegistrationManager.GetServerRegistrationInfo(serverCLSID, type);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns an empty list for a null, empty or missing path. Otherwise it holds one
        /// InstallInfo per valid server, each combining its 32-bit and 64-bit registration info.
        /// Example: an assembly with two valid exports and one failed export gives a count of 2.
        /// </summary>
        List<InstallInfo> isServerInstalled(string path)
        {
            List<InstallInfo> installInfoList = new List<InstallInfo>();
            try
            {
                log.Info($"isServerInstalled({path})");
                if (string.IsNullOrEmpty(path))
                {
                    log.Debug($"isServerInstalled() --> Path is missing!");
                    return installInfoList;
                }
                if (!File.Exists(path))
                {
                    log.Debug($"isServerInstalled() --> File is missing at '{path}'");
                    return installInfoList;
                }

                foreach (ServerEntry server in LoadServers(path))
                {
                    if (server.IsInvalid)
                    {
                        log.Info($"Server is invalid: {server.ServerPath}");
                        continue;
                    }
                    // Both registry views are queried whatever the bitness of the current process,
                    // and either result may be null.
                    ShellExtensionRegistrationInfo info = GetServerRegistrationInfo(server.ClassId, RegistrationType.OS32Bit);
                    ShellExtensionRegistrationInfo info64 = GetServerRegistrationInfo(server.ClassId, RegistrationType.OS64Bit);
                    installInfoList.Add(new InstallInfo(info, info64));
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
            log.Info($"isServerInstalled() --> Return: {installInfoList.Count}");
            return installInfoList;
        }

        /// <summary>
        /// The restart check runs only if UnregisterServer returned normally. If it throws, the
        /// catch skips the check and NeedExplorerRestart stays as it was.
        /// </summary>
        void unregisterServer(ISharpShellServer server, RegistrationType type)
        {
            try
            {
                log.Info($"unregisterServer({server.DisplayName},{type})");
                ServerRegistrationManager.UnregisterServer(server, type);

                log.Info($"unregisterServer() --> Return");
                CheckForExplorerRestart(server);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }

        /// <summary>
        /// Unregisters every valid server from the assembly at path, using the registry view chosen
        /// by the process and OS bitness.
        /// </summary>
        void unregisterServer(string path)
        {
            try
            {
                log.Info($"unregisterServer({path})");
                foreach (ServerEntry server in LoadServers(path))
                {
                    if (server.IsInvalid)
                    {
                        log.Info($"Server is invalid: {server.ServerPath}");
                        continue;
                    }
                    // Because & is not short-circuiting, both flags are read. A 32-bit process on
                    // a 64-bit OS still uses OS32Bit.
                    if (Environment.Is64BitOperatingSystem & Environment.Is64BitProcess)
                        UnregisterServer(server.Server, RegistrationType.OS64Bit);
                    else
                        UnregisterServer(server.Server, RegistrationType.OS32Bit);
                }

                log.Info($"unregisterServer() --> Return");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }

        /// <summary>
        /// Same flow as the per-server unregister: the SharpShell call comes first, then the
        /// restart check, which is skipped if the call throws.
        /// </summary>
        void registerServer(ISharpShellServer server, RegistrationType type)
        {
            try
            {
                log.Info($"registerServer({server.DisplayName},{type})");
                ServerRegistrationManager.RegisterServer(server, type);

                log.Info($"registerServer() --> Return");
                CheckForExplorerRestart(server);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }
        /// <summary>
        /// Registers every valid server from the assembly at path. The restart check runs once per
        /// registered server, so setting CollapseExplorerRestart keeps this to a single restart.
        /// </summary>
        void registerServer(string path)
        {
            try
            {
                log.Info($"registerServer({path})");
                foreach (ServerEntry server in LoadServers(path))
                {
                    if (server.IsInvalid)
                    {
                        log.Info($"Server is invalid: {server.ServerPath}");
                        continue;
                    }
                    if (Environment.Is64BitOperatingSystem & Environment.Is64BitProcess)
                        RegisterServer(server.Server, RegistrationType.OS64Bit);
                    else
                        RegisterServer(server.Server, RegistrationType.OS32Bit);
                }
                log.Info($"registerServer() --> Return");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }

        /// <summary>
        /// Installing does not run the Explorer-restart check. The codebase flag is passed on
        /// unchanged to ServerRegistrationManager.InstallServer.
        /// </summary>
        void installServer(ISharpShellServer server, RegistrationType type, bool codebase = false)
        {
            try
            {
                log.Info($"installServer({server.DisplayName},{type},{codebase})");
                ServerRegistrationManager.InstallServer(server, type, codebase);
                log.Info($"installServer() --> Return");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }
        /// <summary>
        /// Installs each valid server from the assembly. The bitness rule is the same as for
        /// register and unregister, and codebase is forwarded for every server.
        /// </summary>
        void installServer(string path, bool codebase = false)
        {
            try
            {
                log.Info($"installServer({path},{codebase})");
                foreach (ServerEntry server in LoadServers(path))
                {
                    if (server.IsInvalid)
                    {
                        log.Info($"Server is invalid: {server.ServerPath}");
                        continue;
                    }
                    if (Environment.Is64BitOperatingSystem & Environment.Is64BitProcess)
                        InstallServer(server.Server, RegistrationType.OS64Bit, codebase);
                    else
                        InstallServer(server.Server, RegistrationType.OS32Bit, codebase);
                }
                log.Info($"installServer() --> Return");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }

        /// <summary>
        /// Like install, uninstalling does not run the restart check.
        /// </summary>
        void uninstallServer(ISharpShellServer server, RegistrationType type)
        {
            try
            {
                log.Info($"uninstallServer({server.DisplayName},{type})");
                ServerRegistrationManager.UninstallServer(server, type);
                log.Info($"installServer() --> Return");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }
        /// <summary>
        /// Uninstalls every valid server from the assembly at path, choosing OS64Bit only for a
        /// 64-bit process on a 64-bit OS.
        /// </summary>
        void uninstallServer(string path)
        {
            try
            {
                log.Info($"uninstallServer({path})");
                foreach (ServerEntry server in LoadServers(path))
                {
                    if (server.IsInvalid)
                    {
                        log.Info($"Server is invalid: {server.ServerPath}");
                        continue;
                    }
                    if (Environment.Is64BitOperatingSystem & Environment.Is64BitProcess)
                        UninstallServer(server.Server, RegistrationType.OS64Bit);
                    else
                        UninstallServer(server.Server, RegistrationType.OS32Bit);
                }
                log.Info($"uninstallServer() --> Return");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }

        /// <summary>
        /// LangId is saved before loading and restored in finally. The current language is
        /// therefore the same after the call as before it, even when loading throws.
        /// </summary>
        IEnumerable<ServerEntry> loadServers(string path)
        {
            List<ServerEntry> entryList = new List<ServerEntry>();

            string old_langId = DALSAVELLanguage.LangId;
            try
            {
                log.Info($"loadServers({path})");
                // GetFullPath turns a relative path into an absolute one against the current
                // directory. If the file is missing or cannot be loaded as an assembly, the
                // exception lands in the outer catch and an empty list is returned.
                CompositionContainer compositionContainer = new CompositionContainer(new AssemblyCatalog(Path.GetFullPath(path)));
                foreach (Lazy<ISharpShellServer> serverExport in compositionContainer.GetExports<ISharpShellServer>())
                {
                    ISharpShellServer server = null;
                    try
                    {
                        // Reading Lazy.Value creates the export. A failure here only affects this
                        // one export, which is recorded as an invalid placeholder with Guid.Empty
                        // and a null Server. Callers must test IsInvalid before using Server.
                        server = serverExport.Value;
                    }
                    catch (Exception)
                    {
                        entryList.Add(new ServerEntry()
                        {
                            ServerName = "Invalid",
                            ServerPath = path,
                            ServerType = ServerType.None,
                            ClassId = Guid.Empty,
                            Server = null,
                            IsInvalid = true
                        });
                        continue;
                    }
                    entryList.Add(new ServerEntry()
                    {
                        ServerName = server.DisplayName,
                        ServerPath = path,
                        ServerType = server.ServerType,
                        ClassId = server.ServerClsid,
                        Server = server
                    });
                }
            }
            catch (Exception ex)
            {
                // If enumeration fails part-way, the entries gathered before the failure are still
                // returned.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
            finally { DALSAVELLanguage.UpdateLanguage(old_langId); }

            log.Info($"loadServers() --> Return: {entryList.Count}");
            return entryList;
        }

        #endregion Class Members
    }
}
