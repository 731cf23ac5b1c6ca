/*
 * Reads, writes and flags Document records through the unit of work that the injected global
 * worker exposes as SqlUoW, and builds unsaved Documents from files on disk. Each public method
 * forwards to a private counterpart that logs, catches exceptions and returns a fallback value
 * instead of throwing. Lookups return a new, empty Document when nothing is found or the query
 * fails, so callers test the returned Id against Guid.Empty rather than checking for null. Adding
 * a document and changing the check flags commit straight away, while deleting commits only on
 * request; CommitChanges persists whatever is still pending. Paths are stored relative to the
 * worker's RootFolder.
 */
using TALMEVEL.Helper;
using TALMEVEL.SQL.DomainModel;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace TALMEVEL.Worker.Global.DB.Doc
{
    public class clsMain : IclsMain
    {
        #region Konstruktor

        /// <summary>
        /// Source of both the SqlUoW repository and RootFolder for every method; it is not checked
        /// for null, so a usable worker must be passed to the constructor.
        /// </summary>
        private Global.IclsMain _foxWorkerGlobal = null;
        /// <summary>
        /// The logger is named after the declaring type, so log output from this class can be
        /// filtered by class name.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="foxWorkerGlobal">Übergeben des Global-Worker</param>
        public clsMain(Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        /// <summary>
        /// Destruktor
        /// </summary>
        ~clsMain()
        {
        }

        #endregion Konstruktor

        #region public functions

        /// <summary>
        /// Hinzufügen eines Documments
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public bool AddDocument(Document doc)
        {
            return addDocument(doc);
        }

        /// <summary>
        /// Löschen eines Dokumentes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="doCommit"></param>
        /// <returns></returns>
        public bool DeleteDocument(Guid id, bool doCommit)
        {
            // With doCommit false the delete stays pending in the unit of work until a later
            // Commit, for example through CommitChanges.
            return deleteDocument(id, doCommit);
        }

        /// <summary>
        /// Löschen eines Dokumentes
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteDocument(Guid id)
        {
            // Convenience overload that deletes and commits in one step.
            return deleteDocument(id, true);
        }

        /// <summary>
        ///  Lesen eines Dokumentes mit der uniqe File-ID
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        public Document GetDocByFileId(string fileId)
        {
            return getDocByFileId(fileId);
        }

        /// <summary>
        ///  Lesen eines Dokumentes mit dem vollständigem Dateinamen
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public Document GetDocByFullname(string fullName)
        {
            return getDocByFullname(fullName);
        }

        /// <summary>
        /// Lesen eines Dokumentes mit der Fx-Document-ID
        /// </summary>
        /// <param name="fxDocId"></param>
        /// <returns></returns>
        public Document GetDocumentByFxDocId(Guid fxDocId)
        {
            return getDocumentByFxDocId(fxDocId);
        }

        /// <summary>
        /// Lesen des letzten, zuletzt änderungs-geprüften Dokumentes
        /// </summary>
        /// <returns></returns>
        public Document GetDocLastChanged()
        {
            return getDocLastChanged();
        }

        /// <summary>
        /// Setzen Dokument auf ungeprüft
        /// </summary>
        /// <param name="fxUnChecked"></param>
        /// <param name="localUnChecked"></param>
        /// <param name="syncFolder"></param>
        /// <param name="subFolders"></param>
        public void SetDocumentUnchecked(bool fxUnChecked, bool localUnChecked, string syncFolder, bool subFolders = false)
        {
            setDocumentUnchecked(fxUnChecked, localUnChecked, syncFolder, subFolders);
        }

        /// <summary>
        /// Prüft auf Einträge mit Fehlermeldungen
        /// </summary>
        /// <returns></returns>
        public bool CheckIsDocumentWithErrorInDB()
        {
            return checkIsDocumentWithErrorInDB();
        }

        /// <summary>
        ///  Dokument lesen (ID)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Document GetDocById(Guid id)
        {
            return getDocById(id);
        }

        /// <summary>
        /// Dokument aus der Datei erstellt
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public Document GetDocumentFromFile(string fullName)
        {
            return getDocumentFromFile(fullName);
        }

        /// <summary>
        /// Documente markieren
        /// </summary>
        /// <param name="fxChecked"></param>
        /// <param name="localChecked"></param>
        public void SetDocumentChecked(bool fxChecked, bool localChecked)
        {
            setDocumentChecked(fxChecked, localChecked);
        }

        /// <summary>
        /// Commit
        /// </summary>
        /// <returns></returns>
        public bool CommitChanges()
        {
            return commitChanges();
        }

        /// <summary>
        /// _foxWorkerGlobal.SqlUoW.Documents abfragen
        /// </summary>
        /// <returns></returns>
        public List<Document> GetAllDocuments()
        {
            return getAllDocuments();
        }

        #endregion

        #region private functions

        /// <summary>
        /// _foxWorkerGlobal.SqlUoW.Documents abfragen
        /// </summary>
        /// <returns></returns>
        private List<Document> getAllDocuments()
        {
            // Fallback returned when the query throws, so callers get an empty list rather than
            // null.
            var doc = new List<Document>();
            log.Info($"getAllDocuments");
            try
            {
                // ToList materialises the result here, so a query failure surfaces inside this try
                // and not later in the caller.
                return _foxWorkerGlobal.SqlUoW.Documents.GetAll().ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return doc;
        }

        /// <summary>
        /// Commit
        /// </summary>
        /// <returns></returns>
        private bool commitChanges()
        {
            log.Debug($"Commit Changes");
            try
            {
                // Commits whatever is pending in the shared unit of work, including deletes made
                // with doCommit false and flag changes made elsewhere.
                _foxWorkerGlobal.SqlUoW.Commit();
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            // Reached only after an exception, so false means the commit threw and the error
            // message was logged.
            log.Warn($"CommitChanges --> Return: False");
            return false;
        }

        /// <summary>
        /// Hinzufügen eines Documments
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private bool addDocument(Document doc)
        {
            log.Info($"addDocument");
            try
            {
                // A null document or one with an empty Id is rejected with false without touching
                // the repository.
                if (doc != null && doc.Id != Guid.Empty)
                {
                    log.Debug($"addDocument: Document(Id = {doc.Id.ToString()}, Name = {doc.Name}, Path = {doc.Path}, FXDocID = {doc.FxDocId.ToString()}, FullName = {doc.FullName})");
                    _foxWorkerGlobal.SqlUoW.Documents.AddOrUpdate(doc);
                    // The commit follows immediately, so a successful add is persisted before true
                    // is returned; a commit failure lands in the catch and yields false.
                    _foxWorkerGlobal.SqlUoW.Commit();
                    log.Info($"dbAddDoc(Id = {doc.Id}) --> Return: True");
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Warn($"addDocument --> Return: False");
            return false;
        }

        /// <summary>
        ///  Löschen eines Dokumentes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="doCommit"></param>
        /// <returns></returns>
        private bool deleteDocument(Guid id, bool doCommit)
        {
            log.Info($"deleteDocument()");
            try
            {
                // An empty Guid returns false without calling the repository.
                if (id != Guid.Empty)
                {
                    log.Debug($"deleteDocument: Document(Id = {id.ToString()})");
                    _foxWorkerGlobal.SqlUoW.Documents.Delete(id);
                    // Callers batching several deletes can pass false and commit once at the end.
                    if (doCommit)
                    {
                        _foxWorkerGlobal.SqlUoW.Commit();
                    }
                    log.Info($"deleteDocument(id = {id.ToString()}) --> Return: True");
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Warn($"deleteDocument(id = {id.ToString()}) --> Return: False");
            return false;
        }

        /// <summary>
        ///  Lesen eines Dokumentes mit der uniqe File-ID
        /// </summary>
        /// <param name="fileId"></param>
        /// <returns></returns>
        private Document getDocByFileId(string fileId)
        {
            log.Info($"getDocByFileId");
            // Starts as an empty Document so the result is never null, even when fileId has no
            // value or the query throws.
            Document doc = new Document();
            try
            {
                if (fileId.HasValue())
                {
                    log.Debug($"getDocByFileId(fileId = {fileId})");
                    // Returns the first match only; if several records share a FileId, which one
                    // comes back depends on the repository's ordering.
                    doc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.FileId == fileId).FirstOrDefault();
                    if (doc == null)
                    {
                        doc = new Document();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info($"getDocByFileId(id = {fileId}) --> Return: Document.Id = {doc.Id.ToString()}");
            return doc;
        }

        /// <summary>
        ///  Lesen eines Dokumentes mit dem vollständigem Dateinamen
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        private Document getDocByFullname(string fullName)
        {
            log.Info($"getDocByFullname");
            Document doc = new Document();
            try
            {
                if (fullName.HasValue())
                {
                    log.Debug($"getDocByFullname(fullName = {fullName})");
                    // Matching ignores case via ToLower on both sides and also accepts a stored
                    // name carrying the long-path prefix. Example: a stored "\\?\c:\sync\a.txt"
                    // matches an input of "C:\Sync\a.txt".
                    doc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.FullName.ToLower() == fullName.ToLower() || xx.FullName.ToLower() == @"\\?\" + fullName.ToLower()).FirstOrDefault();
                    if (doc == null)
                    {
                        doc = new Document();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info($"getDocByFullname(fullName = {fullName}) --> Return: Document.Id = {doc.Id.ToString()}");
            return doc;
        }

        /// <summary>
        /// Lesen eines Dokumentes mit der Fx-Document-ID
        /// </summary>
        /// <param name="fxDocId"></param>
        /// <returns></returns>
        private Document getDocumentByFxDocId(Guid fxDocId)
        {
            log.Info($"getDocumentByFxDocId()");
            Document doc = new Document();
            try
            {
                // An empty fxDocId skips the query and returns the empty Document.
                if (fxDocId != Guid.Empty)
                {
                    log.Debug($"getDocumentByFxDocId(FxDoc = {fxDocId})");
                    doc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.FxDocId == fxDocId).FirstOrDefault();
                    if (doc == null)
                    {
                        doc = new Document();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info($"getDocumentByFxDocId(fxDocId = {fxDocId.ToString()}) --> Return: Document.Id = {doc.Id.ToString()}");
            return doc;
        }

        /// <summary>
        /// Prüft auf Einträge mit Fehlermeldungen
        /// </summary>
        /// <returns></returns>
        private bool checkIsDocumentWithErrorInDB()
        {
            log.Info($"checkIsDocumentWithErrorInDB");
            try
            {
                // Counts records whose ErrorCode is above zero; a single such record makes the
                // result true.
                int i = _foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.ErrorCode > 0).Count();
                log.Info($"checkIsDocumentWithErrorInDB() --> Document Anzahl:  " + i.ToString());
                return i > 0;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                // False is also returned when the query fails, so false does not prove the table
                // is free of errors.
                return false;

            }
        }

        /// <summary>
        /// Lesen eines Dokumentes mit ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private Document getDocById(Guid id)
        {
            log.Info($"getDocById");
            Document doc = new Document();
            try
            {
                // An empty id skips the query, so the returned Document keeps an empty Id.
                if (id != Guid.Empty)
                {
                    log.Debug($"getDocById(id = {id.ToString()})");
                    doc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.Id == id).FirstOrDefault();
                    if (doc == null)
                    {
                        doc = new Document();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info($"getDocById(id = {id.ToString()}) --> Return: Document.Id = {doc.Id.ToString()}");
            return doc;
        }

        /// <summary>
        /// Dokument aus der Datei erstellen
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        private Document getDocumentFromFile(string fullName)
        {
            log.Info($"getDocumentFromFile");
            Document doc = new Document();
            try
            {
                // For a path that does not exist, the returned Document keeps its default values,
                // including an empty Id, and is not stored.
                if (File.Exists(fullName) == true)
                {

                    FileInfo file = new FileInfo(fullName);
                    // The file identifier comes from the helper's KERNEL32-based lookup, converted
                    // to a string so it can be matched later by getDocByFileId.
                    string fileId = new FileInfoHelper().GetFileID_KERNEL32(fullName).ToString();

                    // A fresh Id is generated here; the Document is not added to the repository,
                    // so the caller must pass it to AddDocument to persist it.
                    doc.Id = Guid.NewGuid();
                    doc.Created = DateTime.UtcNow;
                    // LastChanged copies Created, so a new record starts with both timestamps
                    // equal.
                    doc.LastChanged = doc.Created;

                    doc.FileId = fileId;
                    doc.Name = file.Name;
                    // Folder holds only the last directory name, while Path below holds the whole
                    // directory relative to RootFolder.
                    doc.Folder = file.Directory.Name;
                    // Removes the root folder and normalises slashes to backslashes. Example: with
                    // RootFolder "C:\Sync" and file "C:\Sync\A\B\x.txt", DirectoryName
                    // "C:\Sync\A\B" becomes "\A\B", and the next line trims it to "A\B".
                    doc.Path = file.DirectoryName.Replace(_foxWorkerGlobal.RootFolder, "").Replace('/', '\\');
                    // A file directly in the root ends with an empty Path after trimming, which is
                    // what setDocumentUnchecked matches for the root folder.
                    if (doc.Path.StartsWith(@"\")) doc.Path = doc.Path.Remove(0, 1);
                    doc.FullName = fullName;
                    doc.LocalCreated = file.CreationTimeUtc;
                    doc.LocalModified = file.LastWriteTimeUtc;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info($"getDocumentFromFile(fullName = {fullName}) --> Return: Document.Id = {doc.Id.ToString()}");
            return doc;
        }

        /// <summary>
        /// Lesen eines Dokumentes, des letzten zuletzt geänderten Documentes
        /// </summary>
        /// <returns></returns>
        private Document getDocLastChanged()
        {
            log.Info($"getDocLastChanged");
            Document doc = new Document();
            try
            {
                // The most recently changed record comes first after the descending sort; an empty
                // table gives null, which is replaced by an empty Document below.
                doc = _foxWorkerGlobal.SqlUoW.Documents.GetAll().OrderByDescending(xx => xx.LastChanged).FirstOrDefault();
                if (doc == null)
                {
                    doc = new Document();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info($"getDocLastChanged() --> Return: Document.Id = {doc.Id.ToString()} - Document.LastChanged = {doc.LastChanged.ToString()}");
            return doc;
        }

        /// <summary>
        /// Dokumente auf geprüft setzen
        /// </summary>
        /// <param name="fxChecked"></param>
        /// <param name="localChecked"></param>
        private void setDocumentChecked(bool fxChecked, bool localChecked)
        {
            log.Info($"setDocumentChecked()");
            try
            {
                // Touches every stored document; passing false for both flags changes nothing but
                // still commits.
                foreach (var it in _foxWorkerGlobal.SqlUoW.Documents.GetAll())
                {
                    if (fxChecked == true)
                    {
                        it.IsFxChecked = true;
                    }
                    if (localChecked == true)
                    {
                        it.IsLocalChecked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                // The commit in finally runs even after an exception in the loop, so flags already
                // set before the failure are persisted; an exception from this Commit is not
                // caught and reaches the caller.
                _foxWorkerGlobal.SqlUoW.Commit();
            }
            log.Debug($"setDocumentChecked() --> Finished");
        }

        /// <summary>
        /// Dokumente auf ungeprüft setzen
        /// </summary>
        /// <param name="fxUnCheck"></param>
        /// <param name="localUnCheck"></param>
        /// <param name="syncFolder"></param>
        /// <param name="subFolders"></param>
        private void setDocumentUnchecked(bool fxUnCheck, bool localUnCheck, string syncFolder, bool subFolders = false)
        {
            log.Info($"setDocumentUnchecked()");
            try
            {
                // Starts from all documents; only the local-uncheck case narrows the list, so
                // fxUnCheck alone clears the Fx flag on every document regardless of syncFolder.
                List<Document> docList = _foxWorkerGlobal.SqlUoW.Documents.GetAll().ToList();
                var rootFolder = _foxWorkerGlobal.RootFolder;

                if (localUnCheck == true)
                {
                    // Because && binds tighter than ||, the folder filter is skipped only when
                    // syncFolder equals RootFolder and subFolders is true, which unchecks every
                    // document. With syncFolder equal to RootFolder and subFolders false, path
                    // becomes empty and only root-level files match.
                    if (syncFolder != rootFolder || (syncFolder == rootFolder) && (subFolders == false))
                    {
                        // Turns the sync folder into the same relative form as Document.Path.
                        // Example: RootFolder "C:\Sync" and syncFolder "C:\Sync\A" give "\A",
                        // trimmed to "A".
                        string path = syncFolder.Replace(rootFolder, "").Replace('/', '\\');
                        if (path.StartsWith(@"\")) path = path.Remove(0, 1);

                        if (subFolders == true)
                        {
                            // Appending a backslash keeps sibling folders out. With path "A",
                            // paths "A" and "A\B" match, but "AB" does not.
                            docList = docList.Where(xx => xx.Path.StartsWith(@path + @"\") || xx.Path.Equals(@path)).ToList();
                        }
                        else
                        {
                            // Without subfolders only an exact, case-sensitive Path match is
                            // included.
                            docList = docList.Where(xx => xx.Path == @path).ToList();
                        }
                    }
                }

                // With both flags set, the folder filter applies to both flags, since fxUnCheck
                // then works on the filtered list.
                foreach (var it in docList)
                {
                    if (fxUnCheck == true)
                    {
                        it.IsFxChecked = false;
                    }
                    if (localUnCheck == true)
                    {
                        it.IsLocalChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                // As in setDocumentChecked, the commit in finally persists partial changes after a
                // failure, and an exception from Commit itself is not caught here.
                _foxWorkerGlobal.SqlUoW.Commit();
            }
            log.Debug($"setDocumentUnchecked() --> Finished");
        }

        #endregion

    }
}
