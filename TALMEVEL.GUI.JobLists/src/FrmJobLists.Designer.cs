namespace TALMEVEL.GUI.JobLists
{
    partial class FrmJobLists
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobLists));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnUnselectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnErrorReset = new System.Windows.Forms.Button();
            this.btnDoError = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabCJobLists = new System.Windows.Forms.TabControl();
            this.tabPDocumentLists = new System.Windows.Forms.TabPage();
            this.dGVDocuments = new System.Windows.Forms.DataGridView();
            this.tabPFolderLists = new System.Windows.Forms.TabPage();
            this.dGVFolder = new System.Windows.Forms.DataGridView();
            this.colFolSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFolFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolLocalModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolFxModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsRoot = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDoSync = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colFolLocalCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolFxFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolFxParentFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolFxCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolLastChanged = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolIsLocalChecked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsFxChecked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.colDocSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDocFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocLocalModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocFxModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocIsLocalChecked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocFileId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocLocalCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocFxDocId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocFxFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocFxCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FxVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocIsFxChecked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocLastChanged = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocOCR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom.SuspendLayout();
            this.tabCJobLists.SuspendLayout();
            this.tabPDocumentLists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVDocuments)).BeginInit();
            this.tabPFolderLists.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVFolder)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnUnselectAll);
            this.panelBottom.Controls.Add(this.btnSelectAll);
            this.panelBottom.Controls.Add(this.btnErrorReset);
            this.panelBottom.Controls.Add(this.btnDoError);
            this.panelBottom.Controls.Add(this.btnExport);
            this.panelBottom.Controls.Add(this.btnRefresh);
            this.panelBottom.Location = new System.Drawing.Point(8, 380);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(778, 37);
            this.panelBottom.TabIndex = 0;
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.Location = new System.Drawing.Point(122, 6);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new System.Drawing.Size(115, 23);
            this.btnUnselectAll.TabIndex = 10;
            this.btnUnselectAll.Text = "btnUnselectAll";
            this.btnUnselectAll.UseVisualStyleBackColor = true;
            this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(1, 6);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(115, 23);
            this.btnSelectAll.TabIndex = 9;
            this.btnSelectAll.Text = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnErrorReset
            // 
            this.btnErrorReset.Location = new System.Drawing.Point(408, 6);
            this.btnErrorReset.Name = "btnErrorReset";
            this.btnErrorReset.Size = new System.Drawing.Size(115, 23);
            this.btnErrorReset.TabIndex = 8;
            this.btnErrorReset.Text = "Fehler zurücksetzen";
            this.btnErrorReset.UseVisualStyleBackColor = true;
            this.btnErrorReset.Click += new System.EventHandler(this.btnErrorReset_Click);
            // 
            // btnDoError
            // 
            this.btnDoError.Location = new System.Drawing.Point(287, 6);
            this.btnDoError.Name = "btnDoError";
            this.btnDoError.Size = new System.Drawing.Size(115, 23);
            this.btnDoError.TabIndex = 7;
            this.btnDoError.Text = "Problem beheben";
            this.btnDoError.UseVisualStyleBackColor = true;
            this.btnDoError.Click += new System.EventHandler(this.btnDoError_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(673, 6);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(529, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Aktualisieren";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(713, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabCJobLists
            // 
            this.tabCJobLists.Controls.Add(this.tabPDocumentLists);
            this.tabCJobLists.Controls.Add(this.tabPFolderLists);
            this.tabCJobLists.Location = new System.Drawing.Point(8, 8);
            this.tabCJobLists.Name = "tabCJobLists";
            this.tabCJobLists.SelectedIndex = 0;
            this.tabCJobLists.Size = new System.Drawing.Size(780, 370);
            this.tabCJobLists.TabIndex = 1;
            this.tabCJobLists.SelectedIndexChanged += new System.EventHandler(this.tabCJobLists_SelectedIndexChanged);
            // 
            // tabPDocumentLists
            // 
            this.tabPDocumentLists.Controls.Add(this.dGVDocuments);
            this.tabPDocumentLists.Location = new System.Drawing.Point(4, 22);
            this.tabPDocumentLists.Name = "tabPDocumentLists";
            this.tabPDocumentLists.Padding = new System.Windows.Forms.Padding(3);
            this.tabPDocumentLists.Size = new System.Drawing.Size(772, 344);
            this.tabPDocumentLists.TabIndex = 0;
            this.tabPDocumentLists.Text = "Dokumente";
            this.tabPDocumentLists.UseVisualStyleBackColor = true;
            // 
            // dGVDocuments
            // 
            this.dGVDocuments.AllowUserToAddRows = false;
            this.dGVDocuments.AllowUserToDeleteRows = false;
            this.dGVDocuments.AllowUserToResizeRows = false;
            this.dGVDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDocSelect,
            this.colDocFullName,
            this.colDocLocalModified,
            this.colDocFxModified,
            this.colDocId,
            this.colDocIsLocalChecked,
            this.colDocFileId,
            this.colDocName,
            this.colDocFolder,
            this.colDocPath,
            this.colDocLocalCreated,
            this.colDocFxDocId,
            this.colDocFxFolderId,
            this.colDocFxCreated,
            this.FxVersion,
            this.colDocErrorCode,
            this.colDocIsFxChecked,
            this.colDocCreated,
            this.colDocLastChanged,
            this.colDocOCR});
            this.dGVDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.dGVDocuments.Location = new System.Drawing.Point(3, 3);
            this.dGVDocuments.MultiSelect = false;
            this.dGVDocuments.Name = "dGVDocuments";
            this.dGVDocuments.ReadOnly = true;
            this.dGVDocuments.RowHeadersVisible = false;
            this.dGVDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVDocuments.Size = new System.Drawing.Size(766, 338);
            this.dGVDocuments.TabIndex = 0;
            this.dGVDocuments.Tag = "Documents";
            this.dGVDocuments.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVDocuments_CellClick);
            this.dGVDocuments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVDocuments_CellDoubleClick);
            this.dGVDocuments.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGVDocuments_CellFormatting);
            this.dGVDocuments.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGVDocuments_ColumnHeaderMouseClick);
            this.dGVDocuments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dGVDocuments_KeyPress);
            // 
            // tabPFolderLists
            // 
            this.tabPFolderLists.Controls.Add(this.dGVFolder);
            this.tabPFolderLists.Location = new System.Drawing.Point(4, 22);
            this.tabPFolderLists.Name = "tabPFolderLists";
            this.tabPFolderLists.Padding = new System.Windows.Forms.Padding(3);
            this.tabPFolderLists.Size = new System.Drawing.Size(772, 344);
            this.tabPFolderLists.TabIndex = 1;
            this.tabPFolderLists.Text = "Verzeichnisse";
            this.tabPFolderLists.UseVisualStyleBackColor = true;
            // 
            // dGVFolder
            // 
            this.dGVFolder.AllowUserToAddRows = false;
            this.dGVFolder.AllowUserToDeleteRows = false;
            this.dGVFolder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVFolder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFolSelect,
            this.colFolFullName,
            this.colFolLocalModified,
            this.colFolFxModified,
            this.colFolId,
            this.colFolName,
            this.colFolPath,
            this.colIsRoot,
            this.colDoSync,
            this.colFolLocalCreated,
            this.colFolFxFolderId,
            this.colFolFxParentFolderId,
            this.colFolFxCreated,
            this.colFolErrorCode,
            this.colFolCreated,
            this.colFolLastChanged,
            this.colFolIsLocalChecked,
            this.colIsFxChecked});
            this.dGVFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVFolder.Location = new System.Drawing.Point(3, 3);
            this.dGVFolder.MultiSelect = false;
            this.dGVFolder.Name = "dGVFolder";
            this.dGVFolder.ReadOnly = true;
            this.dGVFolder.RowHeadersVisible = false;
            this.dGVFolder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVFolder.Size = new System.Drawing.Size(766, 338);
            this.dGVFolder.TabIndex = 1;
            this.dGVFolder.Tag = "Folders";
            this.dGVFolder.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVFolder_CellClick);
            this.dGVFolder.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVFolder_CellDoubleClick);
            this.dGVFolder.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGVDocuments_CellFormatting);
            this.dGVFolder.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGVFolder_ColumnHeaderMouseClick);
            this.dGVFolder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dGVFolder_KeyPress);
            // 
            // colFolSelect
            // 
            this.colFolSelect.FalseValue = "";
            this.colFolSelect.Frozen = true;
            this.colFolSelect.HeaderText = "";
            this.colFolSelect.Name = "colFolSelect";
            this.colFolSelect.ReadOnly = true;
            this.colFolSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colFolSelect.TrueValue = "";
            this.colFolSelect.Width = 25;
            // 
            // colFolFullName
            // 
            this.colFolFullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFolFullName.DataPropertyName = "FullName";
            this.colFolFullName.HeaderText = "Verzeichnis";
            this.colFolFullName.Name = "colFolFullName";
            this.colFolFullName.ReadOnly = true;
            this.colFolFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colFolLocalModified
            // 
            this.colFolLocalModified.DataPropertyName = "LocalModified";
            dataGridViewCellStyle1.Format = "G";
            this.colFolLocalModified.DefaultCellStyle = dataGridViewCellStyle1;
            this.colFolLocalModified.HeaderText = "Lokal";
            this.colFolLocalModified.Name = "colFolLocalModified";
            this.colFolLocalModified.ReadOnly = true;
            this.colFolLocalModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFolLocalModified.Width = 120;
            // 
            // colFolFxModified
            // 
            this.colFolFxModified.DataPropertyName = "FxModified";
            dataGridViewCellStyle2.Format = "G";
            this.colFolFxModified.DefaultCellStyle = dataGridViewCellStyle2;
            this.colFolFxModified.HeaderText = "TALMEVEL";
            this.colFolFxModified.Name = "colFolFxModified";
            this.colFolFxModified.ReadOnly = true;
            this.colFolFxModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFolFxModified.Visible = false;
            this.colFolFxModified.Width = 120;
            // 
            // colFolId
            // 
            this.colFolId.DataPropertyName = "Id";
            this.colFolId.HeaderText = "Folder Id";
            this.colFolId.Name = "colFolId";
            this.colFolId.ReadOnly = true;
            this.colFolId.Visible = false;
            // 
            // colFolName
            // 
            this.colFolName.DataPropertyName = "Name";
            this.colFolName.HeaderText = "Name";
            this.colFolName.Name = "colFolName";
            this.colFolName.ReadOnly = true;
            this.colFolName.Visible = false;
            this.colFolName.Width = 200;
            // 
            // colFolPath
            // 
            this.colFolPath.DataPropertyName = "Path";
            this.colFolPath.HeaderText = "Path";
            this.colFolPath.Name = "colFolPath";
            this.colFolPath.ReadOnly = true;
            this.colFolPath.Visible = false;
            this.colFolPath.Width = 260;
            // 
            // colIsRoot
            // 
            this.colIsRoot.DataPropertyName = "IsRoot";
            this.colIsRoot.HeaderText = "Root";
            this.colIsRoot.Name = "colIsRoot";
            this.colIsRoot.ReadOnly = true;
            this.colIsRoot.Visible = false;
            this.colIsRoot.Width = 50;
            // 
            // colDoSync
            // 
            this.colDoSync.DataPropertyName = "DoSync";
            this.colDoSync.HeaderText = "Sync";
            this.colDoSync.Name = "colDoSync";
            this.colDoSync.ReadOnly = true;
            this.colDoSync.Visible = false;
            this.colDoSync.Width = 50;
            // 
            // colFolLocalCreated
            // 
            this.colFolLocalCreated.DataPropertyName = "LocalCreated";
            this.colFolLocalCreated.HeaderText = "LocalCreated";
            this.colFolLocalCreated.Name = "colFolLocalCreated";
            this.colFolLocalCreated.ReadOnly = true;
            this.colFolLocalCreated.Visible = false;
            // 
            // colFolFxFolderId
            // 
            this.colFolFxFolderId.DataPropertyName = "FxFolderId";
            this.colFolFxFolderId.HeaderText = "FxFolderId";
            this.colFolFxFolderId.Name = "colFolFxFolderId";
            this.colFolFxFolderId.ReadOnly = true;
            this.colFolFxFolderId.Visible = false;
            // 
            // colFolFxParentFolderId
            // 
            this.colFolFxParentFolderId.DataPropertyName = "FxParentFolderId";
            this.colFolFxParentFolderId.HeaderText = "FxParentFolderId";
            this.colFolFxParentFolderId.Name = "colFolFxParentFolderId";
            this.colFolFxParentFolderId.ReadOnly = true;
            this.colFolFxParentFolderId.Visible = false;
            // 
            // colFolFxCreated
            // 
            this.colFolFxCreated.DataPropertyName = "FxCreated";
            this.colFolFxCreated.HeaderText = "FxCreated";
            this.colFolFxCreated.Name = "colFolFxCreated";
            this.colFolFxCreated.ReadOnly = true;
            this.colFolFxCreated.Visible = false;
            // 
            // colFolErrorCode
            // 
            this.colFolErrorCode.DataPropertyName = "ErrorCode";
            this.colFolErrorCode.HeaderText = "Error";
            this.colFolErrorCode.Name = "colFolErrorCode";
            this.colFolErrorCode.ReadOnly = true;
            this.colFolErrorCode.Visible = false;
            this.colFolErrorCode.Width = 50;
            // 
            // colFolCreated
            // 
            this.colFolCreated.DataPropertyName = "Created";
            this.colFolCreated.HeaderText = "Erstellt";
            this.colFolCreated.Name = "colFolCreated";
            this.colFolCreated.ReadOnly = true;
            this.colFolCreated.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFolCreated.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFolCreated.Visible = false;
            // 
            // colFolLastChanged
            // 
            this.colFolLastChanged.DataPropertyName = "LastChanged";
            this.colFolLastChanged.HeaderText = "Geändert";
            this.colFolLastChanged.Name = "colFolLastChanged";
            this.colFolLastChanged.ReadOnly = true;
            this.colFolLastChanged.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFolLastChanged.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFolLastChanged.Visible = false;
            // 
            // colFolIsLocalChecked
            // 
            this.colFolIsLocalChecked.DataPropertyName = "IsLocalChecked";
            this.colFolIsLocalChecked.HeaderText = "Lokal geprüft";
            this.colFolIsLocalChecked.Name = "colFolIsLocalChecked";
            this.colFolIsLocalChecked.ReadOnly = true;
            this.colFolIsLocalChecked.Visible = false;
            // 
            // colIsFxChecked
            // 
            this.colIsFxChecked.DataPropertyName = "IsFxChecked";
            this.colIsFxChecked.HeaderText = "TALMEVEL geprüft";
            this.colIsFxChecked.Name = "colIsFxChecked";
            this.colIsFxChecked.ReadOnly = true;
            this.colIsFxChecked.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Controls.Add(this.tabCJobLists);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(795, 425);
            this.panelMain.TabIndex = 2;
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 455);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(795, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(795, 30);
            this.panelFormHeader.TabIndex = 19;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(87, 84, 91);
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(795, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmJobLists_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmJobLists_MouseMove);
            // 
            // colDocSelect
            // 
            this.colDocSelect.FalseValue = "";
            this.colDocSelect.Frozen = true;
            this.colDocSelect.HeaderText = "";
            this.colDocSelect.Name = "colDocSelect";
            this.colDocSelect.ReadOnly = true;
            this.colDocSelect.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDocSelect.TrueValue = "";
            this.colDocSelect.Width = 25;
            // 
            // colDocFullName
            // 
            this.colDocFullName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDocFullName.DataPropertyName = "FullName";
            this.colDocFullName.HeaderText = "Datei";
            this.colDocFullName.Name = "colDocFullName";
            this.colDocFullName.ReadOnly = true;
            this.colDocFullName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDocFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colDocLocalModified
            // 
            this.colDocLocalModified.DataPropertyName = "LocalModified";
            dataGridViewCellStyle3.Format = "G";
            this.colDocLocalModified.DefaultCellStyle = dataGridViewCellStyle3;
            this.colDocLocalModified.HeaderText = "Lokal";
            this.colDocLocalModified.Name = "colDocLocalModified";
            this.colDocLocalModified.ReadOnly = true;
            this.colDocLocalModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDocLocalModified.Width = 120;
            // 
            // colDocFxModified
            // 
            this.colDocFxModified.DataPropertyName = "FxModified";
            dataGridViewCellStyle4.Format = "G";
            dataGridViewCellStyle4.NullValue = null;
            this.colDocFxModified.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDocFxModified.HeaderText = "talmevel";
            this.colDocFxModified.Name = "colDocFxModified";
            this.colDocFxModified.ReadOnly = true;
            this.colDocFxModified.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDocFxModified.Width = 120;
            // 
            // colDocId
            // 
            this.colDocId.DataPropertyName = "Id";
            this.colDocId.HeaderText = "Document Id";
            this.colDocId.Name = "colDocId";
            this.colDocId.ReadOnly = true;
            this.colDocId.Visible = false;
            // 
            // colDocIsLocalChecked
            // 
            this.colDocIsLocalChecked.DataPropertyName = "IsLocalChecked";
            this.colDocIsLocalChecked.HeaderText = "Lokal geprüft";
            this.colDocIsLocalChecked.Name = "colDocIsLocalChecked";
            this.colDocIsLocalChecked.ReadOnly = true;
            this.colDocIsLocalChecked.Visible = false;
            // 
            // colDocFileId
            // 
            this.colDocFileId.DataPropertyName = "FileId";
            this.colDocFileId.HeaderText = "File Id";
            this.colDocFileId.Name = "colDocFileId";
            this.colDocFileId.ReadOnly = true;
            this.colDocFileId.Visible = false;
            this.colDocFileId.Width = 110;
            // 
            // colDocName
            // 
            this.colDocName.DataPropertyName = "Name";
            this.colDocName.HeaderText = "Name";
            this.colDocName.Name = "colDocName";
            this.colDocName.ReadOnly = true;
            this.colDocName.Visible = false;
            this.colDocName.Width = 200;
            // 
            // colDocFolder
            // 
            this.colDocFolder.DataPropertyName = "Folder";
            this.colDocFolder.HeaderText = "Folder";
            this.colDocFolder.Name = "colDocFolder";
            this.colDocFolder.ReadOnly = true;
            this.colDocFolder.Visible = false;
            // 
            // colDocPath
            // 
            this.colDocPath.DataPropertyName = "Path";
            this.colDocPath.HeaderText = "Path";
            this.colDocPath.Name = "colDocPath";
            this.colDocPath.ReadOnly = true;
            this.colDocPath.Visible = false;
            this.colDocPath.Width = 250;
            // 
            // colDocLocalCreated
            // 
            this.colDocLocalCreated.DataPropertyName = "LocalCreated";
            this.colDocLocalCreated.HeaderText = "LocalCreated";
            this.colDocLocalCreated.Name = "colDocLocalCreated";
            this.colDocLocalCreated.ReadOnly = true;
            this.colDocLocalCreated.Visible = false;
            // 
            // colDocFxDocId
            // 
            this.colDocFxDocId.DataPropertyName = "FxDocId";
            this.colDocFxDocId.HeaderText = "FxDocId";
            this.colDocFxDocId.Name = "colDocFxDocId";
            this.colDocFxDocId.ReadOnly = true;
            this.colDocFxDocId.Visible = false;
            // 
            // colDocFxFolderId
            // 
            this.colDocFxFolderId.DataPropertyName = "FxFolderId";
            this.colDocFxFolderId.HeaderText = "FxFolderId";
            this.colDocFxFolderId.Name = "colDocFxFolderId";
            this.colDocFxFolderId.ReadOnly = true;
            this.colDocFxFolderId.Visible = false;
            // 
            // colDocFxCreated
            // 
            this.colDocFxCreated.DataPropertyName = "FxCreated";
            this.colDocFxCreated.HeaderText = "FxCreated";
            this.colDocFxCreated.Name = "colDocFxCreated";
            this.colDocFxCreated.ReadOnly = true;
            this.colDocFxCreated.Visible = false;
            // 
            // FxVersion
            // 
            this.FxVersion.DataPropertyName = "FxVersion";
            this.FxVersion.HeaderText = "FxVersion";
            this.FxVersion.Name = "FxVersion";
            this.FxVersion.ReadOnly = true;
            this.FxVersion.Visible = false;
            // 
            // colDocErrorCode
            // 
            this.colDocErrorCode.DataPropertyName = "ErrorCode";
            this.colDocErrorCode.HeaderText = "Error";
            this.colDocErrorCode.Name = "colDocErrorCode";
            this.colDocErrorCode.ReadOnly = true;
            this.colDocErrorCode.Visible = false;
            this.colDocErrorCode.Width = 50;
            // 
            // colDocIsFxChecked
            // 
            this.colDocIsFxChecked.DataPropertyName = "IsFxChecked";
            this.colDocIsFxChecked.HeaderText = "TALMEVEL geprüft";
            this.colDocIsFxChecked.Name = "colDocIsFxChecked";
            this.colDocIsFxChecked.ReadOnly = true;
            this.colDocIsFxChecked.Visible = false;
            // 
            // colDocCreated
            // 
            this.colDocCreated.DataPropertyName = "Created";
            this.colDocCreated.HeaderText = "Erstellt";
            this.colDocCreated.Name = "colDocCreated";
            this.colDocCreated.ReadOnly = true;
            this.colDocCreated.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDocCreated.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDocCreated.Visible = false;
            // 
            // colDocLastChanged
            // 
            this.colDocLastChanged.DataPropertyName = "LastChanged";
            this.colDocLastChanged.HeaderText = "Geändert";
            this.colDocLastChanged.Name = "colDocLastChanged";
            this.colDocLastChanged.ReadOnly = true;
            this.colDocLastChanged.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDocLastChanged.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDocLastChanged.Visible = false;
            // 
            // colDocOCR
            // 
            this.colDocOCR.DataPropertyName = "OCR";
            this.colDocOCR.HeaderText = "OCR";
            this.colDocOCR.Name = "colDocOCR";
            this.colDocOCR.ReadOnly = true;
            this.colDocOCR.Visible = false;
            // 
            // FrmJobLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(795, 485);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmJobLists";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Job Management";
            this.Load += new System.EventHandler(this.FrmJobLists_Load);
            this.Shown += new System.EventHandler(this.frmJobLists_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmJobLists_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmJobLists_MouseMove);
            this.panelBottom.ResumeLayout(false);
            this.tabCJobLists.ResumeLayout(false);
            this.tabPDocumentLists.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVDocuments)).EndInit();
            this.tabPFolderLists.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVFolder)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabCJobLists;
        private System.Windows.Forms.TabPage tabPDocumentLists;
        private System.Windows.Forms.DataGridView dGVDocuments;
        private System.Windows.Forms.TabPage tabPFolderLists;
        private System.Windows.Forms.DataGridView dGVFolder;
        private System.Windows.Forms.Button btnDoError;
        private System.Windows.Forms.Button btnErrorReset;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnUnselectAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsFxChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolIsLocalChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolLastChanged;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolFxCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolFxParentFolderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolFxFolderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolLocalCreated;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDoSync;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsRoot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolFxModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolLocalModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolFullName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colFolSelect;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDocSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocLocalModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFxModified;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocIsLocalChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFileId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocLocalCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFxDocId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFxFolderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocFxCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn FxVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocIsFxChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocLastChanged;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocOCR;
    }
}
