/*
 * Turns an FxFolder record into a new Folder domain object and resolves its path under the
 * worker's root folder, refusing any path that lands outside that root. The public
 * GetFolderFromFxFolder passes straight to a private builder. The builder fills the object step by
 * step and calls isInsideFolder before it sets FullName.
 */
using System;
using System.Reflection;

using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.SQL.DomainModel;

using log4net;

namespace TALMEVEL.Worker.Global.FX.Fol
{
    public class clsMain : IclsMain
    {
        #region private
        /// <summary>
        /// Source of RootFolder, read on each conversion as the base for resolving and checking
        /// folder paths.
        /// </summary>
        private Worker.Global.IclsMain _foxWorkerGlobal;

        private readonly ILog log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region public constructor
        public clsMain(Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }
        #endregion

        #region public destructor
        ~clsMain()
        {

        }
        #endregion

        #region IclsMain methods

        #region GetFolderFromFxFolder
        public Folder GetFolderFromFxFolder(FxFolder fxFolder, bool doSync)
        {
            return getFolderFromFxFolder(fxFolder, doSync);
        }
        #endregion

        #endregion

        #region private methods
        private Folder getFolderFromFxFolder(FxFolder fxFolder, bool doSync)
        {
            log.Info("getFolderFromFxFolder");

            Folder folder = new Folder();

            try
            {
                log.Debug(string.Format("getFolderFromFxFolder: FxFolder(Id = {0}, Name = {1}, Path = {2},  ParentFolderId = {3})",
                    fxFolder.Id.ToString(), fxFolder.Name, fxFolder.Path, fxFolder.ParentFolderId.ToString()));

                // Each call creates a fresh Id, so converting the same FxFolder twice gives two
                // distinct Folders; the FX identity is kept in FxFolderId instead.
                folder.Id = Guid.NewGuid();
                folder.Created = DateTime.UtcNow;
                folder.LastChanged = DateTime.UtcNow;
                // A folder whose path has no value is treated as the root.
                folder.IsRoot = !Helpers.HasValue(fxFolder.Path);
                folder.Name = fxFolder.Name;
                folder.Path = fxFolder.Path;
                folder.DoSync = doSync;
                // Path.Combine returns Path alone when it is rooted, and it keeps any .. segments,
                // so the combined path has to be checked before it is stored.
                string fullName = System.IO.Path.Combine(_foxWorkerGlobal.RootFolder, folder.Path);
                if (!isInsideFolder(_foxWorkerGlobal.RootFolder, fullName))
                {
                    throw new InvalidOperationException(string.Format("Folder path '{0}' is outside the root folder.", folder.Path));
                }
                folder.FullName = fullName;
                folder.FxFolderId = fxFolder.Id;
                folder.FxParentFolderId = fxFolder.ParentFolderId;
                folder.FxCreated = fxFolder.Created;
                folder.FxModified = fxFolder.Modified;
                folder.IsFav = fxFolder.IsFav;
                folder.SharedFrom = fxFolder.SharedFrom;
            }
            catch (Exception ex)
            {
                // Errors are logged and the folder is still returned, with sync turned off and
                // the fields from the failing step onward left at their defaults, so a path
                // outside the root leaves FullName unset.
                log.Error(ex.Message);
                folder.DoSync = false;
            }

            log.Info(string.Format("getFolderFromFxFolder(fxFolderId = {0}, doSync = {1}) --> Return: Folder(Id = {2}, FullName = {3}",
                fxFolder.Id.ToString(), doSync.ToString(), folder.Id.ToString(), folder.FullName));

            return folder;
        }

        /// <summary>
        /// Both paths are normalised with GetFullPath, which resolves .. segments, and are then
        /// compared as prefixes; a target equal to the base counts as inside.
        /// </summary>
        private static bool isInsideFolder(string baseFolder, string fullName)
        {
            char[] separators = { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
            // An empty base falls back to the current directory. Trimming and then appending
            // exactly one separator stops a sibling such as C:\data2 from matching the base
            // C:\data, because C:\data2\ does not start with C:\data\.
            string basePath = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(separators) + System.IO.Path.DirectorySeparatorChar;
            string targetPath = System.IO.Path.GetFullPath(fullName)
                .TrimEnd(separators) + System.IO.Path.DirectorySeparatorChar;
            // Case is ignored, so C:\Data\x\ matches the base c:\data\.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
