/*
 * Watches the global root folder with two FileSystemWatchers and turns their events into lists of
 * affected folders: one watcher reports file names, sizes and write times, the other directory
 * names. A file event is reduced to its containing folder, a directory event to the directory
 * itself. Paths whose relative first segment starts with .talmevel. are dropped, and each folder
 * enters its list once. Every accepted event re-arms a one-shot timer, so a burst collapses into
 * one AddToFSSyncQueue call about 500 ms after the last event, raised while both lists are locked.
 * The watchers are built in the constructor but only report after StartFSW.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace TALMEVEL.Worker.Local.FSW
{

    public class clsMain : IclsMain
    {
        /// <summary>
        /// Quiet period in milliseconds: each accepted event pushes the single timer shot this far
        /// into the future.
        /// </summary>
        private static int CollectFSEventsInterval = 500;

        /// <summary>
        /// Raised from a timer thread once the quiet period passes, while both list locks are held,
        /// so subscribers read FSWDocList and FSWFolList without the watcher callbacks adding to
        /// them meanwhile.
        /// </summary>
        public EventHandler<EventArgs> AddToFSSyncQueue;

        private readonly ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Worker.Global.IclsMain _foxWorkerGlobal;
        private FileSystemWatcher _fSWDoc;
        private FileSystemWatcher _fSWFol;
        private List<FSWFolder> _fSWDocList = new List<FSWFolder>();
        private List<FSWFolder> _fSWFolList = new List<FSWFolder>();
        private Timer _syncManTimer;

        public clsMain(Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;

            // Created disarmed, with an Infinite due time and period; only the two add methods arm
            // it, and with an Infinite period it fires once per arming.
            _syncManTimer = new Timer(commitFSEventsOnSyncWorker, null, Timeout.Infinite, Timeout.Infinite);
            fSWDocInitialisieren();
            fSWFolInitialisieren();
        }

        /// <summary>
        /// Runs on a thread-pool thread, not on the watcher's thread, so both lists are locked
        /// against the list writers while the handler reads and clears them.
        /// </summary>
        private void commitFSEventsOnSyncWorker(object state)
        {
            // Fol is locked before Doc here, and each writer takes only one of the two locks, so a
            // writer simply waits until the handler returns.
            lock (_fSWFolList)
            lock (_fSWDocList)
                AddToFSSyncQueue?.Invoke(this, new EventArgs());
        }

        private void fSWDocChanged(object sender, FileSystemEventArgs e)
        {
            try
            {
                log.Info(string.Format("fSWDocChanged(): {0}", e.Name));
                // Here ChangeType is Created, Deleted or Changed, and only the containing folder
                // ends up queued.
                addDocToFSWList(e.FullPath, e.ChangeType);

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void fSWDocInitialisieren()
        {
            try
            {
                log.Info("fSWDocInitialisieren()");

                _fSWDoc = new FileSystemWatcher();
                _fSWDoc.Path = _foxWorkerGlobal.RootFolder;
                _fSWDoc.IncludeSubdirectories = true;
                // Directory-name changes are left to the second watcher; this one only sees file
                // names, sizes and last-write times.
                _fSWDoc.NotifyFilter =  NotifyFilters.FileName |  NotifyFilters.Size | NotifyFilters.LastWrite;

                _fSWDoc.Filter = "*.*";
                // Four times the 8 KB default, so more events fit before the watcher's internal
                // buffer overflows.
                _fSWDoc.InternalBufferSize = 32768;

                _fSWDoc.Changed += fSWDocChanged;
                _fSWDoc.Created += fSWDocChanged;
                _fSWDoc.Deleted += fSWDocChanged;
                _fSWDoc.Renamed += fSWDocRenamed;

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void fSWDocRenamed(object sender, RenamedEventArgs e)
        {
            try
            {
                log.Info(string.Format("fSWDocRenamed(): {0} --> {1}", e.OldName, e.Name));
                // The folder that lost the file is queued, and the folder named by the new path
                // too when the file moved to another folder.
                addDocToFSWList(e.OldFullPath, e.ChangeType);
                if (Path.GetDirectoryName(e.OldFullPath) != Path.GetDirectoryName(e.FullPath))
                    addDocToFSWList(e.FullPath, e.ChangeType);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void addDocToFSWList(string fullPath, WatcherChangeTypes action)
        {
            try
            {
                FileInfo dirInfo;

                // FileInfo is used only to take the parent directory, so the file need not exist,
                // which is needed for Deleted and renamed-away paths.
                dirInfo = new FileInfo(fullPath);

                var dir = dirInfo.DirectoryName;
                // Strips the root prefix, e.g. root "C:\Docs" and folder "C:\Docs\.talmevel.tmp\x"
                // give ".talmevel.tmp\x" after removing the leading backslash.
                var dirLocal = dir.Replace(_foxWorkerGlobal.RootFolder, "").Replace('/', '\\');
                if (dirLocal.StartsWith("\\"))
                {
                    dirLocal = dirLocal.Remove(0, 1);
                }

                // Case-insensitive; any path whose first segment begins with ".talmevel." is
                // ignored and does not re-arm the timer.
                if (dirLocal.ToLower().StartsWith(".talmevel."))
                {
                    //skip .talmevel* events
                    return;
                }

                // Dedup is by exact, case-sensitive path, so the first event for a folder keeps
                // its Action and time. For example, Created and then Changed in C:\Docs\a leave
                // one entry with Action Created.
                lock (_fSWDocList)
                if (_fSWDocList.All(xx => xx.FullName != dir))
                {
                    _fSWDocList.Add(new FSWFolder(dir, action));
                }

                // Re-arming resets the due time, so the flush comes 500 ms after the last accepted
                // event, not the first.
                _syncManTimer.Change(CollectFSEventsInterval, Timeout.Infinite);

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Directory counterpart of addDocToFSWList: the changed directory itself is queued rather
        /// than its parent, and oldFullPath is stored as OldName.
        /// </summary>
        private void addFolToFSWList(string fullPath, string oldFullPath, WatcherChangeTypes action)
        {
            try
            {
                log.Info(string.Format("addFolToFSWList({0})", fullPath));
                DirectoryInfo dirInfo;

                dirInfo = new DirectoryInfo(fullPath);

                var dir = dirInfo.FullName;
                var dirLocal = dir.Replace(_foxWorkerGlobal.RootFolder, "").Replace('/', '\\');
                if (dirLocal.StartsWith("\\"))
                {
                    dirLocal = dirLocal.Remove(0, 1);
                }

                // Same .talmevel. filter as for files, applied to the directory's own relative
                // path.
                if (dirLocal.ToLower().StartsWith(".talmevel."))
                {
                    //skip .talmevel* events
                    return;
                }

                // The duplicate check again keeps the first entry, so a later rename of an already
                // queued path does not replace its Action or OldName.
                lock (_fSWFolList)
                if (_fSWFolList.All(xx => xx.FullName != dir))
                {
                    _fSWFolList.Add(new FSWFolder(dir, oldFullPath, DateTime.Now, action));
                }

                _syncManTimer.Change(CollectFSEventsInterval, Timeout.Infinite);

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void fSWFolChanged(object sender, FileSystemEventArgs e)
        {
            try
            {
                log.Info("fSWFolChanged(): " + e.FullPath);


                // An empty OldName marks a created, deleted or changed directory.
                addFolToFSWList(e.FullPath, string.Empty, e.ChangeType);

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void fSWFolInitialisieren()
        {
            try
            {
                log.Info("fSWFolInitialisieren()");


                _fSWFol = new FileSystemWatcher();
                _fSWFol.Path = _foxWorkerGlobal.RootFolder;
                _fSWFol.IncludeSubdirectories = true;
                // Only directory names are watched, which covers creating, deleting and renaming
                // folders.
                _fSWFol.NotifyFilter =  NotifyFilters.DirectoryName;

                _fSWFol.Filter = "*.*";
                _fSWFol.InternalBufferSize = 32768;

                _fSWFol.Changed += fSWFolChanged;
                _fSWFol.Created += fSWFolChanged;
                _fSWFol.Deleted += fSWFolChanged;
                _fSWFol.Renamed += fSWFolRenamed;

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void fSWFolRenamed(object sender, RenamedEventArgs e)
        {
            try
            {
                log.Info(string.Format("fSWFolRenamed(): {0} --> {1} ", e.FullPath, e.OldFullPath));

                if (!string.IsNullOrWhiteSpace(e.OldFullPath) && e.ChangeType == WatcherChangeTypes.Deleted)
                {
                    addFolToFSWList(e.OldFullPath, string.Empty, WatcherChangeTypes.Deleted);
                }
                // The new path is queued as Renamed with the old path kept in OldName, so the
                // subscriber can relate it to its prior location. Identical paths queue nothing.
                if (e.FullPath != e.OldFullPath)
                {
                    addFolToFSWList(e.FullPath, e.OldFullPath, WatcherChangeTypes.Renamed);
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        public void StartFSW()
        {
            // Events start only here; until then both watchers are configured but idle.
            _fSWDoc.EnableRaisingEvents = true;
            _fSWFol.EnableRaisingEvents = true;
        }

        public void StopFSW()
        {
            _fSWDoc.EnableRaisingEvents = false;
            _fSWFol.EnableRaisingEvents = false;
        }

        /// <summary>
        /// Returns the same list instance the watcher callbacks add to under lock, not a copy.
        /// </summary>
        public List<FSWFolder> FSWDocList
        {
            get { return _fSWDocList; }
        }
        public List<FSWFolder> FSWFolList
        {
            get { return _fSWFolList; }
        }

        /// <summary>
        /// Points both watchers at the current RootFolder. The .talmevel. filter also reads
        /// RootFolder live, so relative paths follow the new root, while entries already queued
        /// keep their old full paths.
        /// </summary>
        public void FSWResetRootFolder()
        {
            _fSWDoc.Path = _foxWorkerGlobal.RootFolder;
            _fSWFol.Path = _foxWorkerGlobal.RootFolder;
        }
    }
}
