namespace TALMEVEL.Common.ShellManager
{
    /// <summary>
    /// What ShellManager was started to do. The zero value (no switch given) is none of these, so
    /// Program falls through to the form.
    /// </summary>
    public enum KindOfInstall
    {
        Install = 1,
        Uninstall,
        OnlyExplorerRestart
    }
}
