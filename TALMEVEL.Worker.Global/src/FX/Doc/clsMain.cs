/*
 * Moves single documents between the local sync folder and the remote document store reached
 * through FoxApi, and keeps the local database in step. Each public method clears the stored error
 * and then hands off to a private method of the same name. Problems are reported through
 * HandleError, which shows a dialog or a tray balloon and stores the message for LastError. A
 * download fetches the file into the download folder, moves it under the root folder at the
 * document's path and writes a matching database row built by GetDocumentFromFxDocument. An upload
 * first checks the local file's name, folder, format, storage and size. It then copies the file
 * into the download folder and either uploads it as new or replaces the remote document.
 */
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.ErrorHandling;
using TALMEVEL.CAPI.Types;
using TALMEVEL.CAPI_v2;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using log4net;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Document = TALMEVEL.SQL.DomainModel.Document;

namespace TALMEVEL.Worker.Global.FX.Doc
{
    /// <summary>
    /// Holds one last-error slot per instance, and each public call resets it before doing any
    /// work.
    /// </summary>
    public class clsMain : IclsMain
    {

        /// <summary>
        /// Logger named after the declaring class and shared by every method.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stays null until HandleError runs during the current public call, then holds that
        /// message and handling mode.
        /// </summary>
        private TALMEVEL.CAPI.ErrorHandling.SyncErrorWrapper _lastError = null;
        /// <summary>
        /// Shared worker that provides FoxApi, DB, SqlUoW, DownloadFolder, RootFolder,
        /// GetUniqueFileName and TrayIcon; every operation goes through it and the constructor does
        /// not check it for null.
        /// </summary>
        private TALMEVEL.Worker.Global.IclsMain _foxWorkerGlobal = null;

        public clsMain(TALMEVEL.Worker.Global.IclsMain foxWorkerGlobal)
        {
            _foxWorkerGlobal = foxWorkerGlobal;
        }

        ~clsMain() { }

        /// <summary>
        /// Null after a successful call and after failures that are only logged (caught exceptions,
        /// messages skipped under DalsavelRequest.BreakFlag, some upload checks); otherwise it
        /// holds the last HandleError message.
        /// </summary>
        public TALMEVEL.CAPI.ErrorHandling.SyncErrorWrapper LastError
        {
            get
            {
                return _lastError;
            }
        }

        /// <summary>
        /// The version, -1 by default, is passed unchanged to the v2 download call; returns true
        /// only when the file reaches its final place and the database row is saved.
        /// </summary>
        public bool DownloadDoc(Document doc, int version = -1, ErrorHandlingType errorHandlingType = ErrorHandlingType.Modal)
        {
            _lastError = null;
            return downloadDoc(doc, version, errorHandlingType);
        }

        /// <summary>
        /// Clears LastError even though the mapping never calls HandleError, so LastError is null
        /// after this call.
        /// </summary>
        public Document GetDocumentFromFxDocument(FxDocument fxDoc, ErrorHandlingType errorHandlingType = ErrorHandlingType.Modal)
        {
            _lastError = null;
            return getDocumentFromFxDocument(fxDoc, errorHandlingType);
        }

        /// <summary>
        /// Returns the remote Id of the uploaded document, or Guid.Empty on any failure.
        /// </summary>
        public Guid UploadDoc(Document doc, ErrorHandlingType errorHandlingType = ErrorHandlingType.Modal)
        {
            _lastError = null;
            return uploadDoc(doc, errorHandlingType);
        }

        /// <summary>
        /// Reports a message in the requested mode and always records it, so callers that chose a
        /// silent mode can still read it from LastError.
        /// </summary>
        private void HandleError(string errorMessage, DALSAVELMsgDlg.DALSAVELIcon iconEnum, ErrorHandlingType errorHandlingType)
        {
            // Modal shows a message dialog with an OK button, titled with the template's app title
            // or an empty string if it has none.
            if (errorHandlingType == ErrorHandlingType.Modal)
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(errorMessage, TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, iconEnum, true);
            }
            else if (errorHandlingType == ErrorHandlingType.ToolTip)
            {
                // Error, Warning and Information map to the matching balloon icons; any other icon
                // falls back to None.
                ToolTipIcon toolTip = ToolTipIcon.None;
                if (iconEnum == DALSAVELMsgDlg.DALSAVELIcon.Error)
                {
                    toolTip = ToolTipIcon.Error;
                }
                else if (iconEnum == DALSAVELMsgDlg.DALSAVELIcon.Warning)
                {
                    toolTip = ToolTipIcon.Warning;
                }
                else if (iconEnum == DALSAVELMsgDlg.DALSAVELIcon.Information)
                {
                    toolTip = ToolTipIcon.Info;
                }
                // Without a tray icon nothing is shown, but the error is still recorded below; the
                // balloon is requested with a 2000 ms timeout.
                if (_foxWorkerGlobal.TrayIcon != null)
                {
                    _foxWorkerGlobal.TrayIcon.ShowBalloonTip(2000, TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", errorMessage, toolTip);
                }
            }
            // Runs for every mode, including modes that display nothing.
            _lastError = new TALMEVEL.CAPI.ErrorHandling.SyncErrorWrapper(errorMessage, errorHandlingType);
        }

        /// <summary>
        /// Strips invalid characters from the name and checks that the target stays inside the sync
        /// folders. It then downloads into the download folder, moves the file to
        /// RootFolder\Path\Name, sets its write time and saves a database row. Each path that fails
        /// returns false.
        /// </summary>
        private bool downloadDoc(Document doc, int version = -1, ErrorHandlingType errorHandlingType = ErrorHandlingType.Modal)
        {
            log.Info("downloadDoc");

            try
            {
                // 07.03.2022 - Invalide Zeichen aus dem Dateinamen entfernen
                if (doc.Name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) > -1)
                {
                    log.Debug("downloadDoc: ungültige Zeichen in Filename: " + doc.Name);
                    string validFileName = doc.Name;
                    // Removes the first invalid character on each pass until none remain, with no
                    // replacement; e.g. "a:b?.txt" loses ':' and then '?', giving "ab.txt".
                    while (validFileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) > -1)
                    {
                        validFileName = validFileName.Remove(validFileName.ToString().IndexOfAny(System.IO.Path.GetInvalidFileNameChars()), 1);
                    }
                    log.Debug("downloadDoc: ungültige Zeichen in NEUER Filename: " + validFileName);
                    if (doc.Name != validFileName)
                    {
                        doc.Name = validFileName;
                        // Keeps the remote name equal to the local one; the RenameDocument result
                        // is discarded, so the download continues even if the remote rename fails.
                        _ = _foxWorkerGlobal.FoxApi.RenameDocument(doc.FxDocId, doc.Name);
                    }
                }

                // Rejects names and paths that resolve outside the folders, e.g. a Path of "..\.."
                // under the root; a null Name makes Path.Combine throw, which the catch below
                // turns into false.
                if (!IsInsideFolder(_foxWorkerGlobal.DownloadFolder, doc.Name)
                    || !IsInsideFolder(_foxWorkerGlobal.RootFolder, System.IO.Path.Combine(doc.Path ?? "", doc.Name)))
                {
                    log.Warn(string.Format("downloadDoc: Zielpfad liegt außerhalb des Sync-Ordners --> Path = '{0}', Name = '{1}'", doc.Path, doc.Name));
                    HandleError(string.Format(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg003Text"), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return false;
                }

                // Temporary target in the download folder, with the long-path prefix added so
                // later File calls accept long paths.
                string destFilePath = System.IO.Path.Combine(Helpers.LongPathPrefix + _foxWorkerGlobal.DownloadFolder, doc.Name);
                if (File.Exists(destFilePath))
                {
                    // A file left from an earlier run is not overwritten; a unique name is chosen
                    // instead.
                    destFilePath = _foxWorkerGlobal.GetUniqueFileName(destFilePath);
                }
                log.Debug(string.Format("downloadDoc: FxDocID = {0}, destDir = '{1}', version = {2}", doc.FxDocId.ToString(), destFilePath, version.ToString()));

                FxDocument fxDoc = _foxWorkerGlobal.FoxApi.GetDocumentDetails(doc.FxDocId);
                // A status other than 200 means the details could not be fetched and is reported
                // with message 001.
                if (fxDoc.Status == 200)
                {
                    bool ret = _foxWorkerGlobal.FoxApi.v2.Document.Download(doc.FxDocId, destFilePath, version);
                    // If the download reports false or leaves no file, control falls through to
                    // the generic failure at the end of the method.
                    if (ret)
                    {
                        if (File.Exists(destFilePath))
                        {
                            log.Debug(string.Format("downloadDoc: Datei erfolgreich heruntergeladen --> {0}", destFilePath));

                            // Target directory under the root folder, also carrying the long-path
                            // prefix, so every later FullName built from it has that prefix too.
                            string destFullName = System.IO.Path.Combine(Helpers.LongPathPrefix + _foxWorkerGlobal.RootFolder, doc.Path);
                            if (!Directory.Exists(destFullName))
                            {
                                Directory.CreateDirectory(destFullName);
                                if (Directory.Exists(destFullName))
                                {
                                    DirectoryInfo dirInfo = new DirectoryInfo(destFullName);
                                    // A directory created here is registered in the database as a
                                    // folder with both checked flags set and its local creation
                                    // time used as both created and modified time.
                                    FxFolder fxFol = _foxWorkerGlobal.FoxApi.GetFolderDetails(doc.FxFolderId);
                                    TALMEVEL.SQL.DomainModel.Folder fol = _foxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFol, true);
                                    fol.IsFxChecked = true;
                                    fol.IsLocalChecked = true;
                                    fol.LocalCreated = dirInfo.CreationTimeUtc;
                                    fol.LocalModified = fol.LocalCreated;
                                    _foxWorkerGlobal.DB.Fol.AddFolder(fol);
                                }
                            }
                            destFullName = System.IO.Path.Combine(destFullName, doc.Name);

                            // Another database document with a different FxDocId already uses this
                            // FullName, and the compared name includes the long-path prefix; the
                            // new file then gets a unique name both locally and remotely.
                            if (_foxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.FullName == destFullName).Where(xx => xx.FxDocId != doc.FxDocId).Count() > 0)
                            {
                                // es gibt ein Dokument mit dem selben Namen -> dann Zielnamen anpassen
                                destFullName = _foxWorkerGlobal.GetUniqueFileName(destFullName);
                                log.Debug(string.Format("downloadDoc: unique FullName --> {0}", destFullName));
                                string destFileName = System.IO.Path.GetFileName(destFullName);
                                log.Debug(string.Format("downloadDoc: unique FileName --> {0}", destFileName));
                                // The remote document is renamed to the new unique file name so
                                // the two names match; if this fails the download is reported with
                                // message 002 and aborted.
                                if (!_foxWorkerGlobal.FoxApi.RenameDocument(fxDoc.Id, destFileName))
                                {
                                    log.Warn(string.Format("downloadDoc(doc.ID = {0}, version =  {1}) --> Return: False - RenameDocument TALMEVEL - Fehler FxDocId = {2}, Name = {3}", doc.Id.ToString(), version.ToString(), fxDoc.Id.ToString(), destFileName));
                                    HandleError(string.Format(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg002Text"), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                                    return false;
                                }

                                // Reloads the details so the record built later uses the renamed
                                // remote name; an empty Id aborts without calling HandleError.
                                fxDoc = _foxWorkerGlobal.FoxApi.GetDocumentDetails(doc.FxDocId);
                                if (fxDoc.Id == Guid.Empty)
                                {
                                    log.Warn(string.Format("downloadDoc(doc.ID = {0}, version =  {1}) --> Return: False - DocumentDetails TALMEVEL - Fehler FxDocId = {2}", doc.Id.ToString(), version.ToString(), fxDoc.Id.ToString()));
                                    return false;
                                }
                            }

                            log.Debug(string.Format("downloadDoc: Datei verschieben --> Datei: {0}", destFullName));
                            // An existing target is replaced: its attributes are saved and reset
                            // to Normal so a read-only file can be deleted, then restored on the
                            // moved file.
                            if (File.Exists(destFullName))
                            {
                                log.Debug(string.Format("downloadDoc: Zieldatei ist vorhanden und wird glöscht, Attribute übertragen --> {0}", destFullName));
                                FileAttributes fileAttributes = File.GetAttributes(destFullName);
                                File.SetAttributes(destFullName, FileAttributes.Normal);
                                // 07.07.2023 - Muss die Zieldatei wirklich gelöscht werden ? --> der Versuch das zu vermeiden war leider nicht 100%ig erfolgreich :-(
                                // einzig machbare Lösung ist daher das löschen der Datei vor dem Move.
                                File.Delete(destFullName);
                                File.Move(destFilePath, destFullName);
                                File.SetAttributes(destFullName, fileAttributes);
                            }
                            else
                            {
                                log.Debug(string.Format("downloadDoc: Zieldatei ist NICHT vorhanden --> File.Move({0},{1})", destFilePath, destFullName));
                                Thread.Sleep(500);
                                File.Move(destFilePath, destFullName);
                            }

                            // 18.11.2024 : Das Setzen des Zeitstempels wird zuerst versucht wie bisher. Funktioniert das nicht hat man noch die Alternative es über die Handle auf die Datei zu versuchen. Ist der korrekte Zeitstempel
                            // manchmal wichtig, das C# DateTime mit 7 Nachstellen alle 100 Nanosekunden speichern kann, die Windows FileSystem aber nur 1. Das führt dann dazu, dass die Zeitstempel an dieser Stelle immer negativ zwisches Windows FileSytem und
                            // den DALSAVEL Zeitstempeln ist. In der Datenbank ist Lasttimewrite aber korrekt gespeichert, die Dateien in Windows scheinen hier aber falsch.
                            if (doc.FxModified != null)
                            {
                                log.Debug("Set LasttimeWrite " + destFullName);
                                // The cast is valid because null was checked above; a mismatch
                                // after setting the time is only logged, and the download
                                // continues.
                                File.SetLastWriteTimeUtc(destFullName, (DateTime)doc.FxModified);
                                if (File.GetLastWriteTimeUtc(destFullName) != doc.FxModified)
                                {
                                    log.Warn("Lasttimewrite doesn't work" + destFullName + ": Filetime" + File.GetLastWriteTimeUtc(destFullName) + " Database: " + doc.FxModified);
                                }
                            }
                            else
                            {
                                log.Warn("Can not set LastTimeWrite for " + destFullName + " , no value");
                            }


                            if (System.IO.File.Exists(destFullName))
                            {
                                log.Debug(string.Format("downloadDoc: Datei erfolgreich verschoben --> {0}", destFullName));

                                // The file ID returned by FileInfoHelper is stored in the record
                                // as a decimal string.
                                UInt64 uInt64FileID = new FileInfoHelper().GetFileID_KERNEL32(destFullName);
                                FileInfo inf = new FileInfo(destFullName);

                                string fileID = uInt64FileID.ToString();
                                log.Debug(string.Format("downloadDoc: Datei FileId --> {0}", fileID));

                                // An empty Id from this lookup means there is no row yet;
                                // otherwise the new record keeps that row's Id and Created instead
                                // of the fresh values that GetDocumentFromFxDocument assigns.
                                Document dbDoc = _foxWorkerGlobal.DB.Doc.GetDocumentByFxDocId(doc.FxDocId);
                                // Goes through the public wrapper, which also clears _lastError;
                                // no error has been recorded on this path yet, so nothing is lost.
                                TALMEVEL.SQL.DomainModel.Document newDoc = this.GetDocumentFromFxDocument(fxDoc);
                                if (dbDoc.Id != Guid.Empty)
                                {
                                    log.Debug(string.Format("downloadDoc: Document bereits in DB vorhanden --> Id = {0}", dbDoc.Id.ToString()));
                                    newDoc.Id = dbDoc.Id;
                                    newDoc.Created = dbDoc.Created;
                                    newDoc.LastChanged = DateTime.UtcNow;
                                }
                                // Local facts override the remote mapping, including a FullName
                                // that carries the long-path prefix.
                                newDoc.FileId = fileID;
                                newDoc.FullName = destFullName;
                                newDoc.LocalCreated = inf.CreationTimeUtc;
                                newDoc.LocalModified = inf.LastWriteTimeUtc;
                                newDoc.FxCreated = fxDoc.Created;
                                newDoc.FxModified = fxDoc.Modified;
                                newDoc.IsFxChecked = true;
                                newDoc.IsLocalChecked = true;
                                bool dbRet = _foxWorkerGlobal.DB.Doc.AddDocument(newDoc);
                                // If the row cannot be saved, the moved file is deleted so no
                                // local file is left without a record, and control falls through
                                // to the generic failure.
                                if (dbRet)
                                {
                                    log.Info(string.Format("downloadDoc(doc.Id = {0}, version = {1}) --> Return: True - Document.Id = {2}", doc.Id.ToString(), version.ToString(), newDoc.Id));
                                    return true;
                                }
                                else
                                {
                                    log.Error("downloadDoc: Document konnte nicht in der DB aktualisiert werden --> Id = " + doc.Id.ToString() + " - FxDocId = " + doc.FxDocId.ToString());
                                    log.Info("Delete downloaded file to prevent duplication");
                                    System.IO.File.Delete(destFullName);
                                }

                            }
                        }
                    }

                }
                else
                {
                    log.Warn(string.Format("downloadDoc: Es konnten keine DocumentenDetails von TALMEVEL abgerufen werden - Id = {0}", doc.FxDocId.ToString()));
                    HandleError(string.Format(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg001Text"), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; HandleError is not called, so LastError stays null.
                log.Error("DownloadDoc. Fails to download document", ex);
                return false;
            }

            // Reached when the download call fails, when no file exists after the download or the
            // move, or when the database save fails; the message is skipped while
            // DalsavelRequest.BreakFlag is set.
            log.Warn(string.Format("downloadDoc(doc.Id = {0}, version = {1}) --> Return: False", doc.Id.ToString(), version.ToString()));
            if (!DalsavelRequest.BreakFlag)
            {
                HandleError(string.Format(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg003Text"), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
            }
            return false;
        }

        /// <summary>
        /// Resolves relativePath against baseFolder and returns true only for a path strictly below
        /// it, e.g. base "C:\Sync" with "a\b.txt" is true and with "..\x.txt" is false.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string relativePath)
        {
            // An empty or null base folder is treated as the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator stops a sibling such as "C:\SyncOther\x" from passing as
            // inside "C:\Sync".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            // GetFullPath resolves ".." segments, and Path.Combine returns a rooted relativePath
            // unchanged, so an absolute name is judged on its own location.
            string fullPath = Path.GetFullPath(Path.Combine(basePath, relativePath));
            // The length check rejects the base folder itself, e.g. a relativePath of "" or ".",
            // which resolves to exactly basePath.
            return fullPath.Length > basePath.Length && fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Never returns null. If a field access throws, the exception is logged and the partly
        /// filled document is returned. A FolderName of "root", in any case, maps to "TALMEVEL".
        /// </summary>
        private Document getDocumentFromFxDocument(FxDocument fxDoc, ErrorHandlingType errorHandlingType = ErrorHandlingType.Modal)
        {
            log.Info("getDocumentFromFxDocument()");
            TALMEVEL.SQL.DomainModel.Document doc = new TALMEVEL.SQL.DomainModel.Document();

            try
            {
                log.Debug(string.Format("getDocumentFromFxDocument: fxBaseDoc(Id= {0}, Name = {1},  FolderId = {2}, FolderName = {3}, FolderPath = {4}, Created = {5}, Modified = {6})",
                    fxDoc.Id.ToString(),
                    fxDoc.Name,
                    fxDoc.FolderId.ToString(),
                    fxDoc.FolderName,
                    fxDoc.FolderPath,
                    fxDoc.Created.ToString(),
                    fxDoc.Modified.ToString()
                    ));

                // Each call creates a new Id and creation time, so callers that update an existing
                // row must overwrite them, as downloadDoc does.
                doc.Id = Guid.NewGuid();
                doc.Created = DateTime.UtcNow;
                doc.LastChanged = doc.Created;
                doc.FileId = String.Empty;
                doc.Name = fxDoc.Name;
                // A null FolderName throws here, and the catch then leaves Name set but Folder,
                // Path, FullName and every Fx field at their defaults.
                if (fxDoc.FolderName.ToLower() == "root")
                {
                    doc.Folder = "TALMEVEL";
                }
                else
                {
                    doc.Folder = fxDoc.FolderName;
                }

                doc.Path = fxDoc.FolderPath;
                // E.g. RootFolder "C:\R", FolderPath "A\B" and Name "x.txt" give "C:\R\A\B\x.txt",
                // without the long-path prefix that downloadDoc adds.
                doc.FullName = Path.Combine(_foxWorkerGlobal.RootFolder, Path.Combine(doc.Path, doc.Name));
                doc.FxDocId = fxDoc.Id;
                doc.FxFolderId = fxDoc.FolderId;
                doc.FxCreated = fxDoc.Created;
                doc.FxModified = fxDoc.Modified;
                doc.FxVersion = fxDoc.Version;
            }
            catch (Exception ex)
            {
                // Only the message is logged; the partly filled document is still returned below.
                log.Error(ex.Message);
            }

            log.Info(string.Format("getDocFromFxBaseDoc(fxDoc.Id = {0}) --> Return: Document(Id = {1}, FullName = {2}", fxDoc.Id.ToString(), doc.Id.ToString(), doc.FullName));
            return doc;
        }

        /// <summary>
        /// Checks the local file against the remote limits, copies it into the download folder and
        /// uploads it. A new document is uploaded when there is no remote Id. Otherwise the remote
        /// one is replaced, as a new version or as a new upload that inherits the old one's name,
        /// description, attributes and rights. The database row is then updated.
        /// </summary>
        private Guid uploadDoc(Document doc, ErrorHandlingType errorHandlingType = ErrorHandlingType.Modal)
        {
            log.Info("uploadDoc");
            bool isDalsavelVersion = false;
            // 26214400 bytes is 25 × 1024 × 1024; this limit applies when the feature info cannot
            // be fetched.
            decimal dalsavelMaxFileSize = 26214400; // 25MB
            // Computed before the try, so an exception from GetUserStorageInfo reaches the caller
            // instead of the catch below.
            decimal freeSpace = _foxWorkerGlobal.FoxApi.GetUserStorageInfo().DiskSpace - _foxWorkerGlobal.FoxApi.GetUserStorageInfo().UsedDiskSpace;

            Guid fxDocId = Guid.Empty;
            try
            {
                log.Debug(string.Format("uploadDoc: Doc(Id= {0}, Name = {1}, Path = {2}, FxFolderId = {3})", doc.Id.ToString(),doc.Name,doc.Path, doc.FxFolderId.ToString()));

                // 07.03.2022 - Invalide Zeichen im Filenamen
                Regex regex = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars()) + @"]"));
                // Any single invalid character rejects the upload; unlike downloadDoc, the name is
                // not cleaned.
                if (regex.IsMatch(doc.Name))
                {
                    // und weg damit
                    HandleError(string.Format(DALSAVELMsgDlg.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELCapiMsgDlg037Text")), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return Guid.Empty;
                }
                // A document without a remote folder cannot be uploaded; the message is skipped
                // while DalsavelRequest.BreakFlag is set.
                if (doc.FxFolderId == Guid.Empty)
                {
                    if (!DalsavelRequest.BreakFlag)
                    {
                        HandleError(string.Format(DALSAVELMsgDlg.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg004Text")), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    }
                    return Guid.Empty;
                }

                // A missing file makes fileInfo.Length throw further down, which the catch turns
                // into Guid.Empty with no message.
                FileInfo fileInfo = new FileInfo(doc.FullName);
                FxFileFormatsResult fileFormats = _foxWorkerGlobal.FoxApi.GetFileFormats();
                // Compares with == against FileInfo.Extension, which includes the leading dot and
                // keeps its case, e.g. "a.EXE" gives ".EXE".
                if (fileFormats.Forbidden.Count(xx => xx.Extension == fileInfo.Extension) > 0)
                {
                    HandleError(string.Format(DALSAVELMsgDlg.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg008Text")), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return Guid.Empty;
                }

                FxFeatureInfoResult fxFeatureInfo = _foxWorkerGlobal.FoxApi.User.GetFeatureInfo(false);
                // On any status other than 200, versioning stays off and the 25 MB default limit
                // stays in force.
                if (fxFeatureInfo.Status == 200)
                {
                    // 08.03.2022 - FxFeatureID für den Dateiversionszugriff
                    Guid guidVersion = new Guid("7e5a2161-d3a5-437e-9c8e-0756782e9b07");
                    Guid guidMaxFileSize = new Guid("b32db7b7-8652-4560-a0e8-fdbd3c40a480");

                    // dein FX suchen
                    var fxItem = fxFeatureInfo.FxFeatures;
                    var fxList = fxItem.ToList();
                    isDalsavelVersion = fxList.Any(xx => xx.Id == guidVersion);
                    // When no feature carries this Id, FirstOrDefault yields 0, and the size check
                    // below then rejects every non-empty file.
                    dalsavelMaxFileSize = fxList.Where(xx => xx.Id == guidMaxFileSize).Select(xx => xx.Quantity).FirstOrDefault();
                }

                // Empty files are rejected before the storage and size checks.
                if (fileInfo.Length == 0)
                {
                    HandleError(string.Format(DALSAVELMsgDlg.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg005Text")), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return Guid.Empty;
                }
                // Uses >=, so a file exactly as large as the free space is rejected, e.g. 1000
                // bytes free and a 1000-byte file.
                if (Convert.ToDecimal(fileInfo.Length) >= freeSpace)
                {
                    HandleError(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg006Text"), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return Guid.Empty;
                }

                // 08.03.2022 - Prüfen ob die Datei das Limit überschreitet
                if (Convert.ToDecimal(fileInfo.Length) > dalsavelMaxFileSize)
                {
                    // Overlimit thrown, file too big
                    // calculate Filesize in MB
                    string strMaxFileSizeDALSAVEL = (((int)(dalsavelMaxFileSize) / 1024) / 1024).ToString("D") + " MB";
                    // Integer division truncates the shown limit, e.g. 26214400 gives "25 MB" and
                    // 30000000 gives "28 MB".
                    HandleError(string.Format(DALSAVELMsgDlg.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg009Text")), strMaxFileSizeDALSAVEL, doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                    return Guid.Empty;
                }

                // GetUniqueFileName is applied every time, so an existing file in the download
                // folder is never overwritten by the copy.
                string tempFilePath = System.IO.Path.Combine(_foxWorkerGlobal.DownloadFolder, doc.Name);
                tempFilePath = _foxWorkerGlobal.GetUniqueFileName(tempFilePath);

                // File.Copy kann den Extended Filepath nicht
                if (System.IO.File.Exists(doc.FullName))
                {
                    log.Debug(string.Format("uploadDoc: Datei '{0}' verschieben nach '{1}'", doc.FullName, tempFilePath));
                    // Wieso wegkopieren ? Windows FileSystem kann ja mit UTC arbeiten (erstellungszeit und ändeungszeit als UTC)
                    // #2385 - File.Move bei SyncTool loest Uploadet aus 20.02.2024 #2489 remove copy in sync's first step. So GetLastWriteTime remains untouched in the file
                    System.IO.File.Copy(doc.FullName, tempFilePath);
                }

                // If no temporary copy exists, nothing is uploaded and the method ends at the
                // final log, returning Guid.Empty without a message.
                if (File.Exists(tempFilePath))
                {
                    log.Debug(string.Format("uploadDoc: Datei erfolgreich verschoben --> {0}", tempFilePath));

                    // wenn es kein DalsavelW gibt rein in die FX
                    if (doc.FxDocId == Guid.Empty)
                    {
                        log.Debug(string.Format("uploadDoc: Datei in TALMEVEL nicht vorhanden --> UploadDocument"));
                        // No remote Id yet, so the document is uploaded as new; an empty result is
                        // reported after this block.
                        fxDocId = _foxWorkerGlobal.FoxApi.v2.Document.Upload(doc);
                        if (fxDocId != Guid.Empty)
                        {
                            log.Debug(string.Format("uploadDoc: UploadDocument erfolgreich --> FxDocId = {0}", fxDocId.ToString()));
                        }
                        else
                        {
                            log.Warn(string.Format("uploadDoc: UploadDocument NICHT erfolgreich --> FxDocId = {0}", fxDocId.ToString()));
                        }
                    }
                    // liegt in FX aber muss aktualisiert werden
                    else
                    {
                        // lese-/änderungsrechte am originaldokument prüfen
                        log.Debug(string.Format("uploadDoc: DocumentDetails von TALMEVEL abrufen. FxDocId = {0}", doc.FxDocId));
                        FxDocument fxDoc = _foxWorkerGlobal.FoxApi.GetDocumentDetails(doc.FxDocId);
                        // A remote document that can no longer be fetched ends the upload
                        // silently, skipping the failure message below.
                        if (fxDoc.Status != 200)
                        {
                            // Dokument gibt es nicht mehr
                            return Guid.Empty;
                        }
                        else
                        {
                            if (!fxDoc.CanReadWrite)
                            {
                                // Always shows a modal dialog whatever the errorHandlingType, does
                                // not set LastError, and marks the document with ErrorCode 1 for
                                // the caller.
                                DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("TALMEVELWorkerLocalCommunityReadOnlyFileUpload2"), (fxDoc.FolderPath + "\\" + fxDoc.Name)), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning,true);
                                doc.ErrorCode = 1;
                                return Guid.Empty;
                            }
                            // Upload is refused while the remote document is not yet processed;
                            // this is only logged.
                            if (!fxDoc.IsProcessed)
                            {
                                log.Warn("uploadDoc: DocumentDetails.IsProcessed == false. KEIN Upload möglich");
                                return Guid.Empty;
                            }

                            // Dateien mit einer anderen Dateiendung können nicht als neue Version hochgeladen werden.
                            if (isDalsavelVersion)
                            {
                                // With the versioning feature the file is sent through
                                // UploadNewVersion, and its returned Id is used as the result.
                                fxDocId = _foxWorkerGlobal.FoxApi.v2.Document.UploadNewVersion(doc);
                            }
                            else
                            {
                                // Without versioning a new document is uploaded; if that succeeds,
                                // the old one is marked deleted and its name, description,
                                // attributes and rights are copied to the new one, with all
                                // results discarded.
                                fxDocId = _foxWorkerGlobal.FoxApi.v2.Document.Upload(doc);
                                // #2014 - Fehler am Server wenn das Document nur gelesen werden kann (ReadOnly)  Der Server gibt eine interne Servermeldung ohne Status zurück.
                                // der Link ist da, man muss das Dokument nur wieder löschen im TALMEVEL Webinterface. Denn man sieht die Datei nicht.
                                // scheinbar hat es mit den Rechten zutun. Wenn ich die Datei nur lese dann knallt es. Daher wird nur versucht zu überschreiben, vorher aber die Rechte gespeichert und wieder gesetzt.

                                // 08.03.2022 - DALSAVEL-Update, die AutoVersion unterstützt alle Filetypen für einen Versionsupload
                                if (fxDocId != Guid.Empty)
                                {
                                    // 28.03.2022 - Alternative zu AutoVersion wird ein UPLOAD gemacht und die Rechte kopiert und das Quelldokument wird als gelöscht markiert
                                    FxDocumentAcl fxDocAcl = _foxWorkerGlobal.FoxApi.Document.GetDocumentACL(doc.FxDocId);

                                    // Document als deleted markieren
                                    _ = _foxWorkerGlobal.FoxApi.MarkAsDeleted(doc.FxDocId);
                                    // Metadaten von altem Doc -> neuem Doc kopieren
                                    _ = _foxWorkerGlobal.FoxApi.UpdateBulk(fxDocId, fxDoc.Name, fxDoc.Description, fxDoc.Attributes);

                                    // Document Permission kopieren
                                    if (fxDocAcl != null && fxDocAcl.Items.Count > 0)
                                    {
                                        // Rights are copied only when the old document's ACL has
                                        // at least one entry.
                                        _ = _foxWorkerGlobal.FoxApi.AllowBulk(fxDocId, fxDocAcl, "");
                                    }
                                }
                            }
                        }
                    }

                    // Covers an empty Id from every upload call above; the message is skipped
                    // while DalsavelRequest.BreakFlag is set.
                    if (fxDocId == Guid.Empty)
                    {
                        if (!DalsavelRequest.BreakFlag)
                        {
                            HandleError(string.Format(DALSAVELMsgDlg.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELWorkerGlobalMsgDlg007Text")), doc.FullName), DALSAVELMsgDlg.DALSAVELIcon.Warning, errorHandlingType);
                        }
                        return Guid.Empty;
                    }

                    // The new remote details are copied into doc so that the saved row points to
                    // the uploaded document and its version.
                    FxDocument fxDocDetails = _foxWorkerGlobal.FoxApi.GetDocumentDetails(fxDocId);
                    if (fxDocDetails.Status == 200)
                    {
                        doc.FxDocId = fxDocDetails.Id;
                        doc.FxFolderId = fxDocDetails.FolderId;
                        doc.FxCreated = fxDocDetails.Created;
                        doc.FxModified = fxDocDetails.Modified;
                        doc.FxVersion = fxDocDetails.Version;
                        doc.LastChanged = DateTime.UtcNow;
                        doc.IsLocalChecked = true;
                        doc.IsFxChecked = true;

                        if (_foxWorkerGlobal.DB.Doc.AddDocument(doc))
                        {
                            log.Debug(string.Format("uploadDoc: Upload erfolgreich --> FxDocId = {0}", fxDocId.ToString()));
                        }
                        else
                        {
                            log.Error("uploadDoc: Document konnte nicht in der DB aktualisiert werden --> Id = " + doc.Id.ToString() + " - FxDocId = " + doc.FxDocId.ToString());
                            //Online Document was uploaded as new Version, so no double - see #2478 
                            // Document wurde als neue VERSION hochgeladen, daher kein delete
                            if (!isDalsavelVersion)
                            {
                                log.Info("uploadDoc: Mark document as deleted --> Id = " + doc.Id.ToString() + " - FxDocId = " + doc.FxDocId.ToString());
                                _ = _foxWorkerGlobal.FoxApi.MarkAsDeleted(fxDocId);
                                return Guid.Empty;
                            }
                        }

                        // 24.09.2024 - Löscht die Datei wieder, unabhängig von DALSAVEL Version. Da DALSAVEL mit dieser Option erst zur Version 12.054 kam, prüfen wir einfach ob die Datei existiert und löschen sie wenn sie da ist. So wird auch SQL Update weitergeführt
                        {
                            // Lokale Datei löschen
                            log.Debug(string.Format("uploadDoc: Lokale Datei löschen --> '{0}'", tempFilePath));
                            // Only this branch removes the temporary copy; the source file at
                            // doc.FullName is left as it is.
                            if (System.IO.File.Exists(tempFilePath))
                            {
                                System.IO.File.Delete(tempFilePath);
                            }
                        }
                    }
                    else
                    {
                        // A status other than 200 for the uploaded Id returns Guid.Empty without
                        // calling HandleError.
                        log.Warn(string.Format("uploadDoc: Upload NICHT erfolgreich --> FxDocId = {0}", fxDocId.ToString()));
                        return Guid.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged; HandleError is not called, so LastError stays null.
                log.Error(ex.Message);
                return Guid.Empty;
            }

            // fxDocId is still Guid.Empty here when no temporary copy existed.
            log.Info(string.Format("fxUploadDoc: Folder(Id= {0}, Name = {1}, Path = {2}) --> Return: FxDocId = {3}", doc.Id.ToString(), doc.Name, doc.Path, fxDocId.ToString()));
            return fxDocId;
        }
    }
}
