/*
 * Reconciles a remote folder tree and document list with locally stored folder and document
 * records and with the files under RootFolder. Folder sync fetches the tree through FoxApi,
 * matches each remote folder to records by FxFolderId and then by case-insensitive Path, and
 * creates, relinks, deletes or renames records and directories. Document sync keeps only remote
 * documents whose folder record has DoSync set, then downloads new ones, downloads new versions,
 * moves renamed files or updates modified times. Both rely on the shared CancelSync flag and
 * commit their changes in finally blocks. Running folder sync first lets documents in newly added
 * folders pass the DoSync filter.
 */
using TALMEVEL.CAPI.ErrorHandling;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.GUI.MsgDlg;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALMEVEL.Worker.Cloud
{
    /// <summary>
    /// Public entry points only forward to private workers; every external effect goes through the
    /// single injected collaborator.
    /// </summary>
    public class clsMain : IclsMain
    {
        #region Private Member

        /// <summary>
        /// Logger keyed by this class's type, resolved through reflection when the field is
        /// initialised.
        /// </summary>
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Supplies RootFolder, the CancelSync flag, AkutellerJob, FoxApi and the record and
        /// conversion helpers reached through it; all state shared between the sync steps lives
        /// here.
        /// </summary>
        private Worker.Global.IclsMain _foxWorkerGlobal;

        #endregion

        #region Public
        /// <summary>
        /// Only stores the collaborator; no sync work happens until DoDocumentSync or DoFolderSync
        /// is called.
        /// </summary>
        public clsMain(Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        /// <summary>
        /// Returns the LastError values collected from failed downloads; the list is empty when
        /// nothing failed, when there was nothing to sync or when CancelSync stopped the run.
        /// </summary>
        public List<SyncErrorWrapper> DoDocumentSync()
        {
            return doDocumentSync();
        }

        /// <summary>
        /// In the code shown, doFolderSync never adds to its list, so folder failures appear only
        /// in the log.
        /// </summary>
        public List<SyncErrorWrapper> DoFolderSync()
        {
            return doFolderSync();
        }

        #endregion

        #region Private
        /// <summary>
        /// Walks the filtered remote document list, matches each item to a record by FxDocId, and
        /// picks one of four branches: file in use, new document, both sides changed, or name, path
        /// or version changed. A matching record with no such change only gets its modified time
        /// updated. Errors for one item are logged and the loop moves on.
        /// </summary>
        private List<SyncErrorWrapper> doDocumentSync()
        {
            // Collects only failed-download errors; it is returned even when an exception ends the
            // run early.
            var errorList = new List<SyncErrorWrapper>();

            log.Info("doDocumentSync()");
            try
            {
                // getDocumentList rethrows its exceptions, so an API failure lands in the outer
                // catch, is logged, and the finally block still commits.
                var fxDocumentList = this.getDocumentList();
                // Treats a null result as empty, so both cases return before any record is marked
                // unchecked.
                if (fxDocumentList == null)
                {
                    fxDocumentList = new List<FxDocument>();
                }
                if (fxDocumentList.Count() ==0)
                {
                    return errorList;
                }
                //Alle Document in lokaler DB als Unchecked setzen
                _foxWorkerGlobal.DB.Doc.SetDocumentUnchecked(true, false, string.Empty, false);
                // Snapshot taken after SetDocumentUnchecked. Several branches below only set flags
                // on these objects without calling AddDocument; the only later call on them is
                // CommitChanges in finally.
                var dbDocumentList = _foxWorkerGlobal.DB.Doc.GetAllDocuments();
                int progressStep = 0;
                int progressSum = 24820;
                // Each remote item is handled on its own; the inner try keeps one failing document
                // from stopping the rest.
                foreach (var item in fxDocumentList)
                {
                    if (progressStep == progressSum)
                    {
                        progressStep = progressSum;
                    }
                    progressStep = progressStep + 1;

                    Document dbDocument = null;
                    try
                    {
                        log.Debug(string.Format("Cloud - DoDocumentSync: {0}", Path.Combine(_foxWorkerGlobal.RootFolder, item.FolderPath)));
                        // Checked before each item. Returning here still runs the outer finally,
                        // so changes from items already processed are committed.
                        if (_foxWorkerGlobal.CancelSync == true)
                        {
                            log.Info("CancelSync ausführen!");
                            return errorList;
                        }
                        // Example: RootFolder "C:\Sync", FolderPath "..\Other", Name "a.txt"
                        // resolves to "C:\Other\a.txt", which does not start with "C:\Sync\", so
                        // the item is logged and skipped and its record stays unchecked.
                        if (!isInsideRootFolder(Path.Combine(_foxWorkerGlobal.RootFolder, item.FolderPath, item.Name)))
                        {
                            log.Error(string.Format("Cloud - DoDocumentSync. Document path lies outside of the local root folder: {0}", Path.Combine(item.FolderPath ?? string.Empty, item.Name ?? string.Empty)));
                            continue;
                        }
                        // Helpers.LongPathPrefix is prepended to the folder part before the name
                        // is appended; this prefixed path is used only for the File.Exists and
                        // in-use checks just below.
                        var docFullPath = Path.Combine(_foxWorkerGlobal.RootFolder, item.FolderPath);
                        docFullPath = Path.Combine(Helpers.LongPathPrefix + docFullPath, item.Name);
                        // If several records share one FxDocId, only the first one found is used.
                        dbDocument = dbDocumentList.FirstOrDefault(xx => xx.FxDocId.Equals(item.Id));
                        // When the file exists, CheckIsFileInUse returns true and a record exists,
                        // no download is attempted; the record is only marked as seen on both
                        // sides and passed to AddDocument.
                        if (File.Exists(docFullPath) == true && _foxWorkerGlobal.CheckIsFileInUse(docFullPath) == true && dbDocument != null && dbDocument.Id != Guid.Empty)
                        {
                            dbDocument.IsFxChecked = true;
                            dbDocument.IsLocalChecked = true;
                            _foxWorkerGlobal.DB.Doc.AddDocument(dbDocument);
                            continue;
                        }
                        else if (dbDocument == null || dbDocument.Id == Guid.Empty)
                        {
                            var newDocument = _foxWorkerGlobal.FX.Doc.GetDocumentFromFxDocument(item);

                            // AkutellerJob shows the localised job text with the document name
                            // while the download runs and is cleared right after it.
                            _foxWorkerGlobal.AkutellerJob = string.Format(DALSAVELLanguage.getString("DALSAVELWorkerCloudAktuellerJobDownload"), item.Name);
                            if (_foxWorkerGlobal.FX.Doc.DownloadDoc(newDocument, -1) == false)
                            {
                                if (_foxWorkerGlobal.FX.Doc.LastError != null)
                                {
                                    errorList.Add(_foxWorkerGlobal.FX.Doc.LastError);
                                }
                            }
                            _foxWorkerGlobal.AkutellerJob = string.Empty;
                        }
                        else
                        {
                            // From here on the record's stored FullName is used, not the prefixed
                            // path built above. A file in use is marked as seen and skipped.
                            if (File.Exists(dbDocument.FullName) == true && _foxWorkerGlobal.CheckIsFileInUse(dbDocument.FullName) == true)
                            {
                                dbDocument.IsFxChecked = true;
                                dbDocument.IsLocalChecked = true;
                                continue;
                            }
                            // FileInfo for the stored path. Its LastWriteTimeUtc is compared in
                            // the conflict check below and, in the final branch, its LastWriteTime
                            // is set.
                            var docInfo = new FileInfo(dbDocument.FullName);

                            //Wenn File Modified auf nicht Fox UTCTime setzen
                            if (dbDocument.LocalModified != null && dbDocument.FxModified != null && dbDocument.LocalModified.ToString() != docInfo.LastWriteTimeUtc.ToString()
                                && item.Modified.ToString() != dbDocument.FxModified.ToString())
                            {
                                // Both sides changed since the last sync: the file's write time
                                // differs from LocalModified and the remote Modified differs from
                                // FxModified. The record gets ErrorCode 1 and is not downloaded.
                                // Both comparisons use ToString, so they match at the precision of
                                // the default date format. If LocalModified or FxModified is null,
                                // this check is skipped.
                                dbDocument.IsFxChecked = true;
                                dbDocument.IsLocalChecked = true;
                                dbDocument.ErrorCode = 1;
                                continue;
                            }

                            // Any change of name, folder path or version takes this branch;
                            // otherwise only the modified time is handled.
                            if (item.Name != dbDocument.Name || item.FolderPath != dbDocument.Path || item.Version != dbDocument.FxVersion)
                            {
                                // Old values are captured before newDocument is built so that the
                                // old file can still be found for deletion or moving.
                                var oldName = dbDocument.Name;
                                var oldPath = dbDocument.Path;
                                var oldFullName = dbDocument.FullName;
                                var newDocument = _foxWorkerGlobal.FX.Doc.GetDocumentFromFxDocument(item);
                                // A version change always means a fresh download, even when the
                                // name or path changed as well.
                                if (dbDocument.FxVersion != item.Version)
                                {
                                    //Lokale Datei auf neue Version aktuallisieren
                                    newDocument.Id = dbDocument.Id;
                                    // Copying Id and Created makes the download and the later
                                    // AddDocument keep the existing record instead of creating a
                                    // second one.
                                    newDocument.Created = dbDocument.Created;
                                    newDocument.IsLocalChecked = true;
                                    newDocument.IsFxChecked = true;
                                    // On failure the error is recorded and the old file and record
                                    // are left as they were.
                                    if (_foxWorkerGlobal.FX.Doc.DownloadDoc(newDocument, -1) == false)
                                    {
                                        if (_foxWorkerGlobal.FX.Doc.LastError != null)
                                        {
                                            errorList.Add(_foxWorkerGlobal.FX.Doc.LastError);
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        // The old file is deleted only when the name or folder
                                        // changed; with only a version change, oldFullName is not
                                        // deleted.
                                        if (item.Name != oldName || item.FolderPath != oldPath)
                                        {
                                            //Wenn alte lokale Datei noch vorhanden, dann löschen. (d.h. anderer Name oder anderen Ort -> muss geloescht werden)
                                            if (File.Exists(oldFullName) == true)
                                            {
                                                File.Delete(oldFullName);
                                            }
                                        }
                                        //Document für lokale Datenbank und lokale Datei Pflegen.
                                        docInfo = new FileInfo(newDocument.FullName);
                                        // Refreshes local metadata from the downloaded file:
                                        // FileId from GetFileID_KERNEL32, UTC creation and write
                                        // times, and LastChanged set to the current UTC time.
                                        var fInfoH = new FileInfoHelper();
                                        newDocument.Id = dbDocument.Id;
                                        newDocument.Created = dbDocument.Created;
                                        newDocument.FileId = fInfoH.GetFileID_KERNEL32(newDocument.FullName).ToString();
                                        newDocument.LocalCreated = docInfo.CreationTimeUtc;
                                        newDocument.LocalModified = docInfo.LastWriteTimeUtc;
                                        newDocument.LastChanged = DateTime.UtcNow;
                                        _foxWorkerGlobal.DB.Doc.AddDocument(newDocument);
                                    }
                                    // Skips the rename branch; this item is finished.
                                    continue;
                                }
                                else
                                {
                                    //Lokale Datei auf neue Namen/Ort aktuallisieren
                                    if (item.Name != dbDocument.Name || item.FolderPath != dbDocument.Path)
                                    {
                                        // If the target name is already taken, GetUniqueFileName
                                        // picks another name. The last '\'-separated segment
                                        // becomes Name, for example "C:\Sync\A\b (2).txt" gives "b
                                        // (2).txt". The remote document is renamed to match, and
                                        // newDocument is rebuilt from the refetched details only
                                        // when the details call returns status 200.
                                        if (File.Exists(newDocument.FullName) == true && File.Exists(newDocument.FullName) == true)
                                        {
                                            newDocument.FullName = _foxWorkerGlobal.GetUniqueFileName(newDocument.FullName);
                                            var nnn = newDocument.FullName.Split('\\');
                                            newDocument.Name = nnn[nnn.Count() - 1];

                                            //Cloud Dokument umbenennen / oder was noch schlimmer ist nicht uebergeben kann, da FxVersion von Cloud gleich zu lokale Datei ist.
                                            _foxWorkerGlobal.FoxApi.RenameDocument(newDocument.FxDocId, newDocument.Name);
                                            var test = _foxWorkerGlobal.FoxApi.GetDocumentDetails(newDocument.FxDocId);
                                            if (test.Status == 200)
                                            {
                                                newDocument = _foxWorkerGlobal.FX.Doc.GetDocumentFromFxDocument(test);
                                            }
                                        }
                                        // The target may differ from the remote item's path after
                                        // renaming, so it is checked again. Outside the root, only
                                        // IsFxChecked is set and no file is moved.
                                        if (!isInsideRootFolder(newDocument.FullName))
                                        {
                                            log.Error(string.Format("Cloud - DoDocumentSync. Document path lies outside of the local root folder: {0}", newDocument.FullName));
                                            dbDocument.IsFxChecked = true;
                                            continue;
                                        }
                                        // The target directory comes from the remote item's
                                        // FolderPath. It is created when missing, and a folder
                                        // record is added only if the remote folder details come
                                        // back with a non-empty Id.
                                        var newPath = Path.Combine(_foxWorkerGlobal.RootFolder, item.FolderPath);
                                        if (!Directory.Exists(newPath))
                                        {
                                            //lokaler Pfad erstellen
                                            Directory.CreateDirectory(newPath);

                                            if (Directory.Exists(newPath))
                                            {
                                                //Neue lokale Ordner-Informationen ermitteln
                                                var di = new DirectoryInfo(newPath);

                                                //Die aktuallisierten Ordner-Informationen (local etc.) speichern
                                                var newFolder = _foxWorkerGlobal.FoxApi.GetFolderDetails(item.FolderId);
                                                if (newFolder != null && newFolder.Id != Guid.Empty)
                                                {
                                                    var fol = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(newFolder, true);
                                                    fol.IsFxChecked = true;
                                                    fol.IsLocalChecked = true;
                                                    // A newly created directory uses its creation time
                                                    // for both LocalCreated and LocalModified.
                                                    fol.LocalCreated = di.CreationTimeUtc;
                                                    fol.LocalModified = fol.LocalCreated;

                                                    _foxWorkerGlobal.DB.Fol.AddFolder(fol);
                                                }
                                            }
                                        }
                                        // Moves the existing local file to the new name or folder.
                                        // File.Move throws when the target exists, which sends the
                                        // item to the inner catch.
                                        File.Move(dbDocument.FullName, newDocument.FullName);
                                        // Same metadata refresh as after a download, now for the
                                        // moved file, which keeps its existing record Id.
                                        docInfo = new FileInfo(newDocument.FullName);
                                        var fInfoH = new FileInfoHelper();
                                        newDocument.Id = dbDocument.Id;
                                        newDocument.Created = dbDocument.Created;
                                        newDocument.FileId = fInfoH.GetFileID_KERNEL32(newDocument.FullName).ToString();
                                        newDocument.LocalCreated = docInfo.CreationTimeUtc;
                                        newDocument.LocalModified = docInfo.LastWriteTimeUtc;
                                        newDocument.LastChanged = DateTime.UtcNow;
                                        newDocument.IsLocalChecked = true;
                                    }
                                    newDocument.IsFxChecked = true;
                                    // The stored record is replaced through AddDocument with
                                    // newDocument, which carries the old Id.
                                    _foxWorkerGlobal.DB.Doc.AddDocument(newDocument);
                                }
                            }
                            else
                            {

                                // Nothing structural changed. When the remote Modified differs and
                                // is non-null, FxModified takes its value and the local file's
                                // LastWriteTime is set to it.
                                if (item.Modified != dbDocument.FxModified)
                                {
                                    //Ist nicht unbedingt eindeutig, falls beides (vom FOX und vom lokalem) geändert worden ist.
                                    if (item.Modified != null)
                                    {
                                        dbDocument.FxModified = item.Modified;
                                        docInfo.LastWriteTime = (DateTime)item.Modified;
                                    }
                                }
                                // Marks the record as still present remotely; with no change, only
                                // this flag is set.
                                dbDocument.IsFxChecked = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged for this item only. Setting IsFxChecked on an
                        // existing record marks it as seen, so a failure does not leave it flagged
                        // as missing remotely.
                        log.Error(string.Format("Cloud - DoDocumentSync. Fails to  process document : {0}", Path.Combine(_foxWorkerGlobal.RootFolder, item.FolderPath, item.Name)), ex);
                        if (dbDocument != null) { dbDocument.IsFxChecked = true; }
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached mainly when getDocumentList or the record calls before the loop throw;
                // the errors gathered so far are still returned.
                log.Error("Cloud-DoDocumentSync. General Error occurred", ex);
            }
            finally
            {
                // Runs on every exit, including the early returns for cancellation and an empty
                // list, so flag changes made so far are committed.
                _foxWorkerGlobal.DB.Doc.CommitChanges();
            }
            _foxWorkerGlobal.AkutellerJob = string.Empty;

            log.Info("doDocumentSync() --> Finish");
            return errorList;
        }

        /// <summary>
        /// Builds the list of remote documents to sync: it drops deleted and encrypted ones, then
        /// keeps only those whose folder record exists, has a non-empty Id and has DoSync set.
        /// </summary>
        private List<FxDocument> getDocumentList()
        {
            log.Info("getDocumentList");
            var fxDocumentList = new List<FxDocument>();
            var folderList = new List<Folder>();
            try
            {
                // One call returns every remote document; the filters run in memory.
                var allFxDocList = _foxWorkerGlobal.FoxApi.ListAllDocs().Items;
                allFxDocList = allFxDocList.Where(xx => xx.IsDeleted == false)
                    .Where(xx => xx.IsEncrypted == false)
                    .ToList();
                log.Debug(string.Format("getNewDocList: listAllDocs Anzahl = {0}", allFxDocList.Count().ToString()));
                foreach (var item in allFxDocList)
                {
                    // On cancellation an empty list is returned, which makes doDocumentSync return
                    // before marking any record unchecked.
                    if (_foxWorkerGlobal.CancelSync == true)
                    {
                        log.Info("CancelSync ausführen");
                        return new List<FxDocument>();
                    }
                    // Per-call cache of folder records. A record is added only after a cache miss,
                    // so each FxFolderId appears at most once and SingleOrDefault cannot find two.
                    // Folders not found in the store are not cached and are looked up again for
                    // each document.
                    var fol = folderList.SingleOrDefault(xx => xx.FxFolderId.Equals(item.FolderId));
                    if (fol == null)
                    {
                        fol = _foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(item.FolderId);
                        if (fol != null)
                        {
                            folderList.Add(fol);
                        }
                    }

                    if (fol != null && fol.Id != Guid.Empty && fol.DoSync == true)
                    {
                        fxDocumentList.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs only the message and rethrows, so the caller's general catch handles the
                // failure.
                log.Error(ex.Message);
                throw;
            }

            log.Debug(string.Format("getNewDocList: OHNE Folder.DoSync == False --> Bereinigte Anzahl = {0}", fxDocumentList.Count().ToString()));

            // This count is the same value as the one logged just above; nothing filters the list
            // between the two lines.
            log.Debug(string.Format("getNewDocList() --> Return: Document Anzahl FINAL: {0}", fxDocumentList.Count().ToString()));
            return fxDocumentList;
        }

        /// <summary>
        /// Fetches the whole remote folder tree and reconciles each non-root folder. Without an Id
        /// match, it matches by path to relink, create or remove duplicates. With an Id match and a
        /// path match, it refreshes the path match and removes duplicates. With an Id match and no
        /// path match, the remote folder was renamed or moved, and the local directory and the
        /// paths of records under it are rewritten.
        /// </summary>
        private List<SyncErrorWrapper> doFolderSync()
        {
            var errorList = new List<SyncErrorWrapper>();
            log.Info("doFolderSync()");
            try
            {
                // A status other than 200 sets CancelSync, which later makes getDocumentList
                // return an empty list. A modal warning is shown, and the method returns before
                // any folder is marked unchecked.
                var resFxFolderTree = _foxWorkerGlobal.FoxApi.GetFolderTree("");
                if (resFxFolderTree.Status != 200)
                {
                    _foxWorkerGlobal.CancelSync = true;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELWorkerCloudMsgDlg001Text"), Application.ProductName, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning);
                    return errorList;
                }

                // Every folder record is reset first; each remote folder handled below sets its
                // flags again, so records left unchecked were not matched in this run.
                _foxWorkerGlobal.DB.Fol.SetFolderUnchecked(true, false, string.Empty, false);
                log.Debug(string.Format("doFolderSync: FXFolder Anzahl = {0}", resFxFolderTree.Items.Count().ToString()));
                // True when at least one folder record has DoSync false. createNewLocalFolder then
                // takes DoSync from the parent folder instead of setting it.
                var syncAnySelFolder = _foxWorkerGlobal.SqlUoW.Folders.GetAll().Any(xx => xx.DoSync == false);
                // Snapshot used for all matching. New folders are added to it below so that later
                // remote folders with the same path find them.
                var dbFolderAll = _foxWorkerGlobal.DB.Fol.GetAllFolders();
                foreach (var fxFolder in resFxFolderTree.Items)
                {
                    try
                    {
                        log.Debug(string.Format("Cloud - DoFolderSync: {0}", fxFolder.Name + " - " + fxFolder.Id));
                        if (_foxWorkerGlobal.CancelSync == true)
                        {
                            log.Info("CancelSync ausführen!");
                            return errorList;
                        }

                        // The remote root maps to RootFolder itself and needs no record.
                        if (fxFolder.IsRoot)
                        {
                            continue;
                        }
                        if (!isInsideRootFolder(Path.Combine(_foxWorkerGlobal.RootFolder, fxFolder.Path)))
                        {
                            log.Error(string.Format("Cloud - DoFolderSync. Folder path lies outside of the local root folder: {0}", fxFolder.Path));
                            continue;
                        }
                        // Records linked to this remote folder by Id decide between the two main
                        // branches.
                        var dbFolderListFxIDSearch = dbFolderAll.Where(xx => xx.FxFolderId == fxFolder.Id).ToList();

                        if (!dbFolderListFxIDSearch.Any())
                        {
                            // Path match ignores case, so "Docs" and "docs" are treated as the
                            // same folder.
                            var dbFolderList = dbFolderAll.Where(xx => xx.Path.Equals(fxFolder.Path, StringComparison.OrdinalIgnoreCase)).ToList();

                            if (dbFolderList.Count > 0)
                            {
                                // Prefers a path match already linked to this remote Id, otherwise
                                // the first path match.
                                var dbFolder = dbFolderList.FirstOrDefault(x => x.FxFolderId == fxFolder.Id);
                                if (dbFolder == null)
                                {
                                    dbFolder = dbFolderList[0];
                                }

                                if (dbFolder.FxFolderId != fxFolder.Id)
                                {
                                    // If the record's old remote Id no longer exists in the tree,
                                    // the record is relinked to this folder. Otherwise a second
                                    // record is created, and it gets DoSync false when any path
                                    // match already syncs, with an information dialog shown.
                                    if (resFxFolderTree.Items.Where(x => x.Id == dbFolder.FxFolderId).ToList().Count == 0)
                                    {
                                        //Nur updaten, lokal ist schon entfernt.
                                        var updateDBFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFolder, true);
                                        dbFolder.FxFolderId = updateDBFolder.FxFolderId;
                                        dbFolder.Name = updateDBFolder.Name;
                                        dbFolder.FxParentFolderId = updateDBFolder.FxParentFolderId;
                                        dbFolder.FxCreated = updateDBFolder.FxCreated;
                                        dbFolder.IsFav = updateDBFolder.IsFav;
                                        dbFolder.IsFxChecked = true;
                                        _foxWorkerGlobal.DB.Fol.AddFolder(dbFolder);
                                    }
                                    else
                                    {
                                        //New Folder
                                        dbFolder = createNewLocalFolder(true, fxFolder);
                                        if (dbFolderList.Where(x => x.DoSync == true).ToList().Count != 0)
                                        {
                                            dbFolder.DoSync = false;
                                            DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELWorkerCloudMsgDlg002Text"), dbFolder.Path), Application.ProductName, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                                        }
                                        _foxWorkerGlobal.DB.Fol.AddFolder(dbFolder);
                                    }
                                }
                                else
                                {
                                    dbFolder.IsFxChecked = true;
                                }

                                // Other records on the same path are removed when their remote Id
                                // is gone. When dbFolder syncs, those still present remotely get
                                // DoSync false, and the dialog appears only if that record was
                                // syncing.
                                if (dbFolderList.Count > 1)
                                {
                                    for (int i = 0; dbFolderList.Count() > i; i++)
                                    {
                                        if (dbFolder.FxFolderId != dbFolderList[i].FxFolderId)
                                        {
                                            if (resFxFolderTree.Items.Where(x => x.Id == dbFolderList[i].FxFolderId).ToList().Count == 0)
                                            {
                                                _foxWorkerGlobal.DB.Fol.DeleteFolder(dbFolderList[i].Id);
                                            }
                                            else if (dbFolder.DoSync == true)
                                            {
                                                var syncFolder = _foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(dbFolderList[i].FxFolderId);
                                                if (syncFolder.DoSync == true)
                                                {
                                                    //Die Sync-Meldung nur einmal ausgeben
                                                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELWorkerCloudMsgDlg002Text"), dbFolder.FullName), Application.ProductName, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                                                }
                                                syncFolder.DoSync = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //New Folder
                                var newFolder = createNewLocalFolder(syncAnySelFolder, fxFolder);
                                dbFolderAll.Add(newFolder);
                                _foxWorkerGlobal.DB.Fol.AddFolder(newFolder);
                            }
                        }
                        else
                        {
                            #region FxFolderChangesInDB

                            // The remote folder is known by Id; the path lookup tells whether it
                            // still sits at the path it was recorded under.
                            var dbFolderList = dbFolderAll.Where(xx => xx.Path.Equals(fxFolder.Path, StringComparison.OrdinalIgnoreCase)).ToList();
                            
                            if (dbFolderList.Count > 0)
                            {
                                var dbFolder = dbFolderList.FirstOrDefault(x => x.FxFolderId == fxFolder.Id);
                                if (dbFolder == null)
                                {
                                    dbFolder = dbFolderList[0];
                                }
                                // The path match belongs to another remote Id: its name, parent
                                // and creation time are refreshed from this folder, but its
                                // FxFolderId is kept.
                                if (dbFolder.FxFolderId != fxFolder.Id)
                                {
                                    var updateDBFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFolder, true);
                                    dbFolder.Name = updateDBFolder.Name;
                                    dbFolder.FxParentFolderId = updateDBFolder.FxParentFolderId;
                                    dbFolder.FxCreated = updateDBFolder.FxCreated;
                                    dbFolder.IsFxChecked = true;
                                    _foxWorkerGlobal.DB.Fol.AddFolder(dbFolder);
                                }
                                else
                                {
                                    dbFolder.IsLocalChecked = true;
                                    dbFolder.IsFxChecked = true;
                                }
                                // Same duplicate cleanup as above, but without the dialog.
                                if (dbFolderList.Count > 1)
                                {
                                    for (int i = 0; dbFolderList.Count() > i; i++)
                                    {
                                        if (dbFolder.FxFolderId != dbFolderList[i].FxFolderId)
                                        {
                                            if (resFxFolderTree.Items.Where(x => x.Id == dbFolderList[i].FxFolderId).ToList().Count == 0)
                                            {
                                                _foxWorkerGlobal.DB.Fol.DeleteFolder(dbFolderList[i].Id);
                                            }
                                            else if (dbFolder.DoSync == true)
                                            {
                                                var syncFolder = _foxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(dbFolderList[i].FxFolderId);
                                                syncFolder.DoSync = false;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                            else
                            {
                                #region DBFolderChangesInFx
                                // Known by Id but no record at its remote path means the folder
                                // was renamed or moved remotely; the first Id match supplies the
                                // old local location.
                                var newPath = Path.Combine(_foxWorkerGlobal.RootFolder, fxFolder.Path);
                                var oldPath = dbFolderListFxIDSearch[0].FullName;

                                //FX vom FX-Server Ordner soll im lokalem FX-Ordner umbenannt werden
                                if (!Directory.Exists(newPath) && Directory.Exists(oldPath))
                                {
                                    //Neuen Ordner anlegen aber bestehender Ordner und Inhalt umbenennen und FX Datei Update vom FX-Server
                                    //Alter Pfad und Values auf die Neuen anpassen, inkl. derrer Unterordner und derrer Files (nur in der Datenbank)
                                    try
                                    {
                                        // A failed move is logged here and rethrown to the
                                        // per-folder catch, which logs it again and continues with
                                        // the next folder.
                                        Directory.Move(oldPath, newPath);
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Error(string.Format("Cloud - DoFolderSync. Can't move Folder from " + oldPath + " to " + newPath, fxFolder.Name), ex);
                                        throw ex;
                                    }
                                    // This only logs; processing continues with the Substring
                                    // below.
                                    if (newPath.Length <= _foxWorkerGlobal.RootFolder.Length)
                                    {
                                        log.Error("DoFolderSync. Cloud folder " + fxFolder.Path + " was renamed but it's something wrong with the new local destination name " + newPath);
                                    }

                                    // Example: RootFolder "C:\Sync" and newPath "C:\Sync\A\B" give
                                    // "\A\B", which the trim turns into the relative path "A\B"
                                    // used in the records.
                                    var newPathShort = newPath.Substring(_foxWorkerGlobal.RootFolder.Length);
                                    newPathShort = newPathShort.Trim('\\', '/');

                                    // Rewrites the paths of the moved folder's record, every
                                    // record below it and their documents, in the snapshot and the
                                    // document list.
                                    RenameSubFoldersAndFiles(dbFolderListFxIDSearch[0].Path, newPathShort, dbFolderAll);

                                    dbFolderListFxIDSearch[0].IsLocalChecked = true;
                                    dbFolderListFxIDSearch[0].IsFxChecked = true;
                                }
                                #endregion
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors in one folder, including a rethrown move failure, are logged, and
                        // the loop continues with the next remote folder.
                        log.Error(string.Format("Cloud - DoFolderSync. Fails to synchronize folder {0}", fxFolder.Name), ex);
                        continue;
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error("Cloud - DoFolderSync. General Error occurred ", ex);
            }
            finally
            {
                // Documents are committed too, because folder renames rewrite document paths as
                // well.
                _foxWorkerGlobal.DB.Fol.CommitChanges();
                _foxWorkerGlobal.DB.Doc.CommitChanges();
            }
            return errorList;
        }

        /// <summary>
        /// Both paths go through Path.GetFullPath, so ".." segments are resolved before the prefix
        /// test. An empty RootFolder means the current directory. The separator appended to root
        /// stops "C:\Sync2\x" from matching root "C:\Sync", and the root itself does not count as
        /// inside. Case is ignored.
        /// </summary>
        private bool isInsideRootFolder(string path)
        {
            var rootFolder = string.IsNullOrEmpty(_foxWorkerGlobal.RootFolder) ? "." : _foxWorkerGlobal.RootFolder;
            var root = Path.GetFullPath(rootFolder).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// With selective sync off, the folder is built from the remote data with true. Otherwise
        /// the parent record's DoSync is used, or false when there is no parent record. Only
        /// folders with DoSync set get a directory on disk.
        /// </summary>
        private Folder createNewLocalFolder(bool isSelectivSync, FxFolder fxFolder)
        {
            var newFolder = new Folder();
            if (isSelectivSync == false)
            {
                newFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFolder, true);
            }
            else
            {
                //prüfen ob Unterordner von einem Ordner wo Sync = Ja ist, dann auch Sync = JA
                var parentPath = new DirectoryInfo(Path.Combine(_foxWorkerGlobal.RootFolder, fxFolder.Path)).Parent.FullName;

                var shortParentPath = parentPath.Replace(_foxWorkerGlobal.RootFolder, "").Replace('/', '\\');
                if (shortParentPath.StartsWith("\\"))
                {
                    shortParentPath = shortParentPath.Remove(0, 1);
                }

                // A subfolder inherits DoSync from its parent record, so selecting a folder also
                // selects new subfolders created under it.
                var parentDbFolder = _foxWorkerGlobal.DB.Fol.GetFolderByPath(shortParentPath);
                if (parentDbFolder != null)
                {
                    newFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFolder, parentDbFolder.DoSync);
                }
                else
                {
                    newFolder = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFolder, false);
                }
            }

            // The directory is created only when missing, and its UTC times are recorded as the
            // local timestamps.
            if (newFolder.DoSync)
            {
                if (!Directory.Exists(newFolder.FullName))
                {
                    Directory.CreateDirectory(newFolder.FullName);
                }
                var newFolderInfo = new DirectoryInfo(newFolder.FullName);
                newFolder.LocalCreated = newFolderInfo.CreationTimeUtc;
                newFolder.LocalModified = newFolderInfo.LastWriteTimeUtc;
            }
            // The new record is marked as seen on both sides whether or not a directory was
            // created.
            newFolder.IsFxChecked = true;
            newFolder.IsLocalChecked = true;
            return newFolder;
        }

        /// <summary>
        /// Replaces the oldPath prefix in folder and document records. Example: oldPath "A" and
        /// newPath "X\A2" turn "A" into "X\A2" with Name "A2", and "A\B" into "X\A2\B". "AB" is
        /// untouched because of the "\" suffix test. Matching is case-sensitive.
        /// </summary>
        private void RenameSubFoldersAndFiles(string oldPath, string newPath, List<Folder> allDbFolder)
        {
            try
            {
                foreach (Folder folder in allDbFolder)
                {
                    if (folder.Path.Equals(oldPath) || folder.Path.StartsWith(oldPath + "\\"))
                    {
                        if (folder.Path.Equals(oldPath))
                        {
                            // Only the renamed folder itself gets a new Name; records below it
                            // keep theirs.
                            folder.Name = Path.GetFileName(newPath);
                        }
                        folder.Path = newPath + folder.Path.Substring(oldPath.Length);
                        // FullName is rebuilt from RootFolder and the new relative path.
                        folder.FullName = Path.Combine(_foxWorkerGlobal.RootFolder, folder.Path);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs even if the folder loop throws, so folder updates made before the error are
                // committed.
                _foxWorkerGlobal.DB.Fol.CommitChanges();
            }

            try
            {
                // Documents are fetched fresh here; the folder snapshot is not used for them.
                var dbDocumentList = _foxWorkerGlobal.DB.Doc.GetAllDocuments();
                foreach (Document doc in dbDocumentList)
                {
                    if (doc.Path.Equals(oldPath) || doc.Path.StartsWith(oldPath + "\\"))
                    {
                        if (doc.Path.Equals(oldPath))
                        {
                            // Only documents directly inside the renamed folder get a new Folder
                            // value.
                            doc.Folder = Path.GetFileName(newPath);
                        }
                        doc.Path = newPath + doc.Path.Substring(oldPath.Length);
                        // FullName is rebuilt from the root, the new relative path and the
                        // unchanged document name.
                        doc.FullName = Path.Combine(_foxWorkerGlobal.RootFolder, doc.Path, doc.Name);
                    }
                }
                return;
            }
            catch (Exception) { return; }
            finally
            {
                // Document changes are committed whether the loop finishes or throws.
                _foxWorkerGlobal.DB.Doc.CommitChanges();
            }
        }

        #endregion
    }
}
