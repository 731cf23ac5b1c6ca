/*
 * Backs the job-list form with actions that settle differences between local folders or documents
 * and their remote counterparts, and exports a grid to a text file. Each public method hands
 * straight to a private one that logs its entry, does the work through the worker object's API,
 * database and transfer members, and logs any exception's message. A caught exception leads to
 * false from every private method except the export. The form is built on first request and
 * reused, and it receives both this object and the worker.
 */
using TALMEVEL.CAPI.Types;
using TALMEVEL.Helper;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.Worker.Main;
using log4net;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.GUI.JobLists
{
    public class clsMain : IclsMain
    {
        #region Fields

        readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Worker object supplying the remote API, the local root folder, the database and the
        /// upload and download calls; set once by the constructor.
        /// </summary>
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;

        private FrmJobLists _frmJobLists;

        #endregion Fields

        #region Constructors

        public clsMain(TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            _foxWorkerMain = foxWorkerMain;
        }

        #endregion Constructors

        #region Methods

        public FrmJobLists GetForm()
        {
            // The form is created only on the first call, and every later call returns that same
            // instance.
            if (_frmJobLists == null)
            {
                _frmJobLists = new FrmJobLists(this, _foxWorkerMain);
            }

            return _frmJobLists;
        }

        public bool JobListExport(DataGridView dGV)
        {
            return jobListExport(dGV);
        }

        public bool GetFXFolderSetToDB(Folder fol)
        {
            return getFXFolderSetToDB(fol);
        }

        public bool GetFXDocSetToDB(Document doc)
        {
            return getFXDocSetToDB(doc);
        }

        public bool UploadLocalDocToFX(Document doc)
        {
            return uploadLocalDocToFX(doc);
        }

        public bool DuplicateDocSaveBoth(Document doc)
        {
            return duplicateDocSaveBoth(doc);
        }

        /// <summary>
        /// Fetches the remote folder by its remote id. Status 200 builds a Folder from it, and
        /// status 400 returns false at once. Any other status keeps the new Folder created below.
        /// The local copy is then moved or its record dropped, and the result is saved under the
        /// original Id.
        /// </summary>
        private bool getFXFolderSetToDB(Folder fol)
        {
            log.Info(string.Format("getFXFolderSetToDB({0})", fol.Id.ToString()));

            try
            {
                // The local Id is saved here because fol is replaced by loc_Fol further down and
                // needs this Id put back before saving.
                Guid loc_Id = fol.Id;
                Folder loc_Fol = new Folder();
                FxFolder loc_FxF = _foxWorkerMain.FoxApi.GetFolderDetails(fol.FxFolderId);

                if (loc_FxF.Status == 200)
                {
                    loc_Fol = _foxWorkerMain.FoxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(loc_FxF, fol.DoSync);
                }
                else if (loc_FxF.Status == 400)
                {
                    return false;
                }

                // The remote name is empty or the paths differ, so the local folder must follow
                // the remote location.
                if (string.IsNullOrEmpty(loc_Fol.FullName) || fol.FullName != loc_Fol.FullName)
                {
                    string destFolder = Path.Combine(_foxWorkerMain.FoxWorkerGlobal.RootFolder, loc_Fol.Path);
                    // Cuts the last path segment and its separator to get the parent. Example:
                    // root C:\R and Path A\B with Name B give C:\R\A\B, and removing 2 characters
                    // leaves C:\R\A, which is created if missing so the move has a target parent.
                    destFolder = destFolder.Remove(destFolder.Length - loc_Fol.Name.Length - 1); ;
                    if (!Directory.Exists(destFolder))
                    {
                        Directory.CreateDirectory(destFolder);
                    }

                    // The folder is moved only when the remote path is free locally. If it already
                    // exists, the old local record is deleted instead and that directory is kept.
                    if (!Directory.Exists(loc_Fol.FullName))
                    {
                        // Move local folder
                        Directory.Move(fol.FullName, loc_Fol.FullName);
                    }
                    else
                    {
                        // delete folder from Local Db
                        _foxWorkerMain.FoxWorkerGlobal.DB.Fol.DeleteFolder(fol.Id);
                    }

                    // Local timestamps are read only if the directory exists after the move or
                    // delete.
                    if (Directory.Exists(loc_Fol.FullName))
                    {
                        DirectoryInfo info = new DirectoryInfo(loc_Fol.FullName);

                        loc_Fol.LocalCreated = info.CreationTimeUtc;
                        loc_Fol.LocalModified = info.LastWriteTimeUtc;
                    }

                    // Reassigning fol changes only this method's local copy of the reference, not
                    // the caller's variable.
                    fol = loc_Fol;
                    fol.Id = loc_Id;
                    fol.ErrorCode = 0;
                    fol.IsLocalChecked = true;
                    fol.IsFxChecked = true;
                }
                else
                {
                    if (Directory.Exists(loc_Fol.FullName))
                    {
                        DirectoryInfo info = new DirectoryInfo(loc_Fol.FullName);

                        loc_Fol.LocalCreated = info.CreationTimeUtc;
                        loc_Fol.LocalModified = info.LastWriteTimeUtc;
                    }

                    fol = loc_Fol;
                    fol.Id = loc_Id;
                    fol.ErrorCode = 0;
                    fol.IsLocalChecked = true;
                    fol.IsFxChecked = true;
                }
                // Both branches converge here, and the rebuilt folder is saved with the current
                // UTC time.
                fol.LastChanged = DateTime.UtcNow;
                return _foxWorkerMain.FoxWorkerGlobal.DB.Fol.AddFolder(fol);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Marks the document as checked on both sides with no error, then resolves it by
        /// downloading it.
        /// </summary>
        private bool getFXDocSetToDB(Document doc)
        {
            log.Info(string.Format("getFXDocSetToDB({0})", doc.Id.ToString()));

            try
            {
                doc.ErrorCode = 0;
                doc.IsFxChecked = true;
                doc.IsLocalChecked = true;
                return _foxWorkerMain.FoxWorkerGlobal.FX.Doc.DownloadDoc(doc);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Keeps both versions. The local file is copied to a unique name and uploaded as a new
        /// document in the same remote folder, and then the original is downloaded.
        /// </summary>
        private bool duplicateDocSaveBoth(Document doc)
        {
            bool result = false;

            log.Info(string.Format("duplicateDocSaveBoth({0})", doc.Id.ToString()));

            try
            {
                string uniqueFileName = _foxWorkerMain.FoxWorkerGlobal.GetUniqueFileName(doc.FullName);
                // The unique name keeps File.Copy from failing on an existing destination.
                System.IO.File.Copy(doc.FullName, uniqueFileName);

                if (File.Exists(uniqueFileName))
                {
                    Document uDoc = _foxWorkerMain.FoxWorkerGlobal.DB.Doc.GetDocumentFromFile(uniqueFileName);

                    // The copy is uploaded only if the database returns a record for it with a
                    // non-empty Id. Otherwise result stays false.
                    if (uDoc != null && uDoc.Id != Guid.Empty)
                    {
                        uDoc.FxFolderId = doc.FxFolderId;
                        uDoc.IsFxChecked = true;
                        uDoc.IsLocalChecked = true;

                        // UploadDoc returns a Guid, and an empty Guid counts as a failed upload.
                        result = _foxWorkerMain.FoxWorkerGlobal.FX.Doc.UploadDoc(uDoc) != new Guid();
                    }

                    doc.ErrorCode = 0;
                    doc.IsFxChecked = true;
                    doc.IsLocalChecked = true;

                    // The &= operator makes the result true only if the upload and this download
                    // both succeeded. The download still runs when the upload was skipped.
                    result &= _foxWorkerMain.FoxWorkerGlobal.FX.Doc.DownloadDoc(doc);
                }

                // If the copy did not appear on disk, nothing is uploaded or downloaded and false
                // is returned.
                return result;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return false;
        }

        private bool uploadLocalDocToFX(Document doc)
        {
            log.Info(string.Format("uploadLocalDocToFX({0})", doc.Id.ToString()));

            try
            {
                doc.ErrorCode = 0;
                doc.IsFxChecked = true;
                doc.IsLocalChecked = true;
                // The document is marked resolved first, and success means UploadDoc returned a
                // non-empty Guid.
                return _foxWorkerMain.FoxWorkerGlobal.FX.Doc.UploadDoc(doc) != new Guid();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns false only when the save dialog is not confirmed. After a caught exception the
        /// method still reaches the final return true.
        /// </summary>
        private bool jobListExport(DataGridView dGV)
        {
            log.Info("doJobListExport()");

            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;
                dlg.DefaultExt = "txt";
                dlg.Filter = "Export (*.txt)|*.txt";
                // The grid's Tag supplies the default file-name suffix.
                dlg.FileName = "Export-" + dGV.Tag.ToString();
                DialogResult result = dlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    if (Helpers.HasValue(dlg.FileName))
                    {
                        string fullPath = dlg.FileName;
                        if (System.IO.File.Exists(fullPath))
                        {
                            System.IO.File.Delete(fullPath);
                        }

                        string sBuffer = string.Empty;
                        StreamWriter thisStreamWriter = new StreamWriter(fullPath);
                        // The header line ends every column header with a semicolon, so headers
                        // Name and Size give "Name;Size;".
                        foreach (DataGridViewColumn column in dGV.Columns)
                        {
                            sBuffer = sBuffer + column.HeaderText + ";";
                        }
                        thisStreamWriter.WriteLine(sBuffer);
                        for (int i = 0; i < dGV.Rows.Count; i++)
                        {
                            sBuffer = string.Empty;
                            for (int j = 0; j < dGV.Rows[i].Cells.Count; j++)
                            {
                                // A null cell Value concatenates as an empty string, leaving just
                                // the semicolon for that cell.
                                sBuffer = sBuffer + dGV.Rows[i].Cells[j].Value + ";";
                            }
                            thisStreamWriter.WriteLine(sBuffer);
                        }
                        thisStreamWriter.Close();
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            return true;
        }

        #endregion Methods
    }
}
