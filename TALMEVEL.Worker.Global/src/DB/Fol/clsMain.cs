/*
 * Reads and writes folder records through the unit of work held by the shared global worker
 * object, which also supplies the root folder path. Each public method forwards to a private
 * counterpart that logs, catches any exception, logs its message and returns a fallback instead of
 * throwing: false for writes, an empty list, or a new Folder for lookups. Because lookups never
 * return null, callers cannot test for null to detect a miss. Adds made with commit false stay
 * pending until CommitChanges or another method here calls Commit on the same unit of work.
 */
using TALMEVEL.Helper;
using TALMEVEL.SQL.DomainModel;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TALMEVEL.Worker.Global.DB.Fol
{
    public class clsMain : IclsMain
    {

        #region Privates

        /// <summary>
        /// Every database call in this class goes through this object's SqlUoW, so the class holds
        /// no data-access state of its own.
        /// </summary>
        private Global.IclsMain _foxWorkerGlobal = null;

        #endregion

        #region Privates

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructor

        /// <summary>
        /// The argument is stored without a null check, and every method dereferences it.
        /// </summary>
        public clsMain(Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        ~clsMain()
        {
        }

        #endregion

        #region Public

        /// <summary>
        /// Commits at once; the overload with a commit flag lets callers batch several adds and
        /// persist them with one CommitChanges.
        /// </summary>
        public bool AddFolder(Folder folder)
        {
            return addFolder(folder,true);
        }
        public bool AddFolder(Folder folder, bool commit)
        {
            return addFolder(folder, commit);
        }
        public bool DeleteFolder(Guid id)
        {
            return deleteFolder(id);
        }
        public Folder GetFolderByFxFolderId(Guid fxFolderId)
        {
            return getFolderByFxFolderId(fxFolderId);
        }
        public Folder GetFolderByPath(string path)
        {
            return getFolderByPath(path);
        }
        /// <summary>
        /// With subFolders at its default of false, clearing local flags affects only the folder
        /// whose path equals syncFolder.
        /// </summary>
        public void SetFolderUnchecked(Boolean fxUnChecked, Boolean localUnChecked, String syncFolder, Boolean subFolders = false)
        {
            setFolderUnchecked(fxUnChecked, localUnChecked, syncFolder,subFolders);
        }
        public Boolean CheckIsFolderWithErrorInDB()
        {
            return checkIsFolderWithErrorInDB();
        }
        public Folder GetFolderById(Guid id)
        {
            return getFolderById(id);
        }
        public void SetFolderChecked(Boolean fxChecked, Boolean localChecked)
        {
            setFolderChecked(fxChecked, localChecked);
        }
        public Folder GetFolderByFullname(String fullName)
        {
            return getFolderByFullname(fullName);
        }

        public Boolean CommitChanges()
        {
            return commitChanges();
        }

        public List<Folder> GetAllFolders()
        {
            return getAllFolders();
        }
        #endregion

        #region Private
        /// <summary>
        /// Returns true only when the folder is non-null, has a non-empty Id, and neither
        /// AddOrUpdate nor the optional Commit throws; an exception from either is logged and
        /// yields false.
        /// </summary>
        private Boolean addFolder(Folder folder,Boolean commit)
        {
            log.Info("addFolder()");

            try
            {
                if (folder != null && folder.Id != Guid.Empty)
                {
                    log.Debug(string.Format("addFolder: Folder(Id = {0}, Name = '{1}', Path = {2}, FXFolderId = {3})",
                        folder.Id.ToString(),
                        folder.Name,
                        folder.Path,
                        folder.FxFolderId.ToString()
                        ));

                    _foxWorkerGlobal.SqlUoW.Folders.AddOrUpdate(folder);

                    if (commit)
                    {
                        _foxWorkerGlobal.SqlUoW.Commit();
                    }
                    
                    log.Info(string.Format("addFolder(folder.Id = {0}) --> Return : True", folder.Id.ToString()));
                    return true;
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            // folder?.Id keeps this warning from throwing when the input folder is null.
            log.Warn(string.Format("addFolder(folder.Id{0}) --> Return : False", folder?.Id.ToString()));
            return false; ;
        }

        private Boolean checkIsFolderWithErrorInDB()
        {
            try
            {
                // Only an ErrorCode greater than zero counts as an error; zero or negative codes
                // do not.
                Int32 count = _foxWorkerGlobal.SqlUoW.Folders.GetAll().Where(xx => xx.ErrorCode > 0).Count();

                log.Info("checkIsFolderWithErrorInDB() --> Folder Anzahl:  " + count.ToString());

                return count > 0 ? true : false; 

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                // A query failure returns false, the same as a table with no errors, so callers
                // cannot tell the two apart.
                return false;
            }
        }

        /// <summary>
        /// Persists everything pending in the shared unit of work, including adds made with commit
        /// false.
        /// </summary>
        private Boolean commitChanges()
        {
            log.Info("Commit Changes");

            try
            {
               _foxWorkerGlobal.SqlUoW.Commit();

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Warn("CommitChanges --> Return: False");
            return false;
        }

       private Boolean deleteFolder(Guid id)
        {
            log.Info("deleteFolder");
           
            try
            {
                // Guid.Empty is never passed to Delete and yields false without an error entry;
                // unlike addFolder, a deletion always commits at once.
                if (id != Guid.Empty)
                {
                    log.Debug(string.Format("deleteFolder: Document(Id = {0})", id.ToString()));

                    _foxWorkerGlobal.SqlUoW.Folders.Delete(id);

                    _foxWorkerGlobal.SqlUoW.Commit();

                    log.Info(string.Format("deleteFolder(id = {0}) --> Return: True", id));
                    return true;
                }
                
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Warn("deleteFolder --> Return: False");
            return false;
        }

        private List<Folder> getAllFolders()
        {
            // Returned only when the query throws, so a failure looks like an empty table to the
            // caller.
            List<Folder> fxFolders = new List<Folder>();

            log.Info("getAllDocuments");

            try
            {
                return _foxWorkerGlobal.SqlUoW.Folders.GetAll().ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return fxFolders;
        }
      
        /// <summary>
        /// Starting from a new Folder means an empty Guid, no match or an exception all return an
        /// object rather than null, which the final log line relies on when it reads folder.Id.
        /// </summary>
        private Folder getFolderByFxFolderId(Guid fxFolderId)
        {
            log.Info("dbGetFolderByFxFolderId");
            Folder folder = new Folder();

            try
            {
                if (fxFolderId != Guid.Empty)
                {
                    log.Debug(string.Format("dbGetFolderByFxFolderId(FxFolderId = {0})", fxFolderId.ToString()));

                    // FirstOrDefault over GetAll takes the first match in enumeration order if
                    // several folders share the same FxFolderId.
                    folder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().FirstOrDefault(xx => xx.FxFolderId == fxFolderId);

                    if (folder == null)
                    {
                        folder = new Folder();
                    }
                }


            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
           }

            log.Info(string.Format("dbGetFolderByFxFolderId(fxFolderId = {0}) --> Return: folder.Id = {1}", fxFolderId.ToString(), folder.Id.ToString()));
            return folder;
        }
        private Folder getFolderByFullname(String fullName)
        {
            log.Info("getFolderByPath");

            Folder folder = new Folder();

            try
            {
                if (Helpers.HasValue(fullName))
                {
                    log.Debug(string.Format("getFolderByFullname(fullName = {0})", fullName));

                    // The ?? does the same null-to-new-Folder replacement as the explicit checks
                    // in the sibling lookups.
                    folder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().FirstOrDefault(xx => xx.FullName == fullName) ?? new Folder();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Info(string.Format("getFolderByFullname(fullName = {0}) --> Return: folder.Id = {1}", fullName, folder.Id));
            return folder;
        }

        private Folder getFolderByPath(String path)
        {
            log.Info("getFolderByPath");
            Folder folder = new Folder();
            try
            {
                // Any path that Helpers.HasValue rejects is treated as a request for the root
                // folder, not as a miss.
                if (Helpers.HasValue(path))
                {
                    log.Debug(string.Format("getFolderByPath(path = {0})", path));

                    folder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().FirstOrDefault(xx => xx.Path == path);

                    if (folder == null)
                    {
                        folder = new Folder();
                    }
                }
                else
                {
                    log.Debug(string.Format("getFolderByPath(path = '{0}' --> RootFolder)", path));
                    // The root is the first folder flagged IsRoot; if none is flagged, an empty
                    // Folder is returned.
                    folder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().FirstOrDefault(xx => xx.IsRoot == true);

                    if (folder == null)
                    {
                        folder = new Folder();
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getFolderByPath(path = {0}) --> Return: folder.Id = {1}", path, folder.Id.ToString()));
            return folder;
        }

        private Folder getFolderById(Guid id)
        {
            log.Info("getFolderById");
            Folder folder = new Folder();

            try
            {
                if (id != Guid.Empty)
                {
                    log.Debug(string.Format("getFolderById(id = {0})", id.ToString()));

                    folder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().FirstOrDefault(xx => xx.Id == id);

                    if (folder == null)
                    {
                        folder = new Folder();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getFolderById(id = {0}) --> Return: folder.Id = {1}", id.ToString(), folder.Id.ToString()));
            return folder;
        }

        /// <summary>
        /// Commits once before loading, sets the requested flags on every non-root folder, then
        /// commits again in finally so flags changed before an exception are still saved. Flags are
        /// only ever set to true here; passing false leaves the current value alone.
        /// </summary>
        private void setFolderChecked(Boolean fxChecked, Boolean localChecked)
        {
            log.Info("setFolderChecked()");

            try
            {
                _foxWorkerGlobal.SqlUoW.Commit();

                var folders = _foxWorkerGlobal.SqlUoW.Folders.GetAll().ToList();

                foreach (var folder in folders)
                {
                    // Root folders keep their flags unchanged.
                    if (!folder.IsRoot)
                    {
                        if (fxChecked)
                        {
                            folder.IsFxChecked = true;
                        }
                        if (localChecked)
                        {
                            folder.IsLocalChecked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                _foxWorkerGlobal.SqlUoW.Commit();
            }
            log.Debug("setFolderChecked() --> Finished");
        }

        /// <summary>
        /// The first Commit flushes earlier pending changes before the full list is loaded; the
        /// Commit in finally persists whatever flags were changed, even if the loop throws.
        /// </summary>
        private void setFolderUnchecked(Boolean fxUnChecked, Boolean localUnChecked, String syncFolder,Boolean subFolders = false)
        {
            log.Info("setFolderUnchecked()");

            try
            {
                _foxWorkerGlobal.SqlUoW.Commit();


                var folders = _foxWorkerGlobal.SqlUoW.Folders.GetAll().ToList();

                String rootFolder = _foxWorkerGlobal.RootFolder;

                // The list is narrowed only when local flags are being cleared; clearing
                // fxUnChecked alone still touches every non-root folder.
                if (localUnChecked)
                {
                    // Filtering is skipped only when syncFolder equals the root and subFolders is
                    // true, in which case the whole tree is affected.
                    if (syncFolder != rootFolder || (syncFolder == rootFolder && subFolders == false))
                    {
                        // Turns the absolute sync folder into a stored relative path: root
                        // "C:\Data" and syncFolder "C:\Data/Projects/A" give "\Projects\A", then
                        // "Projects\A" once the leading backslash is removed. When syncFolder
                        // equals the root and subFolders is false, path becomes "" and only
                        // folders whose Path is empty match.
                        String path = syncFolder.Replace(rootFolder, "").Replace('/', '\\');

                        if (path.StartsWith("\\"))
                        {
                            path = path.Remove(0, 1);
                        }

                        if (subFolders)
                        {
                            // Appending a backslash keeps a sibling such as "Projects\AB" out of
                            // the subtree of "Projects\A".
                            folders = folders.Where(xx => xx.Path != null && ( xx.Path.StartsWith(path + "\\") || xx.Path.Equals(path))).ToList();
                        }
                        else
                        {
                            folders = folders.Where(xx => xx.Path != null && xx.Path == path).ToList();
                        }
                    }
                }

                foreach (var folder in folders)
                {
                    if (!folder.IsRoot)
                    {
                        if (fxUnChecked)
                        {
                            folder.IsFxChecked = false;
                        }

                        if (localUnChecked)
                        {
                            // Synced folders are reset to unchecked, while non-synced ones are
                            // marked checked, so the result depends on DoSync rather than on the
                            // previous value.
                            if (folder.DoSync)
                            {
                                folder.IsLocalChecked = false;
                            }
                            else
                            {
                                folder.IsLocalChecked = true;
                            }

                            //Norwendig da ohne Berechtigung dieser Ordner in der grid nicht sichtbar ist.
                            if (folder.Path != null && folder.Path.ToLower().StartsWith("meine provider"))
                            {
                                // This overrides the DoSync outcome above for every path with that
                                // prefix.
                                folder.IsLocalChecked = true;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                _foxWorkerGlobal.SqlUoW.Commit();
            }
            log.Debug("setDocumentUnchecked() --> Finished");
        }

        #endregion
    }
}
