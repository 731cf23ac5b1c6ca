namespace TALMEVEL.GUI.ShellIconOverlay
{
    public interface IclsMain
    {
        void ShowShellIconOverlay();
        bool RegisterShellIconOverlays(bool silent = false);
        bool UnRegisterShellIconOverlays(bool silent = false);
        bool RestartWinExplorer();
    }
}
