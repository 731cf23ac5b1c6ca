namespace TALMEVEL.GUI.Recycle
{
    partial class FrmRecycle
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecycle));
            this.btnOK = new System.Windows.Forms.Button();
            this.dGridViewRecycle = new System.Windows.Forms.DataGridView();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnDeleteDoc = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.colDBDocumentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGridViewRecycle)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(695, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Schließen";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dGridViewRecycle
            // 
            this.dGridViewRecycle.AllowUserToAddRows = false;
            this.dGridViewRecycle.AllowUserToDeleteRows = false;
            this.dGridViewRecycle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridViewRecycle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDBDocumentId,
            this.colFileName,
            this.colFullName,
            this.colFileId,
            this.colFolder,
            this.colPath,
            this.colCreationTime,
            this.colLastWriteTime});
            this.dGridViewRecycle.Location = new System.Drawing.Point(8, 8);
            this.dGridViewRecycle.MultiSelect = false;
            this.dGridViewRecycle.Name = "dGridViewRecycle";
            this.dGridViewRecycle.ReadOnly = true;
            this.dGridViewRecycle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridViewRecycle.Size = new System.Drawing.Size(762, 304);
            this.dGridViewRecycle.TabIndex = 1;
            this.dGridViewRecycle.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGridViewRecycle_CellFormatting);
            this.dGridViewRecycle.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGridViewRecycle_ColumnHeaderMouseClick);
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(8, 322);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(150, 23);
            this.btnRestore.TabIndex = 2;
            this.btnRestore.Text = "Dokument wiederherstellen";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnDeleteDoc
            // 
            this.btnDeleteDoc.Location = new System.Drawing.Point(164, 322);
            this.btnDeleteDoc.Name = "btnDeleteDoc";
            this.btnDeleteDoc.Size = new System.Drawing.Size(150, 23);
            this.btnDeleteDoc.TabIndex = 3;
            this.btnDeleteDoc.Text = "Dokument entfernen";
            this.btnDeleteDoc.UseVisualStyleBackColor = true;
            this.btnDeleteDoc.Click += new System.EventHandler(this.btnDeleteDoc_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(320, 322);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(150, 23);
            this.btnDeleteAll.TabIndex = 4;
            this.btnDeleteAll.Text = "Papierkorb leeren";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.btnDeleteAll);
            this.panelMain.Controls.Add(this.dGridViewRecycle);
            this.panelMain.Controls.Add(this.btnRestore);
            this.panelMain.Controls.Add(this.btnDeleteDoc);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(779, 352);
            this.panelMain.TabIndex = 5;
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnOK);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 382);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(779, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(779, 30);
            this.panelFormHeader.TabIndex = 19;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(779, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmRecycle_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmRecycle_MouseMove);
            // 
            // colDBDocumentId
            // 
            this.colDBDocumentId.DataPropertyName = "DBDocumentId";
            this.colDBDocumentId.HeaderText = "DB-DocId";
            this.colDBDocumentId.Name = "colDBDocumentId";
            this.colDBDocumentId.ReadOnly = true;
            this.colDBDocumentId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colDBDocumentId.Visible = false;
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            this.colFileName.HeaderText = "Dokument";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFileName.Width = 200;
            // 
            // colFullName
            // 
            this.colFullName.DataPropertyName = "FullName";
            this.colFullName.HeaderText = "FullName";
            this.colFullName.Name = "colFullName";
            this.colFullName.ReadOnly = true;
            this.colFullName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFullName.Visible = false;
            // 
            // colFileId
            // 
            this.colFileId.DataPropertyName = "FileId";
            this.colFileId.HeaderText = "FileId";
            this.colFileId.Name = "colFileId";
            this.colFileId.ReadOnly = true;
            this.colFileId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFileId.Visible = false;
            // 
            // colFolder
            // 
            this.colFolder.DataPropertyName = "Folder";
            this.colFolder.HeaderText = "Folder";
            this.colFolder.Name = "colFolder";
            this.colFolder.ReadOnly = true;
            this.colFolder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFolder.Visible = false;
            // 
            // colPath
            // 
            this.colPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPath.DataPropertyName = "Path";
            this.colPath.HeaderText = "Pfad";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colCreationTime
            // 
            this.colCreationTime.DataPropertyName = "CreationTimeUtc";
            this.colCreationTime.HeaderText = "erstellt";
            this.colCreationTime.Name = "colCreationTime";
            this.colCreationTime.ReadOnly = true;
            this.colCreationTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colLastWriteTime
            // 
            this.colLastWriteTime.DataPropertyName = "LastWriteTimeUtc";
            this.colLastWriteTime.HeaderText = "bearbeitet";
            this.colLastWriteTime.Name = "colLastWriteTime";
            this.colLastWriteTime.ReadOnly = true;
            this.colLastWriteTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // FrmRecycle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(779, 412);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecycle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Papierkorb";
            this.Load += new System.EventHandler(this.FrmRecycle_Load);
            this.Shown += new System.EventHandler(this.FrmRecycle_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmRecycle_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmRecycle_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dGridViewRecycle)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dGridViewRecycle;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnDeleteDoc;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastWriteTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDBDocumentId;
    }
}
