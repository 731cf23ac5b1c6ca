/*
 * Looks for and installs program updates listed in a remote XML file. The constructor picks the
 * list URL from the Portable setting and a one-run test marker file, and removes backups left by
 * the previous run. GetUpdateInfo parses the list and returns the "full" entry if it is newer than
 * the running program, otherwise a newer "update" entry, otherwise an empty UpdateInfo. DoUpdate
 * shows a waiting dialog on a second thread, downloads the zip, checks its MD5, extracts it, moves
 * each replaced program file into the backup folder and puts the new file in its place. LoadSetup
 * downloads an installer with a progress dialog, verifies it and returns its path or an empty
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Xml;
using log4net;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using TALMEVEL.GUI.Partners.Templates;

namespace TALMEVEL.Updater
{
    public class clsMain : IclsMain
    {
        #region private Member

        private readonly ILog log = LogManager.GetLogger(typeof(clsMain));

        /// <summary>
        /// URL of the update list. It is fixed by the constructor and read only by getUpdateInfo.
        /// </summary>
        private string _updateXMLFile;
        /// <summary>
        /// Folder under the program directory that receives displaced program files. It is emptied
        /// again on the next construction.
        /// </summary>
        private string _updateBackupDir;
        /// <summary>
        /// Created and shown on the worker thread by showProgUpdateInfo. doUpdate closes it through
        /// Invoke.
        /// </summary>
        private FrmUpdateDownload _frmUpdateDownload;

        /// <summary>
        /// Used both as the XML column name and as the app setting key whose values are compared to
        /// set AllowSilentSetup.
        /// </summary>
        private const string EULA_HASH = "EulaHash"; //<------ für das Vereinfachte Installieren
        #endregion


        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        public clsMain()
        {
            //XML-Detimitionsdatei für das Update festlegen
            bool isPortableProg = false;
            // A missing Portable key means an installed program. Its value is compared
            // case-insensitively with "true".
            if(ConfigurationManager.AppSettings.AllKeys.Contains("Portable"))
            {
                //Setzen des Pfades anhand Portable: true/false
                isPortableProg = ConfigurationManager.AppSettings["Portable"].ToLower() == "true";
            }
            // The marker file switches only portable programs to the test list. For installed
            // programs it just causes the log entry.
            bool isUpdateFilePerMarker = File.Exists(Path.Combine(Application.StartupPath, ".update.test"));
            if(isUpdateFilePerMarker)
            {
                log.Error("UPDATE-INFOS WERDEN AUS DEM TESTVERZEICHNIS GENOMMEN");
            }
            if(isPortableProg)
            {
                if(isUpdateFilePerMarker)
                {
                    //Testweise aus dem Testverzeichnis
                    _updateXMLFile = "https://portal.example/client/sync/download/sync-Portable.xml";
                }
                else
                {
                    //Standard bei Portable
                    _updateXMLFile = TalmevelTemplates.CurrentTemplate.UpdateUrlPortable;
                }
            }
            else
            {
                //Standard bei Installation
                _updateXMLFile = TalmevelTemplates.CurrentTemplate.UpdateUrl;
            }
            //Sicherungsverzeichnis festlegen
            _updateBackupDir = Path.Combine(Application.StartupPath, "__Update");
            //Alte Sicherung löschen, falls vorhanden
            if(Directory.Exists(_updateBackupDir))
            {
                // Clearing at startup means the backup folder only ever holds files displaced by
                // the latest update run.
                log.Info("BackupDir bereits vorhanden. Alters Verzeichnis löschen: " + _updateBackupDir);
                deleteUpdateBakFiles();
            }
            // The marker is removed after it is read, so the test source applies to this run only.
            if(File.Exists(Path.Combine(Application.StartupPath, ".update.test")))
            {
                File.Delete(Path.Combine(Application.StartupPath, ".update.test"));
            }
            log.Debug(string.Format("TALMEVEL Updater: XML-File = '{0}'; BackupDir = '{1}'", _updateXMLFile, _updateBackupDir));
        }

        ~clsMain()
        {
        }

        #region private Funktionen

        /// <summary>
        /// Löschen aller alten Sicherungen
        /// </summary>
        private void deleteUpdateBakFiles()
        {
            // Deletes the backup folder recursively. Failures, such as a locked file, are only
            // logged, so the constructor carries on even if the folder partly remains.
            log.Info("deleteUpdateBakFiles()");
            try
            {
                if(Directory.Exists(_updateBackupDir))
                {
                    log.Debug(string.Format("Delete UpdateBackupDir - {0}", _updateBackupDir));
                    Directory.Delete(_updateBackupDir, true);
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info("deleteUpdateBakFiles() --> Finish");
        }

        /// <summary>
        /// Updatedatei im Temp-Pfad speichern
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <param name="showForm">anzeigbarkeit des downloados</param>
        /// <returns></returns>
        private string getUpdateFile(UpdateInfo updateInfo, bool showForm = false)
        {
            log.Info("getUpdateFile(UpdateInfo)");
            string destFile = string.Empty;
            try
            {
                // The target is the temp folder plus the entry's FileName. Any old copy is deleted
                // first, so the later File.Exists checks reflect this download only.
                destFile = Path.Combine(Path.GetTempPath(), updateInfo.FileName);
                if(File.Exists(destFile))
                {
                    File.Delete(destFile);
                }
                // With showForm, the modal progress dialog runs the download and can be cancelled,
                // and any result but OK yields an empty string. Without it, the download blocks
                // the calling thread.
                if(showForm)
                {
                    FrmSetupDownload frmDownload = new FrmSetupDownload(updateInfo, destFile);
                    if(frmDownload.ShowDialog() != DialogResult.OK)
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    WebClient wdown = new WebClient();
                    wdown.DownloadFile(updateInfo.DownloadUrl, destFile);
                    if(!File.Exists(destFile))
                    {
                        return string.Empty;
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getUpdateFile(UpdateInfo) --> Return: {0}", destFile.ToString()));
            // Returns an empty string for a cancelled or missing download, otherwise the full temp
            // path.
            return destFile;
        }

        /// <summary>
        /// MD5-Hash einer Datei ermitteln
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string getMD5HashStr(string fileName)
        {
            log.Info(string.Format("getMD5HashStr({0})", fileName));
            string strHash = string.Empty;
            try
            {
                if(!File.Exists(fileName))
                {
                    return string.Empty;
                }
                // The whole file is hashed. An empty result for a missing file or an error never
                // equals a real hash, so callers treat it as a mismatch.
                FileStream file = File.OpenRead(fileName);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();
                // BitConverter gives "AB-01-…". Removing the dashes and lowercasing yields
                // "ab01…", a 32-character string that is compared with the lowercased hash from
                // the list.
                strHash = BitConverter.ToString(retVal).Replace("-", "").ToLower();
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getMD5HashStr(fileName) --> Return: {0}", strHash));
            return strHash;
        }


        /// <summary>
        /// Laden des Setups für Download
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <returns></returns>
        private string loadSetup(UpdateInfo updateInfo)
        {
            log.Info("loadSetup(UpdateInfo)");
            string downloadFile = string.Empty;
            try
            {
                // Downloads with the visible progress dialog, then applies three checks, each
                // returning an empty string on failure: download present, MD5 equal to the list
                // entry, and a name ending in ".exe".
                downloadFile = getUpdateFile(updateInfo, true);
                if(downloadFile == string.Empty)
                {
                    return string.Empty;
                }
                //Vergleich des Hash-Codes aus der INFO-XML mit der Download-Datei
                if(getMD5HashStr(downloadFile) != updateInfo.MD5HashStr.ToLower())
                {
                    return string.Empty;
                }
                // EndsWith here is case-sensitive, so a name ending in ".EXE" is rejected.
                if(!downloadFile.EndsWith(".exe"))
                {
                    return string.Empty;
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("loadSetup(UpdateInfo) --> Return: {0}", downloadFile));
            return downloadFile;
        }
        #endregion


        #region Interface Funktionen

        /// <summary>
        /// Funktion die für den Zugriff auf die XML-Datei zuständig ist
        /// </summary>
        /// <returns>Verfügbares Update oder leere UpdateInfo</returns>
        public UpdateInfo GetUpdateInfo()
        {
            // Public entry points that simply forward to the private implementations below.
            return getUpdateInfo();
        }

        /// <summary>
        /// Download und Einspielen des Zip-Updates
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <returns></returns>
        public bool DoUpdate(UpdateInfo updateInfo)
        {
            return doUpdate(updateInfo);
        }

        public string LoadSetup(UpdateInfo updateInfo)
        {
            return loadSetup(updateInfo);
        }
        #endregion


        private UpdateInfo getUpdateInfo()
        {
            log.Info("getUpdateInfo()");
            try
            {
                // Terminal server sessions get the same empty UpdateInfo as the no-update case.
                if(SystemInformation.TerminalServerSession)
                {
                    log.Info("getUpdateInfo() --> Application is running in a terminal server. No update wil be performed");
                    return new UpdateInfo();
                }
                // The entry assembly is the started executable, so its version is the one being
                // compared.
                Version ProgramVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                log.Debug(string.Format("getUpdateInfo() --> Programm-Version: {0}", ProgramVersion.ToString()));
                List<UpdateInfo> updateInfoLst = getUpdateInfosFromFile(_updateXMLFile);
                if(updateInfoLst.Count() <= 0)
                {
                    return new UpdateInfo();
                }
                //Prüfen auf Full-Update //XML-Datei fängt mit Großbuchstaben an
                UpdateInfo fullUpd = updateInfoLst.Where(xx => xx.Name.ToLower() == "full").FirstOrDefault();
                if(fullUpd != null)
                {
                    // Version.CompareTo orders by major, minor, build and revision, and only a
                    // strictly greater version counts.
                    if(fullUpd.Verison.CompareTo(ProgramVersion) > 0)
                    {
                        log.Info(string.Format("getUpdateInfo() --> Return: UpdateInfo.FileName: {0}", fullUpd.FileName));
                        return fullUpd;
                    }
                }
                //Prüfen auf Teil-Update
                UpdateInfo fileUpd = updateInfoLst.Where(xx => xx.Name.ToLower() == "update").FirstOrDefault();
                if(fileUpd != null)
                {
                    if(fileUpd.Verison.CompareTo(ProgramVersion) > 0)
                    {
                        log.Info(string.Format("getUpdateInfo() --> Return: UpdateInfo.FileName: {0}", fileUpd.FileName));
                        return fileUpd;
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info("getUpdateInfo() --> Return: KEIN Update erforderlich");
            return new UpdateInfo();
        }


        /// <summary>
        /// Dekodieren der XML-Datei vom Web-Server
        /// </summary>
        /// <param name="XMLUrlString"></param>
        /// <returns></returns>
        private List<UpdateInfo> getUpdateInfosFromFile(string XMLUrlString)
        {
            // Returns an empty list if the download fails or returns nothing. Otherwise it returns
            // one entry per parsable row of the "Datensatz" table.
            log.Info(string.Format("getUpdateInfosFromFile({0})", XMLUrlString));
            List<UpdateInfo> updInfos = new List<UpdateInfo>();
            try
            {
                DataSet data = new DataSet();
                string versionDefinitionsXMLData = "";
                //Load the Update Defiinitions XML from webserver into the memory
                try
                {
                    WebClient wClient = new WebClient();
                    versionDefinitionsXMLData = wClient.DownloadString(XMLUrlString);
                }
                catch(Exception x)
                {
                    log.Error("Fails to read Update Info from " + XMLUrlString, x);
                    return updInfos;
                }
                if(string.IsNullOrEmpty(versionDefinitionsXMLData))
                {
                    log.Error("Update Info string returned from " + XMLUrlString + "is empty");
                    return updInfos;
                }
                // With DTDs prohibited and no resolver, a document that contains a DOCTYPE throws
                // here (the exception is logged and the list stays empty), and no external
                // resources are loaded.
                XmlReaderSettings xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using(XmlReader xmlReader = XmlReader.Create(new StringReader(versionDefinitionsXMLData), xmlSettings))
                {
                    // DataSet.ReadXml infers tables from the element names, so each repeated
                    // Datensatz element becomes one row.
                    data.ReadXml(xmlReader);
                }
                foreach(DataRow dataRow in data.Tables["Datensatz"].Rows)
                {
                    UpdateInfo updateInfo = new UpdateInfo();
                    try
                    {
                        // All six columns must exist, and Version must parse as two to four
                        // numeric parts ("3.2.1" parses, "3" does not). Otherwise the row throws
                        // and is skipped by the continue below.
                        updateInfo.Name = dataRow["Name"].ToString();
                        updateInfo.Verison = new Version(dataRow["Version"].ToString());
                        updateInfo.FileName = dataRow["FileName"].ToString();
                        updateInfo.DownloadUrl = dataRow["DownloadUrl"].ToString();
                        updateInfo.MD5HashStr = dataRow["MD5Hash"].ToString();
                        updateInfo.Comment = dataRow["Comment"].ToString();
                        //Eula Hash only exists for standard update including installation
                        bool inst = false;
                        // AllowSilentSetup is true only when both the column and the app setting
                        // exist and their strings match exactly, including case.
                        if(dataRow.Table.Columns.Contains(EULA_HASH))
                        {
                            if(ConfigurationManager.AppSettings.AllKeys.Contains(EULA_HASH)) //EULA
                            {
                                inst = (dataRow[EULA_HASH].ToString() == ConfigurationManager.AppSettings[EULA_HASH]);
                            }
                        }
                        updateInfo.AllowSilentSetup = inst;
                        log.Debug(string.Format("UpdateInfo: Name = {0}, Version = {1}, MD5Hash = {2}", updateInfo.Name, updateInfo.Verison.ToString(), updateInfo.MD5HashStr));
                    }
                    catch(Exception ex)
                    {
                        log.Error(ex.Message);
                        continue;
                    }
                    updInfos.Add(updateInfo);
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getUpdateInfosFromFile() --> Anzahl: {0}", updInfos.Count()));
            return updInfos;
        }

        /// <summary>
        /// Alle Updatedateien in das Programmverzeichnis durch Verschieben der Dateien kopieren
        /// </summary>
        /// <param name="updateDir"></param>
        /// <returns></returns>
        private bool copyUpdateFilesToProgDir(string updateDir)
        {
            // Returns false if a file move threw or the whole step failed. Files skipped because
            // the target could not be freed only produce a warning.
            log.Info(string.Format("copyUpdateFilesToProgDir({0})", updateDir));
            bool ret = true;
            try
            {
                if(!Directory.Exists(_updateBackupDir)) //_updateBackupDir --> BackupDir
                {
                    log.Debug(string.Format("Create UpdateBackupDir - {0}", _updateBackupDir));
                    Directory.CreateDirectory(_updateBackupDir);
                }
                if(Directory.Exists(updateDir))
                {
                    // Paths are relative to the extraction folder, so the same relative path
                    // addresses the program folder and the backup folder.
                    List<string> files = getUpdateFileList(updateDir);
                    log.Debug(string.Format("copyUpdateFilesToProgDir(): Anzahl Dateien: {0}", files.Count().ToString()));
                    foreach(string file in files)
                    {
                        string strCopyFile = Path.Combine(updateDir, file);
                        if(File.Exists(strCopyFile))
                        {
                            log.Debug(string.Format("copyUpdateFilesToProgDir(): Datei = {0}", strCopyFile));
                            string srcProg = Path.Combine(Application.StartupPath, file);
                            // For example, "plugins\a.dll" goes to
                            // "__Update\plugins\a.dll_<guid>.bak". The GUID makes repeated runs
                            // over the same file produce distinct backup names.
                            string dstBackup = Path.Combine(_updateBackupDir, file + "_" + Guid.NewGuid().ToString() + ".bak");
                            try
                            {
                                if(File.Exists(srcProg))
                                {
                                    log.Debug(string.Format("Move ProgFolder -> BackupFolder: FileMove({0},{1})", srcProg, dstBackup));
                                    FileInfo fiBackup = new FileInfo(dstBackup);
                                    if(!Directory.Exists(fiBackup.Directory.FullName))
                                    {
                                        Directory.CreateDirectory(fiBackup.Directory.FullName);
                                    }
                                    if(File.Exists(dstBackup))
                                        File.Delete(dstBackup);
                                    File.Move(srcProg, dstBackup);
                                }
                                // Checked again after the backup move, so a program file that
                                // could not be moved away is never overwritten.
                                if(!File.Exists(srcProg))
                                {
                                    log.Debug(string.Format("Move UpdateFolder -> ProgFolder: FileMove({0},{1})", file, srcProg));
                                    FileInfo fiSrc = new FileInfo(srcProg);
                                    if(!Directory.Exists(fiSrc.Directory.FullName))
                                    {
                                        Directory.CreateDirectory(fiSrc.Directory.FullName);
                                    }
                                    File.Move(strCopyFile, srcProg);
                                }
                                else
                                {
                                    log.Warn(string.Format("Update NICHT möglich Zieldatei noch vorhanden: {0}", srcProg));
                                }
                            }
                            catch(Exception ex)
                            {
                                log.Error(ex.Message);
                                // An exception on one file marks the run as failed but does not
                                // stop the loop, so the remaining files are still installed.
                                ret = false; ;
                            }
                        }
                    }
                    // The extracted folder is deleted only if every move succeeded. After a
                    // failure the unmoved files stay there.
                    if(ret && Directory.Exists(updateDir))
                    {
                        log.Debug(string.Format("Delete updateDir: {0}", updateDir));
                        Directory.Delete(updateDir, true);
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }
            log.Info(string.Format("copyUpdateFilesToProgDir({0}) --> Return: {1}", updateDir, ret.ToString()));
            return ret;
        }

        /// <summary>
        /// Build file list for the complete update with all subfolders in the set project folder.
        /// </summary>
        /// <param name="extractZipFileDir">Set folder for adding files in list</param>
        /// <returns>temp file list for update</returns>
        private List<string> getUpdateFileList(string extractZipFileDir)
        {
            log.Info(string.Format("makeUpdateFileList({0})", extractZipFileDir));
            List<string> fileLst = new List<string>();
            try
            {
                if(Directory.Exists(extractZipFileDir))
                {
                    // The extraction folder serves both as the start folder and as the root that
                    // is cut off each path.
                    fileLst = createUpdateFileList(extractZipFileDir, extractZipFileDir, true);
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("copyUpdateFilesToProgDir({0}) --> Return: {1}", extractZipFileDir, fileLst.Count().ToString()));
            return fileLst;
        }

        /// <summary>
        /// Set file entrys with file location
        /// </summary>
        /// <param name="fileFolder">Set path of file entrys</param>
        /// <param name="rootDir">set main folder of application for letter cutting</param>
        /// <param name="SubFolders">SubFolders true or false -> Default = false</param>
        /// <returns></returns>
        private List<string> createUpdateFileList(string fileFolder, string rootDir, bool SubFolders = false)
        {
            log.Info("getUpdateFileList()");
            List<string> fileLst = new List<string>();
            try
            {
                string[] fileEntrys = Directory.GetFiles(fileFolder);
                string[] folderEntrys = Directory.GetDirectories(fileFolder);
                for(int p = 0; p < fileEntrys.Length; p++)
                {
                    string src = fileEntrys[p].Replace(rootDir, "");
                    while(src.StartsWith(@"\") || src.StartsWith(Path.DirectorySeparatorChar.ToString())) { src = src.Remove(0, 1); }
                    fileLst.Add(src);
                }
                // Depth-first: a folder's own files come before the files of its subfolders.
                if(SubFolders)
                {
                    for(int t = 0; t < folderEntrys.Length; t++)
                    {
                        fileLst.AddRange(createUpdateFileList(folderEntrys[t], rootDir, SubFolders));
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("getUpdateFileList() --> Return: Datei Anzahl = {0}", fileLst.Count().ToString()));
            return fileLst;
        }

        /// <summary>
        /// Enzipen einer Zip-Datei
        /// </summary>
        /// <param name="zipFile"></param>
        /// <returns></returns>
        private string unzipFile(string zipFile)
        {
            log.Info(string.Format("unzipFile({0})", zipFile));
            string extractZipFile = string.Empty;
            try
            {
                if(!File.Exists(zipFile))
                {
                    log.Warn(string.Format("ZipFile existiert nicht: {0}", zipFile));
                    return string.Empty;
                }
                FileInfo fi = new FileInfo(zipFile);
                Unzipper unzip = new Unzipper(fi.FullName);
                extractZipFile = Path.Combine(fi.DirectoryName, fi.Name.Replace(".zip", ""));
                if(Directory.Exists(extractZipFile))
                {
                    Directory.Delete(extractZipFile, true);
                }
                log.Debug(string.Format("Export Verzeichnis des Zip: {0}", extractZipFile));
                unzip.ExtractToDirectory(extractZipFile);
                unzip.Dispose();   // Wird benötigt um den Zugrif auf die Datei zubeenden (hier: ZIP)
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("unzipFile({0}) --> Return: {1}", zipFile, extractZipFile));
            return extractZipFile;
        }

        /// <summary>
        /// Runs on the thread started by doUpdate. The form is created on that thread, and
        /// ShowDialog blocks it in its own message loop until doUpdate invokes Close.
        /// </summary>
        private void showProgUpdateInfo()
        {
            log.Info("showProgUpdateInfo()");
            if(_frmUpdateDownload == null)
            {
                _frmUpdateDownload = new FrmUpdateDownload();
            }
            _frmUpdateDownload.ShowDialog();
        }

        /// <summary>
        /// Update durchführen
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <returns></returns>
        private bool doUpdate(UpdateInfo updateInfo)
        {
            log.Info(string.Format("doUpdate(UpdateInfo = {0} - {1})", updateInfo.FileName, updateInfo.Verison.ToString()));
            bool updateRet = false;
            try
            {
                //Dialog anzeigen
                Thread thr = new Thread(new ThreadStart(showProgUpdateInfo));
                // The 500 ms pause gives the waiting dialog time to appear before the blocking
                // download starts.
                thr.Start();
                Thread.Sleep(500);
                //Update-Zip laden
                string destFile = getUpdateFile(updateInfo);
                //Vergleich des Hash-Codes aus der INFO-XML mit der Download-Datei
                bool hashMatches = false;
                if(File.Exists(destFile))
                {
                    string fileHash = getMD5HashStr(destFile);
                    // A match needs a computed hash, an expected hash and equality after
                    // lowercasing. Any mismatch skips extraction, so doUpdate returns false.
                    hashMatches = !string.IsNullOrEmpty(fileHash) && updateInfo.MD5HashStr != null && fileHash == updateInfo.MD5HashStr.ToLower();
                    if(!hashMatches)
                    {
                        log.Warn(string.Format("Hash der Updatedatei stimmt nicht überein: {0}", destFile));
                    }
                }
                //Zip-File enzippen
                if(hashMatches)
                {
                    string extractZipFileDir = unzipFile(destFile);
                    //Prüfen und übertragen
                    if(Directory.Exists(extractZipFileDir))
                    {
                        updateRet = copyUpdateFilesToProgDir(extractZipFileDir);
                    }
                }
                Thread.Sleep(500);
                // On a slow start the dialog may not exist yet; it is closed once its window does.
                while(thr.IsAlive && (_frmUpdateDownload == null || !_frmUpdateDownload.IsHandleCreated))
                    Thread.Sleep(50);
                // Invoke runs Close on the dialog's own thread. That ends its ShowDialog and lets
                // the worker thread finish.
                _frmUpdateDownload.Invoke(new MethodInvoker(delegate
                {
                    _frmUpdateDownload.Close();

                }));
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
            }
            log.Info(string.Format("doUpdate(UpdateInfo) --> Return: {0}", updateRet.ToString()));
            // True only when the download, hash check, extraction and every file move succeeded.
            return updateRet;
        }
    }
}
