/*
 * Keeps a local sync folder, a local SQL database and a cloud store in step. It finds the sync
 * root from the database's root folder row and derives the hidden cache and recycle subfolders
 * under it. It also recognises helper files and builds collision-free file and folder names. The
 * deletion passes group database rows by their IsFxChecked and IsLocalChecked flags. Each
 * combination then removes rows, deletes local files or folders, or deletes and restores items
 * through FoxApi, and asks the user before large document batches. DB and FX are built around this
 * instance in the constructor, SqlUoW is created on first use and disposed with this object, and
 * CancelSync is read between items so a running pass can stop early.
 */
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.Logger;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.SQL.DAL;
using TALMEVEL.Worker.Global.DB;
using TALMEVEL.Worker.Global.FX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;

namespace TALMEVEL.Worker.Global
{
    /// <summary>
    /// Disposable because it may own the SQL unit of work created lazily by SqlUoW; everything else
    /// it holds is either passed in or rebuilt on demand.
    /// </summary>
    public class clsMain : IclsMain, IDisposable
    {
        #region Objekte, Felder, Variablen, Konstanten, Strukturen, Enumerationen,...

        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Looked up once per instance from the shared Sync configuration section;
        /// doDeleteDocuments reads its deleteDocumentAmount setting on each call.
        /// </summary>
        private XMLConfig.Section _secSync = XMLConfig.ConfigBase<XMLConfig.Sync>.Instance.ConfSectionDic["Sync"];

        private bool _disposed = false;

        private string _akutellerJob;
        /// <summary>
        /// False from construction until set through CancelSync; the deletion loops read it before
        /// each item and stop when it is true.
        /// </summary>
        private bool _cancelSync;
        private bool _isActive;

        private CAPI.IclsMain _foxApi;

        /// <summary>
        /// Stays null until the SqlUoW getter first runs; Dispose(true) disposes whatever instance
        /// is held at that time.
        /// </summary>
        private IUnitOfWork _sqlUoW = null;

        private DB.IclsMain _db = null;
        private FX.IclsMain _fx = null;

        /// <summary>
        /// Cache for RootFolder; an empty value makes the getter query the database again on the
        /// next read.
        /// </summary>
        private string _rootFolder;
        /// <summary>
        /// Overwritten on every DownloadFolder read, so it only mirrors the last value returned.
        /// </summary>
        private string _downloadFolder;
        private string _recycleFolder;
        private NotifyIcon _trayIcon;

        /// <summary>
        /// Assigned by doDeleteDocuments and read by SendLogToSupport, which builds database
        /// accessors from it for the log mail.
        /// </summary>
        private IclsMain _foxWorkerGlobal;

        #endregion

        #region Konstruktoren
        /// <summary>
        /// DB and FX are given this instance, so they are created last, after the API object and
        /// the cancel flag are in place.
        /// </summary>
        public clsMain(CAPI.IclsMain foxApi, NotifyIcon trayIcon)
        {
            _akutellerJob = string.Empty;

            TrayIcon= trayIcon;

            _foxApi = foxApi;
            _cancelSync = false;
            _db = new DB.clsMain(this);
            _fx = new FX.clsMain(this);
        }
        /// <summary>
        /// Runs only if Dispose was never called; passing false skips disposing the unit of work
        /// and only marks the object as disposed.
        /// </summary>
        ~clsMain()
        {
            Dispose(false);
        }
        #endregion

        #region Methoden (public)

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// With disposing true the unit of work is disposed once; later calls find _disposed set
        /// and do nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _sqlUoW?.Dispose();
                }
            }
            _disposed = true;
        }
        #endregion

        #region Eigenschaften
        public string AkutellerJob
        {
            get
            {
                return _akutellerJob;
            }
            set
            {
                _akutellerJob = value;
            }
        }

        /// <summary>
        /// Creates a UnitOfWork on first read and reuses it afterwards; a value assigned through
        /// the setter replaces the held instance.
        /// </summary>
        public IUnitOfWork SqlUoW
        {
            get
            {
                return _sqlUoW ?? (_sqlUoW = new UnitOfWork());
            }
            set
            {
                _sqlUoW = value;
            }
        }

        /// <summary>
        /// Loaded lazily from the database root row; while no root row exists the getter returns an
        /// empty string and queries again on every read.
        /// </summary>
        public string RootFolder
        {
            get
            {
                if (string.IsNullOrEmpty(_rootFolder))
                {
                    _rootFolder = getLocalRootFolder();
                }
                return _rootFolder;
            }
            set
            {
                // The value is stored only when setLocalRootFolder reports that the database write
                // succeeded; on failure the previous value stays.
                if (setLocalRootFolder(value))
                    _rootFolder = value;
            }
        }

        /// <summary>
        /// Recomputed on every read, so each access can create the cache folder and re-hide it;
        /// returns an empty string while no root is known.
        /// </summary>
        public string DownloadFolder
        {
            get
            {
                _downloadFolder = getDownloadFolder();
                return _downloadFolder;
            }
        }

        /// <summary>
        /// Works like DownloadFolder for the ".talmevel.recycle" subfolder, creating and hiding it
        /// on each read when needed.
        /// </summary>
        public string RecycleFolder
        {
            get
            {
                _recycleFolder = getRecycleFolder();
                return _recycleFolder;
            }
        }
        #endregion

        #region Methoden

        public bool GetIsHelperDirOrFile(string fullName)
        {
            return getIsHelperDirOrFile(fullName);
        }

        public string GetUniqueFileName(string fileName)
        {
            return getUniqueFileName(fileName);
        }

        public bool DeleteAllFilesInTALMEVELCache()
        {
            return deleteAllFilesInTALMEVELCache();
        }

        public bool CheckIsFileInUse(string fullName)
        {
            return checkIsFileInUse(fullName);
        }

        public bool MoveFileToRecycleFolder(Document doc)
        {
            return moveFileToRecycleFolder(doc);
        }

        #region Storages
        public DB.IclsMain DB
        {
            get
            {
                return _db;
            }
        }

        public FX.IclsMain FX
        {
            get
            {
                return _fx;
            }
        }
        #endregion

        #region Accessor
        public CAPI.IclsMain FoxApi
        {
            get
            {
                return _foxApi;
            }
        }
        #endregion

        /// <summary>
        /// Runs the three folder deletion passes; see doDeleteFolders for how each flag combination
        /// is handled.
        /// </summary>
        public void DoDeleteFolders()
        {
            doDeleteFolders();
        }

        public string GetUniqueDirName(string dirName)
        {
            return getUniqueDirName(dirName);
        }

        /// <summary>
        /// The passed object is kept for the log mail that the large-batch prompts can send.
        /// </summary>
        public void DoDeleteDocuments(IclsMain foxWorkerGlobal)
        {
            doDeleteDocuments(foxWorkerGlobal);
        }

        public void ClearDownloadFolder()
        {
            clearDownloadFolder();
        }

        public bool CancelSync
        {
            get
            {
                return _cancelSync;
            }
            set
            {
                _cancelSync = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive= value;
            }
        }

        public NotifyIcon TrayIcon
        { get => _trayIcon; 
            set => _trayIcon = value; 
        }

        public string GetSHA1StringHashFromFile(string fileName)
        {
            return getSHA1StringHashFromFile(fileName);
        }

        public bool CheckSHA1StringHashWithFileHash(string fileName, string fileHash)
        {
            return checkSHA1StringHashWithFileHash(fileName,fileHash);    
        }

        /// <summary>
        /// True only for the shared root itself or a folder directly under it; a folder two levels
        /// down has a different parent id and returns false.
        /// </summary>
        public bool IsReadOnlyCommunityFolder(Folder fxFolder)
        {
            if (fxFolder.FxParentFolderId == FoxApi.sharedRootFolderId)
            {
                return true;
            }
            else if (fxFolder.FxFolderId == FoxApi.sharedRootFolderId)
            {
                return true;
            }

            return false;
        }

        #endregion
        #endregion

        #region Methoden (private)
        /// <summary>
        /// Decides use by trying to open the file with a restrictive share mode: if another handle
        /// conflicts, the open throws IOException and the file counts as in use. A missing file
        /// returns false.
        /// </summary>
        private bool checkIsFileInUse(string fullName)
        {
            bool inUse = false;

            FileStream f = null;

            // Created outside the try, so an invalid path throws to the caller instead of being
            // reported as in use.
            var fileInfo = new FileInfo(fullName);

            try
            {
                if (System.IO.File.Exists(fullName))
                {
                    // A writable file is opened for read/write with no sharing, so any other open
                    // handle makes the call fail.
                    if(!fileInfo.IsReadOnly)
                    {
                        f = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                    }
                    else
                    {
                        // A read-only file cannot be opened for writing, so it is opened for
                        // reading and allows only delete sharing; other open readers or writers
                        // still cause a conflict.
                        f = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Delete);
                    }
                }
            }
            catch (IOException)
            {
                inUse = true;
            }
            finally
            {
                // The probe handle is closed right away, so the check itself leaves no lock
                // behind.
                if (f != null)
                    f.Close();
            }

            if (inUse)
            {
                log.Info(String.Format("CheckfileInUse Thread " + System.Threading.Thread.CurrentThread.ManagedThreadId + " (fullName = '{0}') --> Return: inUse = {1}",
                fullName, inUse.ToString()));
            }
            return inUse;
        }

        private bool deleteAllFilesInTALMEVELCache()
        {
            log.Info("deleteAllFilesInTALMEVELCache");
            try
            {
                // DownloadFolder is read several times here, and each read may create the folder;
                // with no root it is empty, the listing throws, and the method returns false.
                var files = System.IO.Directory.GetFiles(DownloadFolder).Count();

                log.Debug(String.Format("deleteAllFilesInTALMEVELCache: Ordner = {0}, Dateianzahl = {1}",
                DownloadFolder, files.ToString()));

                if (files > 0)
                {
                    // Only files directly in the cache folder are deleted; subfolders are not
                    // touched. The first failing delete ends the loop and makes the result false.
                    System.IO.Directory.GetFiles(DownloadFolder).ToList().ForEach(path => System.IO.File.Delete(path));
                }
                log.Info("deleteAllFilesInTALMEVELCache() --> Return True");
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            log.Info("deleteAllFilesInTALMEVELCache() --> Return False");
            return false;
        }

        private string getDownloadFolder()
        {
            log.Debug("getDownloadFolder");
            string path = string.Empty;

            try
            {
                // Without a root there is nowhere to put the cache, so an empty string is returned
                // and nothing is created.
                if (Helper.Helpers.HasValue(RootFolder) == false)
                {
                    log.Warn("getDownloadFolder: RootFolder = String.Empty");
                    return String.Empty;
                }
                // For a root "C:\Sync" this gives "C:\Sync\.talmevel.cache".
                path = System.IO.Path.Combine(RootFolder, ".talmevel.cache");
                if (System.IO.Directory.Exists(path) == false)
                {
                    log.Debug(String.Format("getDownloadFolder: Verzeichnis existiert NICHT und wir angelegt --> '{0}'",
                    path));
                    System.IO.Directory.CreateDirectory(path);
                }
                var di = new DirectoryInfo(path);
                // Assigning Hidden replaces the whole attribute set, so flags such as ReadOnly or
                // Archive on the folder are cleared at the same time.
                if ((di.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
                {
                    log.Debug(String.Format("getDownloadFolder: Verzeichnis wird versteckt --> '{0}'",
                    path));
                    di.Attributes = System.IO.FileAttributes.Hidden;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            log.Debug(String.Format("getDownloadFolder() --> Return: '{0}'", path));
            return path;
        }

        /// <summary>
        /// Called with a FileInfo for a directory; only its Name is used. The cache name must match
        /// exactly, ignoring case. Any name that starts with ".talmevel.recycle" also counts.
        /// </summary>
        private bool getIsHelperDirectory(FileInfo fileInfo)
        {
            log.Debug("getIsHelperDirectory");
            string name = fileInfo.Name;

            try
            {
                log.Debug(String.Format("getIsHelperDirectory: Name = '{0}'", name));

                // For example ".TALMEVEL.Cache" matches, ".talmevel.cache2" does not, and
                // ".talmevel.recycle-old" matches through the prefix rule below.
                if (name.ToLower() == ".talmevel.cache")
                {
                    log.Debug(String.Format("getIsHelperDirectory(Name = {0}) --> Return: True", name));
                    return true;
                }
                else if (name.ToLower().StartsWith(".talmevel.recycle"))
                {
                    log.Debug(String.Format("getIsHelperDirectory(Name = {0}) --> Return: True", name));
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Debug(String.Format("getIsHelperDirectory(Name = {0}) --> Return: False", name));
            return false;
        }

        /// <summary>
        /// Sorts the path into the directory or file rules by its file-system attributes; any
        /// exception is logged and reported as false.
        /// </summary>
        private bool getIsHelperDirOrFile(string fullName)
        {
            bool isDesktop = false;
            try
            {
                var fileInfo = new FileInfo(fullName);

                // FileInfo is also used for directories because only Name and Attributes are read,
                // and both work for either kind of entry.
                if ((fileInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    isDesktop = getIsHelperDirectory(fileInfo);
                }
                else
                {
                    isDesktop = getIsHelperFile(fileInfo); ;
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return isDesktop;
        }

        private bool getIsHelperFile(FileInfo fileInfo)
        {
            log.Debug("getIsHelperFile");
            var path = fileInfo.FullName;
            var name = fileInfo.Name;

            try
            {
                // The first two names are compared without regard to case, so "Desktop.INI" and
                // "THUMBS.DB" also count as helper files.
                if (name.ToLower() == "desktop.ini")
                {
                    return true;
                }
                else if (name.ToLower() == "thumbs.db")
                {
                    return true;
                }
                else if (name.StartsWith("~") && (fileInfo.Attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden)
                {
                    return true;
                }
                else if (name.StartsWith("~$"))
                {
                    return true;
                }
                else if (name.StartsWith("~") == true && name.EndsWith("tmp") == true)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return false;
        }

        private string getLocalRootFolder()
        {
            log.Debug("getLocalRootFolder");

            string path = string.Empty;
            try
            {
                // Takes the first row flagged IsRoot; if none exists the path stays empty, which
                // callers treat as no root configured.
                var fold = SqlUoW.Folders.GetAll().Where(x => x.IsRoot == true).FirstOrDefault();
                if (fold != null)
                {
                    path = fold.FullName;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                // The inner exception may be absent, in which case a null message is passed to the
                // logger.
                log.Fatal(ex.InnerException?.Message);
            }

            log.Debug(String.Format("getLocalRootFolder() --> Return: '{0}'", path));
            return path;
        }

        private string getRecycleFolder()
        {
            log.Debug("getRecycleBinFolder");

            string path = string.Empty;
            try
            {
                // Same steps as getDownloadFolder with the recycle name; moveFileToRecycleFolder
                // builds its targets under this path.
                if (Helper.Helpers.HasValue(RootFolder) == false)
                {
                    log.Warn("getRecycleFolder: RootFolder = String.Empty");
                    return String.Empty;
                }
                path = System.IO.Path.Combine(RootFolder, ".talmevel.recycle");
                if (System.IO.Directory.Exists(path) == false)
                {
                    log.Debug(String.Format("getRecycleFolder: Verzeichnis existiert NICHT und wir angelegt --> '{0}'",
                    path));
                    System.IO.Directory.CreateDirectory(path);
                }
                var di = new DirectoryInfo(path);
                if ((di.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
                {
                    log.Debug(String.Format("getRecycleFolder: Verzeichnis wird versteckt --> '{0}'",
                    path));
                    di.Attributes = System.IO.FileAttributes.Hidden;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            log.Debug(String.Format("getRecycleFolder() --> Return: '{0}'", path));
            return path;
        }

        /// <summary>
        /// Returns the name unchanged when it is free; otherwise it inserts the first free " (n)"
        /// counter, starting at 1, before the extension. Errors are logged and the last computed
        /// name is returned.
        /// </summary>
        private string getUniqueFileName(string fileName)
        {
            log.Info("getUniqueFileName");

            var fn = fileName;

            try
            {
                log.Debug(String.Format("getUniqueFileName: fileName = '{0}'",
                fileName));

                if (System.IO.File.Exists(fileName) == true)
                {
                    log.Debug(String.Format("getUniqueFileName: File.Exists - fileName = '{0}'",
                    fileName));

                    // Only the last extension is split off: "C:\x\a.tar.gz" gives "C:\x\a.tar
                    // (1).gz", and "C:\x\readme" with no extension gives "C:\x\readme (1)".
                    var ex = System.IO.Path.GetExtension(fileName);
                    var fName = fileName.Remove(fileName.Length - ex.Length);
                    int idx = 1;
                    // Trace: if "a.txt" and "a (1).txt" exist, idx 1 is taken, idx becomes 2, "a
                    // (2).txt" is free, and that name is returned.
                    while (System.IO.File.Exists(fName + " (" + idx.ToString() + ")" + ex) == true)
                    {
                        var tmp = fName + " (" + idx.ToString() + ")" + ex;
                        log.Debug(String.Format("getUniqueFileName: File.Exists - fileName = '{0}'",
                        tmp));
                        idx++;
                    }
                    fileName = fName + " (" + idx.ToString() + ")" + ex;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Info(String.Format("getUniqueFileName(fileName = '{0}') --> Return: '{1}'",
            fn, fileName));
            return fileName;
        }

        /// <summary>
        /// Same idea as getUniqueFileName for folders, but the counter starts at 2 and is appended
        /// to the whole folder name under the same parent.
        /// </summary>
        private string getUniqueDirName(string dirName)
        {
            log.Info("getUniqueDirName");

            var fn = dirName;

            try
            {
                log.Debug(String.Format("getUniqueDirName: dirName = '{0}'",
                dirName));

                if (System.IO.Directory.Exists(dirName) == true)
                {
                    log.Debug(String.Format("getUniqueDirName: Directory.Exists - dirName = '{0}'",
                    dirName));

                    var dirInfo = new DirectoryInfo(dirName);
                    var dn = dirInfo.Name;
                    // A drive root such as "C:\" has no parent; the resulting exception is caught
                    // and the unchanged name is returned.
                    var pathParent = dirInfo.Parent.FullName;
                    
                    int idx = 2;

                    // Trace: if "C:\Sync\Docs" exists, the first candidate is "Docs" with " (2) "
                    // appended; each taken candidate raises the counter by one.
                    dirName = System.IO.Path.Combine(pathParent, dn + " (" + idx.ToString() + ") ");

                    while (System.IO.Directory.Exists(dirName) == true)
                    {
                        idx++;
                        dirName = System.IO.Path.Combine(pathParent, dn + " (" + idx.ToString() + ") ");
                        log.Debug(String.Format("getUniqueDirName: Directory.Exists - dirName = '{0}'",
                        dirName));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Info(String.Format("getUniqueDirName(fileName = '{0}') --> Return: '{1}'",
            fn, dirName));
            return dirName;
        }

        #region Do-Methoden
        /// <summary>
        /// Runs three passes over rows with ErrorCode 0, one per flag combination, and re-reads the
        /// database between passes so earlier deletes are reflected. Cancelling breaks the current
        /// loop; the later passes still query, but they stop at their first item.
        /// </summary>
        private void doDeleteFolders()
        {
            log.Info("doDeleteFolders");

            var folders = new List<Folder>();

            try
            {
                // Pass 1: rows found neither in the cloud nor on disk; only the database rows are
                // removed.
                folders = SqlUoW.Folders.GetAll()
                 .Where(xx => xx.IsFxChecked == false)
                 .Where(xx => xx.IsLocalChecked == false)
                 .Where(xx => xx.ErrorCode == 0).ToList();

                log.Info(folders.Count + " Folders mit IsFxChecked == false und xx.IsLocalChecked == false gefunden");

                foreach (var item in folders)
                {
                    if (CancelSync == true)
                    {
                        break;
                    }

                    DB.Fol.DeleteFolder(item.Id);
                }
                // Pass 2: rows seen locally but no longer in the cloud; the local directories are
                // removed where possible.
                folders = SqlUoW.Folders.GetAll()
                 .Where(xx => xx.IsFxChecked == false)
                 .Where(xx => xx.IsLocalChecked == true)
                 .Where(xx => xx.ErrorCode == 0).ToList();

                log.Info(folders.Count + " Folders mit IsFxChecked == false und xx.IsLocalChecked == true gefunden");

                // Deepest paths first, so children are emptied before their parents: "A\B\C"
                // splits into 3 parts and runs before "A\B" with 2, and that lets the parent's
                // emptiness check succeed.
                folders = folders.OrderByDescending(xx => xx.Path.Split('\\').Count()).ToList();

                foreach (var item in folders)
                {
                    if (CancelSync == true)
                    {
                        break;
                    }

                    if (System.IO.Directory.Exists(item.FullName))
                    {
                        int count1 = System.IO.Directory.GetDirectories(item.FullName).Count();
                        int count2 = System.IO.Directory.GetFiles(item.FullName).Count();
                        // Only an empty directory is deleted from disk; Directory.Delete without
                        // recursion would throw on a non-empty one.
                        if ((count1 == 0) && 
                            (count2 == 0))                           
                        {
                            System.IO.Directory.Delete(item.FullName);

                            DB.Fol.DeleteFolder(item.Id);
                        }
                        else
                        {
                            log.Debug("Directory " + item.FullName + " existiert und ist nicht leer. ErrorCode auf FolderNotEmpty setzen");
                            // Because every pass filters on ErrorCode 0, a row saved with code 2
                            // is skipped by later runs until its code is reset.
                            item.ErrorCode = 2; // FolderNotEmpty
                            DB.Fol.AddFolder(item);
                        }
                    }
                    else
                    {
                        // The directory is already gone, so only the row is removed.
                        DB.Fol.DeleteFolder(item.Id);
                    }
                }

                // Pass 3: rows still in the cloud but not seen locally; the local disappearance is
                // pushed to the cloud where that is allowed.
                folders = SqlUoW.Folders.GetAll()
                    .Where(xx => xx.IsFxChecked == true)
                    .Where(xx => xx.IsLocalChecked == false)
                    .Where(xx => xx.ErrorCode == 0).ToList();

                log.Info(folders.Count + " Folders mit IsFxChecked == true und xx.IsLocalChecked == false gefunden");

                folders = folders.OrderByDescending(xx => xx.Path.Split('\\').Count()).ToList();

                foreach (var item in folders)
                {
                    if (CancelSync == true)
                    {
                        break;
                    }

                    // The prefix test ignores case, so "Meine Provider\X" matches. These rows are
                    // never deleted in the cloud; the row is removed only when the directory is
                    // missing.
                    if (item.Path.ToLower().StartsWith("meine provider"))
                    {
                        if (!System.IO.Directory.Exists(item.FullName))
                        {
                            DB.Fol.DeleteFolder(item.Id);
                        }
                    }
                    else if (item.SharedFrom != null)
                    {                    
                        // A folder shared from someone else is not deleted in the cloud; the user
                        // decides instead. Yes clears DoSync on the loaded row, and No removes the
                        // row.
                        if (!System.IO.Directory.Exists(item.FullName))
                        {
                            var result = DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("TALMEVELWorkerGlobalDeleteFolderReadonly"),
                                item.FullName),
                                TalmevelTemplates.CurrentTemplate.FullAppTitle??"",
                                DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                DALSAVELMsgDlg.DALSAVELIcon.Error,
                                true, true, false);

                            if (result == DialogResult.Yes)
                            {
                                item.DoSync = false;
                            }
                            else
                            {
                                DB.Fol.DeleteFolder(item.Id);
                            }
                        }                                               
                    }
                    else if (!System.IO.Directory.Exists(item.FullName))
                    {
                        log.Warn("Try to delete Folder " + item.FullName + " in talmevel cloud");
                        // Cloud deletion comes first, and the row is removed only after it
                        // succeeds.
                        if (FoxApi.DeleteFolder(item.FxFolderId))
                        {
                            log.Warn("Folder " + item.FullName + " is now deleted");
                            DB.Fol.DeleteFolder(item.Id);
                        }
                        else 
                        {
                            // If the cloud delete failed but the folder still exists online, the
                            // local directory is recreated so the two sides match again; if it is
                            // gone online, only the row is dropped.
                            if (FoxApi.CheckIsFoldertExists(item.FxFolderId))
                            {
                                System.IO.Directory.CreateDirectory(item.FullName);
                            }
                            else
                            {
                                log.Warn("Can't find folder " + item.FullName + " to delete, removing it from database");
                                DB.Fol.DeleteFolder(item.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {               
                // One catch covers all three passes, so an exception in one pass also skips the
                // passes after it.
                log.Error("DoDeleteFolders. General Error occurred", ex);
            }
            log.Info("doDeleteFolders() --> Finish");
        }
        #endregion

        /// <summary>
        /// Returns the SHA-1 of the file contents as 40 lowercase hex characters, or an empty
        /// string when the file is missing or hashing fails.
        /// </summary>
        private string getSHA1StringHashFromFile(string fileName)
        {
            log.Info(string.Format("getSHA1StringHashFromFile", fileName));
            string hashSHA1 = string.Empty;

            try
            {
                if (!System.IO.File.Exists(fileName))
                {
                    return hashSHA1;
                }

                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                string hash = string.Empty;
                // The stream allows other readers while it is open, so a file that others are
                // reading can still be hashed.
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open,System.IO.FileAccess.Read, System.IO.FileShare.Read, bufferSize: 8192);
                sha1.ComputeHash(fs);

                fs.Close();

                // Each byte becomes two hex digits: 10 gives "a", padded to "0a", and 255 gives
                // "ff".
                foreach (byte b in sha1.Hash)
                {
                    hash = Convert.ToString(b, 16);
                    if (hash.Length == 1)
                        hash = "0" + hash;
                    hashSHA1 += hash;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return hashSHA1;
        }
        
        /// <summary>
        /// Compares a stored hash with a fresh hash of the file using ordinal, case-sensitive
        /// equality, so the stored value must be lowercase hex to match.
        /// </summary>
        private bool checkSHA1StringHashWithFileHash(string fileName, string fileHash)
        {
            log.Info("checkSHA1StringHashWithFileHash");

            bool iRetVal = false;
        
            try
            {
                // A missing file hashes to an empty string, so it matches only an empty stored
                // hash.
                iRetVal = (fileHash == GetSHA1StringHashFromFile(fileName));
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return iRetVal;
        }

        #region Do-Methoden
        /// <summary>
        /// Reads the batch-size threshold, then runs the three document passes in a fixed order. An
        /// exception in one pass skips the passes after it.
        /// </summary>
        private void doDeleteDocuments(IclsMain foxWorkerGlobal)
        {
            log.Info("doDeleteDocuments");
            _foxWorkerGlobal = foxWorkerGlobal;

            // Default threshold. A configured value replaces it only if the setting is non-empty
            // and parses as an integer, so "abc" logs an error and keeps 100.
            int deleteDocumentAmount = 100;

            if (!string.IsNullOrEmpty(_secSync.GetSettingValue("deleteDocumentAmount", "")))
            {
                try
                {
                    deleteDocumentAmount = Int32.Parse(_secSync.GetSettingValue("deleteDocumentAmount", ""));
                }
                catch (Exception)
                {
                    log.Error("deleteDocumentAmount in \"Sync.config\" couldn't be parsed into an integer value");
                }
            }

            log.Info("deleteDocumentAmount is set to " + deleteDocumentAmount);

            try
            {
                // Rows missing on both sides are cleared first, so the two later passes and their
                // prompt counts only see rows that still exist on one side.
                DeleteLocalAndOnlineDeletedDocumentsFromDB();
                DeleteLocalDocuments(deleteDocumentAmount);
                DeleteCloudDocuments(deleteDocumentAmount);
            }
            catch (Exception ex)
            {               
                log.Error("DoDeleteDocuments. General Error occurred", ex);
            }

            log.Info("doDeleteDocuments() --> Finish");
        }

        private void DeleteLocalAndOnlineDeletedDocumentsFromDB()
        {
            // The query runs outside the try, so a database error here goes to doDeleteDocuments'
            // catch without a commit.
            var delDocs = SqlUoW.Documents.GetAll().Where(xx => xx.IsFxChecked == false)
                                .Where(xx => xx.IsLocalChecked == false).ToList();

            log.Info(delDocs.Count + " mit IsFxChecked == false und xx.IsLocalChecked == false gefunden");           
            try
            {                                             
                foreach (var item in delDocs)
                {
                    if (CancelSync == true)
                    {
                        return;
                    }
                    DB.Doc.DeleteDocument(item.Id,false);
                }
            }
            finally
            {
                // Committing in finally saves the deletes made so far even when cancelling returns
                // early.
                DB.Doc.CommitChanges();
            }
        }

        /// <summary>
        /// Handles documents seen locally but no longer in the cloud. Rows under "My Community" are
        /// removed first without a prompt; for the rest, a large batch asks whether to delete
        /// locally or restore in the cloud.
        /// </summary>
        private void DeleteLocalDocuments(int deleteDocumentAmount)
        {
            var delDocs = SqlUoW.Documents.GetAll()
                    .Where(xx => xx.IsFxChecked == false)
                    .Where(xx => xx.IsLocalChecked == true).ToList();

            log.Info(delDocs.Count + " Dokumente mit IsFxChecked == false und xx.IsLocalChecked == true gefunden");

            bool deleteMore = true;
            var removeDocs = new List<Document>();
            foreach (var item in delDocs)
            {


                // The prefix test is case-sensitive. These rows are deleted without a cancel
                // check, and their changes are committed by whichever finally block below runs.
                if (item.Folder.StartsWith("My Community"))
                {
                    log.Info("Nicht mehr geteiltes Dokument wird lokal gelöscht");
                    if (System.IO.File.Exists(item.FullName))
                    {
                        log.Warn("Delete local document " + item.FullName + ". . Document is not shared anymore.");
                        DB.Doc.DeleteDocument(item.Id, true);
                        System.IO.File.Delete(item.FullName);
                    }
                    else
                    {
                        DB.Doc.DeleteDocument(item.Id, true);
                    }
                    removeDocs.Add(item);
                }
            }

            // Handled rows are taken out so they are neither counted toward the threshold nor
            // processed again.
            foreach (var item in removeDocs)
            {
                delDocs.Remove(item);
            }

            // Trace: 120 rows with 30 under "My Community" leave 90; with threshold 100 no prompt
            // appears and all 90 are deleted locally.
            if (delDocs.Count >= deleteDocumentAmount)
            {
                var userAnswer = DALSAVELMsgDlg.ShowDALSAVELDlgWithLogButton(string.Format(DALSAVELLanguage.getString("DALSAVELDialogDeleteXItemsInCloud"),
                    delDocs.Count),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", () => this.SendLogToSupport() , true);

                // Only an explicit No restores; any other answer falls through to the local
                // deletion loop below.
                if (userAnswer == DialogResult.No)
                {
                    log.Info("Restore deleted files in cloud out of the recycle bin");

                    try
                    {
                        deleteMore = false;
                        foreach (var item in delDocs)
                        {
                            RestoreCloudDocument(item);
                        }
                        return;
                    }
                    finally
                    {
                        DB.Doc.CommitChanges();
                    }
                    
                }
            }

            if (deleteMore)
            {
                try
                {
                    foreach (var item in delDocs)
                    {
                        if (CancelSync == true)
                        {
                            return;
                        }

                        // The row is deleted before the file; the second argument differs
                        // depending on whether a file was present.
                        if (System.IO.File.Exists(item.FullName) == true)
                        {
                            log.Warn("Delete local document " + item.FullName + ". Marked as deleted in cloud.");
                            DB.Doc.DeleteDocument(item.Id, true);
                            System.IO.File.Delete(item.FullName);
                        }
                        else
                        {
                            DB.Doc.DeleteDocument(item.Id, false);
                        }
                    }
                }
                finally
                {
                    DB.Doc.CommitChanges();
                }
                
            }
        }

        /// <summary>
        /// Tries to undelete the document in the cloud. On success only the loaded row's
        /// IsFxChecked is set, and the commit is left to the caller. On failure the user is told,
        /// and the local row and file are removed.
        /// </summary>
        private void RestoreCloudDocument(Document item)
        {
            if (FoxApi.RestoreDocument(item.FxDocId))
            {
                item.IsFxChecked = true;
            }
            else
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELDialogDocumentsPermanentlyDeleted")
                    , item.Path, item.Name),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                    DALSAVELMsgDlg.DALSAVELButtons.OK,
                    DALSAVELMsgDlg.DALSAVELIcon.Error,
                    true, true, false);

                if (System.IO.File.Exists(item.FullName))
                {
                    log.Warn("Delete local document " + item.FullName + ". Completely deleted in cloud.");
                    DB.Doc.DeleteDocument(item.Id, true);
                    System.IO.File.Delete(item.FullName);
                }
                else
                {
                    DB.Doc.DeleteDocument(item.Id, true);
                }
            }
        }

        /// <summary>
        /// Handles documents still in the cloud but not seen locally. A large batch asks first;
        /// otherwise each missing local file is marked as deleted in the cloud, and rows whose file
        /// is still on disk get an error code instead.
        /// </summary>
        private void DeleteCloudDocuments(int deleteDocumentAmount)
        {
            var delDocs = SqlUoW.Documents.GetAll().Where(xx => xx.IsFxChecked == true)
                    .Where(xx => xx.IsLocalChecked == false).ToList();

            log.Info(delDocs.Count + " Dokumente mit IsFxChecked == true und xx.IsLocalChecked == false gefunden");

            bool deleteMore = true;
            // Same threshold rule as DeleteLocalDocuments, counted over all matching rows with no
            // folder excluded.
            if (delDocs.Count >= deleteDocumentAmount)
            {
                var userAnswer = DALSAVELMsgDlg.ShowDALSAVELDlgWithLogButton(string.Format(DALSAVELLanguage.getString("DALSAVELDialogDeleteXItemsLocal"),
                    delDocs.Count),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", () => this.SendLogToSupport(), true);

                if (userAnswer == DialogResult.No)
                {
                    log.Info("Restore delete Files -> try to delete Files in local DB to download them again next sync");
                    try
                    {                        
                        deleteMore = false;
                        foreach (var item in delDocs)
                        {                            
                            // Only the rows are removed, not the cloud documents, so the items
                            // count as new on a later sync and can be fetched again.
                            DB.Doc.DeleteDocument(item.Id, false);
                        }
                        return;
                    }
                    finally
                    {
                        DB.Doc.CommitChanges();
                    }
                    
                }
            }

            if (deleteMore)
            {
                try
                {
                    foreach (var item in delDocs)
                    {
                        if (CancelSync == true)
                        {
                            return;
                        }

                        if (System.IO.File.Exists(item.FullName) == false)
                        {
                            log.Warn("DoDeleteFiles. Clear not local checked files. File " + item.FullName + " not found local. Try to delete file in cloud");
                            // The row is removed only after the cloud accepts the mark; otherwise
                            // it is kept with an error code while the document still exists
                            // online, and dropped when it is gone there.
                            if (FoxApi.MarkAsDeleted(item.FxDocId))
                            {
                                log.Warn("File " + item.FullName + " is marked as deleted in cloud");
                                DB.Doc.DeleteDocument(item.Id, false);
                            }
                            else
                            {
                                // Setting a non-zero ErrorCode and saving keeps the row but
                                // records the failed mark.
                                if (FoxApi.CheckIsDocumentExists(item.FxDocId))
                                {
                                    item.ErrorCode = (int)Document.errorCodes.marked_as_deleted_in_cloud;
                                    DB.Doc.AddDocument(item);
                                }
                                else
                                {
                                    log.Warn("File " + item.FullName + " existiert online nicht mehr und wird auch aus der lokalen Datenbank gelöscht");
                                    DB.Doc.DeleteDocument(item.Id, false);
                                }

                            }
                        }
                        else
                        {
                            // The file is present but not seen as local; its file-system id is
                            // compared with the stored FileId to tell a replaced file from the
                            // same file.
                            if (new Helper.FileInfoHelper().GetFileID_KERNEL32(item.FullName).ToString() != item.FileId)
                            {
                                log.Warn("DoDeleteFiles. Clear not local checked files. File " + item.FullName + " is found but has an id different from the id in database. ");
                                if (FoxApi.MarkAsDeleted(item.FxDocId))
                                {
                                    // The error code is set only if the cloud mark succeeds, but
                                    // the row is saved in both cases.
                                    item.ErrorCode = (int)Document.errorCodes.marked_as_deleted_in_cloud;
                                }
                                DB.Doc.AddDocument(item);
                            }
                            else
                            {
                                // Same file id: the row is kept and flagged with the error code,
                                // and no cloud call is made.
                                item.ErrorCode = (int)Document.errorCodes.marked_as_deleted_in_cloud;
                                DB.Doc.AddDocument(item);
                            }
                        }
                    }
                }
                finally
                {
                    DB.Doc.CommitChanges();
                }
            }
        }

        /// <summary>
        /// Mail body: the localized text, a blank line, the product name and version, then one
        /// "name&lt;TAB&gt;version" line per TALMEVEL*.dll. It relies on _foxWorkerGlobal, which
        /// doDeleteDocuments sets before any prompt can call this.
        /// </summary>
        private void SendLogToSupport()
        {
            // Collects name and version for every assembly matching "TALMEVEL*.dll" for the body
            // lines built below.
            List<Helper.Assembly.AssemblyInfo> aList = new Helper.Assembly.AssemblyInfo().getAssemblyList("TALMEVEL*.dll");
            string subject = $"{TalmevelTemplates.CurrentTemplate.FullAppTitle} - Logfile";
            System.Text.StringBuilder emailBody = new System.Text.StringBuilder();
            emailBody.Append(DALSAVELLanguage.getString("DALSAVELLoggerEMailBody"));
            emailBody.Append(Environment.NewLine);
            emailBody.Append(Environment.NewLine);
            emailBody.Append(Application.ProductName + " - " + Application.ProductVersion);
            emailBody.Append(Environment.NewLine);
            foreach (Helper.Assembly.AssemblyInfo item in aList)
            {
                emailBody.Append(Environment.NewLine);
                emailBody.Append(item.Name + "\t" + item.Version);
            }

            // Fresh accessors built from _foxWorkerGlobal supply all document and folder rows,
            // which are sent together with the log.
            List<Document> ListDocuments = new DB.Doc.clsMain(_foxWorkerGlobal).GetAllDocuments();
            List<Folder> ListFolder = new DB.Fol.clsMain(_foxWorkerGlobal).GetAllFolders();

            Logger.Logger.SendLogAndDatabaseByEmail(subject, emailBody.ToString(), ListDocuments, ListFolder);
        }

        /// <summary>
        /// Deletes the files directly inside the cache folder and leaves subfolders alone. Unlike
        /// deleteAllFilesInTALMEVELCache, a missing folder is skipped quietly, and the first
        /// failure ends the loop and is only logged.
        /// </summary>
        private void clearDownloadFolder()
        {
            log.Info("clearDownloadFolder()");

            try
            {
                var downLoadPath = DownloadFolder;
                if (System.IO.Directory.Exists(downLoadPath))
                {
                    foreach (var filename in System.IO.Directory.GetFiles(downLoadPath))
                    {
                        if (System.IO.File.Exists(filename))
                        {
                            System.IO.File.Delete(filename);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Info("clearDownloadFolder() --> Finish");
        }
      
        /// <summary>
        /// A missing source file returns true with nothing moved. The target is
        /// RecycleFolder\doc.Path\&lt;Id&gt;_&lt;Name&gt;: with Path "Projects\Alpha" and Name
        /// "plan.docx" it becomes "...\.talmevel.recycle\Projects\Alpha\&lt;Id&gt;_plan.docx",
        /// numbered if already taken. The Id prefix keeps documents with the same name apart.
        /// </summary>
        private bool moveFileToRecycleFolder(Document doc)
        {
            log.Info("moveFileToRecycleFolder");

            try
            {
                log.Debug(String.Format("moveFileToRecycleFolder: doc.Id = {0}, doc.FullName = {1}",
                doc.Id.ToString(), doc.FullName));

                if (System.IO.File.Exists(doc.FullName) == true)
                {
                    string fileName = string.Empty;
                    // The document's relative Path is recreated under the recycle folder; an empty
                    // Path puts the file directly in the recycle folder.
                    string recyclePath = System.IO.Path.Combine(RecycleFolder, doc.Path);

                    if (System.IO.Directory.Exists(recyclePath) == false)
                    {
                        System.IO.Directory.CreateDirectory(recyclePath);
                    }
                    fileName = doc.Id.ToString();
                    fileName = fileName + "_" + doc.Name;
                    fileName = System.IO.Path.Combine(recyclePath, fileName);
                    // Goes through the public wrapper, so a taken target gets " (1)", " (2)" and
                    // so on before the extension.
                    fileName = GetUniqueFileName(fileName);

                    System.IO.File.Move(doc.FullName, fileName);
                    // The move is checked on disk afterwards: the source must be gone and the
                    // target must exist, otherwise the result is false.
                    if (System.IO.File.Exists(doc.FullName) == true)
                    {
                        return false;
                    }
                    if (System.IO.File.Exists(fileName) == false)
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                // Any error, for example a locked source file, returns false and leaves the file
                // where it was.
                return false;
            }

            log.Info(String.Format("moveFileToRecycleFolder(doc.Id = {0}) --> Return: True",
            doc.Id.ToString()));
            return true;
        }

        /// <summary>
        /// Creates the root row if none exists: new Guid, empty Path, name "TALMEVEL", IsRoot and
        /// DoSync set. Otherwise only FullName and LastChanged are updated. AddFolder is used for
        /// both cases, and its result is what this method returns.
        /// </summary>
        private bool setLocalRootFolder(string rootFolder)
        {
            log.Debug("setLocalRootFolder");

            bool result = false;
            try
            {
                // The same first-IsRoot lookup as getLocalRootFolder, so reading and writing the
                // root refer to the same row.
                var root = SqlUoW.Folders.GetAll().Where(xx => xx.IsRoot == true).FirstOrDefault();
                if (root == null)
                {
                    log.Debug(String.Format("setLocalRooFolder: Es wurde KEIN RootFolder in der DB gefunden"));

                    root = new Folder();
                    root.Id = Guid.NewGuid();
                    root.Path = string.Empty;
                    root.FullName = rootFolder;
                    // Created and LastChanged get the same UTC timestamp for a new root row.
                    root.Created = DateTime.UtcNow;
                    root.LastChanged = root.Created;
                    root.Name = "TALMEVEL";
                    root.IsRoot = true;
                    root.DoSync = true;
                }
                else
                {
                    log.Debug(String.Format("setLocalRooFolder: Es wurde ein RootFolder in der DB gefunden"));

                    root.FullName = rootFolder;
                    root.LastChanged = DateTime.UtcNow;
                }
                // A false result, or an exception that leaves result false, makes the RootFolder
                // setter keep its old value.
                result = DB.Fol.AddFolder(root);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            log.Debug(String.Format("setLocalRootFolder(rootFolder = {0}) --> Return: {1}",
            rootFolder, result.ToString()));
            return result;
        }        
        #endregion
        #endregion
    }
}
