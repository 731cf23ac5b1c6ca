using System;
using System.Diagnostics;

namespace TALMEVEL.Helper
{
    /// <summary>
    /// Host adaptation: opens a document, folder or web address with the desktop's program. On
    /// Windows Process.Start does it; Mono on Unix hands such a target to no program, so there it
    /// goes to xdg-open.
    /// </summary>
    public static class ShellOpen
    {
        public static void Start(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false })?.Dispose();
            else
                Process.Start(target)?.Dispose();
        }
    }
}
