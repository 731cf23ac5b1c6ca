using System;
using System.IO;

namespace TALMEVEL.Helper
{
    public class clsCreateShortCut
    {
        /// <summary>
        /// Puts a shortcut named name into targetDir that opens linkTarget.
        /// </summary>
        public void CreateAppShortCut(string targetDir, string linkTarget, string name)
        {
            // Host: Mono names no Startup folder (""); there is then nowhere to put the shortcut.
            if (targetDir == string.Empty)
                return;
            Directory.CreateDirectory(targetDir);
            File.WriteAllText(Path.Combine(targetDir, name + ".url"),
                "[InternetShortcut]\r\nURL=" + new Uri(Path.GetFullPath(linkTarget)).AbsoluteUri + "\r\n");
        }
    }
}
