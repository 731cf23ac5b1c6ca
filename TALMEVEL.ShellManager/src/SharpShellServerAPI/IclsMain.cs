using System;
using System.Collections.Generic;
using SharpShell;
using SharpShell.ServerRegistration;

namespace TALMEVEL.ShellManager.SharpShellServerAPI
{
    public interface IclsMain
    {
        bool SkipExplorerRestart { get; set; }
        bool Silent { get; set; }
        bool CollapseExplorerRestart { get; set; }
        void DoCollapsedExplorerRestart();
        List<InstallInfo> IsServerInstalled(string path);
        void InstallServer(string path, bool codebase = false);
        void RegisterServer(string path);
        void UnregisterServer(string path);
        void UninstallServer(string path);
    }

    /// <summary>
    /// Registration state of one server in the 32-bit and the 64-bit view; a null info means not
    /// installed in that view.
    /// </summary>
    public class InstallInfo
    {
        public InstallInfo(ShellExtensionRegistrationInfo info32, ShellExtensionRegistrationInfo info64)
        {
            isInstall = info32 != null || info64 != null;
            is32Registred = info32 != null && info32.IsApproved;
            is64Registred = info64 != null && info64.IsApproved;
        }

        public bool isInstall { get; }
        public bool is32Registred { get; }
        public bool is64Registred { get; }
    }

    /// <summary>One server found in an extension assembly; invalid when it could not be constructed.</summary>
    public class ServerEntry
    {
        public string ServerName { get; set; }
        public string ServerPath { get; set; }
        public ServerType ServerType { get; set; }
        public Guid ClassId { get; set; }
        public ISharpShellServer Server { get; set; }
        public bool IsInvalid { get; set; }
    }
}
