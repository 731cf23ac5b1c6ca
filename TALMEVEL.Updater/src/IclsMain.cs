using System;
using Ionic.Zip;

namespace TALMEVEL.Updater
{
    public interface IclsMain
    {
        UpdateInfo GetUpdateInfo();
        bool DoUpdate(UpdateInfo updateInfo);
        string LoadSetup(UpdateInfo updateInfo);
    }

    /// <summary>
    /// One entry ("Datensatz") of the update definition file. An empty one means: no update.
    /// </summary>
    public class UpdateInfo
    {
        public string Name { get; set; }
        public Version Verison { get; set; }
        public string FileName { get; set; }
        public string DownloadUrl { get; set; }
        public string MD5HashStr { get; set; }
        public string Comment { get; set; }
        public bool AllowSilentSetup { get; set; }
    }

    /// <summary>
    /// Extracts an update zip (DotNetZip); Dispose releases the file.
    /// </summary>
    public class Unzipper : IDisposable
    {
        private readonly ZipFile _zipFile;

        public Unzipper(string zipPath)
        {
            _zipFile = ZipFile.Read(zipPath);
        }

        public void ExtractToDirectory(string dir)
        {
            _zipFile.ExtractAll(dir, ExtractExistingFileAction.OverwriteSilently);
        }

        public void Dispose()
        {
            _zipFile.Dispose();
        }
    }
}
