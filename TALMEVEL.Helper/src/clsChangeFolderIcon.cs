using System.IO;

namespace TALMEVEL.Helper
{
    public class clsChangeFolderIcon
    {
        /// <summary>
        /// Gives the folder its own icon through a desktop.ini, as Explorer reads it.
        /// </summary>
        public void CreateIconedFolder(string folder, string iconFile)
        {
            Directory.CreateDirectory(folder);
            string ini = Path.Combine(folder, "desktop.ini");
            if (File.Exists(ini))
                File.SetAttributes(ini, FileAttributes.Normal);
            File.WriteAllText(ini, "[.ShellClassInfo]\r\nIconResource=" + iconFile + ",0\r\n");
            File.SetAttributes(ini, FileAttributes.Hidden | FileAttributes.System);
            // Explorer reads desktop.ini only in a read-only folder; Mono would take the write bits instead.
            if (System.Environment.OSVersion.Platform != System.PlatformID.Unix)
                File.SetAttributes(folder, File.GetAttributes(folder) | FileAttributes.ReadOnly);
        }
    }
}
