/*
 * Reconciles the files and folders found under the local sync root with the document and folder
 * records in the local database, and pushes new, renamed, moved or changed items to the remote
 * side through the global worker passed to the constructor. DoDocumentSync and DoFolderSync share
 * one pattern: they reset the checked state of records in the sync scope and walk a listing built
 * from the disk. They set IsLocalChecked on each record they confirm, and they commit in a finally
 * block, so partial progress is saved after an error, a cancel or an early return. The listings
 * come from getLocalFileList and from createLocalFolderList with getLocalDirectoryList, as
 * FileArrayItem and DirArrayItem values whose Path is relative to the root folder.
 * RenameSubFoldersAndFiles rewrites the stored paths of a renamed folder's descendants, and all
 * other state is reached through the global worker.
 */
using TALMEVEL.CAPI.ErrorHandling;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.Worker.Global;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DalsavelMsgDlg = TALMEVEL.GUI.MsgDlg.DALSAVELMsgDlg;

namespace TALMEVEL.Worker.Local
{
    /// <summary>
    /// Implements some local worker functions for the Global worker class. The local places not synced files to the database when they are not accessable.
    /// This worker should always have the higher priority as all sync process should begin local to sync to the server.
    /// 
    /// </summary>
    /// <order>10</order>
    public class clsMain: IclsMain
    {
        #region Fields
        /// <summary>
        /// Logger named after the declaring type, found by reflection, so log output from this
        /// worker is grouped under its own class name.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Single link to shared state: the root folder, the database accessors, the remote API
        /// wrappers, the cancel flag and the in-use and helper-file checks are all reached through
        /// this reference.
        /// </summary>
        private TALMEVEL.Worker.Global.IclsMain _foxWorkerGlobal;

        #endregion
        #region Public  Methodes

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="clsMain"/> Klasse.
        /// </summary>
        /// <param name="foxWorkerGlobal">Der fox worker global.</param>
        public clsMain(TALMEVEL.Worker.Global.IclsMain foxWorkerGlobal)
        {
            // Stored as given; every other member dereferences it, so an instance is only usable
            // with a non-null global worker.
            this._foxWorkerGlobal = foxWorkerGlobal;
        }

        /// <summary>
        /// Synchronises the local document folderstructe folder with the local database. ErrorSets for the sync Process will be also stored. The first path variable is used only to find the user root folder for the filepathes.
        /// when executed the dbdocuments-datamodel get new states. Therefore must the DoDocumentSync execute before the DoFolderSync
        /// 
        /// # Used From: Worker.FullWorker/Working
        /// 
        /// ## Inputs: (localDataStorage.LastSelectedRootFolder, true)
        /// 
        /// ## calls:
        /// 
        /// * <see cref="getLocalFileList"/>
        /// * <see cref="clsSQL.GetAllDocuments"/>
        /// * <see cref="clsDocument.UploadDoc"/>
        /// * <see cref="clsFolder.GetFolderByPath"/>
        /// * <see cref="DalsavelMsgDlg.ShowDALSAVELDlg"/> if the local root folder is emty and there are some db-values
        /// * <see cref="clsSQL.CommitChanges"/>
        /// * <see cref="clsDocument.GetDocumentDetails"/>For renewing the document details after moving to another folder
        /// </summary>
        /// <param name="syncFolder"></param>
        /// <param name="subFolders"></param>
        /// <returns>Errorliste</returns>
        /// <order>10</order>
        public List<SyncErrorWrapper> DoDocumentSync(string syncFolder, bool subFolders = false)
        {
            // Collects the remote upload errors reported through LastError; the same list is
            // returned from every exit path, including cancellation and the empty-root dialog.
            var res = new List<SyncErrorWrapper>() as List<SyncErrorWrapper>;
            log.Info(String.Format("doSync({0},{1})", syncFolder, subFolders.ToString()));
            try
            {
                // Compared with syncFolder below to tell a full-root sync from a subfolder sync.
                var lokalRootFolder = _foxWorkerGlobal.RootFolder;

                // Iterate new Files: There are new uploaded or overwritted files
                var newFilesEnum = getLocalFileList(syncFolder, lokalRootFolder, subFolders);
                // Loaded once before the loop; each file is matched against this set by FileId and
                // by full name.
                var dbDocuments = _foxWorkerGlobal.DB.Doc.GetAllDocuments();

                //// When the user root folder is empty but there are some doc in the database
                //// Then the current sync will not processed. Therefore some user error can be locked.
                if (syncFolder == lokalRootFolder
                    && subFolders == true
                    && !newFilesEnum.Any())
                {
                    // Empty root folder and no database documents: nothing can be lost, so the
                    // method returns before any record is reset to unchecked.
                    if (!dbDocuments.Any())
                    {
                        return res;
                    }

                    // Empty root folder but documents exist in the database: the user is asked
                    // whether to go on. Only a No answer stops the sync; any other dialog result
                    // falls through to the normal processing.
                    if (DalsavelMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELDialogNoLocalFiles"),
                        GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DalsavelMsgDlg.DALSAVELButtons.YesNo, DalsavelMsgDlg.DALSAVELIcon.Warning) == System.Windows.Forms.DialogResult.No)
                    {
                        // Returning here skips SetDocumentUnchecked, so every record keeps its
                        // previous checked flags; the finally block still commits.
                        log.Error("Local - DoDocumentSync: Es konnten lokal keine Dateien mehr gefunden werden. Damit keine Dateien ungewohlt gelöscht werden, wird die lokale Dokumentensynchronisation ausgesetzt.");
                        DalsavelMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELDialogReinstallOrWriteEmail"),
                            GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);

                        return res;
                    }
                }

                // Resets the checked state of the documents in scope. Each record the loop below
                // confirms is set back to IsLocalChecked true, and the records it never reaches
                // are the ones counted by the warning in the finally block.
                _foxWorkerGlobal.DB.Doc.SetDocumentUnchecked(false, true, syncFolder, subFolders);

                foreach (var lFile in newFilesEnum)
                {
                    try
                    {
                        log.Debug(String.Format(@"Local - DoDocumentSync: {0}", lFile.FullName));

                        // Checked before each file; returning from inside the try still runs the
                        // finally block, so the records handled so far are committed.
                        if (_foxWorkerGlobal.CancelSync)
                        {
                            log.Info("CancelSync ausführen!");
                            return res;
                        }
                        // The listing was taken earlier, so a file can be gone by now; it is
                        // skipped and its record stays unchecked.
                        if (!File.Exists(lFile.FullName)) continue;


                        // Used only for the extension test below.
                        var fileInfo = new FileInfo(lFile.FullName);                          

                        // Prüfen den Namen von einem Office Dokument
                        if (fileInfo.Extension == ".docx" || fileInfo.Extension == ".xlsx" || fileInfo.Extension == ".pptx" 
                            || fileInfo.Extension == ".doc"  || fileInfo.Extension == ".xls"  || fileInfo.Extension == ".ppt")
                        {
                            // For Office files, a record with the same full name
                            // (case-insensitive) and an equal creation time takes over the file's
                            // current FileId, so the id lookup below finds it. Times are compared
                            // as default DateTime strings, which carry no fractions of a second;
                            // two times a few milliseconds apart within the same second therefore
                            // count as equal.
                            var documentToCheck = dbDocuments.FirstOrDefault(xx => xx.FullName.ToLower() == lFile.FullName.ToLower());
                            if (documentToCheck != null && documentToCheck.Id != Guid.Empty)
                            {
                                if (lFile.CreationTimeUtc.ToString() == documentToCheck.LocalCreated.Value.ToString())
                                {
                                    if (lFile.FileId != documentToCheck.FileId)
                                    {
                                        documentToCheck.FileId = lFile.FileId;
                                        log.Debug("Update office dokument mit ID "
                                            + documentToCheck.Id.ToString()
                                            + " und namen '" + documentToCheck.FullName
                                            + "' in der Datenbank ");
                                        _foxWorkerGlobal.DB.Doc.AddDocument(documentToCheck);
                                    }
                                }
                            }
                        }

                        // Check if exist already in dbDocuments
                        var dbDoc = dbDocuments.FirstOrDefault(xx => xx.FileId == lFile.FileId);
                        // A record is looked up first by FileId and then by full name, compared
                        // case-insensitively.
                        var dbDocByName = dbDocuments.FirstOrDefault(xx => xx.FullName.ToLower() == lFile.FullName.ToLower());
                        // With no id match, the name match is used as it is, and may also be null.
                        if (dbDoc == null)
                        {
                            dbDoc = dbDocByName;
                        }
                        else if (!dbDoc.FullName.Equals(lFile.FullName))
                        {
                            // When the id match carries a different full name, the name match can
                            // replace it, subject to the check of the listed files against that
                            // record's Id.
                            if (dbDocByName != null && newFilesEnum.SingleOrDefault(xx => xx.FileId.Equals(dbDocByName.Id)) == null)
                            {
                                dbDoc = dbDocByName;
                            }
                        }

                        // Neither lookup matched, so the file is unknown to the database.
                        if (dbDoc == null)
                        {
                            log.Debug("Kein Dokument mit der ID " + lFile.FileId
                                + " und dem Namen " + lFile.FullName + " in der Datenbank. Dokument wird neu erstellt");
                            // A new Document has empty Id and FxDocId, which routes it to the
                            // upload branch further down.
                            dbDoc = new Document();
                        }

                        // Prüfen ob Dokument verwendet wird und es aus diesem Grund nicht weiter verarbeitet werden sollte.
                        if (_foxWorkerGlobal.CheckIsFileInUse(lFile.FullName))
                        {
                            // A file in use is not uploaded, but its record is marked checked and
                            // saved so that it is not counted as missing. It is listed and tried
                            // again on the next sync.
                            log.Debug("Dokument " + lFile.FullName + " wird gerade verwendet.");
                            dbDoc.IsLocalChecked = true;
                            _foxWorkerGlobal.DB.Doc.AddDocument(dbDoc);
                            continue;
                        }

                        // Document hat mal der FOX existiert ist nun aber nicht mehr vorhanden
                        if (!dbDoc.IsFxChecked && dbDoc.FxDocId != Guid.Empty)
                        {
                            // The record has a remote id, but the remote pass did not confirm it.
                            // It is marked checked here and not uploaded again.
                            log.Debug("Dokument "+dbDoc.Id.ToString()+", '"+dbDoc.FullName+" 'ist im cloud nicht mehr vorhanden und wird auf Löschen gesetzt");
                            dbDoc.IsLocalChecked = true;
                            continue;
                        }

                        // sRootFolder.SubFolders.FirstOrDefaulf required for DoDocumentSync only when a subfolder to sync requested
                        var dbFolder = _foxWorkerGlobal.DB.Fol.GetFolderByPath(lFile.Path);
                        // In a folder excluded from sync, only the local timestamps are refreshed,
                        // and only when the stored write time differs. Both flags are set so the
                        // record counts as seen on both sides.
                        if (!dbFolder.DoSync)
                        {
                            log.Debug("Folder " + dbFolder + " soll nicht synchronisiert werden. Dokument wird nicht weiter geprüft");

                            if (!dbDoc.LocalModified.HasValue || dbDoc.LocalModified.Value.ToString() != lFile.LastWriteTimeUtc.ToString())
                            {
                                dbDoc.LocalCreated = lFile.CreationTimeUtc;
                                dbDoc.LocalModified = lFile.LastWriteTimeUtc;
                                dbDoc.LastChanged = DateTime.UtcNow;

                            }
                            dbDoc.IsLocalChecked = true;
                            dbDoc.IsFxChecked = true;

                            continue;
                        }

                        // The file is skipped and stays unchecked until the folder has a local id.
                        if (dbFolder.Id == Guid.Empty)
                        {
                            log.Debug("Folder ID ist leer");
                            continue;
                        }
                        // A folder without a remote id cannot receive an upload; DoFolderSync
                        // assigns FxFolderId, so the file is picked up on a later document sync.
                        if (dbFolder.FxFolderId == Guid.Empty)
                        {
                            log.Debug("Folder FxFolderId ist leer");
                            continue;
                        }

                        // Either missing id means the remote side has no copy of this document, so
                        // it is uploaded as a new one.
                        if (dbDoc.Id == Guid.Empty || dbDoc.FxDocId == Guid.Empty)
                        {
                            log.Debug("Dokument ID bzw. FxDocId ist leer. Neues dokument wird angelegt");

                            // Uploads into a read-only community folder are refused: the user gets
                            // a warning per file, and the file is skipped and left unchecked.
                            if (_foxWorkerGlobal.IsReadOnlyCommunityFolder(_foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(dbFolder.FxFolderId)))
                            {
                                log.Debug("Folder FxFolderId ist ein ReadOnlyCommunityFolder");
                                log.Error("Kann die Datei nicht hochladen: ReadOnlyFolder {item.FileName}");
                                DalsavelMsgDlg.ShowDALSAVELDlg(
                                    String.Format(DALSAVELLanguage.getString(@"TALMEVELWorkerLocalCommunityReadOnlyFileUpload"), lFile.FullName),
                                    GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                    DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);
                                continue;
                            }

                            // A fresh Document is filled from the listing. When the matched record
                            // already has a local Id, that Id and its timestamps are kept so the
                            // record's identity is preserved.
                            var newDoc = new Document();
                            if (dbDoc.Id == Guid.Empty)
                            {
                                newDoc.Id = Guid.NewGuid();
                                newDoc.Created = DateTime.UtcNow;
                                newDoc.LastChanged = newDoc.Created;
                            }
                            else
                            {
                                newDoc.Id = dbDoc.Id;
                                newDoc.Created = dbDoc.Created;
                                newDoc.LastChanged = dbDoc.LastChanged;
                            }

                            // Every field comes from the current file listing, and the remote
                            // folder id comes from the folder record resolved above.
                            newDoc.FileId = lFile.FileId;
                            newDoc.Name = lFile.FileName;
                            newDoc.Folder = lFile.Folder;
                            newDoc.Path = lFile.Path;
                            newDoc.FullName = lFile.FullName;
                            newDoc.LocalCreated = lFile.CreationTimeUtc;
                            newDoc.LocalModified = lFile.LastWriteTimeUtc;
                            newDoc.FxFolderId = dbFolder.FxFolderId;
                            newDoc.IsLocalChecked = true;

                            // Status text shown while the upload runs; it is cleared after the
                            // upload whether it succeeded or not.
                            _foxWorkerGlobal.AkutellerJob = String.Format(DALSAVELLanguage.getString("DALSAVELWorkerLocalAktuellerJobUpload"), lFile.FileName);

                            log.Debug("Start upload dokument " + newDoc.FullName);
                            // UploadDoc returns Guid.Empty on failure; the error is collected only
                            // when LastError is set, and the failure is logged in both cases.
                            if (_foxWorkerGlobal.FX.Doc.UploadDoc(newDoc, ErrorHandlingType.Local) == Guid.Empty)
                            {
                                if (_foxWorkerGlobal.FX.Doc.LastError != null)
                                {
                                    res.Add(_foxWorkerGlobal.FX.Doc.LastError);                                    
                                }
                                log.Warn("Dokumenten Updload fehlgeschlagen: " + newDoc.FullName + " ErrorMessage = " + (_foxWorkerGlobal.FX.Doc.LastError != null ? _foxWorkerGlobal.FX.Doc.LastError.Message : "##"));
                            }

                            // Cleared after the upload.
                            _foxWorkerGlobal.AkutellerJob = string.Empty;
                        }
                        else
                        {
                            // A differing full name means a rename, a move or both; each is
                            // checked on its own and sent to the remote side separately.
                            if (dbDoc.FullName != lFile.FullName)
                            {
                                if (dbDoc.Name != lFile.FileName)
                                {
                                    dbDoc.Name = lFile.FileName;
                                    dbDoc.FullName = lFile.FullName;
                                    log.Debug("Start Rename dokument mit FoxDocID= " + dbDoc.FxDocId.ToString() + " in " + lFile.FullName);
                                    // The remote rename receives only the bare file name, not a
                                    // path.
                                    _foxWorkerGlobal.FoxApi.RenameDocument(dbDoc.FxDocId, lFile.FileName);
                                }
                                if (dbDoc.Path != lFile.Path)
                                {
                                    // Old relative path, kept for the read-only warning text.
                                    var oldFolder = dbDoc.Path;

                                    dbDoc.Folder = lFile.Folder;
                                    dbDoc.Path = lFile.Path;
                                    dbDoc.FullName = lFile.FullName;
                                    log.Debug("Start Move dokument mit FoxDocID= " + dbDoc.FxDocId.ToString() + " in " + lFile.FullName);

                                    // Moving out of or into a read-only community folder is
                                    // reported to the user, naming the new location and the old
                                    // folder.
                                    if (_foxWorkerGlobal.IsReadOnlyCommunityFolder(_foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(dbFolder.FxFolderId)))
                                    {
                                        log.Debug("Folder FxFolderId ist ein ReadOnlyCommunityFolder");
                                        log.Error("Kann die Datei nicht verschieben: ReadOnlyFolder {item.FileName}");
                                        DalsavelMsgDlg.ShowDALSAVELDlg(
                                            String.Format(DALSAVELLanguage.getString(@"TALMEVELWorkerLocalCommunityReadOnlyFileMove"),
                                                lFile.Path + "\\" + lFile.FileName, oldFolder),
                                            GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                            DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);
                                    }

                                    // The document is moved to the remote folder of the file's new
                                    // local folder.
                                    _foxWorkerGlobal.FoxApi.MoveDocument(dbDoc.FxDocId, dbFolder.FxFolderId);
                                }

                                // After a rename or move, the remote modification time is fetched
                                // again; it is stored only when the details call answers with
                                // status 200.
                                var fxdDoc = _foxWorkerGlobal.FoxApi.GetDocumentDetails(dbDoc.FxDocId);
                                if (fxdDoc.Status == 200)
                                {
                                    dbDoc.FxModified = fxdDoc.Modified;
                                }
                                dbDoc.LastChanged = DateTime.UtcNow;
                            }
                            
                            // A stored write time that differs from the file's, compared at the
                            // precision of the default DateTime string, triggers a re-upload.
                            // Records with ErrorCode 1 skip the upload and are only marked
                            // checked.
                            if (dbDoc.LocalModified.Value.ToString() != lFile.LastWriteTimeUtc.ToString())
                            {
                                if (dbDoc.ErrorCode != 1)
                                {
                                    log.Debug("dbDoc.LocalModified= " + dbDoc.LocalModified.ToString() + " , item.LastWriteTimeUtc=" + lFile.LastWriteTimeUtc.ToString() + " Dokument " + dbDoc.FullName + " wird neu heruntergeladen");

                                    // The record is refreshed from the listing before the upload
                                    // so the remote copy and the stored timestamps describe the
                                    // same file state.
                                    dbDoc.FileId = lFile.FileId;
                                    dbDoc.Name = lFile.FileName;
                                    dbDoc.Folder = lFile.Folder;
                                    dbDoc.Path = lFile.Path;
                                    dbDoc.FullName = lFile.FullName;
                                    dbDoc.LocalCreated = lFile.CreationTimeUtc;
                                    dbDoc.LocalModified = lFile.LastWriteTimeUtc;

                                    // A successful upload skips the flag assignment below; a
                                    // failed one records the error and still marks the record
                                    // checked.
                                    if (_foxWorkerGlobal.FX.Doc.UploadDoc(dbDoc, ErrorHandlingType.Local) != Guid.Empty)
                                    {
                                        continue;
                                    }
                                    if (_foxWorkerGlobal.FX.Doc.LastError != null)
                                    {
                                        res.Add(_foxWorkerGlobal.FX.Doc.LastError);
                                    }
                                }
                            }
                            log.Debug("IsLocalChecked wird bei dem dokument " + dbDoc.FullName + " auf true gesetzt");
                            // Marks the record as confirmed by this local pass.
                            dbDoc.IsLocalChecked = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one file is logged and the loop moves on to the next file.
                        log.Error(String.Format(@"Local - DoDocumentSync: {0}", lFile.FullName), ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-file loop, such as errors from the listing or
                // the database load.
                log.Error(@"Local - DoDocumentSync. General Error occurred", ex);
            }
            finally
            {
                log.Debug("Commit DB nach dem lokalen Dokumentenupdate");
                // Runs on every exit, including the early returns for cancellation and the
                // empty-root dialog, so all record changes made so far are persisted.
                _foxWorkerGlobal.DB.Doc.CommitChanges();

                // Diagnostic only: counts documents confirmed remotely but not locally after this
                // pass, and logs the count without acting on it.
                var doc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.IsFxChecked).Where(xx => xx.IsLocalChecked == false).ToList();
                log.Warn(doc.Count.ToString() + " Dokumente mit IsFxChecked == true und xx.IsLocalChecked == false gefunden nach dem lokalen Dokumentenupdate");
            }
            // Reached only when the try block ends normally; the early returns inside it skip this
            // log line.
            log.Info(String.Format(@"doSync({0},{1}) --> Finish", syncFolder, subFolders.ToString()));
            return res;
        }

        /// <summary>
        /// Synchronises the local user folderstructe with the local database. ErrorSets for the sync Process will be also stored. The first path variable is used only to find the user root folder for the filepathes.
        /// when executed the dbfolder-datamodel get new states. Therefore must the DoDocumentSync execute before the DoFolderSync
        /// 
        /// # Used From: Worker.FullWorker/Working
        /// 
        /// ## Inputs: (localDataStorage.LastSelectedRootFolder, true)
        /// 
        /// ## Calls:
        /// 
        /// * <see cref="createLocalFolderList"/> For getting the localfolderlist
        /// * <see cref="getLocalDirectoryList(string,bool)"/>For getting the local directorylist 
        /// * <see cref="clsSQL.GetAllFolders"/>
        /// * <see cref="clsFolder.GetFolderFromFxFolder(Guid,bool)"/>
        /// * <see cref="clsFolder.CreateFolder(string)"/>
        /// * <see cref="clsFolder.RenameFolder(string)"/>
        /// * <see cref="GetFolderByPath"/>
        /// * <see cref="clsFolder.DeleteFolder(Guid)"/>
        /// * <see cref="clsFolder.ResolvePath(string)"/>
        /// * <see cref="clsFolder.GetFolderByFullname(string)"/>
        /// * <see cref="clsFolder.GetFolderDetails(Guid)"/>
        /// * <see cref="clsSQL.CommitChanges()"/>
        /// * <see cref="DalsavelMsgDlg.ShowDALSAVELDlg"/>When Syncronisation Problems occured.
        /// 
        /// ## Ausgettigte Rules;
        /// 
        /// * IsReadOnlyCommunityFolder
        /// </summary>
        /// <param name="syncFolder"></param>
        /// <param name="oldPath"></param>
        /// <param name="subFolders"></param>
        /// <returns>Errorliste</returns>
        /// <order>20</order>
        public List<SyncErrorWrapper> DoFolderSync(string syncFolder, string oldPath = "", bool subFolders = false)
        {
            var functionReturnValue = new List<SyncErrorWrapper>();
            // Set once a folder rename has been handled; later items that would need the old-path
            // handling in this same call are then skipped.
            var renamed = false;

            log.Info(String.Format("doFolderSync({0}, {1})", syncFolder , subFolders));
            try
            {
                // Resets the checked state before the existence test, so when syncFolder is
                // missing, the records in scope stay unchecked after the early return.
                _foxWorkerGlobal.DB.Fol.SetFolderUnchecked(false, true, syncFolder, subFolders);

                if (!Directory.Exists(syncFolder))
                {
                    return functionReturnValue;
                }

                // Create a Folderlist from Talmevel
                string localRootFolder;
                // The list is ordered by depth, so a parent folder is created on the remote side
                // before its children try to resolve it as their parent.
                var localDirectories = createLocalFolderList(syncFolder, subFolders, out localRootFolder);
                // The full remote tree is fetched once and searched in memory for each local
                // folder.
                var foxFolderTree = _foxWorkerGlobal.FoxApi.GetFolderTree("");
                var dbFolders = _foxWorkerGlobal.DB.Fol.GetAllFolders();

                foreach (var localDir in localDirectories)
                {
                    try
                    {
                        log.Debug("Local - DoFolderSync: " + localDir.FullName);
                        // Checked before each folder; the finally block still commits what was
                        // done so far.
                        if (_foxWorkerGlobal.CancelSync)
                        {
                            log.Info("execute CancelSync");
                            return functionReturnValue;
                        }

                        // More than one record can share a path, compared case-insensitively; the
                        // extra ones are cleaned up further down.
                        var foldersToUpdate = dbFolders.Where(folder => folder.Path.Equals(localDir.Path, StringComparison.OrdinalIgnoreCase)).ToList();
                        if (foldersToUpdate.Any())
                        {
                            log.Debug("Folder " + localDir.Path + " ist in der loakalen Datenbank enthalten");
                            // Folders whose path starts with this prefix are only marked checked
                            // on both sides; no remote lookup is done for them.
                            if (localDir.Path.ToLower().StartsWith("meine provider"))
                            {
                                var folder = GetFolderByPath(dbFolders, localDir.Path);
                                log.Debug("IsLocalChecked wird bei dem Folder " + folder.FullName + " auf true gesetzt");
                                folder.IsLocalChecked = true;
                                folder.IsFxChecked = true;

                                _foxWorkerGlobal.DB.Fol.AddFolder(folder);
                            }
                            else
                            {
                                if (foldersToUpdate.Count <= 0) continue;

                                // The first matching record is treated as the main one.
                                var folder = foldersToUpdate[0];
                                folder.IsLocalChecked = true;

                                // The remote folder is found by the stored remote id first, then
                                // by relative path as a fallback.
                                var checkFolder = foxFolderTree.Items.FirstOrDefault(xx => xx.Id == folder.FxFolderId);

                                if (checkFolder == null)
                                {
                                    checkFolder = foxFolderTree.Items.FirstOrDefault(xx =>
                                        xx.Path.Equals(localDir.Path, StringComparison.OrdinalIgnoreCase));
                                }

                                // Not found remotely: the record stays marked as locally checked,
                                // but nothing else is updated.
                                if (checkFolder == null) continue;

                                folder.IsFav = checkFolder.IsFav;

                                log.Debug("Folder " + localDir.Path + " existiert online");
                                // The local record points at another remote id than the one found
                                // by path. Id, name, parent and creation time are then copied from
                                // the remote folder, converted through GetFolderFromFxFolder.
                                if (folder.FxFolderId != checkFolder.Id)
                                {
                                    log.Debug("Folder ID online!= FolderId offline beim " + localDir.Path);
                                    var newFolder = _foxWorkerGlobal.FoxApi.GetFolderDetails(checkFolder.Id);

                                    var updateFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(newFolder, true);

                                    folder.FxFolderId = updateFolder.FxFolderId;
                                    folder.Name = updateFolder.Name;
                                    folder.FxParentFolderId = updateFolder.FxParentFolderId;
                                    folder.FxCreated = updateFolder.FxCreated;

                                    log.Debug("IsLocalChecked wird bei dem Folder " + folder.FullName + " auf true gesetzt");
                                    folder.IsFxChecked = true;
                                    
                                    _foxWorkerGlobal.DB.Fol.AddFolder(folder);
                                }

                                // With duplicates, each record whose remote id is absent from the
                                // remote tree is deleted. The main record always holds an id from
                                // the tree at this point, either found by id or just copied from
                                // checkFolder, so it survives.
                                if (foldersToUpdate.Count <= 1) continue;

                                foreach (var folderToDelete in foldersToUpdate)
                                {
                                    if (foxFolderTree.Items.FirstOrDefault(xx => xx.Id == folderToDelete.FxFolderId) == null)
                                    {
                                        _foxWorkerGlobal.DB.Fol.DeleteFolder(folderToDelete.Id);
                                    }
                                }
                            }
                        }
                        else
                        {
                            log.Debug("Folder " + localDir.Path + " ist in der lokalen Datenbank NICHT enthalten");

                            // The folder has no record. If its path resolves remotely and the
                            // directory still exists, the remote folder is imported into the
                            // database and the loop continues; otherwise it is created below.
                            var checkFolder = _foxWorkerGlobal.FoxApi.ResolvePath(localDir.Path);
                            if (checkFolder.Status == 200)
                            {
                                log.Debug("Folder " + localDir.Path + " existiert online");
                                if (Directory.Exists(localDir.FullName))
                                {
                                    log.Debug("Folder " + localDir.Path + " existiert offline");
                                    var localFolder = new DirectoryInfo(localDir.FullName);

                                    var newFolder = _foxWorkerGlobal.FoxApi.GetFolderDetails(checkFolder.Id);

                                    if (newFolder != null)
                                    {
                                        if (newFolder.Id != Guid.Empty)
                                        {
                                            var dbFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(newFolder, true);

                                            // A record with the same remote id under another path
                                            // lends its local Id, so the import updates it instead
                                            // of adding a duplicate.
                                            var id = dbFolders.FirstOrDefault(xx => xx.FxFolderId == checkFolder.Id);

                                            if (id != null)
                                            {
                                                dbFolder.Id = id.Id;
                                            }

                                            log.Debug("IsLocalChecked wird bei dem Folder " + dbFolder.FullName + " auf true gesetzt");
                                            dbFolder.IsFxChecked = true;
                                            dbFolder.IsLocalChecked = true;
                                            dbFolder.LocalCreated = localFolder.CreationTimeUtc;
                                            // A newly imported folder gets its local creation time
                                            // as its modification time as well.
                                            dbFolder.LocalModified = dbFolder.LocalCreated;

                                            log.Debug("Folder " + localDir.Path + " wird in der DB gespeichert");
                                            _foxWorkerGlobal.DB.Fol.AddFolder(dbFolder);
                                        }
                                    }

                                    // Ends the handling of this folder whether or not the remote
                                    // details were usable.
                                    continue;
                                }
                            }

                            log.Debug("Neuen Folder " + localDir.Path + " erzeugen und füllen");
                            FxFolder fxOldFolder;
                            Folder folderToUpdate;
                            
                            // An empty oldPath means a brand-new folder. Otherwise this is the
                            // renamed folder: its record is found by the old full name and its
                            // remote folder by the old relative path.
                            if (String.IsNullOrWhiteSpace(oldPath))
                            {
                                folderToUpdate = new Folder
                                {
                                    Id = Guid.NewGuid(),
                                    Created = DateTime.UtcNow
                                };
                                folderToUpdate.LastChanged = folderToUpdate.Created;
                                folderToUpdate.Name = localDir.Name;
                                folderToUpdate.Path = localDir.Path;
                                folderToUpdate.FullName = localDir.FullName;
                                folderToUpdate.IsRoot = localDir.IsRoot;
                                folderToUpdate.DoSync = localDir.DoSync;
                                folderToUpdate.LocalCreated = localDir.CreationTimeUtc;
                                folderToUpdate.LocalModified = localDir.LastWriteTimeUtc;
                            }
                            else
                            {
                                // Only one renamed folder is handled per call.
                                if (renamed) continue;

                                // Derives the old relative path. Example: root "C:\Sync" (7
                                // characters) and oldPath "C:\Sync\A\B" (11 characters) give a
                                // start of 0 + 7 + 1 = 8 and a length of 3, so the substring is
                                // "A\B".
                                var rootfolderStartIndex = (oldPath.IndexOf(localRootFolder, StringComparison.Ordinal) + localRootFolder.Length+1);
                                var rootfolderLength = (oldPath.Length - rootfolderStartIndex);

                                fxOldFolder = foxFolderTree.Items.FirstOrDefault(xx => xx.Path.Equals(
                                            oldPath.Substring(rootfolderStartIndex,
                                            rootfolderLength),
                                        StringComparison.OrdinalIgnoreCase));

                                folderToUpdate = _foxWorkerGlobal.DB.Fol.GetFolderByFullname(oldPath);
                                // The renamed record keeps its remote id, and its local data is
                                // replaced by the new directory's values.
                                folderToUpdate.FxFolderId = fxOldFolder.Id;
                                folderToUpdate.LastChanged = DateTime.Now;
                                folderToUpdate.Name = localDir.Name;
                                folderToUpdate.Path = localDir.Path;
                                folderToUpdate.FullName = localDir.FullName;
                                folderToUpdate.IsRoot = localDir.IsRoot;
                                folderToUpdate.DoSync = localDir.DoSync;
                                folderToUpdate.LocalCreated = localDir.CreationTimeUtc;
                                folderToUpdate.LocalModified = localDir.LastWriteTimeUtc;
                            }

                            //Parent-ID ermitteln
                            var tmpName = folderToUpdate.Path.Split('\\');
                            if (tmpName.Length < 1)
                            {
                                continue;
                            }

                            // A single segment means the folder sits directly under the root: its
                            // parent is the remote root folder, and sync is always turned on.
                            if (tmpName.Length == 1)
                            {
                                //folder is a (sub) root folder
                                folderToUpdate.FxParentFolderId = _foxWorkerGlobal.FoxApi.GetRootFolder().Id;
                                log.Debug("Paren ID von dem Folder " + localDir.Path + "gesetzt auf " + folderToUpdate.FxParentFolderId.ToString());
                                folderToUpdate.DoSync = true;
                            }
                            else
                            {
                                //folder is a subfolder and a fx folder with id:parentId and parent path exists
                                var parentFolderPath = localDir.Path.Remove(localDir.Path.Length - localDir.Name.Length - 1);
                                var parentId = _foxWorkerGlobal.FoxApi.ResolvePath(parentFolderPath);

                                // A parent that cannot be resolved remotely gets a warning, and
                                // the child is skipped; the depth ordering normally has the parent
                                // created earlier in the same pass.
                                if (parentId.Status != 200)
                                {
                                    DalsavelMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg038Text"), parentFolderPath), "TALMEVEL.sync", DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);
                                    continue;
                                }

                                folderToUpdate.FxParentFolderId = parentId.Id;
                                log.Debug("Parent ID von dem Folder " + localDir.Path + "gesetzt auf " + folderToUpdate.FxParentFolderId.ToString());
                                // DoSync and SharedFrom are inherited from the parent's local
                                // record.
                                folderToUpdate.DoSync = _foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(folderToUpdate.FxParentFolderId).DoSync;
                                folderToUpdate.SharedFrom = _foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(folderToUpdate.FxParentFolderId).SharedFrom;
                            }

                            // Ordner ´Meine Provider´ im Stammverzeichnis vom clearbox doSync=false setzen ... ist obsolet bei linux clearbox
                            if (localDir.Path.ToLower().StartsWith("meine provider"))
                            {
                                folderToUpdate.DoSync = false;
                            }
                            else
                            {
                                // Folder out of SharedDir
                                var newFxGuid = Guid.Empty;
                                // A new folder inside a read-only community folder, or one that is
                                // itself read-only, is not created. newFxGuid stays empty, so the
                                // failure handling below also runs and saves the record with sync
                                // off.
                                if (string.IsNullOrWhiteSpace(oldPath))
                                {
                                    if (_foxWorkerGlobal.IsReadOnlyCommunityFolder(folderToUpdate) || _foxWorkerGlobal.IsReadOnlyCommunityFolder(_foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(folderToUpdate.FxParentFolderId)))
                                    { 
                                        folderToUpdate.DoSync = false;
                                        folderToUpdate.ErrorCode = 1;

                                        DalsavelMsgDlg.ShowDALSAVELDlg(
                                                String.Format(DALSAVELLanguage.getString(@"TALMEVELWorkerLocalCommunityReadOnly")),
                                                GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                                DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);
                                    }
                                    else
                                    {
                                        // Creates the folder under its remote parent; the returned
                                        // id becomes the record's remote id, and an empty id is
                                        // handled below.
                                        newFxGuid = _foxWorkerGlobal.FoxApi.CreateFolder(folderToUpdate.FxParentFolderId, localDir.Name);
                                    }
                                }
                                else if (folderToUpdate.FxFolderId == _foxWorkerGlobal.FoxApi.sharedRootFolderId
                                    || _foxWorkerGlobal.IsReadOnlyCommunityFolder(folderToUpdate))
                                {
                                    DalsavelMsgDlg.ShowDALSAVELDlg(
                                        DALSAVELLanguage.getString(@"DALSAVELWorkCommunityFolderRenameDlg"),
                                        GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                        DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);

                                    newFxGuid = _foxWorkerGlobal.FoxApi.sharedRootFolderId;
                                    try
                                    {
                                        Directory.Move(localDir.FullName, oldPath);//zurückbenennen
                                        newFxGuid = _foxWorkerGlobal.FoxApi.sharedRootFolderId;
                                    }
                                    catch (Exception)
                                    {
                                        RenameSubFoldersAndFiles(oldPath, localDir.FullName,
                                        dbFolders.Where(dbFolder => dbFolder.FullName.StartsWith(oldPath)));
                                    }
                                    renamed = true;
                                }
                                else if(folderToUpdate.FxFolderId != _foxWorkerGlobal.FoxApi.sharedRootFolderId)
                                {
                                    // Only results 0 and 2 are handled. With 0, the stored paths
                                    // of descendants are rewritten; with 2, the directory is moved
                                    // back, falling back to the path rewrite. Any other result
                                    // leaves newFxGuid empty.
                                    var dResult = _foxWorkerGlobal.FoxApi.RenameFolder(folderToUpdate.FxFolderId, folderToUpdate.Name);

                                    if (dResult == 0)
                                    {
                                        RenameSubFoldersAndFiles(oldPath, localDir.FullName,
                                        dbFolders.Where(x => x.FullName.StartsWith(oldPath)));
                                        newFxGuid = folderToUpdate.FxFolderId;
                                        renamed = true;
                                    }
                                    else if (dResult == 2)
                                    {
                                        newFxGuid = folderToUpdate.FxFolderId;
                                        try
                                        {
                                            Directory.Move(localDir.FullName, oldPath);//zurückbenennen
                                            newFxGuid = folderToUpdate.FxFolderId;
                                        }
                                        catch (Exception)
                                        {
                                            RenameSubFoldersAndFiles(oldPath, localDir.FullName,
                                            dbFolders.Where(x => x.FullName.StartsWith(oldPath)));
                                        }
                                        renamed = true;
                                    }
                                }

                                // No remote id: the user is warned, and the record is saved with
                                // sync off and marked checked so that it is not retried in this
                                // pass.
                                if (newFxGuid == Guid.Empty)
                                {
                                    DalsavelMsgDlg.ShowDALSAVELDlg(String.Format(
                                        DALSAVELLanguage.getString("DALSAVELCapiMsgDlg039Text"),
                                        localDir.Name), "TALMEVEL.sync", DalsavelMsgDlg.DALSAVELButtons.OK, DalsavelMsgDlg.DALSAVELIcon.Warning);
                                    folderToUpdate.DoSync = false;
                                    folderToUpdate.IsLocalChecked = true;
                                    _foxWorkerGlobal.DB.Fol.AddFolder(folderToUpdate);
                                    continue;
                                }

                                folderToUpdate.FxFolderId = newFxGuid;

                                // The variable is reused to hold the details of the folder's
                                // current remote id; the metadata is copied only on status 200.
                                fxOldFolder = _foxWorkerGlobal.FoxApi.GetFolderDetails(folderToUpdate.FxFolderId);
                                if (fxOldFolder.Status == 200)
                                {
                                    folderToUpdate.FxCreated = fxOldFolder.Created;
                                    folderToUpdate.FxModified = fxOldFolder.Modified;
                                    folderToUpdate.IsFav = fxOldFolder.IsFav;
                                }
                            }

                            // Both flags are set so the record counts as confirmed locally and
                            // remotely after this pass.
                            folderToUpdate.IsLocalChecked = true;
                            log.Debug("IsLocalChecked wird bei dem Folder " + folderToUpdate.FullName + " auf true gesetzt");
                            folderToUpdate.IsFxChecked = true;

                            _foxWorkerGlobal.DB.Fol.AddFolder(folderToUpdate);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one folder is logged, and the loop goes on with the next
                        // one.
                        log.Error(@"Local - DoDocumentSync. Fails to synchronize folder " + localDir.FullName, ex);
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error(@"Local - DoDocumentSync. General Error occurred: ", ex);
            }
            finally
            {
                log.Debug("Commit DB nach dem lokalen Folderupdate");
                // Runs on every exit, including cancellation and the missing-folder return, so the
                // folder changes made so far are persisted.
                _foxWorkerGlobal.DB.Fol.CommitChanges();

                // Diagnostic only: counts folders confirmed remotely but not locally, and logs
                // that count.
                var folder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().Where(xx => xx.IsFxChecked).Where(xx => xx.IsLocalChecked == false).ToList();
                log.Warn(folder.Count.ToString() + " Folders mit IsFxChecked == true und xx.IsLocalChecked == false gefunden nach dem lokalen Folderupdate");
            }

            log.Info("doFolderSync() --> Finish");
            return functionReturnValue;
        }

        /// <summary>
        /// Creaetes the local Folderlist as works arround for the broken folder.getdirectories.
        /// </summary>
        /// <param name="syncFolder"></param>
        /// <param name="subFolders"></param>
        /// <param name="localRootFolder"></param>
        /// <returns></returns>
        /// <order>10</order>
        private IEnumerable<DirArrayItem> createLocalFolderList(string syncFolder, bool subFolders, out string localRootFolder)
        {
            // Create a Folderlist 
            var localDirs = new List<DirArrayItem>();
            // The out parameter gives the caller the root folder for its own relative-path
            // calculations.
            localRootFolder = _foxWorkerGlobal.RootFolder;

            // getLocalDirectoryList returns only descendants, so a subfolder sync adds the sync
            // folder itself first. In a full-root sync the root has no entry.
            if (localRootFolder != syncFolder)
            {
                //Root Item into list
                localDirs.Add(new DirArrayItem(syncFolder, localRootFolder));
            }

            log.Info("getLocalDirectoryList");
            var localFolders = getLocalDirectoryList(syncFolder, subFolders);
            log.Info("getLocalDirectoryList() --> Return: Directory Anzahl = " + localFolders.Count().ToString());

            // Sorts the descendants by their number of path segments, "A" (1) before "A\B" (2).
            // OrderBy is stable, so folders at equal depth keep their listing order, and the sync
            // folder item stays first.
            localDirs.AddRange(localFolders.OrderBy(xx => xx.Path.Split("\\"[0]).Length).ToList());

            return localDirs;
        }

        /// <summary>
        /// When all documents and files will be moved arround then it is not possible to use the Directyory.move(). 
        /// ;Thefore a recursiv move of all files and directories will be performed.
        /// The Path and name of the new folder already exist with the param newFullName so only the olefullName should be replaced with the new Fullname
        /// </summary>
        /// <param name="oldFullName"></param>
        /// <param name="newFullName"></param>
        /// <param name="allDbFolder"></param>
        /// <order>10</order>
        private void RenameSubFoldersAndFiles(string oldFullName, string newFullName, IEnumerable<Folder> allDbFolder)
        {
            var lokalRootFolder = _foxWorkerGlobal.RootFolder;
            // Both full names are reduced to paths relative to the root folder, with the same
            // arithmetic as in DoFolderSync. With root "C:\Sync", "C:\Sync\Old" becomes "Old".
            var rootfolderStartIndex = (oldFullName.IndexOf(lokalRootFolder, StringComparison.Ordinal) + lokalRootFolder.Length) + 1;
            var rootfolderLength = (oldFullName.Length - rootfolderStartIndex);
            var oldPath = oldFullName.Substring(rootfolderStartIndex, rootfolderLength);

            rootfolderStartIndex = (newFullName.IndexOf(lokalRootFolder, StringComparison.Ordinal) + lokalRootFolder.Length) + 1;
            rootfolderLength = (newFullName.Length - rootfolderStartIndex);
            var newPath = newFullName.Substring(rootfolderStartIndex, rootfolderLength);

            #region DoFolderSync

            try
            {
                foreach (var aFolder in allDbFolder)
                {

                    // Matches the folder itself or a descendant. Adding the separator keeps
                    // "C:\Sync\A" from matching "C:\Sync\AB".
                    if (aFolder.FullName.Equals(oldFullName) ||
                        aFolder.FullName.StartsWith(oldFullName + "\\"))
                    {
                        // The record whose path equals the old relative path gets the new name;
                        // descendants get the old relative path replaced in their Path.
                        if (aFolder.Path.Equals(oldPath))
                        {
                            aFolder.Name = Path.GetFileName(newPath);
                        }
                        else
                        {
                            aFolder.Path = aFolder.Path.Replace(oldPath, newPath);
                        }
                        // FullName is rebuilt from the root folder and the updated Path.
                        aFolder.FullName = Path.Combine(_foxWorkerGlobal.RootFolder, aFolder.Path);
                    }
                }


            }
            catch (Exception ex)
            {
                log.Error("Exception occurred in DoFolderSync.RenameSubFoldersAndFiles for new Folder" + newFullName + " and old folder " + oldFullName, ex);
            }
            finally
            {
                // The folder changes are committed even when the loop throws partway through.
                _foxWorkerGlobal.DB.Fol.CommitChanges();
            }
            #endregion
            #region DoDocumentSync

            try
            {
                // Every document in the database is scanned, not only those under the renamed
                // folder.
                foreach (var aFold in _foxWorkerGlobal.DB.Doc.GetAllDocuments())
                {

                    // Document full names carry LongPathPrefix, as built in getLocalFileList, so
                    // the descendant test prepends it.
                    if (aFold.FullName.Equals(oldFullName) || aFold.FullName.StartsWith(Helpers.LongPathPrefix + oldFullName + "\\"))
                    {
                        // The Folder field changes only for documents directly inside the renamed
                        // folder, whose folder name equals the old last segment.
                        if (aFold.Folder.Equals(Path.GetFileName(oldPath)))
                        {
                            aFold.Folder = Path.GetFileName(newPath);
                        }
                        aFold.Path = aFold.Path.Replace(oldPath, newPath);
                        // Rebuilds the full name as LongPathPrefix plus root, the updated relative
                        // path and the unchanged file name.
                        aFold.FullName = Path.Combine(Helpers.LongPathPrefix + _foxWorkerGlobal.RootFolder, aFold.Path, aFold.Name);

                    }

                }

            }
            catch (Exception ex)
            {
                log.Error("Exception occurred in DoFolderSync.RenameSubFoldersAndFiles for new Folder" + newFullName + " and old folder " + oldFullName, ex);
            }
            finally
            {
                // The document changes are committed separately from the folder changes, again
                // even after a failure.
                _foxWorkerGlobal.DB.Doc.CommitChanges();
            }
            #endregion

        }

        /// <summary>
        /// Gets the folder by path.
        /// puach path in the list and return the first Folder where path is equal
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        /// <order>20</order>
        private Folder GetFolderByPath(IEnumerable<Folder> allDbFolders, string path)
        {
            Folder folder = null;
            try
            {
                // A blank path selects the first root record; any other path needs an exact,
                // case-sensitive match. A new, empty Folder is returned when nothing matches, so
                // the result is not null.
                folder = string.IsNullOrEmpty(path) || string.IsNullOrWhiteSpace(path)
                            ? (allDbFolders.FirstOrDefault(xx => xx.IsRoot) ?? new Folder())
                            : (allDbFolders.FirstOrDefault(xx => xx.Path == path) ?? new Folder());
            }
            catch (Exception ex)
            {
                log.Error("TALMEVEL.Worker.Local  Error in GetFolderByPath", ex);
            }
            log.Info("getFolderByPath(path = " + path + ") --> Return: folder.Id = " + folder.Id.ToString());
            return folder;
        }

        /// <summary>
        /// Getlocal file list as a workaround after fail with folder.getfiles because the list is not complete
        /// 
        /// ## Inputs: (localDataStorage.LastSelectedRootFolder, true)
        /// </summary>
        /// <param name="Root">The root.</param>
        /// <param name="rootFolder">local root folder</param>
        /// <param name="SubFolders">if set to <c>true</c> [sub folders].</param>
        /// <returns></returns>
        /// <order>10</order>
        private List<FileArrayItem> getLocalFileList(string Root, string rootFolder, bool SubFolders = false)
        {
            log.Info("getLocalFileList()");

            // Cancellation is checked before each file and directory; a check that fires returns
            // an empty list instead of the items gathered so far.
            if (_foxWorkerGlobal.CancelSync)
            {
                log.Warn("CancelSync ausführen");
                return new List<FileArrayItem>();
            }

            var filelist = new List<FileArrayItem>();
            if (!Directory.Exists(Root))
            {
                return filelist;
            }
            // Only the direct entries of Root; subdirectories are walked by recursion below.
            string[] files = Directory.GetFiles(Root);
            string[] dirs = Directory.GetDirectories(Root);

            //Adding Files:
            for (int i = 0; i < files.Length; i++)
            {
                if (_foxWorkerGlobal.CancelSync)
                {
                    log.Warn("CancelSync ausführen");
                    return new List<FileArrayItem>();
                }
                try
                {
                    //files should have path with network path syntax
                    var fd = new FileArrayItem(Helpers.LongPathPrefix + files[i], Helpers.LongPathPrefix + rootFolder);
                    // Helper files and folders, as judged by the global worker, are left out of
                    // the listing.
                    if (!_foxWorkerGlobal.GetIsHelperDirOrFile(fd.FullName))
                    {
                        filelist.Add(fd);
                        log.Debug(String.Format("getLocalFileList: Add Datei --> '{0}' - '{1}'", fd.FileName ,files[i] ));
                    }                    
                }
                catch (Exception ex)
                {
                    // A file that fails is logged and left out of the listing; the walk continues.
                    log.Error(ex.Message);
                }
            }
            //Crawling the folders:
            if (SubFolders)
            {
                // Each non-helper subdirectory is walked with the same root, so all paths stay
                // relative to the sync root.
                for (int i = 0; i < dirs.Length; i++)
                {
                    if (_foxWorkerGlobal.CancelSync)
                    {
                        log.Warn("CancelSync ausführen");
                        return new List<FileArrayItem>();
                    }
                    try
                    {
                        //Case sharedFolder dir
                        if (!_foxWorkerGlobal.GetIsHelperDirOrFile(dirs[i]))
                        {
                            filelist.AddRange(getLocalFileList(dirs[i], rootFolder, SubFolders));
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message);
                    }
                }
            }
            // The logged count includes the files from all recursion levels below Root.
            log.Info("getLocalFileList() --> Return: Datei Anzahl = " + filelist.Count().ToString());
            return filelist;
        }

        /// <summary>
        /// Creates a local list of directories.
        /// 
        /// Another work around for the obscure behaviour of fdirectory.getdirs
        /// Searchpattern: "*": Returns all files and folders not empty 
        /// "": Returns only files but empty folders are not listed. 
        /// The same behaviour for subdirectories should then also avaible
        /// </summary>
        /// <param name="Root">The root.</param>
        /// <param name="SubFolders">if set to <c>true</c> [sub folders].</param>
        /// <returns>
        /// 
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        /// <order>20</order>
        private List<DirArrayItem> getLocalDirectoryList(string Root, bool SubFolders = false)
        {
            var filelist = new List<DirArrayItem>();
            try
            {
                // Throws when Root does not exist; DoFolderSync tests that before it builds the
                // list.
                string[] dirs = Directory.GetDirectories(Root);
                for (int i = 0; i < dirs.Count(); i++)
                {
                    // The path is made relative to the global root, not to Root, so recursive
                    // calls produce consistent relative paths.
                    var fd = new DirArrayItem(dirs[i], _foxWorkerGlobal.RootFolder);
                    if (!_foxWorkerGlobal.GetIsHelperDirOrFile(fd.FullName))
                    {
                        filelist.Add(fd);
                    }
                }
                // Direct children are added first and their subtrees after, so the result is not
                // in depth order; createLocalFolderList sorts it.
                if (SubFolders)
                {
                    for (int i = 0; i < dirs.Count(); i++)
                        if (!_foxWorkerGlobal.GetIsHelperDirOrFile(dirs[i]))
                        {
                            filelist.AddRange(getLocalDirectoryList(dirs[i], SubFolders));
                        }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return filelist;
        }

        /// <summary>
        /// Snapshot of one file, taken at construction. When the file is gone at that moment, all
        /// properties stay unset.
        /// </summary>
        public class FileArrayItem
        {
            public string FullName { get; set; }
            public string FileName { get; set; }
            /// <summary>
            /// Identity of the file on disk, used by DoDocumentSync as the first matching key
            /// before the full name.
            /// </summary>
            public string FileId { get; set; }
            public string Folder { get; set; }
            public string Path { get; set; }
            public DateTime CreationTimeUtc { get; set; }
            public DateTime LastWriteTimeUtc { get; set; }
            public string FileHash { get; set; }

            /// <summary>
            /// 
            /// </summary>
            public FileArrayItem()
            {

            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="fullName"></param>
            /// <param name="rootFolder"></param>
            public FileArrayItem(string fullName, string rootFolder)
            {
                //The path has to be normalized else some files will be named different from their db entrys
                fullName = System.IO.Path.GetFullPath(fullName);

                //When reading temp hyperlink files will be throw exceptions
                if (File.Exists(fullName))
                {
                    var fi = new FileInfo(fullName);
                    var name = fi.Name;
                    // The file id from FileInfoHelper is stored as a string, so it can be compared
                    // directly with the record's FileId.
                    var id = new FileInfoHelper().GetFileID_KERNEL32(fullName).ToString();

                    FullName = fullName;
                    FileName = name;
                    FileId = id;
                    Folder = fi.Directory.Name;
                    // Removes the root folder and normalizes the separators. Example: root
                    // "\\?\C:\Sync" and directory "\\?\C:\Sync\A\B" give "\A\B", which becomes
                    // "A\B" after the next line. A file directly in the root gets an empty Path.
                    Path = fi.DirectoryName.Replace(rootFolder, "").Replace('/', '\\');
                    if (Path.StartsWith("\\")) Path = Path.Remove(0, 1);
                    CreationTimeUtc = fi.CreationTimeUtc; 
                    LastWriteTimeUtc = fi.LastWriteTimeUtc;
                }
            }
        }

        /// <summary>
        /// Snapshot of one directory, with its path relative to the sync root, as compared against
        /// Folder.Path in DoFolderSync.
        /// </summary>
        public class DirArrayItem
        {
            public string Name { get; set; }
            public string Path { get; set; }
            public string FullName { get; set; }
            public bool IsRoot { get; set; }
            public bool DoSync { get; set; }
            public string Shared { get; set; }
            public DateTime CreationTimeUtc { get; set; }
            public DateTime LastWriteTimeUtc { get; set; }

            public DirArrayItem()
            {
            }

            public DirArrayItem(string fullName, string rootFolder)
            {
                var dir = new DirectoryInfo(fullName);

                Name = dir.Name;
                // Cuts the root off by length, so fullName has to start with the root. Example:
                // root "C:\Sync" and "C:\Sync\A\B" give "\A\B", trimmed to "A\B"; the root itself
                // gives an empty path.
                Path = fullName.Substring(rootFolder.Length).Replace('/', '\\');
                Path = Path.TrimStart('\\');
                FullName = fullName;
                // The item is the root when its full name equals the root folder, compared
                // case-insensitively.
                IsRoot = ((fullName.ToLower() == rootFolder.ToLower()) ? true : false);
                // Starts with sync on; DoFolderSync may later turn it off, based on the parent
                // folder or the path prefix.
                DoSync = true;
                CreationTimeUtc = dir.CreationTimeUtc;
                LastWriteTimeUtc = dir.LastWriteTimeUtc;
            }
        }
        #endregion
    }
}
