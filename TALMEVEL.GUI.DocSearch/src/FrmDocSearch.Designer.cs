namespace TALMEVEL.GUI.DocSearch
{
    partial class FrmDocSearch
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDocSearch));
            this.panelMain = new System.Windows.Forms.Panel();
            this.lblCoutDocsFound = new System.Windows.Forms.Label();
            this.btnShowDoc = new System.Windows.Forms.Button();
            this.btnShowFolder = new System.Windows.Forms.Button();
            this.lblFolderSelect = new System.Windows.Forms.Label();
            this.cmbFolderSelect = new System.Windows.Forms.ComboBox();
            this.lblDocSearch = new System.Windows.Forms.Label();
            this.txtDocSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dGVDocuments = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalExists = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grpSearchVariant = new System.Windows.Forms.GroupBox();
            this.rBtnWindows = new System.Windows.Forms.RadioButton();
            this.rBtnOffline = new System.Windows.Forms.RadioButton();
            this.rBtnOnline = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVDocuments)).BeginInit();
            this.grpSearchVariant.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.lblCoutDocsFound);
            this.panelMain.Controls.Add(this.btnShowDoc);
            this.panelMain.Controls.Add(this.btnShowFolder);
            this.panelMain.Controls.Add(this.lblFolderSelect);
            this.panelMain.Controls.Add(this.cmbFolderSelect);
            this.panelMain.Controls.Add(this.lblDocSearch);
            this.panelMain.Controls.Add(this.txtDocSearch);
            this.panelMain.Controls.Add(this.btnSearch);
            this.panelMain.Controls.Add(this.dGVDocuments);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 37);
            this.panelMain.Margin = new System.Windows.Forms.Padding(4);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(747, 375);
            this.panelMain.TabIndex = 3;
            this.panelMain.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMain_Paint);
            // 
            // lblCoutDocsFound
            // 
            this.lblCoutDocsFound.AutoSize = true;
            this.lblCoutDocsFound.Location = new System.Drawing.Point(629, 346);
            this.lblCoutDocsFound.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCoutDocsFound.Name = "lblCoutDocsFound";
            this.lblCoutDocsFound.Size = new System.Drawing.Size(96, 17);
            this.lblCoutDocsFound.TabIndex = 9;
            this.lblCoutDocsFound.Text = "xx Dokumente";
            this.lblCoutDocsFound.Visible = false;
            // 
            // btnShowDoc
            // 
            this.btnShowDoc.Location = new System.Drawing.Point(12, 334);
            this.btnShowDoc.Margin = new System.Windows.Forms.Padding(4);
            this.btnShowDoc.Name = "btnShowDoc";
            this.btnShowDoc.Size = new System.Drawing.Size(156, 28);
            this.btnShowDoc.TabIndex = 8;
            this.btnShowDoc.Text = "Dokument aufrufen";
            this.btnShowDoc.UseVisualStyleBackColor = true;
            this.btnShowDoc.Click += new System.EventHandler(this.btnShowDoc_Click);
            // 
            // btnShowFolder
            // 
            this.btnShowFolder.Location = new System.Drawing.Point(176, 334);
            this.btnShowFolder.Margin = new System.Windows.Forms.Padding(4);
            this.btnShowFolder.Name = "btnShowFolder";
            this.btnShowFolder.Size = new System.Drawing.Size(156, 28);
            this.btnShowFolder.TabIndex = 7;
            this.btnShowFolder.Text = "Verzeichnis öffnen";
            this.btnShowFolder.UseVisualStyleBackColor = true;
            this.btnShowFolder.Click += new System.EventHandler(this.btnShowFolder_Click);
            // 
            // lblFolderSelect
            // 
            this.lblFolderSelect.AutoSize = true;
            this.lblFolderSelect.Location = new System.Drawing.Point(300, 7);
            this.lblFolderSelect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFolderSelect.Name = "lblFolderSelect";
            this.lblFolderSelect.Size = new System.Drawing.Size(104, 17);
            this.lblFolderSelect.TabIndex = 6;
            this.lblFolderSelect.Text = "Ordnerauswahl";
            // 
            // cmbFolderSelect
            // 
            this.cmbFolderSelect.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbFolderSelect.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbFolderSelect.DropDownWidth = 300;
            this.cmbFolderSelect.FormattingEnabled = true;
            this.cmbFolderSelect.Location = new System.Drawing.Point(304, 27);
            this.cmbFolderSelect.Margin = new System.Windows.Forms.Padding(4);
            this.cmbFolderSelect.Name = "cmbFolderSelect";
            this.cmbFolderSelect.Size = new System.Drawing.Size(321, 24);
            this.cmbFolderSelect.TabIndex = 5;
            this.cmbFolderSelect.SelectedIndexChanged += new System.EventHandler(this.cmbFolderSelect_SelectedIndexChanged);
            this.cmbFolderSelect.Click += new System.EventHandler(this.cmbFolderSelect_Click);
            // 
            // lblDocSearch
            // 
            this.lblDocSearch.AutoSize = true;
            this.lblDocSearch.Location = new System.Drawing.Point(8, 7);
            this.lblDocSearch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDocSearch.Name = "lblDocSearch";
            this.lblDocSearch.Size = new System.Drawing.Size(80, 17);
            this.lblDocSearch.TabIndex = 4;
            this.lblDocSearch.Text = "Suchbegriff";
            // 
            // txtDocSearch
            // 
            this.txtDocSearch.Location = new System.Drawing.Point(12, 28);
            this.txtDocSearch.Margin = new System.Windows.Forms.Padding(4);
            this.txtDocSearch.Name = "txtDocSearch";
            this.txtDocSearch.Size = new System.Drawing.Size(283, 22);
            this.txtDocSearch.TabIndex = 3;
            this.txtDocSearch.TextChanged += new System.EventHandler(this.txtDocSearch_TextChanged);
            this.txtDocSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDocSearch_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(635, 25);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 28);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Suche";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dGVDocuments
            // 
            this.dGVDocuments.AllowUserToAddRows = false;
            this.dGVDocuments.AllowUserToDeleteRows = false;
            this.dGVDocuments.AllowUserToResizeRows = false;
            this.dGVDocuments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVDocuments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colPath,
            this.colFullName,
            this.colLocalExists});
            this.dGVDocuments.Location = new System.Drawing.Point(12, 60);
            this.dGVDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.dGVDocuments.MultiSelect = false;
            this.dGVDocuments.Name = "dGVDocuments";
            this.dGVDocuments.ReadOnly = true;
            this.dGVDocuments.RowHeadersVisible = false;
            this.dGVDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVDocuments.Size = new System.Drawing.Size(723, 266);
            this.dGVDocuments.TabIndex = 0;
            this.dGVDocuments.Tag = "";
            this.dGVDocuments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVDocuments_CellDoubleClick);
            this.dGVDocuments.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGVDocuments_ColumnHeaderMouseClick);
            this.dGVDocuments.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVDocuments_RowEnter);
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colPath
            // 
            this.colPath.DataPropertyName = "Path";
            this.colPath.HeaderText = "Path";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colPath.Width = 269;
            // 
            // colFullName
            // 
            this.colFullName.DataPropertyName = "FullName";
            this.colFullName.HeaderText = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFullName.Visible = false;
            this.colFullName.Width = 110;
            // 
            // colLocalExists
            // 
            this.colLocalExists.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colLocalExists.DataPropertyName = "LocalExists";
            this.colLocalExists.HeaderText = "LocalExists";
            this.colLocalExists.Name = "colLocalExists";
            this.colLocalExists.ReadOnly = true;
            this.colLocalExists.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colLocalExists.Width = 103;
            // 
            // grpSearchVariant
            // 
            this.grpSearchVariant.Controls.Add(this.rBtnWindows);
            this.grpSearchVariant.Controls.Add(this.rBtnOffline);
            this.grpSearchVariant.Controls.Add(this.rBtnOnline);
            this.grpSearchVariant.Location = new System.Drawing.Point(13, 33);
            this.grpSearchVariant.Margin = new System.Windows.Forms.Padding(4);
            this.grpSearchVariant.Name = "grpSearchVariant";
            this.grpSearchVariant.Padding = new System.Windows.Forms.Padding(4);
            this.grpSearchVariant.Size = new System.Drawing.Size(91, 12);
            this.grpSearchVariant.TabIndex = 11;
            this.grpSearchVariant.TabStop = false;
            this.grpSearchVariant.Text = "Suchvariante";
            this.grpSearchVariant.Visible = false;
            // 
            // rBtnWindows
            // 
            this.rBtnWindows.AutoSize = true;
            this.rBtnWindows.Location = new System.Drawing.Point(480, 20);
            this.rBtnWindows.Margin = new System.Windows.Forms.Padding(4);
            this.rBtnWindows.Name = "rBtnWindows";
            this.rBtnWindows.Size = new System.Drawing.Size(85, 21);
            this.rBtnWindows.TabIndex = 2;
            this.rBtnWindows.Text = "Windows";
            this.rBtnWindows.UseVisualStyleBackColor = true;
            this.rBtnWindows.Click += new System.EventHandler(this.rBtnWindows_Click);
            // 
            // rBtnOffline
            // 
            this.rBtnOffline.AutoSize = true;
            this.rBtnOffline.Location = new System.Drawing.Point(253, 20);
            this.rBtnOffline.Margin = new System.Windows.Forms.Padding(4);
            this.rBtnOffline.Name = "rBtnOffline";
            this.rBtnOffline.Size = new System.Drawing.Size(70, 21);
            this.rBtnOffline.TabIndex = 1;
            this.rBtnOffline.Text = "Offline";
            this.rBtnOffline.UseVisualStyleBackColor = true;
            this.rBtnOffline.Click += new System.EventHandler(this.rBtnOffline_Click);
            // 
            // rBtnOnline
            // 
            this.rBtnOnline.AutoSize = true;
            this.rBtnOnline.Checked = true;
            this.rBtnOnline.Location = new System.Drawing.Point(12, 20);
            this.rBtnOnline.Margin = new System.Windows.Forms.Padding(4);
            this.rBtnOnline.Name = "rBtnOnline";
            this.rBtnOnline.Size = new System.Drawing.Size(70, 21);
            this.rBtnOnline.TabIndex = 0;
            this.rBtnOnline.TabStop = true;
            this.rBtnOnline.Text = "Online";
            this.rBtnOnline.UseVisualStyleBackColor = true;
            this.rBtnOnline.Click += new System.EventHandler(this.rBtnOnline_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(635, 5);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 412);
            this.panelFormFooter.Margin = new System.Windows.Forms.Padding(4);
            this.panelFormFooter.Name = "panelFormFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(747, 37);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.grpSearchVariant);
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(747, 37);
            this.panelFormHeader.TabIndex = 19;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(747, 37);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocSearch_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocSearch_MouseMove);
            // 
            // FrmDocSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(747, 449);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDocSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TALMEVEL.sync - Documentensuche";
            this.Load += new System.EventHandler(this.FrmDocSearch_Load);
            this.Shown += new System.EventHandler(this.FrmDocSearch_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmDocSearch_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmDocSearch_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVDocuments)).EndInit();
            this.grpSearchVariant.ResumeLayout(false);
            this.grpSearchVariant.PerformLayout();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView dGVDocuments;
        private System.Windows.Forms.Label lblFolderSelect;
        private System.Windows.Forms.ComboBox cmbFolderSelect;
        private System.Windows.Forms.Label lblDocSearch;
        private System.Windows.Forms.TextBox txtDocSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnShowDoc;
        private System.Windows.Forms.Button btnShowFolder;
        private System.Windows.Forms.GroupBox grpSearchVariant;
        private System.Windows.Forms.RadioButton rBtnWindows;
        private System.Windows.Forms.RadioButton rBtnOffline;
        private System.Windows.Forms.RadioButton rBtnOnline;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Label lblCoutDocsFound;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLocalExists;
    }
}
