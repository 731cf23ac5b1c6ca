/*
 * Shows a borderless dialog that searches documents by keyword through the API and lists the hits
 * in a grid, with a flag for whether each file exists under the local root folder. The folder
 * combo is filled from one of three sources, tied to the Online, Offline and Windows radio
 * buttons: the API folder tree, the folder table of the local database, or the subdirectories on
 * disk. Each list starts with a placeholder whose FxFolderId is Guid.Empty, which the search
 * treats as "all folders". For a non-empty phrase, btnSearch_Click maps every API hit to a
 * SearchResults.Item with a local path and keeps the list in _searchResults. Column-header sorting
 * later reads from that list. Load seeds the combo with two placeholders, and Shown then asks for
 * the Offline variant and, if keywords were passed in, runs a search.
 */
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Worker.Main;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.GUI.DocSearch
{
    public partial class FrmDocSearch : Form
    {
        #region Parameter

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the negated offset of the last left-button press inside the header label or form,
        /// so MouseMove can place the form relative to the screen cursor.
        /// </summary>
        private System.Drawing.Point mousePosition;
        private Worker.Main.IclsMain _foxWorkerMain;
        private string _localRootFolder;
        /// <summary>
        /// Latest search hits; column sorting reads from this list, and txtDocSearch_TextChanged
        /// empties it.
        /// </summary>
        private SearchResults _searchResults;

        //-Angabe zur Sortierung spaltenweise
        private bool sortNameDesc = true;
        /// <summary>
        /// Each sort flag set to true means the next click on that column sorts ascending; every
        /// click flips the flag. The flags are not reset by a new search.
        /// </summary>
        private bool sortPathDesc = true;
        private bool sortLocalExistsPath = true;

        /// <summary>
        /// Keywords handed to the constructor; when non-empty, Shown puts them into the search box
        /// and searches at once.
        /// </summary>
        private string _keyWords;
        #endregion


        #region Construktor/Destruktor
        /// <summary>
        /// foxWorkerMain must be non-null, because its FoxWorkerGlobal.RootFolder is read here to
        /// set the local root used for every path below. The grid and combo are bound to empty
        /// lists before Load runs.
        /// </summary>
        public FrmDocSearch(Worker.Main.IclsMain foxWorkerMain, string keyWords)
        {
            InitializeComponent();
            // Header, footer and form background all take the template's primary colour, given as
            // an HTML colour string.
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;

            _foxWorkerMain = foxWorkerMain;
            _keyWords = keyWords;
            _localRootFolder = _foxWorkerMain.FoxWorkerGlobal.RootFolder;
            _searchResults = new SearchResults();

            // Databindings erstellen

            dGVDocuments.DataSource = _searchResults.Items;
            // The member names are set before DataSource, so the combo shows DisplayName and
            // carries FullName as its value as soon as a list is attached.
            cmbFolderSelect.DisplayMember = "DisplayName";
            cmbFolderSelect.ValueMember = "FullName";
            cmbFolderSelect.DataSource = new FolderResults().Items;

        }
        #endregion

        #region Client Ressources (Texte, HelpCenter, Controlparameter, Resources...)


        /// <summary>
        /// Fetches every visible caption by key from the localization store; grid columns are
        /// addressed by their designer names.
        /// </summary>
        private void LoadLanguage()
        {
            Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchText");

            // The form has no border or title bar, so the header label repeats the window title.
            lblFormHeader.Text = Text;


            lblDocSearch.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchLblDocSearch");
            lblFolderSelect.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchLblFolderSelect");

            rBtnOnline.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchrBtnOnline");
            rBtnOffline.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchrBtnOffline");
            rBtnWindows.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchrBtnWindows");

            dGVDocuments.Columns["colPath"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchColPath");
            dGVDocuments.Columns["colName"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchColName");
            dGVDocuments.Columns["colFullName"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchColFullName");
            dGVDocuments.Columns["colLocalExists"].HeaderText = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchColLocalExsits");

            btnSearch.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchBtnSearch");
            btnShowDoc.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchBtnShowDoc");
            btnShowFolder.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchBtnShowFolder");
            btnClose.Text = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchBtnClose");
        }
        #endregion

        #region Form-Events...

        /// <summary>
        /// Loads the folder tree from the API into the combo. It first clears the grid and combo
        /// and disables both open buttons until a row is entered. Unlike the database and disk
        /// variants, it neither sorts the list nor starts a search. Any failure is only logged,
        /// leaving the combo empty.
        /// </summary>
        private void LoadFXFolderList()
        {
            dGVDocuments.DataSource = new SearchResults().Items;
            cmbFolderSelect.DataSource = new FolderResults().Items;
            btnShowDoc.Enabled = false;
            btnShowFolder.Enabled = false;
            try
            {
                Cursor = Cursors.WaitCursor;

                var folderResults = new FolderResults();
                string parent = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchCmbFxFolderParent");
                // GetFolderTree is called with an empty string, and every returned folder becomes
                // one combo entry.
                foreach (var fxFolder in _foxWorkerMain.FoxApi.GetFolderTree("").Items)
                {
                    FolderResults.Item folderItem = new FolderResults.Item();
                    folderItem.FxFolderId = fxFolder.Id;
                    folderItem.Name = fxFolder.Name;
                    // The display text puts the localized parent label in front of the API path,
                    // e.g. label P and path A\B give P\A\B; FullName joins the same path to the
                    // local root.
                    folderItem.DisplayName = Path.Combine(parent, fxFolder.Path);
                    folderItem.Path = fxFolder.Path;
                    folderItem.FullName = Path.Combine(_localRootFolder, fxFolder.Path);
                    folderItem.LocalExists = Directory.Exists(folderItem.FullName);

                    folderResults.Items.Add(folderItem);

                }
                //-leerer Ordner a Sonderfall Root Ordner
                FolderResults.Item emptyFolderItem = new FolderResults.Item();
                emptyFolderItem.FxFolderId = Guid.Empty;
                emptyFolderItem.Name = "FXDummyForEmptySelection";
                emptyFolderItem.DisplayName = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchCmbFxFolderEmpty");
                emptyFolderItem.Path = string.Empty;
                emptyFolderItem.FullName = _localRootFolder;
                emptyFolderItem.LocalExists = Directory.Exists(emptyFolderItem.FullName);

                // Inserted at index 0 so the first entry means "all folders": its Guid.Empty id
                // makes btnSearch_Click search without a folder filter.
                folderResults.Items.Insert(0, emptyFolderItem);

                // Bound as a List copy; cmbFolderSelect_Click casts DataSource to
                // List<FolderResults.Item>.
                cmbFolderSelect.DataSource = folderResults.Items.ToList();

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Loads the folder rows of the local database into the combo, sorted by FullName, with the
        /// "all folders" placeholder on top, then runs a search for the current phrase. The cursor
        /// is reset by hand on both the success and the error path.
        /// </summary>
        private void LoadDBFolderList()
        {
            dGVDocuments.DataSource = new SearchResults().Items;
            cmbFolderSelect.DataSource = new FolderResults().Items;
            btnShowDoc.Enabled = false;
            btnShowFolder.Enabled = false;
            try
            {
                Cursor = Cursors.WaitCursor;

                var folderResults = new FolderResults();
                string parent = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchCmbFxFolderParent");


                foreach (var folder in _foxWorkerMain.FoxWorkerGlobal.SqlUoW.Folders.GetAll())
                {
                    FolderResults.Item folderItem = new FolderResults.Item();
                    folderItem.FxFolderId = folder.FxFolderId;
                    folderItem.Name = folder.Name;
                    folderItem.DisplayName = Path.Combine(parent, folder.Path);
                    folderItem.Path = folder.Path;
                    // Path.Combine with a single element returns that element, so FullName is the
                    // stored full name unchanged.
                    folderItem.FullName = Path.Combine(new String[] { folder.FullName });
                    folderItem.LocalExists = Directory.Exists(folderItem.FullName);

                    folderResults.Items.Add(folderItem);
                }
                // Sorting happens before the placeholder is inserted, so the placeholder stays
                // first.
                folderResults.Items = folderResults.Items.OrderBy(xx => xx.FullName).ToList();


                //-leerer Ordner a Sonderfall Root Ordner
                FolderResults.Item emptyFolderItem = new FolderResults.Item();
                emptyFolderItem.FxFolderId = Guid.Empty;
                emptyFolderItem.Name = "DBDummy";
                emptyFolderItem.DisplayName = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchCmbFxFolderEmpty");
                emptyFolderItem.Path = "";
                emptyFolderItem.FullName = _localRootFolder;
                emptyFolderItem.LocalExists = Directory.Exists(emptyFolderItem.FullName);

                folderResults.Items.Insert(0, emptyFolderItem);

                cmbFolderSelect.DataSource = folderResults.Items.ToList();

                Cursor = Cursors.Default;
                // PerformClick only raises Click while btnSearch is enabled; with an empty phrase
                // the search just clears the grid.
                btnSearch.PerformClick();

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Lists every subdirectory under the local root on disk, recursively, as combo entries,
        /// then searches. Nothing is loaded when the root folder does not exist. Every entry
        /// carries Guid.Empty as FxFolderId, so a search that follows a disk-folder choice is never
        /// narrowed to a folder.
        /// </summary>
        private void LoadLocalDirList()
        {
            dGVDocuments.DataSource = new SearchResults().Items;
            cmbFolderSelect.DataSource = new FolderResults().Items;
            btnShowDoc.Enabled = false;
            btnShowFolder.Enabled = false;
            try
            {
                if (Directory.Exists(_localRootFolder))
                {
                    Cursor = Cursors.WaitCursor;

                    var folderResults = new FolderResults();
                    foreach (var folder in Directory.GetDirectories(_localRootFolder, "*", System.IO.SearchOption.AllDirectories))
                    {
                        // Prefix test: with root C:\R, both C:\R\.talmevel.cache and anything
                        // below it are skipped, as is any sibling whose name starts with the same
                        // text.
                        if (!folder.StartsWith(Path.Combine(_localRootFolder, ".talmevel.cache")) && !folder.StartsWith(Path.Combine(_localRootFolder, ".talmevel.recycle")))
                        {
                            FolderResults.Item folderItem = new FolderResults.Item();
                            var directoryInfo = new DirectoryInfo(folder);

                            folderItem.FxFolderId = Guid.Empty;
                            folderItem.Name = directoryInfo.Name;
                            // Makes the path relative for display, e.g. C:\R\A\B becomes A\B once
                            // "C:\R\" is removed.
                            folderItem.DisplayName = directoryInfo.FullName.Replace(_localRootFolder + "\\", "");
                            folderItem.Path = folderItem.DisplayName;
                            folderItem.FullName = directoryInfo.FullName;
                            folderItem.LocalExists = directoryInfo.Exists;

                            folderResults.Items.Add(folderItem);
                        }
                    }

                    folderResults.Items = folderResults.Items.OrderBy(xx => xx.FullName).ToList();

                    FolderResults.Item emptyFolderItem = new FolderResults.Item();
                    emptyFolderItem.FxFolderId = Guid.Empty;
                    emptyFolderItem.Name = "LocalDummy";
                    emptyFolderItem.DisplayName = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchCmbFxFolderEmpty");
                    emptyFolderItem.Path = string.Empty;
                    emptyFolderItem.FullName = _localRootFolder;
                    emptyFolderItem.LocalExists = Directory.Exists(emptyFolderItem.FullName);

                    folderResults.Items.Insert(0, emptyFolderItem);

                    // Bound directly here rather than as a copy; Items was already turned into a
                    // list by the sort above.
                    cmbFolderSelect.DataSource = folderResults.Items;
                    Cursor = Cursors.Default;
                    btnSearch.PerformClick();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }
        /// <summary>
        /// Fills the captions, disables the open buttons until a row is entered, and seeds the
        /// combo with exactly two placeholders: "all folders" and "...". A list of two or fewer
        /// entries is how cmbFolderSelect_Click tells that no real folder list has been loaded yet.
        /// </summary>
        private void FrmDocSearch_Load(object sender, EventArgs e)
        {
            //-alle Zobjekte mit Sprache füllen
            LoadLanguage();

            //-Dokumente sind anfangs nicht sichtbar, weil noch nix geklickt wurde
            btnShowDoc.Enabled = false;
            // Both buttons share one state, because each needs a locally existing file.
            btnShowFolder.Enabled = btnShowDoc.Enabled;

            //-Called während noch gleader Eintrag/Suchbegriff vorliegt
            var folderResults = new FolderResults();


            FolderResults.Item emptyFolderItem = new FolderResults.Item();
            emptyFolderItem.FxFolderId = Guid.Empty;
            emptyFolderItem.Name = "FXDummyForEmptySelection";
            emptyFolderItem.DisplayName = Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchCmbFxFolderEmpty");
            emptyFolderItem.Path = string.Empty;
            emptyFolderItem.FullName = _localRootFolder;
            emptyFolderItem.LocalExists = Directory.Exists(emptyFolderItem.FullName);

            FolderResults.Item filledFolder = new FolderResults.Item();
            filledFolder.FxFolderId = Guid.Empty;
            filledFolder.Name = "FXDummyForLoadingMore";
            filledFolder.DisplayName = "...";
            filledFolder.Path = string.Empty;
            filledFolder.FullName = _localRootFolder;
            filledFolder.LocalExists = Directory.Exists(filledFolder.FullName);

            folderResults.Items.Insert(0, emptyFolderItem);
            folderResults.Items.Insert(1, filledFolder);

            cmbFolderSelect.DataSource = folderResults.Items.ToList();
            // Searching starts disabled when the API has no auth token; typing text enables it
            // again in txtDocSearch_TextChanged.
            btnSearch.Enabled = !string.IsNullOrEmpty(_foxWorkerMain.FoxApi.Auth.Token);

        }
        /// <summary>
        /// Runs once the form is visible. It asks for the Offline folder list, then either searches
        /// for the passed keywords or leaves the focus in the search box. Errors are logged, and
        /// the focus is set again in finally.
        /// </summary>
        private void FrmDocSearch_Shown(object sender, EventArgs e)
        {

            try
            {
                Cursor = Cursors.WaitCursor;

                rBtnOffline.PerformClick();

                // wenn Keywords als Kommandozeilenargument mitgegeben wurden, Feld DocumentSeach füllen und
                // automatisch Suchvorgang starten
                if (!string.IsNullOrEmpty(_keyWords))
                {
                    // Setting Text raises txtDocSearch_TextChanged, which enables btnSearch for
                    // non-empty text, so the following PerformClick runs even when Load disabled
                    // the button.
                    txtDocSearch.Text = _keyWords;
                    btnSearch.PerformClick();
                }
                else
                {
                    //-Cursor auf Dokumentensuche innerhalb Formular setzen
                    this.txtDocSearch.Focus();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                //-Cursor auf Dokumentensuche innerhalb Formular setzen
                this.txtDocSearch.Focus();
            }
        }

        /// <summary>
        /// Any edit drops the hits shown, so the grid never lists results for an older phrase; the
        /// button is enabled exactly when there is text.
        /// </summary>
        private void txtDocSearch_TextChanged(object sender, EventArgs e)
        {
            btnSearch.Enabled = txtDocSearch.Text.Length > 0;
            _searchResults.Items.Clear();
            dGVDocuments.DataSource = _searchResults.Items;
        }

        /// <summary>
        /// Keys.Return has value 13, so the comparison matches the carriage-return character sent
        /// by Enter.
        /// </summary>
        private void txtDocSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            //-Entertaste ausgelöst
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnSearch.PerformClick();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On a click, fetches the API folder tree if the combo holds only placeholders (two
        /// entries or fewer), widens the dropdown to fit the longest entry, and then opens it. If a
        /// database list with one folder or none was bound, its count is also two or fewer, so the
        /// API tree replaces it here.
        /// </summary>
        private void cmbFolderSelect_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Requires DataSource to be a List<FolderResults.Item>; every list bound in this
                // class is one.
                if (((List<FolderResults.Item>)cmbFolderSelect.DataSource).Count <= 2)
                {
                    LoadFXFolderList();

                    // Starts from the current width (300 in the designer), so the dropdown is only
                    // ever widened here, never narrowed.
                    int dropDownWidth = cmbFolderSelect.DropDownWidth;
                    Graphics graphics = cmbFolderSelect.CreateGraphics();
                    System.Drawing.Font font = cmbFolderSelect.Font;

                    //-Wenn das Maximum ueberschritten wird, soll der Scrollbalken aktiviert werden
                    int scrollBar = ((cmbFolderSelect.Items.Count > cmbFolderSelect.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0);
                    int widthIsBigger;
                    foreach (FolderResults.Item item in cmbFolderSelect.Items)
                    {
                        // Width of an entry = measured text width plus the reserved scroll bar;
                        // with a 17-pixel scroll bar, 700 becomes 717, and 1200 is capped at 1000
                        // - 17 = 983.
                        widthIsBigger = (int)(graphics.MeasureString(item.DisplayName, font).Width) + scrollBar;
                        const int widthCap = 1000;
                        int widthCapScrollbar = widthCap - scrollBar;
                        if (dropDownWidth < widthIsBigger)
                        {
                            //-Überschreiten der Menüfläche verhindern
                            dropDownWidth = widthIsBigger > widthCapScrollbar ? widthCapScrollbar : widthIsBigger;
                        }
                    }
                    // The dropdown is closed before its width changes and reopened just below.
                    cmbFolderSelect.DroppedDown = false;
                    cmbFolderSelect.DropDownWidth = dropDownWidth;

                }
                cmbFolderSelect.DroppedDown = true;

            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Clears the sort arrows and the grid, then queries the API with the trimmed phrase,
        /// narrowed to the selected folder when it has a real id. An empty phrase leaves the grid
        /// empty and the count label unchanged. Errors are only logged.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                //-Alle evtl. vorhandenen "Sortierpfeile" entfernen
                dGVDocuments.Columns["colName"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGVDocuments.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGVDocuments.Columns["colLocalExists"].HeaderCell.SortGlyphDirection = SortOrder.None;

                var searchResults = new SearchResults();
                _searchResults = searchResults;
                dGVDocuments.DataSource = new SearchResults().Items;

                string searchPhrase = txtDocSearch.Text.Trim();
                if (!string.IsNullOrEmpty(searchPhrase))
                {

                    // Every mode queries the cloud (online, local database and disk folder lists);
                    // the selected folder only narrows the search.
                    {
                        // The id is compared as a string with Guid.Empty; with nothing selected,
                        // or a placeholder or disk folder selected, the whole store is searched.
                        string folderId = Guid.Empty.ToString();
                        if (cmbFolderSelect.SelectedItem != null)
                        {
                            folderId = ((FolderResults.Item)cmbFolderSelect.SelectedItem).FxFolderId.ToString();
                        }

                        //-Wenn bei Filder Guid.empty drin steht /hat /ist alles zu durchsuchen
                        var fxDocumentResult = new CAPI.Types.FxDocumentFindResult();
                        if (folderId == Guid.Empty.ToString())
                        {
                            fxDocumentResult = _foxWorkerMain.FoxApi.FindDocument(searchPhrase, String.Empty, false);
                        }
                        else
                        {
                            fxDocumentResult = _foxWorkerMain.FoxApi.FindDocument(searchPhrase, folderId, false);
                        }
                        if (fxDocumentResult.Items != null)
                        {
                            foreach (CAPI.Types.FxDocumentFindResult.Item item in fxDocumentResult.Items)
                            {
                                SearchResults.Item searchItem = new SearchResults.Item();
                                searchItem.Name = item.DocumentName;
                                // API folder paths become local relative paths: FolderPath
                                // "Root/Projects/Alpha" with document a.pdf gives Path
                                // Projects\Alpha and FullName <root>\Projects\Alpha\a.pdf. Every
                                // "Root/" in the string is removed, not only a leading one.
                                searchItem.Path = item.FolderPath.Replace("Root/", "").Replace("/", "\\");
                                searchItem.FullName = Path.Combine(_localRootFolder, Path.Combine(searchItem.Path, item.DocumentName));
                                // This flag decides later, in dGVDocuments_RowEnter, whether the
                                // open buttons are enabled.
                                searchItem.LocalExists = File.Exists(searchItem.FullName);

                                searchResults.Items.Add(searchItem);
                            }
                        }

                        _searchResults = searchResults;
                        // The grid gets a copy while _searchResults keeps the original list;
                        // sorting always starts from that list.
                        dGVDocuments.DataSource = searchResults.Items.ToList();
                        // The count comes first, e.g. 3 hits give "3 " followed by the localized
                        // suffix.
                        lblCoutDocsFound.Text = searchResults.Items.Count.ToString() + " " + Localization.DALSAVELLanguage.getString("DALSAVELGuiDocSearchLblFoundDocsCount");
                        lblCoutDocsFound.Visible = true;
                    }
                }


            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Opens the file in the hidden FullName column of the selected row through the shell;
        /// MultiSelect is off, so at most one row is selected. A file missing on disk is ignored
        /// without a message.
        /// </summary>
        private void btnShowDoc_Click(object sender, EventArgs e)
        {
            try
            {
                if (dGVDocuments.SelectedRows.Count > 0)
                {
                    string fullFileName = dGVDocuments.SelectedRows[0].Cells["colFullName"].Value.ToString();
                    if (File.Exists(fullFileName))
                    {
                        TALMEVEL.Helper.ShellOpen.Start(fullFileName);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the folder from the local root and the row's relative Path and opens it in
        /// Explorer, but only when that directory exists.
        /// </summary>
        private void btnShowFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (dGVDocuments.SelectedRows.Count > 0)
                {
                    string searchItemPath = Path.Combine(_localRootFolder, dGVDocuments.SelectedRows[0].Cells["colPath"].Value.ToString());
                    if (!string.IsNullOrEmpty(searchItemPath))
                    {
                        if (Directory.Exists(searchItemPath))
                        {
                            System.Diagnostics.Process.Start("explorer.exe", searchItemPath);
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
        /// Uses the clicked row, not the selection, to find the file, and opens it only if it
        /// exists locally.
        /// </summary>
        private void dGVDocuments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dGVDocuments.SelectedRows.Count > 0)
                {
                    string filename = dGVDocuments.Rows[e.RowIndex].Cells["colFullName"].Value.ToString();
                    if (File.Exists(filename))
                    {
                        TALMEVEL.Helper.ShellOpen.Start(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }


        }

        #endregion

        /// <summary>
        /// Each radio handler swaps the folder source; the database and disk variants also rerun
        /// the search.
        /// </summary>
        private void rBtnOnline_Click(object sender, EventArgs e)
        {
            LoadFXFolderList();
        }

        private void rBtnOffline_Click(object sender, EventArgs e)
        {
            LoadDBFolderList();
        }

        private void rBtnWindows_Click(object sender, EventArgs e)
        {
            LoadLocalDirList();
        }

        /// <summary>
        /// Entering a row enables both open buttons exactly when that hit exists locally;
        /// Convert.ToBoolean turns a null cell value into false.
        /// </summary>
        private void dGVDocuments_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            btnShowDoc.Enabled = Convert.ToBoolean(dGVDocuments.Rows[e.RowIndex].Cells["colLocalExists"].Value);
            btnShowFolder.Enabled = btnShowDoc.Enabled;
        }

        /// <summary>
        /// Stores the press point negated. The header label sits at the form's origin, so its
        /// coordinates match the form's own.
        /// </summary>
        private void FrmDocSearch_MouseDown(object sender, MouseEventArgs e)
        {
            mousePosition = new System.Drawing.Point(-e.X, -e.Y);
        }

        /// <summary>
        /// While the left button is held, places the form at cursor plus offset: a press at (20,10)
        /// with the cursor now at screen (500,300) moves the form to (480,290).
        /// </summary>
        private void FrmDocSearch_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Choosing a folder reruns the search for the current phrase; index -1, meaning no
        /// selection, is skipped.
        /// </summary>
        private void cmbFolderSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFolderSelect.SelectedIndex >= 0)
            {
                btnSearch.PerformClick();
            }
        }

        /// <summary>
        /// Sorts the hits by the clicked column, working on the list kept in _searchResults, and
        /// rebinds the grid to a sorted copy. Column indices follow the designer order: 0 Name, 1
        /// Path, 2 the hidden FullName, 3 LocalExists. Failures are shown in the exception dialog
        /// rather than logged.
        /// </summary>
        private void dGVDocuments_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                //-Alle evtl. vorhandenen "Sortierpfeile" entfernen
                dGVDocuments.Columns["colName"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGVDocuments.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.None;
                dGVDocuments.Columns["colLocalExists"].HeaderCell.SortGlyphDirection = SortOrder.None;

                switch (e.ColumnIndex)
                {
                    case 0:
                        // First click on Name sorts ascending and clears the flag; the next sorts
                        // descending and sets it again.
                        if (sortNameDesc)
                        {
                            dGVDocuments.DataSource = _searchResults.Items.OrderBy(xx => xx.Name).ToList();
                            dGVDocuments.Columns["colName"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortNameDesc = false;
                        }
                        else
                        {
                            dGVDocuments.DataSource = _searchResults.Items.OrderByDescending(xx => xx.Name).ToList();
                            dGVDocuments.Columns["colName"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            sortNameDesc = true;
                        }
                        break;
                    case 1:
                        if (sortPathDesc)
                        {
                            dGVDocuments.DataSource = _searchResults.Items.OrderBy(xx => xx.Path).ToList();
                            dGVDocuments.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortPathDesc = false;
                        }
                        else
                        {
                            dGVDocuments.DataSource = _searchResults.Items.OrderByDescending(xx => xx.Path).ToList();
                            dGVDocuments.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            sortPathDesc = true;
                        }
                        break;
                    case 3:
                        if (sortLocalExistsPath)
                        {
                            // False sorts before true, so ascending puts hits missing locally
                            // first.
                            dGVDocuments.DataSource = _searchResults.Items.OrderBy(xx => xx.LocalExists).ToList();
                            dGVDocuments.Columns["colLocalExists"].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            sortLocalExistsPath = false;
                        }
                        else
                        {
                            dGVDocuments.DataSource = _searchResults.Items.OrderByDescending(xx => xx.LocalExists).ToList();
                            dGVDocuments.Columns["colLocalExists"].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            sortLocalExistsPath = true;
                        }
                        break;
                    // Other columns keep the grid's current order; the arrows were already cleared
                    // above, so only the glyphs are reset again.
                    default:
                        //-Alle anderen Spalten einfach nur "Entsortieren"
                        dGVDocuments.Columns["colName"].HeaderCell.SortGlyphDirection = SortOrder.None;
                        dGVDocuments.Columns["colPath"].HeaderCell.SortGlyphDirection = SortOrder.None;
                        dGVDocuments.Columns["colLocalExists"].HeaderCell.SortGlyphDirection = SortOrder.None;
                        break;
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }
        } 

        /// <summary>
        /// Wired to panelMain.Paint in the designer; it adds nothing to the panel's own painting.
        /// </summary>
        private void panelMain_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
