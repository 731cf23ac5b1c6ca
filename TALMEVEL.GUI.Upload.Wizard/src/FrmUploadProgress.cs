/*
 * Runs a batch upload of local files on a background thread while a borderless dialog shows a
 * progress bar and a cancel button. The constructor prepares the worker thread, the Shown event
 * starts it, and DoWork walks the item list calling upload for each one. For each item, upload
 * checks the file, copies it under a unique name, uploads it, applies metadata and permissions,
 * optionally publishes it, and mirrors it into the local sync folder. Items that succeed are
 * collected in Uploaded and their temporary files are cleaned up. When the loop ends, by
 * finishing, cancelling or throwing, the document changes are committed and the form is closed on
 * its UI thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using log4net;

using TALMEVEL.CAPI_v2;
using TALMEVEL.Worker.Main;
using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;

using CAPI = TALMEVEL.CAPI;
using SQL = TALMEVEL.SQL;
using TYPES = TALMEVEL.CAPI.Types;
using MESSAGES = TALMEVEL.GUI.MsgDlg.DALSAVELMsgDlg;

namespace TALMEVEL.GUI.Upload.Wizard
{
    public partial class FrmUploadProgress : Form
    {
        /// <summary>
        /// The logger is named after the declaring type, so entries from DoWork and
        /// getUniqueFileName are grouped under this form.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        //--------------------------------------------------------------------------------------------------------------
        // Intern
        //
        private List<UploadItem> _docList;
        /// <summary>
        /// This is the worker context passed to the constructor; it supplies the database, the
        /// folder paths and the API used throughout the upload.
        /// </summary>
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        /// <summary>
        /// Cached from _foxWorkerMain.FoxApi in the constructor, so both names refer to the same
        /// API object.
        /// </summary>
        private CAPI.IclsMain _foxApi;
        /// <summary>
        /// The thread is created in the constructor but only started in the Shown handler, once the
        /// form has a window handle that Invoke can marshal to.
        /// </summary>
        private Thread _workingThread;
        /// <summary>
        /// The list of successfully uploaded items, which DoWork fills from the worker thread in
        /// upload order.
        /// </summary>
        private List<UploadItem> _uploaded = new List<UploadItem>();
        //--------------------------------------------------------------------------------------------------------------
        public int ProcessedCount { get; set; }
        /// <summary>
        /// Set by the cancel button and read by DoWork before each item, so a cancel takes effect
        /// only between items.
        /// </summary>
        public bool CancelFlag { get; set; }
        /// <summary>
        /// The setter replaces the list, and DoWork adds to whichever list is current at the time
        /// of each add.
        /// </summary>
        public List<UploadItem> Uploaded
        {
            get
            {
                return _uploaded;
            }
            set
            {
                _uploaded = value;
            }
        }
        //--------------------------------------------------------------------------------------------------------------
        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiUploadProgressText");
            // The form has no border or title bar, so the header label repeats the window title.
            this.lblFormHeader.Text = Text;
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadProgressBtnClose");
        }
        //--------------------------------------------------------------------------------------------------------------
        public FrmUploadProgress(List<UploadItem> docList, TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            // The designer layout must exist before the template colours and texts below are
            // applied to its controls.
            InitializeComponent();
            //----------------------------------------------------------------------------------------------------------
            lblFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            // FromHtml parses the template's colour string, and the same colour fills the header,
            // the footer and the form background.
            panelFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;

            LoadLanguage();

            CancelFlag = false;
            // One progress step per item; with an empty list the maximum is 0 and the worker loop
            // does nothing before committing and closing.
            progressBar.Maximum = docList.Count;
            _docList = docList;
            _foxWorkerMain = foxWorkerMain;
            _foxApi = _foxWorkerMain.FoxApi;
            ProcessedCount = 0;
            // DoWork runs on this thread, so every UI change it makes must go through Invoke.
            _workingThread = new Thread(new ThreadStart(DoWork));
            // Clipboard.SetText in publishDocument needs a single-threaded apartment.
            _workingThread.SetApartmentState(ApartmentState.STA);
        }
        //--------------------------------------------------------------------------------------------------------------
        private void FrmDocRepair_Load(object sender, EventArgs e)
        {
            LoadLanguage();

        }
        //----------------------------------------------------------------------------------------------------
        private void DoWork()
        {
            try
            {
                // The index i is used both to pick the item and as the progress value passed to
                // SetProgress.
                for (int i = 0; i < _docList.Count; i++)
                {
                    // Cancelling stops before the next item starts; the item already in progress
                    // runs to completion.
                    if (CancelFlag) break;
                    // A failed item is not added, not cleaned up and not counted, and the loop
                    // moves on to the next item.
                    if (upload(_docList[i]))
                    {
                        // The list is updated before CleanTemp deletes the item's files.
                        Uploaded.Add(_docList[i]);
                        CleanTemp(_docList[i]);
                        // ProcessedCount counts only successful items, while the progress bar is
                        // set to the item's index.
                        ProcessedCount++;
                        SetProgress(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the finally block below still commits and closes.
                log.Error(ex.Message);
            }
            finally
            {
                // Local document records added by saveToSyncFolder are committed here once for the
                // whole batch, including after a cancel or an exception.
                _foxWorkerMain.FoxWorkerGlobal.DB.Doc.CommitChanges();
                DoClose();
            }
        }
        //--------------------------------------------------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Besides the local flag, the shared DalsavelRequest.BreakFlag is raised as well.
            DalsavelRequest.BreakFlag = true;
            CancelFlag = true;
        }
        //--------------------------------------------------------------------------------------------------------------
        internal void SetProgress(int counter)
        {
            // When called from the worker, the call is re-posted to the UI thread, where
            // InvokeRequired is false and the value is set directly.
            if (progressBar.InvokeRequired)
            {
                // Invoke is synchronous, so the worker waits until the bar has been updated.
                this.Invoke(new Action(() => SetProgress(counter)));
                return;
            }
            else
            {
                progressBar.Value = counter;
            }
        }
        //--------------------------------------------------------------------------------------------------------------
        internal void DoClose()
        {
            // Same marshalling pattern as SetProgress: the worker thread blocks until Close has
            // run on the UI thread.
            if (progressBar.InvokeRequired)
            {
                this.Invoke(new Action(() => DoClose()));
                return;
            }

            Close();
        }
        //--------------------------------------------------------------------------------------------------------------
        private void FrmRepairProgress_Shown(object sender, EventArgs e)
        {
            // Starting here rather than in the constructor ensures the handle exists before the
            // worker calls Invoke.
            _workingThread.Start();
        }
        //--------------------------------------------------------------------------------------------------------------
        private bool upload(UploadItem uploadItem)
        {
            bool returnValue = true;
            try
            {
                // A missing source file shows a warning and fails the item before any API call is
                // made.
                if (!uploadItem.fileInfo.Exists)
                {
                    MESSAGES.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg015Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, true, true, false);
                    return false;
                }
                // The guideline check shows its own warnings, so this simply fails the item.
                if (!checkTALMEVELUploadsGuidlines(uploadItem.fileInfo))
                    return false;
                //
                //  Rename File
                //
                string newFilename = getUniqueFileName(uploadItem);
                // The file is staged in the download folder under the name chosen for the server,
                // and later steps use this copy.
                string newPathname = Path.Combine(_foxWorkerMain.FoxWorkerGlobal.DownloadFolder, newFilename);
                // When the source already lies at the target path, no copy is made.
                if (uploadItem.fileInfo.FullName != newPathname)
                {
                    // File.Copy without overwrite throws if the destination exists, so an older
                    // staged file is deleted first.
                    if (File.Exists(newPathname))
                        File.Delete(newPathname);
                    File.Copy(uploadItem.fileInfo.FullName, newPathname);
                }
                // From here on, fileInfo points to the staged copy, which is also what CleanTemp
                // deletes afterwards.
                uploadItem.fileInfo = new FileInfo(newPathname);
                //
                //  Upload File
                //
                uploadItem.fxDocId = _foxApi.v2.Document.Upload(uploadItem.folderId, uploadItem.docTypeId, string.Empty, uploadItem.fileInfo);
                // An empty Guid from Upload means nothing was created, so the remaining steps are
                // skipped.
                if (uploadItem.fxDocId == Guid.Empty)
                    return false;
                //
                //  apply AdditonalData
                //
                if ((uploadItem.attributes != null && uploadItem.attributes.Count > 0) || !string.IsNullOrEmpty(uploadItem.description))
                    if (!updateDocBulk(uploadItem))
                        returnValue = false;
                //
                // apply Permssions
                //
                if (uploadItem.acls != null && uploadItem.acls.Count > 0)
                    if (!setDocAcl(uploadItem))
                        returnValue = false;
                //
                //  Publish Document
                //
                string publicTalmevelUrl = string.Empty;
                // The public URL is kept so the dialog below can show it after the document
                // details have been refreshed.
                if (uploadItem.publishDocument)
                    publicTalmevelUrl = publishDocument(uploadItem.fxDocId);
                //
                uploadItem.fxDoc = _foxApi.GetDocumentDetails(uploadItem.fxDocId);
                //
                //  Save to SyncFolder
                //
                saveToSyncFolder(uploadItem);

                // publishDocument returns an empty string on any failure, so an empty URL fails
                // the item even though the upload itself already succeeded.
                if (uploadItem.publishDocument)
                {
                    if (!string.IsNullOrEmpty(publicTalmevelUrl))
                    {
                        // The cursor is reset while the dialog is open and restored as a wait
                        // cursor afterwards, on the thread that owns the form.
                        Invoke(new Action(() => Cursor = Cursors.Default));
                        MESSAGES.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg004Text"), publicTalmevelUrl), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Information, true, true, false);
                        Invoke(new Action(() => Cursor = Cursors.WaitCursor));
                    }
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                // A failing step, such as getUniqueFileName rethrowing, ends here with an
                // exception dialog and a false result.
                returnValue = false;
                MESSAGES.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }
            return returnValue;
        }
        //--------------------------------------------------------------------------------------------------------------
        private bool saveToSyncFolder(UploadItem uploadItem)
        {
            // The folder record is resolved from the server folder id; for an unknown folder the
            // path is built from the root down.
            bool returnValue = false;
            try
            {
                // The document details fetched in upload must describe a real document, and the
                // staged file must still exist.
                if (uploadItem.fxDoc.Id == Guid.Empty) return false;
                if (!File.Exists(uploadItem.fileInfo.FullName)) return false;

                // The local parent directory mirrors the server folder path under the sync root.
                string parentPath = Path.Combine(_foxWorkerMain.FoxWorkerGlobal.RootFolder, uploadItem.fxDoc.FolderPath);
                SQL.DomainModel.Folder folder = _foxWorkerMain.FoxWorkerGlobal.DB.Fol.GetFolderByFxFolderId(uploadItem.fxDoc.FolderId);

                // An empty Id means the folder has no local record yet, so missing directories are
                // created and registered one level at a time.
                if (folder.Id == Guid.Empty)
                {
                    // splitDirectory already returns the levels root first, and ordering by path
                    // length keeps that order, so each parent is handled before its child.
                    var FolderList = splitDirectory(new System.IO.DirectoryInfo(parentPath)).OrderBy(xx => xx.FullName.Length); 
                    string parentFolderPath = string.Empty;
                    foreach (DirectoryInfo dir in FolderList)
                    {
                        // Existing directories only advance parentFolderPath, which is the record
                        // consulted for the next missing level.
                        if (dir.Exists)
                            parentFolderPath = dir.FullName;
                        else
                        {
                            // A missing level is created only if its parent folder is set to sync;
                            // otherwise creation stops here.
                            if (!_foxWorkerMain.FoxWorkerGlobal.DB.Fol.GetFolderByFullname(parentFolderPath).DoSync)
                                break;
                            
                            // The path is made relative to the root with backslash separators. For
                            // example, with root C:\Root and directory C:\Root\X\Y, this gives
                            // X\Y.
                            string fxPath = dir.FullName.Replace(_foxWorkerMain.FoxWorkerGlobal.RootFolder + Path.DirectorySeparatorChar, "").Replace('/', '\\');
                            CAPI.Types.FxResolvePathResult fxResolvePathResult = _foxWorkerMain.FoxApi.ResolvePath(fxPath);
                            // Any non-200 status or an empty id ends the walk, leaving folder as
                            // the last level that was created.
                            if (fxResolvePathResult.Status != 200 || fxResolvePathResult.Id == Guid.Empty)
                                break;
                            
                            CAPI.Types.FxFolder fxFolder = _foxWorkerMain.FoxApi.GetFolderDetails(fxResolvePathResult.Id);
                            
                            if (fxFolder.Id == Guid.Empty)
                               break;
                            
                            // The local record is built from the server folder details before the
                            // directory exists on disk.
                            SQL.DomainModel.Folder newFolder = _foxWorkerMain.FoxWorkerGlobal.FX.Fol.GetFolderFromFxFolder(fxFolder, true);

                            // The record is marked as checked on both sides and stamped with the
                            // new directory's UTC times, so it matches what is on disk.
                            if (!Directory.CreateDirectory(dir.FullName).Exists)
                                break;

                            newFolder.IsFxChecked = true;
                            newFolder.IsLocalChecked = true;
                            newFolder.LocalCreated = dir.CreationTimeUtc;
                            newFolder.LocalModified = dir.LastWriteTimeUtc;

                            if (!_foxWorkerMain.FoxWorkerGlobal.DB.Fol.AddFolder(newFolder))
                                break;

                            // The deepest level created becomes the target folder whose DoSync
                            // decides the copy below.
                            folder = newFolder;
                        }
                    }
                }
                // A folder that is not synced needs no local copy, and this counts as success.
                if (!folder.DoSync)
                    return true;
                
                // The local name is taken from the server document name, which getUniqueFileName
                // already chose.
                string localSaveFilePath = Path.Combine(parentPath, uploadItem.fxDoc.Name);
                string uniqueName = _foxWorkerMain.FoxWorkerGlobal.GetUniqueFileName(localSaveFilePath);
                
                // If the name is taken locally, the server document is renamed to the unique name
                // and its details are re-fetched, so both sides keep the same name.
                if (uniqueName != localSaveFilePath)
                {
                    FileInfo uniqueFileInfo = new FileInfo(uniqueName);

                    if (!_foxApi.RenameDocument(uploadItem.fxDoc.Id, uniqueFileInfo.Name))
                        return false;

                    uploadItem.fxDoc = _foxWorkerMain.FoxApi.GetDocumentDetails(uploadItem.fxDoc.Id);
                }

                // The copy has no overwrite option, which relies on GetUniqueFileName having
                // returned a free path.
                System.IO.File.Copy(uploadItem.fileInfo.FullName, uniqueName);

                SQL.DomainModel.Document doc = new SQL.DomainModel.Document();
                // The record is read from the copied file and then given the server id, folder,
                // timestamps and version, so the two sides are linked.
                doc = _foxWorkerMain.FoxWorkerGlobal.DB.Doc.GetDocumentFromFile(uniqueName);
                doc.FxCreated = uploadItem.fxDoc.Created;
                doc.FxDocId = uploadItem.fxDoc.Id;
                doc.FxFolderId = uploadItem.fxDoc.FolderId;
                doc.FxModified = uploadItem.fxDoc.Modified;
                doc.FxVersion = uploadItem.fxDoc.Version;
                doc.IsFxChecked = true;
                doc.IsLocalChecked = true;
                // The new record is saved when DoWork commits at the end of the batch.
                _foxWorkerMain.FoxWorkerGlobal.DB.Doc.AddDocument(doc);
            }
            catch (Exception ex)
            {
                MESSAGES.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }
            return returnValue;
        }
        //--------------------------------------------------------------------------------------------------------------
        private bool checkTALMEVELUploadsGuidlines(FileInfo fileInfo)
        {
            try
            {
                // Default limit of 25 MiB: 25 * 1024 * 1024 = 26,214,400 bytes.
                decimal maxFileSize = 25 * 1024 * 1024;
                // Free space is the quota minus the used space, taken from two separate storage
                // info calls.
                decimal freeSpace = _foxApi.GetUserStorageInfo().DiskSpace - _foxApi.GetUserStorageInfo().UsedDiskSpace;
                
                if (!fileInfo.Exists)
                    return false;
                // Extensions are compared with ==, so both the leading dot and the letter case
                // must match the forbidden entry.
                if (_foxApi.GetFileFormats().Forbidden.Any(xx => xx.Extension == fileInfo.Extension))
                {
                    Invoke(new Action(() => Cursor = Cursors.Default));
                    MESSAGES.ShowDALSAVELDlg(string.Format(MESSAGES.DALSAVELMessageText(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg009Text")), fileInfo.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, false, true, false);
                    return false;
                }
                // With a successful feature query, the limit is replaced by the Quantity of the
                // feature matching the Guid below.
                if (_foxApi.User.GetFeatureInfo(false).Status == 200)
                {
                    Guid guidMaxFileSize = new Guid("b32db7b7-8652-4560-a0e8-fdbd3c40a480");
                    maxFileSize = (from xx in _foxApi.User.GetFeatureInfo(false).FxFeatures
                                    where xx.Id == guidMaxFileSize
                                    select xx.Quantity).FirstOrDefault();
                }

                // Empty files are rejected before the space and size checks.
                if (fileInfo.Length == 0)
                {
                    Invoke(new Action(() => Cursor = Cursors.Default));
                    MESSAGES.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg010Text"), fileInfo.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, true, true, false);
                    return false;
                }
                // A file exactly as large as the remaining space is rejected too, because the test
                // uses >=.
                if (Convert.ToDecimal(fileInfo.Length) >= freeSpace)
                {                    
                    MESSAGES.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg011Text"), fileInfo.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, true, true, false);
                    return false;
                }
                if (Convert.ToDecimal(fileInfo.Length) > maxFileSize)
                {
                    // The limit is shown in whole megabytes using integer division. For example,
                    // 26,214,400 bytes gives 25 MB, and 30,000,000 bytes gives 28 MB.
                    string maxSize = ((int)maxFileSize / 1024 / 1024).ToString("D") + " MB";
                    MESSAGES.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg012Text"), maxSize, fileInfo.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, true, true, false);
                    return false;
                }
            }
            catch (Exception) { return false; }

            return true;
        }
        //--------------------------------------------------------------------------------------------------------------
        private string getUniqueFileName(UploadItem uploadItem)
        {
            // The display name is the starting point; it is first made unique against the local
            // mirror path and then against the server folder.
            string returnValue = uploadItem.displayName;
            try
            {
                // folderId is a string here and is parsed as a Guid; a malformed value throws into
                // the catch below.
                TYPES.FxFolder folder = _foxApi.GetFolderDetails(new Guid(uploadItem.folderId));
                // The server path uses forward slashes, which are turned into backslashes to build
                // the local path under the root.
                string newPath = Path.Combine(Path.Combine(_foxWorkerMain.FoxWorkerGlobal.RootFolder, folder.Path.Replace("/", "\\")), uploadItem.displayName);
                string uniqueName = _foxWorkerMain.FoxWorkerGlobal.GetUniqueFileName(newPath);
                returnValue = new FileInfo(uniqueName).Name;
                
                // All documents already in the server folder are fetched once, and both checks
                // below search this list.
                TYPES.FxDocumentList fxDocList = _foxApi.ListAllDocumentsInFolder(folder.Id);
                
                // Only an exact name match triggers the numbered suffix.
                if (fxDocList.Items.Any(fxDoc => fxDoc.Name == returnValue))
                {
                    string fileExt = Path.GetExtension(returnValue);
                    string newFileName = returnValue.Remove(returnValue.Length - fileExt.Length);
                    
                    // Numbers are tried from 1 upward until a free one is found. For example, if
                    // report.pdf and report (1).pdf exist, the result is report (2).pdf.
                    int Dblnumber = 1;
                    while (fxDocList.Items.Any(fxDoc => fxDoc.Name == newFileName + " (" + Dblnumber.ToString() + ")" + fileExt))
                        Dblnumber++;
                    
                    returnValue = newFileName + " (" + Dblnumber.ToString() + ")" + fileExt;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown, so upload fails the item through its own
                // catch.
                log.Error(ex.Message);
                throw;
            }
            return returnValue;
        }
        //-------------------------------------------------------------------------------------------------------------   
        private bool updateDocBulk(UploadItem uploadItem)
        {
            // Name, description and attributes are sent together in one UpdateBulk call.
            bool returnValue = true;
            try
            {
                if (uploadItem.fxDocId == Guid.Empty)
                    return false;
                // On failure, a warning is shown with the cursor reset around it, and upload still
                // goes on with the remaining steps.
                if (!_foxApi.UpdateBulk(uploadItem.fxDocId, uploadItem.displayName, uploadItem.description, uploadItem.attributes))
                {
                    returnValue = false;
                    Invoke(new Action(() => Cursor = Cursors.Default));
                    MESSAGES.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg001Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, true, true, false);
                    Invoke(new Action(() => Cursor = Cursors.WaitCursor));
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                MESSAGES.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }
            return returnValue;
        }
        //---------------------------------------------------------------------------------------------------------------
        private bool setDocAcl(UploadItem uploadItem)
        {
            // Returns true when there is nothing to send or the permissions were applied.
            bool returnValue = true;
            try
            {
                if (uploadItem.fxDocId == Guid.Empty)
                    return false;
                if (uploadItem.acls == null)
                    return false;
                if (uploadItem.acls.Count > 0)
                {
                    // Only permissions that differ from the folder's are collected; folder
                    // permissions are read once for all entries.
                    TYPES.FxDocumentAcl documentacl = new TYPES.FxDocumentAcl();
                    documentacl.Items = new List<TYPES.FxDocumentAcl.Item>();
                    TYPES.FxFolderAclResult folderAcl = _foxApi.GetFolderAcl(new Guid(uploadItem.folderId));

                    foreach (ACL acl in uploadItem.acls)
                    {
                        bool isAlreadyInFolder = false;
                        TYPES.FxDocumentAcl.Item newPermission = new TYPES.FxDocumentAcl.Item();
                        newPermission.SID = acl.SID;
                        // Allowed is a bit mask: read only gives 1, write only gives 2, both give
                        // 3, and neither gives 0.
                        if (acl.read && !acl.write)
                            newPermission.Allowed = 1;
                        else if (!acl.read && acl.write)
                            newPermission.Allowed = 2;
                        else if (acl.read && acl.write)
                            newPermission.Allowed = 3;
                        else
                            newPermission.Allowed = 0;

                        // An entry is skipped if any folder permission has the same SID and the
                        // same Allowed and Denied values.
                        foreach (TYPES.FxFolderAclResult.Item folderPermission in folderAcl.Items)
                            isAlreadyInFolder |= (folderPermission.SID == newPermission.SID && folderPermission.Allowed == newPermission.Allowed && folderPermission.Denied == newPermission.Denied);

                        if (!isAlreadyInFolder)
                            documentacl.Items.Add(newPermission);
                    }
                    // The call is made even if every entry was skipped and the list is empty; the
                    // item's message is sent along with it.
                    if (!_foxApi.AllowBulk(uploadItem.fxDocId, documentacl, uploadItem.message))
                    {
                        returnValue = false;
                        Invoke(new Action(() => Cursor = Cursors.Default));
                        MESSAGES.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardMsgDlg003Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MESSAGES.DALSAVELButtons.None, MESSAGES.DALSAVELIcon.Warning, true, true, false);
                        Invoke(new Action(() => Cursor = Cursors.WaitCursor));
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                MESSAGES.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }
            return returnValue;
        }
        //-------------------------------------------------------------------------------------------------------------
        private string publishDocument(Guid fxDocId)
        {
            string returnValue = string.Empty;
            try
            {
                // On any exception the result stays empty, which upload treats as a failed
                // publish.
                returnValue = _foxApi.PublishDocument(fxDocId, true).PublicTALMEVELUrl;
                // The public URL is placed on the clipboard, which is why the worker thread is set
                // to STA.
                Clipboard.SetText(returnValue);
            }
            catch (Exception ex)
            {
                MESSAGES.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            };
            return returnValue;
        }
        //--------------------------------------------------------------------------------------------------------------
        private List<DirectoryInfo> splitDirectory(DirectoryInfo parent)
        {
            // For C:\A\B, the loop collects B and A, then adds C:\, and the reverse gives C:\,
            // C:\A, C:\A\B.
            if (parent == null) return null;
            var list = new List<DirectoryInfo>();
            var current = parent;
            // The loop stops at the root level, whose Name equals the root's own Name.
            while (current.Name != current.Root.Name)
            {
                list.Add(current);
                current = current.Parent;
            }
            list.Add(current.Root);
            list.Reverse();
            return list;
        }
        //--------------------------------------------------------------------------------------------------------------
        private void CleanTemp(UploadItem uploadItem)
        {
            // The original file is deleted only on request and only if it still exists.
            if (uploadItem.deleteLocalDocument && File.Exists(uploadItem.originalFileInfo.FullName))
                File.Delete(uploadItem.originalFileInfo.FullName);
            // The staged copy in the download folder is always removed; when no copy was made
            // because the source already lay at that path, this deletes that file itself.
            if (File.Exists(uploadItem.fileInfo.FullName))
                File.Delete(uploadItem.fileInfo.FullName);
        }
        //--------------------------------------------------------------------------------------------------------------
    }
}
