/*
 * Moves a directory tree into a destination folder. Subfolders are handled recursively before the
 * files, and each file is moved rather than copied, keeping its attributes. A missing source does
 * nothing.
 */
using System.IO;
using System.Linq;

namespace TALMEVEL.GUI.AppConfig
{
    internal class clsMoveToNewDir
    {
        public void CopyDirectory(string sourceDirectory, string destDirectory)
        {
            if (Directory.Exists(sourceDirectory))
            {
                var sourceDirectoryInfo = new DirectoryInfo(sourceDirectory);
                if (!Directory.Exists(destDirectory))
                {
                    // The source attributes are applied only to a folder created here; an existing
                    // destination keeps its own.
                    Directory.CreateDirectory(destDirectory);
                    var destDirectoryInfo = new DirectoryInfo(destDirectory);
                    destDirectoryInfo.Attributes = sourceDirectoryInfo.Attributes;
                }

                foreach (var subdir in sourceDirectoryInfo.GetDirectories())
                {
                    CopyDirectory(subdir.FullName, destDirectory + @"\" + subdir.Name);
                    // The recursive call has moved this subfolder's files out, so it is removed
                    // once it holds no files.
                    if (Directory.GetFiles(subdir.FullName).Count() == 0)
                    {
                        subdir.Delete();
                    }
                }

                foreach (var file in sourceDirectoryInfo.GetFiles())
                {
                    // The attributes are saved before the move and set again on the moved file.
                    var attributes = file.Attributes;
                    file.MoveTo(destDirectory + @"\" + file.Name);
                    file.Attributes = attributes;
                }
            }
        }
    }
}
