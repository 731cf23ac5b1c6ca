/*
 * Lists the documents that the worker API reports as deleted and lets the user restore or delete
 * the selected ones, or delete every listed one. The Shown event triggers loadData, which rebuilds
 * _fileList, binds it to the grid and enables the action buttons only when rows exist; each
 * action, the refresh button and F5 call loadData again afterwards. Column header clicks bind
 * sorted copies of _fileList, so the loaded order is kept as the base for every sort. The
 * borderless form is dragged through the shared mousePosition field, written on mouse down and
 * read on mouse move.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Global;
using log4net;

namespace TALMEVEL.GUI.Recycle
{
    public partial class FrmRecycleNew : Form
    {
        /// <summary>
        /// Every handler reports failures here with the exception message only, except sorting,
        /// which shows a dialog instead.
        /// </summary>
        readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the negated cursor offset inside the clicked control, captured on mouse down and
        /// added to the screen cursor position while dragging.
        /// </summary>
        Point mousePosition = new Point();

        /// <summary>
        /// Source of the deleted-document list and of the restore and delete calls; assigned once
        /// in the constructor.
        /// </summary>
        Worker.Global.IclsMain _foxWorkerGlobal;
        /// <summary>
        /// Per-column toggles: true means the next header click sorts ascending. Each starts true,
        /// so a first click sorts ascending, and loadData does not reset them.
        /// </summary>
        bool sortFileNameDesc = true;
        bool sortFolderNameDesc = true;
        bool sortFileCreateDesc = true;
        bool sortFileModifiedDesc = true;

        /// <summary>
        /// Loaded documents in API order; replaced on each load, never reordered, because sorting
        /// binds new lists built from it.
        /// </summary>
        List<FileArrayItem> _fileList = new List<FileArrayItem>();


        /// <summary>
        /// InitializeComponent has to run first because it creates the controls and sets the
        /// designer colors that the template colors and icon then override.
        /// </summary>
        public FrmRecycleNew(Worker.Global.IclsMain foxWorkerGlobal)
        {
            InitializeComponent();

            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;

            _foxWorkerGlobal = foxWorkerGlobal;
        }

        /// <summary>
        /// Starts a new list before calling the API, so on an exception the grid shows whatever was
        /// added before it, and the error is only logged. Binding and button state run after the
        /// try, so they happen on every call, and rebinding drops any sort that was applied.
        /// </summary>
        void loadData()
        {
            try
            {
                _fileList = new List<FileArrayItem>();

                FxDocumentList docList = _foxWorkerGlobal.FoxApi.ListDeletedDocs();

                // A null result leaves the list empty, which disables the buttons below.
                if (docList != null)
                {
                    foreach (var doc in docList.Items)
                        _fileList.Add(new FileArrayItem(doc));
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            // Grid columns pick their values from FileArrayItem properties through their
            // DataPropertyName settings.
            dGridViewRecycle.DataSource = _fileList;
            // Because AllowUserToAddRows is false there is no placeholder row, so zero documents
            // means RowCount is 0 and all three actions are disabled.
            btnDeleteDoc.Enabled = dGridViewRecycle.RowCount > 0;
            btnRestore.Enabled = btnDeleteDoc.Enabled;
            btnDeleteAll.Enabled = btnDeleteDoc.Enabled;
        }
        /// <summary>
        /// Only the four visible columns get translated headers; the hidden id and name columns
        /// keep their designer text. Runs from Load, before the data is fetched in Shown.
        /// </summary>
        void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerText");
            lblFormHeader.Text = Text;

            btnRestore.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnRestore");
            btnDeleteDoc.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnDeleteDoc");
            btnDeleteAll.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnDeleteAll");
            btnOK.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnOk");
            btnRefresh.Text = DALSAVELLanguage.getString("DALSAVELGuiRecyclerBtnRefresh");

            dGridViewRecycle.Columns["colFileName"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColFileName");
            dGridViewRecycle.Columns["colPath"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColPath");
            dGridViewRecycle.Columns["colCreationTime"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColCreationTime");
            dGridViewRecycle.Columns["colLastWriteTime"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiRecyclerColLastWriteTime");
        }

        private void FrmRecycle_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// The fetch runs once the form is visible; the finally restores the cursor even though
        /// loadData catches its own errors.
        /// </summary>
        private void FrmRecycle_Shown(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                loadData();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Colors rows by display index: even rows (0, 2, …) silver, odd rows white. Since the
        /// index is the current position, a re-sort recolors the rows by their new order.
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
        /// After a Yes on the confirmation dialog, each selected row's hidden colDBDocumentId value
        /// is parsed to a Guid and passed to RestoreDocument. A failing restore is logged and the
        /// loop moves on; the grid is then reloaded.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                Guid docId = Guid.Empty;

                if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg001Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question,
                        true,
                        true,
                        false) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    foreach (DataGridViewRow row in dGridViewRecycle.Rows)
                    {
                        if (row.Selected)
                        {
                            DataGridViewCell idCell;
                            idCell = row.Cells["colDBDocumentId"];
                            // Converts the bound id to text and parses it, so the value's string
                            // form has to be a valid Guid; a parse failure here lands in the outer
                            // catch and ends the loop without the reload.
                            docId = new Guid(idCell.Value.ToString());

                            try
                            {
                                _foxWorkerGlobal.FoxApi.RestoreDocument(docId);
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex.Message);
                            }
                        }
                    }

                    try
                    {
                        loadData();
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message);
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
        /// Same flow as restore but calls DeleteDocument. The parse sits inside the per-row try, so
        /// one unreadable id is logged and the remaining selected rows are still processed.
        /// </summary>
        private void btnDeleteDoc_Click(object sender, EventArgs e)
        {
            if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg004Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question,
                        true,
                        true,
                        false) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (DataGridViewRow row in dGridViewRecycle.Rows)
                {
                    if (row.Selected)
                    {
                        try
                        {
                            DataGridViewCell idCell;
                            idCell = row.Cells["colDBDocumentId"];
                            var docId = new Guid(idCell.Value.ToString());
                            Cursor.Current = Cursors.WaitCursor;
                            _foxWorkerGlobal.FoxApi.DeleteDocument(docId);

                        }
                        catch (Exception ex)
                        {
                            log.Error(ex.Message);
                        }
                    }
                }

                try
                {
                    loadData();
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

            }
        }

        /// <summary>
        /// Ignores the selection and sends DeleteDocument for every row currently in the grid, one
        /// call per document, then reloads. Per-document API failures are logged and the loop
        /// continues.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiRecycleMsgDlg005Text"),
                        TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.YesNo,
                        DALSAVELMsgDlg.DALSAVELIcon.Question,
                        true,
                        true,
                        false) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (DataGridViewRow row in dGridViewRecycle.Rows)
                {
                    DataGridViewCell idCell;
                    idCell = row.Cells["colDBDocumentId"];
                    var docId = new Guid(idCell.Value.ToString());

                    try
                    {
                        _foxWorkerGlobal.FoxApi.DeleteDocument(docId);
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex.Message);
                    }
                }

                try
                {
                    loadData();
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

            }
        }

        /// <summary>
        /// The same button is the form's CancelButton, so Escape also closes the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by the form and the header label. With no border and both at origin (0,0), their
        /// client coordinates match the form's outer position.
        /// </summary>
        private void FrmRecycle_MouseDown(object sender, MouseEventArgs e)
        {
            mousePosition = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Example: a press at (100, 10) stores (-100, -10); with the cursor at screen (500, 300)
        /// the form moves to (400, 290), keeping the grabbed point under the cursor.
        /// </summary>
        private void FrmRecycle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                this.Location = mousePos;
            }
        }

        /// <summary>
        /// Clears the glyph on every sortable column, then picks the sort key by column index,
        /// which follows the designer order: 1 file name, 5 path column (sorted by Folder), 6
        /// creation time, 7 last write time. Clicks on other indices leave the data unchanged and
        /// all glyphs cleared.
        /// </summary>
        private void dGridViewRecycle_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                dGridViewRecycle.Columns["colFileName"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGridViewRecycle.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGridViewRecycle.Columns["colCreationTime"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGridViewRecycle.Columns["colLastWriteTime"].HeaderCell.SortGlyphDirection = SortOrder.None;

                switch (e.ColumnIndex)
                {
                    case 1:
                        // Clicking the same header twice gives ascending and then descending,
                        // since each branch flips its flag. Toggles for the other columns are
                        // kept, so returning to a column continues its own sequence.
                        if (sortFileNameDesc == true)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.FileName).ToList();
                            dGridViewRecycle.Columns["colFileName"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortFileNameDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.FileName).ToList();
                            dGridViewRecycle.Columns["colFileName"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            sortFileNameDesc = true;
                        }
                        break;
                    case 5:
                        if (sortFolderNameDesc == true)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.Folder).ToList();
                            dGridViewRecycle.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortFolderNameDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.Folder).ToList();
                            dGridViewRecycle.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            sortFolderNameDesc = true;
                        }
                        break;
                    case 6:
                        if (sortFileCreateDesc == true)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.CreationTimeUtc).ToList();
                            dGridViewRecycle.Columns["colCreationTime"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortFileCreateDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.CreationTimeUtc).ToList();
                            dGridViewRecycle.Columns["colCreationTime"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            sortFileCreateDesc = true;
                        }
                        break;
                    case 7:
                        if (sortFileModifiedDesc == true)
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderBy(xx => xx.LastWriteTimeUtc).ToList();
                            dGridViewRecycle.Columns["colLastWriteTime"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortFileModifiedDesc = false;
                        }
                        else
                        {
                            dGridViewRecycle.DataSource = _fileList.OrderByDescending(xx => xx.LastWriteTimeUtc).ToList();
                            dGridViewRecycle.Columns["colLastWriteTime"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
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

        /// <summary>
        /// Without KeyPreview, which the designer does not set, the form only sees keys when no
        /// child has focus, so the grid has its own F5 handler below.
        /// </summary>
        private void FrmRecycleNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                loadData();
            }
        }

        private void dGridViewRecycle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                loadData();
            }
        }

        /// <summary>
        /// Reloads from the API and binds the unsorted list, leaving the sort flags as they were.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            loadData();
        }
    }
}
