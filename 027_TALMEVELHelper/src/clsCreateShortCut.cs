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
            Directory.CreateDirectory(targetDir);
            File.WriteAllText(Path.Combine(targetDir, name + ".url"),
                "[InternetShortcut]\r\nURL=" + new Uri(Path.GetFullPath(linkTarget)).AbsoluteUri + "\r\n");
        }
    }
}
