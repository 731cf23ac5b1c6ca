/*
 * Builds the main worker object that the tray application runs on. The constructor creates the
 * global worker first and stops early if its database is invalid. Otherwise it builds the cloud,
 * local, file-watcher and sync workers, and it routes file-watcher queue events to an internal
 * SyncFSWWorker. It then prepares the sync folder, its icon and a shortcut, and logs in. It ends
 * by loading user info. The properties expose these workers, and Dispose stops the file watcher
 * and releases the global and sync workers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using TALMEVEL.GUI.Partners.Templates;

using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;

using TALMEVEL.Helper;

using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;


namespace TALMEVEL.Worker.Main
{
    public class clsMain : IclsMain, IDisposable
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
		private bool _disposed;
		private bool _deleteAccount;

        private TALMEVEL.Worker.Global.IclsMain _foxWorkerGlobal;
        private TALMEVEL.Worker.Cloud.IclsMain _foxWorkerCloud;
        private TALMEVEL.Worker.Local.IclsMain _foxWorkerLocal;
        private TALMEVEL.Worker.Local.FSW.IclsMain _foxWorkerLocalFSW;
        private TALMEVEL.Worker.Main.Sync.IclsMain _foxWorkerSync;

        private TALMEVEL.CAPI.IclsMain _foxApi;
        private TALMEVEL.GUI.Systray.IclsMain _foxSystray;

        private bool _portable;
        private FxUserInfo _userInfo;

        public clsMain(TALMEVEL.CAPI.IclsMain foxApi, TALMEVEL.GUI.Systray.IclsMain foxSystray, bool portable)
        {
            _foxApi = foxApi;
            _foxSystray = foxSystray;
            _portable = portable;

            // The global worker is built before any early return, so Dispose can call it without a
            // null check.
            _foxWorkerGlobal = new Global.clsMain(_foxApi, _foxSystray.TrayIcon);

            // This runs before the database check, so the queue worker exists even when the other
            // workers are never built.
            _fsWorker = new Main.Sync.SyncFSWWorker(this);

            // If the database is invalid, the cloud, local, file-watcher and sync workers stay
            // null, their properties return null, and no login is tried.
            if (_foxWorkerGlobal.SqlUoW.DBIsValid == false)
            {
                return;
            }
            _foxWorkerCloud = new Cloud.clsMain(_foxWorkerGlobal);
            _foxWorkerLocal = new Local.clsMain(_foxWorkerGlobal);

            _foxWorkerLocalFSW = new TALMEVEL.Worker.Local.FSW.clsMain(_foxWorkerGlobal);
            (_foxWorkerLocalFSW as Local.FSW.clsMain).AddToFSSyncQueue += AddToFSSyncQueue_Event;
            _foxWorkerSync = new Worker.Main.Sync.clsMain(this);

            string rootToSyncFolder = _foxWorkerGlobal.RootFolder;
            // An empty root folder skips all folder, icon and shortcut setup, but the login below
            // still runs.
            if (rootToSyncFolder != string.Empty)
            {
                //test whether the directory exist and try to create it if not
                if (Directory.Exists(rootToSyncFolder) == false)
                {
                    try
                    {
                        Directory.CreateDirectory(rootToSyncFolder);
                    }
                    catch (Exception ex)
                    {
                        log.Error("Fails to find or create the sync directory " + rootToSyncFolder);
                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("TALMEVELCantFindOrCreateSyncDirectory"), rootToSyncFolder),
                                                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                                            DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                        log.Debug("Application.Exit ");
                        // If the sync folder can't be created, the user is warned and the process
                        // ends with exit code 1.
                        System.Environment.Exit(1);
                        return;
                    }
                }

                // An existing desktop.ini in the root is taken to mean the folder icon is already
                // set, so it isn't written again.
                if (File.Exists(Path.Combine(rootToSyncFolder, "desktop.ini")) == false)
                {
                    string fileSyncIcon = Path.Combine(Application.StartupPath, "TALMEVEL.sync.ico");

                    new clsChangeFolderIcon().CreateIconedFolder(rootToSyncFolder, fileSyncIcon);
                }
				// The shortcut is made only in non-portable mode, in the folder path read from the
				// current user's Shell Folders registry key, and only if TALMEVEL.lnk isn't
				// already there.
				if (!Portable)
				{
					//this step is optional
					string strDocDir = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", string.Empty).ToString();

					if (File.Exists(Path.Combine(strDocDir, "TALMEVEL.lnk")) == false)
					{
						new clsCreateShortCut().CreateAppShortCut(strDocDir, rootToSyncFolder, "TALMEVEL");
					}
				}
            }

            if(_foxApi.CheckIsTalmevelOn() == false)
            {
                return;
            }
            // A failed login sets CancelStart on the tray so the start is abandoned, and user info
            // is not loaded.
            if (_foxWorkerSync.LoginToTALMEVEL() == false)
            {
                _foxSystray.CancelStart = true;
                return;
            }

            // User info is fetched only after a successful login; otherwise the UserInfo getter
            // supplies an empty instance.
            _userInfo = _foxApi.GetUserInfo();
        }

        private void AddToFSSyncQueue_Event(object caller, EventArgs args)
        {
            _fsWorker.AddToSyncQueue(_foxWorkerLocalFSW.FSWFolList, _foxWorkerLocalFSW.FSWDocList);
        }
        ~clsMain()
        {
        }

        #region Dispose

        /// <summary>
        /// Dispose() calls Dispose(true)
        /// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
        /// The bulk of the clean-up code is implemented in Dispose(bool)
        /// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(!_disposed)
			{
                if (disposing)
                {
                    // The file watcher and sync worker can be null after an early return in the
                    // constructor, so they are checked first.
                    if (_foxWorkerLocalFSW != null)
                        _foxWorkerLocalFSW.StopFSW();
                    _foxWorkerGlobal.Dispose();
                    if (_foxWorkerSync != null)
                        _foxWorkerSync.Dispose();
                }
			}

			_disposed = true;			
		}

		#endregion

        #region Properties

        public bool DeleteAccount
		{
			get { return _deleteAccount; }
			set { _deleteAccount = value; }
		}

        public TALMEVEL.CAPI.IclsMain FoxApi
        {
            get { return _foxApi; }
        }

        public TALMEVEL.GUI.Systray.IclsMain FoxSysTray
        {
            get { return _foxSystray; }
        }

        public FxUserInfo UserInfo
        {
            get 
            {
                // The getter never returns null: a missing value is replaced by a new empty
                // FxUserInfo, which is then kept.
                if (_userInfo == null)
                    _userInfo = new FxUserInfo();

                return _userInfo; 
            }
            set
            {
                // Assigning null stores an empty instance instead, so the non-null rule also holds
                // after a set.
                if (value != null)
                    _userInfo = value; 
                else
                    _userInfo = new FxUserInfo();
            }
        }

        public bool Portable
        {
            get { return _portable; }
        }

        public TALMEVEL.Worker.Global.IclsMain FoxWorkerGlobal
        {
            get { return _foxWorkerGlobal; }
        }

        public TALMEVEL.Worker.Cloud.IclsMain FoxWorkerCloud
        {
            get { return _foxWorkerCloud; }
        }

        public TALMEVEL.Worker.Local.IclsMain FoxWorkerLocal
        {
            get { return _foxWorkerLocal; }
        }

        public TALMEVEL.Worker.Main.Sync.IclsMain FoxWorkerSync
        {
            get { return _foxWorkerSync; }
        }

        public TALMEVEL.Worker.Local.FSW.IclsMain FoxWorkerLocalFSW
        {
            get { return _foxWorkerLocalFSW; }
        }
        #endregion

        #region private vars
        private Sync.SyncFSWWorker _fsWorker;
        #endregion private vars

    }
}
