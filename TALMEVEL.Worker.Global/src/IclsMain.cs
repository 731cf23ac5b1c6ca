/*
 * Declares the worker's shared state and helpers: the current job, cancel and active flags, a unit
 * of work for SQL access, the API and tray icon, the DB and FX contracts, working folders, and
 * file utilities for unique names, caching, recycling, in-use checks and SHA1 hashing.
 */
using TALMEVEL.CAPI.ErrorHandling;
using TALMEVEL.GUI;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using TALMEVEL.SQL;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.Worker.Global.DB;
using TALMEVEL.Worker.Global.FX;
using TALMEVEL.XMLConfig;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;

namespace TALMEVEL.Worker.Global
{
    public interface IclsMain
    {
        string AkutellerJob { get; set; }
        bool CancelSync { get; set; }
        bool IsActive { get; set; }
        IUnitOfWork SqlUoW { get; set; }
        CAPI.IclsMain FoxApi { get; }
        DB.IclsMain DB { get; }
        FX.IclsMain FX { get; }
        NotifyIcon TrayIcon { get; }


        string RootFolder { get; set; }
        string DownloadFolder { get; }
        string RecycleFolder { get; }



        // METHODS

        bool GetIsHelperDirOrFile(string fullName);
        string GetUniqueFileName(string fileName);
        string GetUniqueDirName(string dirName);

        bool DeleteAllFilesInTALMEVELCache();
        bool CheckIsFileInUse(string fullName);
        bool MoveFileToRecycleFolder(Document doc);
        void ClearDownloadFolder();

        /// <summary>
        /// Receives an object of this same interface type as its argument.
        /// </summary>
        void DoDeleteDocuments(IclsMain foxWorkerMain);

        void DoDeleteFolders();

        string GetSHA1StringHashFromFile(string fileName);

        /// <summary>
        /// Takes a file name and an expected hash string and returns a bool for the comparison.
        /// </summary>
        bool CheckSHA1StringHashWithFileHash(string fileName, string fileHash);



        bool IsReadOnlyCommunityFolder(Folder fxFolder);

        /// <summary>
        /// Declared directly on the interface, as the interface does not extend IDisposable.
        /// </summary>
        void Dispose();


    }
}
