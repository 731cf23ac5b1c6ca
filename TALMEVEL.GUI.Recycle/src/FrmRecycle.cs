/*
 * Shows the files in the worker's recycle folder in a grid and lets the user restore one, delete
 * one permanently, or empty the whole folder. The file list is gathered recursively, skipping
 * entries the worker reports as helper files or folders, and is kept in _fileList. Each action
 * asks for confirmation through a dialog, changes the file system (and, for a restore, the
 * document database), then calls loadData to rescan and rebind. Load applies the localized texts
 * first, Shown loads the data afterwards, and header clicks rebind sorted copies of the list. The
 * form has no border, so dragging the form or its header label moves the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.Worker.Global;
using TALMEVEL.GUI.MsgDlg;
using System.IO;
using TALMEVEL.GUI.Partners.Templates;
using log4net;
using System.Drawing;

namespace TALMEVEL.GUI.Recycle
{
    public partial class FrmRecycle : Form
    {

        #region " - Member - "

        /// <summary>
        /// One logger for the class; every handler logs caught errors here instead of rethrowing.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Negated position of the cursor inside the pressed control, saved on mouse down and added
        /// to the screen cursor position while dragging.
        /// </summary>
        private Point mousePosition;
        /// <summary>
        /// Worker passed to the constructor; it supplies RecycleFolder, RootFolder, the document
        /// database and the helper-file check, so every method here needs it to be non-null.
        /// </summary>
        private Worker.Global.IclsMain _foxWorkerGlobal;
        /// <summary>
        /// Last list built by loadData; sorting orders copies of it, so the order of this list
        /// itself stays the scan order.
        /// </summary>
        private List<FileArrayItem> _fileList;

        /// <summary>
        /// Collects files under Root, and, with SubFolders, under every non-helper subfolder by
        /// recursion; recycleFolder is passed to each FileArrayItem unchanged at every depth.
        /// </summary>
        private List<FileArrayItem> getRecycleFileList(string Root, string recycleFolder, bool SubFolders = false)
        {
            // Any exception is caught and logged, and the files gathered so far are returned. A
            // failing subfolder therefore only loses its own subtree, because the recursive call
            // catches the error itself and the parent keeps going.
            log.Info("getRecycleFileList");

            List<FileArrayItem> aFileListAll = new List<FileArrayItem>();
            
            try
            {
                // Both listings are taken before any file is handled, so if either one fails
                // nothing from this level is added.
                string[] aFiles = Directory.GetFiles(Root);
                string[] aDirs = Directory.GetDirectories(Root);

                // Files of a level are added before those of its subfolders; for example, Root
                // holding a.txt and sub\b.txt gives [a.txt, b.txt].
                for (int ii = 0; ii < aFiles.Length; ii++)
                {
                    FileArrayItem fai = new FileArrayItem(aFiles[ii], recycleFolder);
                    if (!_foxWorkerGlobal.GetIsHelperDirOrFile(fai.FullName))
                    {
                        aFileListAll.Add(fai);
                        log.Debug(string.Format("getRecycleFileList: Add Datei --> '{0}' - '{1}'", fai.FileName, aFiles[ii]));
                    }
                }

                //Unterverzeichnisse auch durchsuchen ???
                if (SubFolders)
                {
                    // The helper check runs on the directory path, so a helper folder excludes its
                    // whole subtree.
                    for (int ii = 0; ii < aDirs.Length; ii++)
                    {
                        //Verzeichnis überspringen?
                        if (!_foxWorkerGlobal.GetIsHelperDirOrFile(aDirs[ii]))
                        {
                            //Unterverzeichnisse durchsuchen
                            aFileListAll.AddRange(getRecycleFileList(aDirs[ii], recycleFolder, SubFolders));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }

            log.Info(string.Format("getRecycleFileList() --> Return: Datei Anzahl = {0}", aFileListAll.Count().ToString()));
            return aFileListAll;
        }

        #endregion

        #region " - Methoden - "

        /// <summary>
        /// Rescans the whole recycle folder, starting at its root, and rebinds the grid, which then
        /// shows scan order again. The sort flags keep their values, so the next header click
        /// continues their toggling.
        /// </summary>
        private void loadData()
        {
            _fileList = getRecycleFileList(_foxWorkerGlobal.RecycleFolder, _foxWorkerGlobal.RecycleFolder, true);
            dGridViewRecycle.DataSource = _fileList;

            // All three action buttons are enabled only when at least one row is shown; Restore
            // and Empty simply copy Delete's state.
            btnDeleteDoc.Enabled = dGridViewRecycle.RowCount > 0;
            btnRestore.Enabled = btnDeleteDoc.Enabled;
            btnDeleteAll.Enabled = btnDeleteDoc.Enabled;
        }

        /// <summary>
        /// The header label repeats the form title because the borderless form has no title bar to
        /// show it; the columns are looked up by their Name values from the designer.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerText");
            lblFormHeader.Text = this.Text;
            btnRestore.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnRestore");
            btnDeleteDoc.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnDeleteDoc");
            btnDeleteAll.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnDeleteAll");
            btnOK.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnOk");
            dGridViewRecycle.Columns["colFileName"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColFileName");
            dGridViewRecycle.Columns["colPath"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColPath");
            dGridViewRecycle.Columns["colCreationTime"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColCreationTime");
            dGridViewRecycle.Columns["colLastWriteTime"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColLastWriteTime");
        }

        #endregion

        #region " - Sortierungen - "

        /// <summary>
        /// For each sortable column, true means the next click sorts ascending. All start true, so
        /// the first click on a column sorts ascending, the second descending, and so on. Each
        /// column has its own flag, which clicks on other columns leave as it is.
        /// </summary>
        private bool sortFileNameDesc = true;
        private bool sortFolderNameDesc = true;
        private bool sortFileCreateDesc = true;
        private bool sortFileModifiedDesc = true;

        #endregion
        
        #region " - Event-Handling - "

        /// <summary>
        /// The template colours and icon must be applied after InitializeComponent, which creates
        /// the controls and sets the designer colours these lines replace.
        /// </summary>
        public FrmRecycle(Worker.Global.IclsMain foxWorkerGlobal)
        {
            InitializeComponent();
            this.lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = (TalmevelTemplates.CurrentTemplate.Icon);

            _foxWorkerGlobal = foxWorkerGlobal;
        }

        /// <summary>
        /// Texts are set on Load, before the form appears.
        /// </summary>
        private void FrmRecycle_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// Data is loaded only after the form is visible, with a wait cursor that the finally block
        /// resets even if loading throws.
        /// </summary>
        private void FrmRecycle_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.loadData();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Colours rows alternately by index: even rows (0, 2, …) silver, odd rows white. The
        /// handler runs for every formatted cell, so each row's style is set again on each repaint.
        /// </summary>
        private void dGridViewRecycle_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            this.SuspendLayout();
            if (e.RowIndex % 2 == 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Restores the current row's file. If the database still knows the document, the file goes
        /// back to its recorded path and that record is refreshed. Otherwise the file is placed
        /// under RootFolder and a new record is built from the file. With no current row, the first
        /// cell access throws and the outer catch logs it.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                Guid aDBDocId = Guid.Empty;
                string fileName = string.Empty;
                string fullFileName = string.Empty;
                string path = string.Empty;

                DataGridViewRow row = dGridViewRecycle.CurrentRow;
                DataGridViewCell cell; 

                cell = row.Cells["colFileName"]; fileName = cell.Value.ToString();
                cell = row.Cells["colFullName"]; fullFileName = cell.Value.ToString();
                cell = row.Cells["colPath"]; path = cell.Value.ToString();
                // The hidden DB-DocId cell must hold a Guid string; a value that doesn't parse
                // throws to the outer catch, before any dialog is shown.
                cell = row.Cells["colDBDocumentId"]; aDBDocId = new Guid(cell.Value.ToString());

                if (DALSAVELMsgDlg.ShowDALSAVELDlg( DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg001Text"),
                                            TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", 
                                            DALSAVELMsgDlg.DALSAVELButtons.YesNo, 
                                            DALSAVELMsgDlg.DALSAVELIcon.Question, true, true) 
                                        == DialogResult.Yes)
                {
                    try
                    {
                        // An Id equal to Guid.Empty is treated as "no such document" and selects
                        // the second branch.
                        Document doc = _foxWorkerGlobal.DB.Doc.GetDocById(aDBDocId);
                        if (doc.Id != Guid.Empty)
                        {
                            //unter gleichen Namen Dokument löschen
                            if (File.Exists(doc.FullName))
                            {
                                // A file already at the original path is deleted only after a
                                // second confirmation; answering No leaves both files untouched.
                                if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg002Text"),
                                                     TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                                     DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                                     DALSAVELMsgDlg.DALSAVELIcon.Question, true, true) != DialogResult.Yes)
                                {
                                    // Returning here still resets the cursor in the finally block,
                                    // but skips the reload.
                                    return;
                                }
                                File.Delete(doc.FullName);
                            }

                            //gelöscht Document wiederherstellen unter original Pfadnamen
                            File.Move(fullFileName, doc.FullName);

                            // The database is updated only if the file now exists at the target.
                            // If the move throws, the catch logs it, the record stays as it was
                            // and no reload happens.
                            if (File.Exists(doc.FullName))
                            {
                                //Datei-Dokument in der Datenbank wieder herstellen 
                                FileInfo fileInfo = new FileInfo(doc.FullName);
                                FileInfoHelper infoHelper = new FileInfoHelper();
                                // The record gets the restored file's id from the helper, its UTC
                                // creation and write times, an ErrorCode of 0 and LastChanged set
                                // to now, and is then written back through AddDocument with its
                                // existing Id.
                                doc.FileId = infoHelper.GetFileID_KERNEL32(doc.FullName).ToString();
                                doc.LocalCreated = fileInfo.CreationTimeUtc;
                                doc.LocalModified = fileInfo.LastWriteTimeUtc;
                                doc.ErrorCode = 0;
                                doc.LastChanged = DateTime.UtcNow;
                                _foxWorkerGlobal.DB.Doc.AddDocument(doc);
                            }
                        }
                        else
                        {
                            //diesem Arbeitsdisk-Verzeichnis zuordnen
                            string aNewFileName = Path.Combine(Path.Combine(_foxWorkerGlobal.RootFolder, path), fileName);

                            //unter gleichen Namen Dokument löschen
                            if (File.Exists(aNewFileName))
                            {
                                // The new target is RootFolder, then the row's Path, then the file
                                // name; for example "D:\Work", "Projekt" and "x.docx" give
                                // "D:\Work\Projekt\x.docx". As above, an existing file there is
                                // deleted only after confirmation.
                                if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg003Text"),
                                                     TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                                     DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                                     DALSAVELMsgDlg.DALSAVELIcon.Question, true, true) != DialogResult.Yes)
                                {
                                    return;
                                }
                                File.Delete(aNewFileName);
                            }

                            //gelöscht Document wiederherstellen unter neuen Pfadnamen
                            File.Move(fullFileName, aNewFileName);

                            if (File.Exists(aNewFileName))
                            {
                                //Datei-Dokument in der Datenbank wieder herstellen 
                                doc = _foxWorkerGlobal.DB.Doc.GetDocumentFromFile(aNewFileName);
                                // A record built from the restored file is marked as checked in
                                // both flags before it is added.
                                doc.IsFxChecked = true;
                                doc.IsLocalChecked = true;
                                _foxWorkerGlobal.DB.Doc.AddDocument(doc);
                            }
                        }
                        // The wait cursor covers only the reload; the file moves and database
                        // calls above run with the normal cursor.
                        Cursor.Current = Cursors.WaitCursor;
                        this.loadData();
                    }
                    catch (Exception restErr)
                    {
                        log.Error(restErr.Message);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        
        }

        /// <summary>
        /// Permanently deletes the current row's file from the recycle folder after confirmation;
        /// the document database is not touched. Errors, including a missing current row, are
        /// logged by the outer catch.
        /// </summary>
        private void btnDeleteDoc_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = string.Empty;
                string fullFileName = string.Empty;

                DataGridViewRow row = dGridViewRecycle.CurrentRow;

                fileName = row.Cells["colFileName"].Value.ToString();
                fullFileName = row.Cells["colFullName"].Value.ToString();

                if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg004Text"),
                                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                        DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                                        DALSAVELMsgDlg.DALSAVELIcon.Question, true, true)
                                    == DialogResult.Yes)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // If the file is already gone, nothing is deleted, but the reload still
                        // runs, so the stale row disappears.
                        if (File.Exists(fullFileName))
                        {
                            FileInfo file = new FileInfo(fullFileName);
                            File.Delete(fullFileName);

                            //leeres Verzeichnis löschen auch im Papierkorb!
                            if (!file.Directory.GetFiles().Any() && !file.Directory.GetDirectories().Any())
                            {
                                if (Directory.Exists(file.DirectoryName))
                                {
                                    // Only the file's own folder is removed when it becomes empty;
                                    // parent folders that end up empty stay.
                                    Directory.Delete(file.DirectoryName);
                                }
                            }
                        }
                        this.loadData();
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }

                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Empties the recycle folder after one confirmation. Every file listed in the grid is
        /// deleted (helper files never appear there), then empty folders under RecycleFolder are
        /// removed.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg005Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question, true, true)
                    == DialogResult.Yes)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string fullFileName;

                    //Dokument löschen
                    foreach (DataGridViewRow row in dGridViewRecycle.Rows)
                    {
                        // Rows come from the current binding, so the current sort order does not
                        // change which files are deleted.
                        fullFileName = row.Cells["colFullName"].Value.ToString();
                        if (File.Exists(fullFileName))
                        {
                            File.Delete(fullFileName);
                        }

                    }
                    //verbliebene (leere) Verzeichnisse im Papierkorb löschen
                    DirectoryInfo dir = new DirectoryInfo(_foxWorkerGlobal.RecycleFolder);
                    // Empty folders are removed deepest first. A folder that still holds anything,
                    // such as helper files, is kept and the reload still runs.
                    foreach (DirectoryInfo d in dir.GetDirectories())
                    {
                        try
                        {
                            // Ordering by path length handles children before parents; for
                            // example, d\a\b is checked before d\a, so d\a can already be empty
                            // when its turn comes. An IOException only skips the rest of the
                            // current top-level folder, while other exceptions jump to the outer
                            // catch and skip the reload.
                            foreach (DirectoryInfo sub in d.GetDirectories("*", SearchOption.AllDirectories).OrderByDescending(xx => xx.FullName.Length))
                            {
                                if (sub.GetFileSystemInfos().Length == 0)
                                {
                                    sub.Delete();
                                }
                            }
                            if (d.GetFileSystemInfos().Length == 0)
                            {
                                d.Delete();
                            }
                        }
                        catch (IOException dirErr)
                        {
                            log.Error(dirErr.Message);
                        }
                    }

                    // The reload runs even if some folders were kept.
                    this.loadData();
                }
                catch (Exception allErr)
                {
                    log.Error(allErr.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

            }
        }

        /// <summary>
        /// The button is also the form's CancelButton, so Esc closes the form as well.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Storing the negated offset lets MouseMove place the form with a single Offset call.
        /// </summary>
        private void FrmRecycle_MouseDown(object sender, MouseEventArgs e)
        {
            mousePosition = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Moves the window only while the left button is held. For example, pressing at (10, 5)
        /// sets (-10, -5); with the cursor at screen (500, 300), the form moves to (490, 295), so
        /// the grab point stays under the cursor.
        /// </summary>
        private void FrmRecycle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Clears the sort glyph of the four sortable columns, then binds a sorted copy of
        /// _fileList for the clicked column and sets that column's glyph. The FolderName case
        /// orders by Folder and shows its glyph on colPath. Clicks on other columns only clear the
        /// glyphs. Errors are shown in an exception dialog, not logged.
        /// </summary>
        private void dGridViewRecycle_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                dGridViewRecycle.Columns["colFileName"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                dGridViewRecycle.Columns["colPath"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                dGridViewRecycle.Columns["colCreationTime"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                dGridViewRecycle.Columns["colLastWriteTime"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;

                switch (e.ColumnIndex)
                {
                    case (int)ColumnHeaders.FileName:
                        if (sortFileNameDesc)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.FileName).ToList();
                            dGridViewRecycle.Columns["colFileName"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                            sortFileNameDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.FileName).ToList();
                            dGridViewRecycle.Columns["colFileName"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                            sortFileNameDesc = true;
                        }
                        break;

                    case (int)ColumnHeaders.FolderName:
                        if (sortFolderNameDesc)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.Folder).ToList();
                            dGridViewRecycle.Columns["colPath"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                            sortFolderNameDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.Folder).ToList();
                            dGridViewRecycle.Columns["colPath"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                            sortFolderNameDesc = true;
                        }
                        break;

                    case (int)ColumnHeaders.FileCreateTime:
                        if (sortFileCreateDesc)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.CreationTimeUtc).ToList();
                            dGridViewRecycle.Columns["colCreationTime"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                            sortFileCreateDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.CreationTimeUtc).ToList();
                            dGridViewRecycle.Columns["colCreationTime"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                            sortFileCreateDesc = true;
                        }
                        break;

                    case (int)ColumnHeaders.FileLastWriteTime:
                        if (sortFileModifiedDesc)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.LastWriteTimeUtc).ToList();
                            dGridViewRecycle.Columns["colLastWriteTime"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                            sortFileModifiedDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.LastWriteTimeUtc).ToList();
                            dGridViewRecycle.Columns["colLastWriteTime"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                            sortFileModifiedDesc = true;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {            
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
            }
        }

        private void dGridViewRecycle_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }
        #endregion






    }
}
