/*
 * Lists the documents and folders whose stored error code is above zero in two grids, lets the
 * user tick rows, and runs repair, error reset or export on the ticked rows of the visible tab. A
 * refresh reloads both lists through the worker's unit of work, keeps the unsorted results in
 * fields for later header sorting, binds a copy sorted by full name in descending order and ticks
 * every row. Ticks are kept as the strings "true" and "false" in each grid's unbound first column,
 * and ButtonSelection turns them into button enablement. Repair and reset call waitForSyncPaused
 * before changing records and reload the grids afterwards. The borderless window is dragged by its
 * header label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

using log4net;

using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.SQL.DomainModel;
using TALMEVEL.GUI.Partners.Templates;


namespace TALMEVEL.GUI.JobLists
{
    public partial class FrmJobLists : Form
    {
        /// <summary>
        /// The logger is named after this class, found by reflection on the declaring type of the
        /// running method.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Mouse action
        private Point mousePosition;

        // Sorting
        List<Document> docList;
        /// <summary>
        /// Together with docList above, this holds the filtered query result from the last refresh
        /// in query order. Header sorts re-order these lists instead of querying again, so both
        /// stay null until a refresh succeeds.
        /// </summary>
        List<Folder> folList;

        /// <summary>
        /// Each flag belongs to one sortable document column. True means the next header click
        /// sorts ascending and sets the flag to false; false means the next click sorts descending.
        /// Refresh never resets them, so the direction carries on from the last click.
        /// </summary>
        private bool sortDocFullnameDesc = true;
        private bool sortDocLocalDesc = true;
        private bool sortDocTalmevelDesc = true;

        /// <summary>
        /// Same toggle rule for the folder grid's three sortable columns.
        /// </summary>
        private bool sortFolcFullnameDesc = true;
        private bool sortFolLocalDesc = true;
        private bool sortFolTalmevelDesc = true;

        /// <summary>
        /// Used here for export and for writing folders to the database.
        /// </summary>
        IclsMain _foxJobList;
        /// <summary>
        /// Gives access to the database, the sync worker and the remote API. Every data read and
        /// write in this form goes through it.
        /// </summary>
        TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;



        public FrmJobLists(IclsMain foxJobList, TALMEVEL.Worker.Main.IclsMain foxWorkerMain)
        {
            // This must run first, because the template colors and the icon set below overwrite
            // the values it assigns.
            InitializeComponent();

            this.lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);

            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);

            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;

            this._foxJobList = foxJobList;
            this._foxWorkerMain = foxWorkerMain;

        }


        private void FrmJobLists_Load(object sender, EventArgs e)
        {
            // The language loads on Load, before Shown triggers the first refresh. That refresh
            // then appends row counts to these localized tab texts.
            LoadLanguage();
        }


        /// <summary>
        /// Sprache laden
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListText");

            // The header label takes the place of the title bar that the borderless style hides,
            // so it repeats the window text.
            this.lblFormHeader.Text = this.Text;

            btnClose.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnClose");
            btnDoError.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnDoError");
            btnErrorReset.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnErrorReset");
            btnExport.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnExport");
            btnRefresh.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnRefresh");
            btnSelectAll.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnSelectAll");
            btnUnselectAll.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsBtnUnSelectAll");

            tabPDocumentLists.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsTabDoc");
            tabPFolderLists.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsTabFol");

            // Columns are looked up by their designer names. The name indexer returns null for an
            // unknown name, so renaming one of these columns in the designer makes these lines
            // throw.
            dGVDocuments.Columns["colDocFullName"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsColDocFullName");
            dGVDocuments.Columns["colDocLocalModified"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsColDocLocalModified");
            dGVDocuments.Columns["colDocFxModified"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsColDocFxModified");

            dGVFolder.Columns["colFolFullName"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsColFolFullName");
            dGVFolder.Columns["colFolLocalModified"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsColFolLocalModified");
            dGVFolder.Columns["colFolFxModified"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsColFolFxModified");



        }



        private void frmJobLists_Shown(object sender, EventArgs e)
        {
            // The document tab is already the designer default, so this assignment normally raises
            // no SelectedIndexChanged, and the explicit refresh below does the first load.
            // PerformClick only raises Click while the button is enabled and visible.
            tabCJobLists.SelectedTab = tabPDocumentLists;
            btnRefresh.PerformClick();

            // Net effect: the window ends on the folder tab only when the document grid is empty
            // and the folder grid has rows. Switching there raises SelectedIndexChanged, which
            // reloads both grids once more.
            if (dGVDocuments.RowCount > 0)
            {
                if (tabCJobLists.SelectedTab == tabPFolderLists & dGVFolder.RowCount <= 0)
                {
                    tabCJobLists.SelectedTab = tabPDocumentLists;
                }
            }
            else if (dGVFolder.RowCount > 0)
            {
                if (tabCJobLists.SelectedTab == tabPDocumentLists & dGVDocuments.RowCount <= 0)
                {
                    tabCJobLists.SelectedTab = tabPFolderLists;
                }
            }
        }


        private void dGVDocuments_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Both grids use this handler, so it works through sender. A DateTime of Unspecified
            // kind is read as UTC and converted: 10:00 unspecified shows as 12:00 on a UTC+2
            // machine. Local values are shown as they are. The column's "G" format is applied to
            // the converted value.
            if (e.Value is DateTime)
            {
                var rawValue = (DateTime)e.Value;
                switch (rawValue.Kind)
                {
                    case DateTimeKind.Local: break;
                    case DateTimeKind.Unspecified: e.Value = DateTime.SpecifyKind(rawValue, DateTimeKind.Utc).ToLocalTime(); break;
                    case DateTimeKind.Utc: e.Value = rawValue.ToLocalTime(); break;
                }
            }

            this.SuspendLayout();

            // Rows with even index (0, 2, 4) get silver and odd rows get white. The row style is
            // set again on every formatting pass of every cell.
            if (e.RowIndex % 2 == 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }

            this.ResumeLayout();

        }


        private void btnRefresh_Click(object sender, EventArgs e)
        {

            try
            {
                // Dokumente
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Only records with ErrorCode above zero are kept. The field holds this filtered
                // list in query order for the header sort handlers.
                docList = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Documents.GetAll().Where(xx => xx.ErrorCode > 0).ToList();

                // Binding a sorted copy leaves docList in query order. The first display is
                // descending by full name, but the glyph stays cleared.
                dGVDocuments.DataSource = docList.OrderByDescending(xx => xx.FullName).ToList<Document>();

                var fullnameCol = dGVDocuments.Columns["colDocFullName"];
                if (fullnameCol != null)
                {
                    fullnameCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var lokalModifiedCol = dGVDocuments.Columns["colDocLocalModified"];
                if (lokalModifiedCol != null)
                {
                    lokalModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var fxModifiedCol = dGVDocuments.Columns["colDocFxModified"];
                if (fxModifiedCol != null)
                {
                    fxModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                // Column 0 is the unbound select column, so every row starts ticked after each
                // bind. Values are the lowercase strings that the toggle handlers and
                // ButtonSelection compare against.
                for (int i = 0; i < dGVDocuments.Rows.Count; i++)
                {
                    dGVDocuments[0, i].Value = "true";
                }

                // The caption gets the row count appended: three listed documents give the
                // localized text followed by " (3)".
                tabPDocumentLists.Text = $"{Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsTabDoc")} ({dGVDocuments.RowCount.ToString()})";


                // Folder
                folList = _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll().Where(xx => xx.ErrorCode > 0).ToList();

                dGVFolder.DataSource = folList.OrderByDescending(xx => xx.FullName).ToList<Folder>();

                var folFullnameCol = dGVFolder.Columns["colFolFullName"];
                if (folFullnameCol != null)
                {
                    folFullnameCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var folLokalModifiedCol = dGVFolder.Columns["colFolLocalModified"];
                if (folLokalModifiedCol != null)
                {
                    folLokalModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var folFxModifiedCol = dGVFolder.Columns["colFolFxModified"];
                if (folFxModifiedCol != null)
                {
                    folFxModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                for (int i = 0; i < dGVFolder.Rows.Count; i++)
                {
                    dGVFolder[0, i].Value = "true";
                }

                tabPFolderLists.Text = $"{Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsTabFol")} ({dGVFolder.RowCount.ToString()})";

                // This runs after both grids are filled and evaluates whichever tab is currently
                // selected.
                ButtonSelection();
            }
            catch (Exception ex)
            {
                // On failure the remaining steps are skipped, including tab counts and button
                // updates; only the message text is logged.
                log.Error(ex.Message);
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

            // The cursor is reset on both the success path and the failure path.
            this.Cursor = System.Windows.Forms.Cursors.Default;

            
        }



        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export works on the grid of the visible tab. JobListExport receives the grid control
            // itself; only a true result shows the success message, and a false result shows
            // nothing here.
            if (tabCJobLists.SelectedTab == tabPDocumentLists)
            {
                if (_foxJobList.JobListExport(this.dGVDocuments))
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg012Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                }
            }

            if (tabCJobLists.SelectedTab == tabPFolderLists)
            {
                if (_foxJobList.JobListExport(this.dGVFolder))
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg013Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                }
            }
        }



        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// ***********************************
        // Tab Documents, Folder
        /// ***********************************
        ///

        private void tabCJobLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch reloads both lists. This also re-ticks all rows and recomputes the
            // buttons for the tab now shown.
            btnRefresh.PerformClick();

        }


        private void btnDoError_Click(object sender, EventArgs e)
        {
            try
            {
                // Records change only after waitForSyncPaused returns true. If the user declines
                // the stop prompt or the check throws, nothing happens.
                if (waitForSyncPaused(true))
                {
                    // Selected Documents
                    if (tabCJobLists.SelectedTab == tabPDocumentLists)
                    {
                        // The query is lazy, so the select cells are read while the foreach below
                        // runs. Each Id cell must unbox to Guid; otherwise the foreach cast throws
                        // and the outer catch logs it.
                        IEnumerable<object> selData = dGVDocuments.Rows.Cast<DataGridViewRow>()
                          .Where(xx => xx.Cells["colDocSelect"].Value?.ToString().ToLower() == "true")
                          .Select(xx => xx.Cells["colDocId"].Value);

                        // Daten holen
                        List<Document> docList = new List<Document>();
                        // Records are reloaded by id from the database rather than taken from the
                        // grid. This local list shadows the docList field, which stays unchanged.
                        foreach (Guid id in selData)
                        {
                            var doc = _foxWorkerMain.FoxWorkerGlobal.DB.Doc.GetDocById(id);
                            docList.Add(doc);
                        }


                        // With nothing ticked no repair dialog opens, but the refresh below still
                        // runs.
                        if (docList.Count > 0)
                        {
                            TALMEVEL.GUI.JobLists.FrmDocRepair frm = new TALMEVEL.GUI.JobLists.FrmDocRepair(docList, _foxWorkerMain, _foxJobList);
                            frm.ShowDialog();
                        }

                        // Refresh
                        btnRefresh.PerformClick();

                    }

                    // Selected Folders
                    else if (tabCJobLists.SelectedTab == tabPFolderLists)
                    {
                        try
                        {
                            bool result = false;
                            Cursor = Cursors.WaitCursor;
                            IEnumerable<object> selData = dGVFolder.Rows.Cast<DataGridViewRow>()
                                  .Where(xx => xx.Cells["colFolSelect"].Value?.ToString().ToLower() == "true")
                                  .Select(xx => xx.Cells["colFolId"].Value);

                            foreach (Guid id in selData)
                            {

                                var fol = _foxWorkerMain.FoxWorkerGlobal.DB.Fol.GetFolderById(id);

                                // A folder needs more work only when GetFXFolderSetToDB returns
                                // false. A true result leaves it as it is and counts as success.
                                if (!_foxJobList.GetFXFolderSetToDB(fol))
                                {
                                    // If the local directory no longer exists, its database record
                                    // is deleted and nothing else is done for it.
                                    if (!System.IO.Directory.Exists(fol.FullName))
                                    {
                                        _foxWorkerMain.FoxWorkerGlobal.DB.Fol.DeleteFolder(id);
                                    }
                                    else
                                    {
                                        // Otherwise the folder's path is resolved remotely. On
                                        // status 200 the stored remote id is replaced only when
                                        // the remote id differs while name and parent id match;
                                        // any other 200 result changes nothing.
                                        var res = _foxWorkerMain.FoxApi.ResolvePath(fol.Path);
                                        if (res.Status == 200)
                                        {
                                            if ((res.Id != fol.FxFolderId) && (res.Name == fol.Name) && (res.ParentFolderId == fol.FxParentFolderId))
                                            {
                                                fol.FxFolderId = res.Id;
                                                // A failed save sets result, which withholds the
                                                // success message. No error dialog is shown and the
                                                // loop goes on with the next folder.
                                                if (!_foxWorkerMain.FoxWorkerGlobal.DB.Fol.AddFolder(fol))
                                                {
                                                    result = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Any status other than 200 shows an error naming the
                                            // folder, and break skips the remaining ticked
                                            // folders. Folders handled earlier keep their changes.
                                            Cursor = Cursors.Default;
                                            result = true;
                                            DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg015Text"), fol.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                                            break;
                                        }
                                    }
                                }
                            }

                            Cursor = Cursors.Default;

                            // result stays false when nothing was flagged, which includes the case
                            // of no ticked folder at all.
                            if (!result)
                            {
                                DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg016Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                            }
                            // Refresh
                            btnRefresh.PerformClick();
                        }
                        catch (Exception ex)
                        {
                            log.Error(ex.Message);
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }




        private void btnErrorReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation comes before the sync check, so declining either prompt leaves the
                // data untouched.
                if (DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg014Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Warning) == DialogResult.Yes)
                {
                    if (waitForSyncPaused(true))
                    {
                        // Selected Documents
                        if (tabCJobLists.SelectedTab == tabPDocumentLists)
                        {

                            try
                            {
                                bool result = false;
                                Cursor = Cursors.WaitCursor;
                                IEnumerable<object> selData = dGVDocuments.Rows.Cast<DataGridViewRow>()
                                      .Where(xx => xx.Cells["colDocSelect"].Value?.ToString().ToLower() == "true")
                                      .Select(xx => xx.Cells["colDocId"].Value);

                                foreach (Guid id in selData)
                                {
                                    var doc = _foxWorkerMain.FoxWorkerGlobal.DB.Doc.GetDocById(id);

                                    // With ErrorCode at 0, the saved record drops out of the list
                                    // on the next refresh, because refresh keeps only ErrorCode
                                    // above zero.
                                    doc.ErrorCode = 0;
                                    // On the first false result an error dialog names the document
                                    // and the loop stops. Documents saved before that stay reset;
                                    // nothing is rolled back.
                                    if (!_foxWorkerMain.FoxWorkerGlobal.DB.Doc.AddDocument(doc))
                                    {
                                        Cursor = Cursors.Default;
                                        result = true;
                                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg017Text"), doc.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                                        break;
                                    }
                                }

                                Cursor = Cursors.Default;
                                if (!result)
                                {
                                    DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg018Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                                }
                                // Refresh
                                btnRefresh.PerformClick();
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex.Message);
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                            }
                        }

                        // Selected Folders
                        else if (tabCJobLists.SelectedTab == tabPFolderLists)
                        {
                            try
                            {
                                bool result = false;
                                Cursor = Cursors.WaitCursor;
                                IEnumerable<object> selData = dGVFolder.Rows.Cast<DataGridViewRow>()
                                      .Where(xx => xx.Cells["colFolSelect"].Value?.ToString().ToLower() == "true")
                                      .Select(xx => xx.Cells["colFolId"].Value);

                                foreach (Guid id in selData)
                                {

                                    var fol = _foxWorkerMain.FoxWorkerGlobal.DB.Fol.GetFolderById(id);
                                    // Folders are saved through GetFXFolderSetToDB with ErrorCode
                                    // already zeroed, not through the database folder store
                                    // directly. A false result stops the loop, as in the document
                                    // case.
                                    fol.ErrorCode = 0;

                                    if (!_foxJobList.GetFXFolderSetToDB(fol))
                                    {
                                        Cursor = Cursors.Default;
                                        result = true;
                                        DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg019Text"), fol.FullName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                                        break;
                                    }
                                }

                                Cursor = Cursors.Default;

                                if (!result)
                                {
                                    DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg020Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                                }

                                // Refresh
                                btnRefresh.PerformClick();
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex.Message);
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                            }

                            // Refresh
                            btnRefresh.PerformClick();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }





        /// <summary>
        /// Waits for Sync paused
        /// </summary>
        /// <returns></returns>
        private bool waitForSyncPaused(bool showMessage)
        {
            log.Info($"waitForSyncPaused()");
            try
            {
                // Sync Pausiert
                if (_foxWorkerMain.FoxWorkerSync.SyncState == TALMEVEL.Worker.Main.Sync.SyncStates.paused)
                {
                    // When sync is already paused, no prompt is shown and no stop signal is sent.
                    return true;
                }

                // Sync nicht im Startvorgang
                if (_foxWorkerMain.FoxWorkerSync.SyncState != TALMEVEL.Worker.Main.Sync.SyncStates.sync)
                {
                    Cursor = Cursors.WaitCursor;
                    // Outside paused and sync, the stop signal goes out without asking the
                    // user. The method returns true as soon as StopSync returns and never reads
                    // SyncState again.
                    _foxWorkerMain.FoxWorkerSync.StopSync(true, true);         // Sende Stopp Signal
                    Cursor = Cursors.Default;
                    return true;
                }

                // Only the sync state reaches this point. With showMessage false the prompt is
                // skipped and treated as Yes.
                System.Windows.Forms.DialogResult dlgRes = System.Windows.Forms.DialogResult.None;
                if (showMessage)
                {
                    dlgRes = MsgDlg.DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("DALSAVELGuiJobListsMsgDlg011Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MsgDlg.DALSAVELMsgDlg.DALSAVELButtons.YesNo, MsgDlg.DALSAVELMsgDlg.DALSAVELIcon.Warning);
                }
                else
                {
                    dlgRes = System.Windows.Forms.DialogResult.Yes;
                }

                // Yes sends the stop signal and returns true; No falls through to the false return
                // below.
                if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    _foxWorkerMain.FoxWorkerSync.StopSync(true, true);         // Sende Stopp Signal
                    Cursor = Cursors.Default;
                    return true;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
            // Reached after a declined prompt or a caught exception, so callers skip their
            // changes.
            return false;
        }


        /// <summary>
        /// Form movable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmJobLists_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated click offset inside the sender. The handler is also wired to the
            // header label, which sits at the form's origin. Because the form has no border, label
            // coordinates equal the offset from the form's corner.
            mousePosition = new Point(-e.X, -e.Y);
        }


        private void FrmJobLists_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left-button drag moves the form. Example: a press at (40,10) and a cursor
                // at screen (500,300) put the form at (460,290).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }



        // Documents
        private void dGVDocuments_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space toggles the tick. Single selection with full-row mode means SelectedCells[0]
            // lies in the one selected row.
            if (e.KeyChar == Convert.ToChar(Keys.Space))
            {
                if (this.dGVDocuments.SelectedRows.Count > 0)
                {
                    DataGridViewCell cell = this.dGVDocuments.SelectedCells[0];
                    string selectValue = string.Empty;
                    if (this.dGVDocuments["colDocSelect", cell.RowIndex].Value != null)
                    {
                        selectValue = this.dGVDocuments["colDocSelect", cell.RowIndex].Value.ToString();
                    }
                    // Only the exact string "true" counts as ticked. A null, empty or "false"
                    // value becomes "true".
                    if (selectValue == "true")
                    {
                        this.dGVDocuments["colDocSelect", cell.RowIndex].Value = "false";
                    }
                    else
                    {
                        this.dGVDocuments["colDocSelect", cell.RowIndex].Value = "true";
                    }
                    ButtonSelection();
                }
            }
        }


        private void dGVDocuments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row and is excluded. A double-click on any cell of a data
            // row toggles its tick.
            if (e.RowIndex >= 0)
            {
                string selectValue = string.Empty;

                if (this.dGVDocuments["colDocSelect", e.RowIndex].Value != null)
                {
                    selectValue = this.dGVDocuments["colDocSelect", e.RowIndex].Value.ToString();
                }
                if (selectValue == "true")
                {
                    this.dGVDocuments["colDocSelect", e.RowIndex].Value = "false";
                }
                else
                {
                    this.dGVDocuments["colDocSelect", e.RowIndex].Value = "true";
                }

                ButtonSelection();
            }
        }


        // Folder
        private void dGVFolder_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same toggle rule as the document grid, applied to the folder grid's select column.
            if (e.RowIndex >= 0)
            {
                string selectValue = string.Empty;

                if (this.dGVFolder["colFolSelect", e.RowIndex].Value != null)
                {
                    selectValue = this.dGVFolder["colFolSelect", e.RowIndex].Value.ToString();
                }
                if (selectValue == "true")
                {
                    this.dGVFolder["colFolSelect", e.RowIndex].Value = "false";
                }
                else
                {
                    this.dGVFolder["colFolSelect", e.RowIndex].Value = "true";
                }
                ButtonSelection();
            }
        }

        private void dGVFolder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Space))
            {
                if (this.dGVFolder.SelectedRows.Count > 0)
                {
                    DataGridViewCell cell = this.dGVFolder.SelectedCells[0];
                    string selectValue = string.Empty;
                    if (this.dGVFolder["colFolSelect", cell.RowIndex].Value != null)
                    {
                        selectValue = this.dGVFolder["colFolSelect", cell.RowIndex].Value.ToString();
                    }
                    if (selectValue == "true")
                    {
                        this.dGVFolder["colFolSelect", cell.RowIndex].Value = "false";
                    }
                    else
                    {
                        this.dGVFolder["colFolSelect", cell.RowIndex].Value = "true";
                    }
                    ButtonSelection();
                }
            }
        }








        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected Documents
                if (tabCJobLists.SelectedTab == tabPDocumentLists)
                {
                    // ButtonSelection at the end recomputes this button from the new ticks.
                    btnDoError.Enabled = false;
                    // Document
                    if (dGVDocuments.Rows.Count > 0)
                    {
                        dGVDocuments.SuspendLayout();
                        for (int i = 0; i < dGVDocuments.Rows.Count; i++)
                        {
                            // Writes by column index 0, which must stay the select column in the
                            // designer's column order.
                            dGVDocuments[0, i].Value = "true";
                        }
                        dGVDocuments.ResumeLayout();
                    }
                }
                // Selected Folders
                if (tabCJobLists.SelectedTab == tabPFolderLists)
                {
                    if (dGVFolder.Rows.Count > 0)
                    {
                        dGVFolder.SuspendLayout();
                        for (int i = 0; i < dGVFolder.Rows.Count; i++)
                        {
                            dGVFolder[0, i].Value = "true";
                        }
                        dGVFolder.ResumeLayout();
                    }
                }
                ButtonSelection();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }



        private void btnUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Selected Documents
                if (tabCJobLists.SelectedTab == tabPDocumentLists)
                {
                    // Document
                    if (dGVDocuments.Rows.Count > 0)
                    {
                        dGVDocuments.SuspendLayout();
                        for (int i = 0; i < dGVDocuments.Rows.Count; i++)
                        {
                            // After all ticks are cleared, ButtonSelection disables unselect,
                            // repair, reset and export for this tab.
                            dGVDocuments[0, i].Value = "false";
                        }
                        dGVDocuments.ResumeLayout();
                    }
                }
                // Selected Folders
                if (tabCJobLists.SelectedTab == tabPFolderLists)
                {
                    if (dGVFolder.Rows.Count > 0)
                    {
                        dGVFolder.SuspendLayout();
                        for (int i = 0; i < dGVFolder.Rows.Count; i++)
                        {
                            dGVFolder[0, i].Value = "false";
                        }
                        dGVFolder.ResumeLayout();
                    }
                }


                ButtonSelection();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }



        private void dGVDocuments_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click in the select column toggles, by reusing the double-click handler.
            // Clicks elsewhere only select the row.
            if (e.ColumnIndex == 0)
            {
                // Select/ Unselect
                dGVDocuments_CellDoubleClick(sender, e);
            }
        }


        private void dGVFolder_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                // Select/ Unselect
                dGVFolder_CellDoubleClick(sender, e);
            }
        }



        /// <summary>
        /// Counts the ticked rows of the visible grid, comparing case-insensitively against "true",
        /// and sets the buttons from that count. An empty grid disables select, unselect and
        /// repair.
        /// </summary>
        private void ButtonSelection()
        {
            // Tab Dokumente
            if (tabCJobLists.SelectedTab == tabPDocumentLists)
            {
                if (dGVDocuments.Rows.Count > 0)
                {
                    int selCount = 0;
                    for (int i = 0; i < dGVDocuments.RowCount; i++)
                    {
                        if (dGVDocuments[0, i].Value != null)
                        {
                            if (dGVDocuments[0, i].Value.ToString().ToLower() == "true")
                            {
                                selCount++;
                            }
                        }
                    }

                    // Example: with 5 rows and 2 ticked, select-all, unselect-all and repair are
                    // all enabled; with 5 of 5 ticked, select-all turns off.
                    if (selCount < dGVDocuments.Rows.Count)
                    {
                        btnSelectAll.Enabled = true;
                    }
                    else
                    {
                        btnSelectAll.Enabled = false;
                    }

                    if (selCount > 0)
                    {
                        btnUnselectAll.Enabled = true;
                        btnDoError.Enabled = true;
                    }
                    else
                    {
                        btnUnselectAll.Enabled = false;
                        btnDoError.Enabled = false;
                    }
                }
                else
                {
                    btnSelectAll.Enabled = false;
                    btnUnselectAll.Enabled = false;
                    btnDoError.Enabled = false;
                }
            }
            // Tab Folder
            else if (tabCJobLists.SelectedTab == tabPFolderLists)
            {
                if (dGVFolder.Rows.Count > 0)
                {
                    // Tab Folder
                    int selCount = 0;
                    for (int i = 0; i < dGVFolder.RowCount; i++)
                    {
                        if (dGVFolder[0, i].Value != null)
                        {
                            if (dGVFolder[0, i].Value.ToString().ToLower() == "true")
                            {
                                selCount++;
                            }
                        }
                    }

                    if (selCount < dGVFolder.Rows.Count)
                    {
                        btnSelectAll.Enabled = true;
                    }
                    else
                    {
                        btnSelectAll.Enabled = false;
                    }

                    if (selCount > 0)
                    {
                        btnUnselectAll.Enabled = true;
                        btnDoError.Enabled = true;
                    }
                    else
                    {
                        btnUnselectAll.Enabled = false;
                        btnDoError.Enabled = false;
                    }
                }
                else
                {
                    btnSelectAll.Enabled = false;
                    btnUnselectAll.Enabled = false;
                    btnDoError.Enabled = false;
                }
            }

            // Reset and export follow repair, so they are enabled exactly when the visible grid
            // has at least one ticked row.
            btnErrorReset.Enabled = btnDoError.Enabled;
            btnExport.Enabled = btnDoError.Enabled;
        }




        /// <summary>
        /// ColumnHeaderMouseClick zum Sortieren der Spalten
        /// </summary>
        private void dGVDocuments_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            try {

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Head Images zurücksetzen
                var fullnameCol = dGVDocuments.Columns["colDocFullName"];
                if (fullnameCol != null)
                {
                    fullnameCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var lokalModifiedCol = dGVDocuments.Columns["colDocLocalModified"];
                if (lokalModifiedCol != null)
                {
                    lokalModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var fxModifiedCol = dGVDocuments.Columns["colDocFxModified"];
                if (fxModifiedCol != null)
                {
                    fxModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                // Indexes 1, 2 and 3 are full name, local modified and remote modified in the
                // designer's column order. A click on any other header only clears the glyphs.
                switch (e.ColumnIndex)
                {
                    case 1: // Fullname
                        if (sortDocFullnameDesc)
                        {
                            // Each sort binds a new list, which rebuilds the rows. The select
                            // column is unbound, so ticks are not carried into the new rows.
                            dGVDocuments.DataSource = docList.OrderBy(xx => xx.FullName).ToList<Document>();

                            if (fullnameCol != null)
                            {
                                this.dGVDocuments.Columns["colDocFullName"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }

                            sortDocFullnameDesc = false;
                        }
                        else
                        {
                            dGVDocuments.DataSource = docList.OrderByDescending(xx => xx.FullName).ToList<Document>();

                            if (fullnameCol != null)
                            {
                                this.dGVDocuments.Columns["colDocFullName"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }

                            sortDocFullnameDesc = true;
                        }
                        break;

                    case 2: // LocalModified
                        if (sortDocLocalDesc)
                        {
                            dGVDocuments.DataSource = docList.OrderBy(xx => xx.LocalModified).ToList<Document>();

                            if (lokalModifiedCol != null)
                            {
                                this.dGVDocuments.Columns["colDocLocalModified"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }

                            sortDocLocalDesc = false;
                        }
                        else
                        {
                            dGVDocuments.DataSource = docList.OrderByDescending(xx => xx.LocalModified).ToList<Document>();

                            if (lokalModifiedCol != null)
                            {
                                this.dGVDocuments.Columns["colDocLocalModified"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }

                            sortDocLocalDesc = true;
                        }
                        break;

                    case 3: // FxModified
                        if (sortDocTalmevelDesc)
                        {
                            dGVDocuments.DataSource = docList.OrderBy(xx => xx.FxModified).ToList<Document>();

                            if (fxModifiedCol != null)
                            {
                                this.dGVDocuments.Columns["colDocFxModified"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }

                            sortDocTalmevelDesc = false;
                        }
                        else
                        {
                            dGVDocuments.DataSource = docList.OrderByDescending(xx => xx.FxModified).ToList<Document>();

                            if (fxModifiedCol != null)
                            {
                                this.dGVDocuments.Columns["colDocFxModified"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }

                            sortDocTalmevelDesc = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures show the exception dialog instead of being logged. One example is a
                // header click before any successful refresh, when docList is still null and
                // OrderBy throws.
                MsgDlg.DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);

            }
            // The cursor is reset after either path.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// ColumnHeaderMouseClick zum Sortieren der Spalten
        /// </summary>
        private void dGVFolder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Head Images zurücksetzen
                var fullnameCol = dGVFolder.Columns["colFolFullName"];
                if (fullnameCol != null)
                {
                    fullnameCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var lokalModifiedCol = dGVFolder.Columns["colFolLocalModified"];
                if (lokalModifiedCol != null)
                {
                    lokalModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
                var fxModifiedCol = dGVFolder.Columns["colFolFxModified"];
                if (fxModifiedCol != null)
                {
                    fxModifiedCol.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                // Same index mapping as the document grid. The remote-modified folder column is
                // hidden in the designer, so case 3 is reached only if that column is made
                // visible.
                switch (e.ColumnIndex)
                {
                    case 1: // Fullname
                        if (sortFolcFullnameDesc)
                        {
                            // Sorting reorders folList as left by the last refresh, so folders
                            // changed since then show up only after the next refresh.
                            dGVFolder.DataSource = folList.OrderBy(xx => xx.FullName).ToList<Folder>();

                            if (fullnameCol != null)
                            {
                                this.dGVFolder.Columns["colFolFullName"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }

                            sortFolcFullnameDesc = false;
                        }
                        else
                        {
                            dGVFolder.DataSource = folList.OrderByDescending(xx => xx.FullName).ToList<Folder>();

                            if (fullnameCol != null)
                            {
                                this.dGVFolder.Columns["colFolFullName"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }

                            sortFolcFullnameDesc = true;
                        }
                        break;

                    case 2: // LocalModified
                        if (sortFolLocalDesc)
                        {
                            dGVFolder.DataSource = folList.OrderBy(xx => xx.LocalModified).ToList<Folder>();

                            if (lokalModifiedCol != null)
                            {
                                this.dGVFolder.Columns["colFolLocalModified"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }

                            sortFolLocalDesc = false;
                        }
                        else
                        {
                            dGVFolder.DataSource = folList.OrderByDescending(xx => xx.LocalModified).ToList<Folder>();

                            if (lokalModifiedCol != null)
                            {
                                this.dGVFolder.Columns["colFolLocalModified"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }

                            sortFolLocalDesc = true;
                        }
                        break;

                    case 3: // FxModified
                        if (sortFolTalmevelDesc)
                        {
                            dGVFolder.DataSource = folList.OrderBy(xx => xx.FxModified).ToList<Folder>();

                            if (fxModifiedCol != null)
                            {
                                this.dGVFolder.Columns["colFolFxModified"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            }

                            sortFolTalmevelDesc = false;
                        }
                        else
                        {
                            dGVFolder.DataSource = folList.OrderByDescending(xx => xx.FxModified).ToList<Folder>();

                            if (fxModifiedCol != null)
                            {
                                this.dGVFolder.Columns["colFolFxModified"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            }

                            sortFolTalmevelDesc = true;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in the document grid, a null folList before any successful refresh ends here
                // with the exception dialog.
                MsgDlg.DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);

            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

    }
}
