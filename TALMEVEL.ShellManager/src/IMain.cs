using System.Collections.Generic;
using TALMEVEL.ShellManager.SharpShellServerAPI;

namespace TALMEVEL.ShellManager
{
    public interface IMain
    {
        HandoverParams MyParams { get; }
        IclsMain ServerApi { get; }
        bool CheckUserIsAdmin();
        void KillAllExplorerInstances();
        string SharpShellGetDefaultFilename();
        bool SharpShellRegister(string fileName, string assemblyName = "SharpShell");
        bool SharpShellUnregister(string fileName = "", string assemblyName = "SharpShell");
        string ShellContextMenuGetDefaultFilename();
        string ShellIconOverlaysGetDefaultDirectory();
        List<string> ShellIconOverlaysGetAll(string dirName);
        bool DllRegister(string fileName);
        bool DllUnregister(string fileName);
    }
}
