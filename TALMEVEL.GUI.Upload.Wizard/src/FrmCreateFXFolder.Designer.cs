namespace TALMEVEL.GUI.Upload.Wizard
{
    partial class FrmCreateFXFolder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateFXFolder));
            this.panelMain = new System.Windows.Forms.Panel();
            this.chkBoxFavourite = new System.Windows.Forms.CheckBox();
            this.lblClearUserAclList = new System.Windows.Forms.LinkLabel();
            this.dGVAcl = new System.Windows.Forms.DataGridView();
            this.colUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdentifier = new System.Windows.Forms.DataGridViewImageColumn();
            this.colSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRights = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWrite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblDocAcl = new System.Windows.Forms.Label();
            this.btnGroupsAdd = new System.Windows.Forms.Button();
            this.btnContactAdd = new System.Windows.Forms.Button();
            this.lblContacts = new System.Windows.Forms.Label();
            this.cmbContacts = new System.Windows.Forms.ComboBox();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.txtParentFolder = new System.Windows.Forms.TextBox();
            this.btnCreateFolder = new System.Windows.Forms.Button();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.lblDocTypes = new System.Windows.Forms.Label();
            this.lblParentFolder = new System.Windows.Forms.Label();
            this.cmdBoxDocType = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAcl)).BeginInit();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.chkBoxFavourite);
            this.panelMain.Controls.Add(this.lblClearUserAclList);
            this.panelMain.Controls.Add(this.dGVAcl);
            this.panelMain.Controls.Add(this.lblDocAcl);
            this.panelMain.Controls.Add(this.btnGroupsAdd);
            this.panelMain.Controls.Add(this.btnContactAdd);
            this.panelMain.Controls.Add(this.lblContacts);
            this.panelMain.Controls.Add(this.cmbContacts);
            this.panelMain.Controls.Add(this.lblGroups);
            this.panelMain.Controls.Add(this.cmbGroups);
            this.panelMain.Controls.Add(this.txtParentFolder);
            this.panelMain.Controls.Add(this.btnCreateFolder);
            this.panelMain.Controls.Add(this.lblFolderName);
            this.panelMain.Controls.Add(this.txtFolderName);
            this.panelMain.Controls.Add(this.lblDocTypes);
            this.panelMain.Controls.Add(this.lblParentFolder);
            this.panelMain.Controls.Add(this.cmdBoxDocType);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(510, 410);
            this.panelMain.TabIndex = 1;
            // 
            // chkBoxFavourite
            // 
            this.chkBoxFavourite.AutoSize = true;
            this.chkBoxFavourite.Location = new System.Drawing.Point(12, 351);
            this.chkBoxFavourite.Name = "chkBoxFavourite";
            this.chkBoxFavourite.Size = new System.Drawing.Size(133, 17);
            this.chkBoxFavourite.TabIndex = 43;
            this.chkBoxFavourite.Text = "Als Favourite makieren";
            this.chkBoxFavourite.UseVisualStyleBackColor = true;
            // 
            // lblClearUserAclList
            // 
            this.lblClearUserAclList.AutoSize = true;
            this.lblClearUserAclList.Location = new System.Drawing.Point(429, 165);
            this.lblClearUserAclList.Name = "lblClearUserAclList";
            this.lblClearUserAclList.Size = new System.Drawing.Size(70, 13);
            this.lblClearUserAclList.TabIndex = 42;
            this.lblClearUserAclList.TabStop = true;
            this.lblClearUserAclList.Text = "zurücksezten";
            this.lblClearUserAclList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClearUserAclList_LinkClicked);
            // 
            // dGVAcl
            // 
            this.dGVAcl.AllowUserToAddRows = false;
            this.dGVAcl.AllowUserToDeleteRows = false;
            this.dGVAcl.AllowUserToResizeRows = false;
            this.dGVAcl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUsername,
            this.colIdentifier,
            this.colSID,
            this.colRights,
            this.colRead,
            this.colWrite});
            this.dGVAcl.Location = new System.Drawing.Point(12, 181);
            this.dGVAcl.MultiSelect = false;
            this.dGVAcl.Name = "dGVAcl";
            this.dGVAcl.RowHeadersVisible = false;
            this.dGVAcl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVAcl.Size = new System.Drawing.Size(487, 164);
            this.dGVAcl.TabIndex = 34;
            // 
            // colUsername
            // 
            this.colUsername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUsername.DataPropertyName = "username";
            this.colUsername.HeaderText = "Kontakt/Gruppe";
            this.colUsername.Name = "colUsername";
            this.colUsername.ReadOnly = true;
            this.colUsername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdentifier
            // 
            this.colIdentifier.DataPropertyName = "imgIdentifier";
            this.colIdentifier.HeaderText = "Art";
            this.colIdentifier.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colIdentifier.Name = "colIdentifier";
            this.colIdentifier.Width = 35;
            // 
            // colSID
            // 
            this.colSID.DataPropertyName = "SID";
            this.colSID.HeaderText = "SID";
            this.colSID.Name = "colSID";
            this.colSID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSID.Visible = false;
            // 
            // colRights
            // 
            this.colRights.DataPropertyName = "rights";
            this.colRights.HeaderText = "Rights";
            this.colRights.Name = "colRights";
            this.colRights.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRights.Visible = false;
            // 
            // colRead
            // 
            this.colRead.DataPropertyName = "read";
            this.colRead.HeaderText = "lesen";
            this.colRead.Name = "colRead";
            this.colRead.Width = 60;
            // 
            // colWrite
            // 
            this.colWrite.DataPropertyName = "write";
            this.colWrite.HeaderText = "schreiben";
            this.colWrite.Name = "colWrite";
            this.colWrite.Width = 60;
            // 
            // lblDocAcl
            // 
            this.lblDocAcl.AutoSize = true;
            this.lblDocAcl.Location = new System.Drawing.Point(9, 165);
            this.lblDocAcl.Name = "lblDocAcl";
            this.lblDocAcl.Size = new System.Drawing.Size(131, 13);
            this.lblDocAcl.TabIndex = 41;
            this.lblDocAcl.Text = "TALMEVEL Dokument teilen";
            // 
            // btnGroupsAdd
            // 
            this.btnGroupsAdd.Location = new System.Drawing.Point(424, 130);
            this.btnGroupsAdd.Name = "btnGroupsAdd";
            this.btnGroupsAdd.Size = new System.Drawing.Size(75, 23);
            this.btnGroupsAdd.TabIndex = 40;
            this.btnGroupsAdd.Text = "Hinzufügen";
            this.btnGroupsAdd.UseVisualStyleBackColor = true;
            this.btnGroupsAdd.Click += new System.EventHandler(this.btnGroupsAdd_Click);
            // 
            // btnContactAdd
            // 
            this.btnContactAdd.Location = new System.Drawing.Point(177, 130);
            this.btnContactAdd.Name = "btnContactAdd";
            this.btnContactAdd.Size = new System.Drawing.Size(75, 23);
            this.btnContactAdd.TabIndex = 39;
            this.btnContactAdd.Text = "Hinzufügen";
            this.btnContactAdd.UseVisualStyleBackColor = true;
            this.btnContactAdd.Click += new System.EventHandler(this.btnContactAdd_Click);
            // 
            // lblContacts
            // 
            this.lblContacts.AutoSize = true;
            this.lblContacts.Location = new System.Drawing.Point(10, 116);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new System.Drawing.Size(97, 13);
            this.lblContacts.TabIndex = 38;
            this.lblContacts.Text = "TALMEVEL Kontakte";
            // 
            // cmbContacts
            // 
            this.cmbContacts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbContacts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbContacts.FormattingEnabled = true;
            this.cmbContacts.Location = new System.Drawing.Point(12, 132);
            this.cmbContacts.Name = "cmbContacts";
            this.cmbContacts.Size = new System.Drawing.Size(159, 21);
            this.cmbContacts.TabIndex = 37;
            // 
            // lblGroups
            // 
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new System.Drawing.Point(256, 116);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(95, 13);
            this.lblGroups.TabIndex = 36;
            this.lblGroups.Text = "TALMEVEL Gruppen";
            // 
            // cmbGroups
            // 
            this.cmbGroups.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbGroups.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.FormattingEnabled = true;
            this.cmbGroups.Location = new System.Drawing.Point(259, 132);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(159, 21);
            this.cmbGroups.TabIndex = 35;
            // 
            // txtParentFolder
            // 
            this.txtParentFolder.Location = new System.Drawing.Point(12, 26);
            this.txtParentFolder.Name = "txtParentFolder";
            this.txtParentFolder.ReadOnly = true;
            this.txtParentFolder.Size = new System.Drawing.Size(487, 20);
            this.txtParentFolder.TabIndex = 24;
            // 
            // btnCreateFolder
            // 
            this.btnCreateFolder.Enabled = false;
            this.btnCreateFolder.Location = new System.Drawing.Point(9, 374);
            this.btnCreateFolder.Name = "btnCreateFolder";
            this.btnCreateFolder.Size = new System.Drawing.Size(127, 23);
            this.btnCreateFolder.TabIndex = 2;
            this.btnCreateFolder.Text = "Neuen Ordner anlegen";
            this.btnCreateFolder.UseVisualStyleBackColor = true;
            this.btnCreateFolder.Click += new System.EventHandler(this.btnCreateFolder_Click);
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new System.Drawing.Point(9, 57);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(69, 13);
            this.lblFolderName.TabIndex = 15;
            this.lblFolderName.Text = "Bezeichnung";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new System.Drawing.Point(12, 73);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(240, 20);
            this.txtFolderName.TabIndex = 0;
            this.txtFolderName.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // lblDocTypes
            // 
            this.lblDocTypes.AutoSize = true;
            this.lblDocTypes.Location = new System.Drawing.Point(256, 57);
            this.lblDocTypes.Name = "lblDocTypes";
            this.lblDocTypes.Size = new System.Drawing.Size(115, 13);
            this.lblDocTypes.TabIndex = 10;
            this.lblDocTypes.Text = "TALMEVEL Dokumentart";
            // 
            // lblParentFolder
            // 
            this.lblParentFolder.AutoSize = true;
            this.lblParentFolder.Location = new System.Drawing.Point(9, 10);
            this.lblParentFolder.Name = "lblParentFolder";
            this.lblParentFolder.Size = new System.Drawing.Size(86, 13);
            this.lblParentFolder.TabIndex = 9;
            this.lblParentFolder.Text = "TALMEVEL Ordner";
            // 
            // cmdBoxDocType
            // 
            this.cmdBoxDocType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmdBoxDocType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmdBoxDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdBoxDocType.FormattingEnabled = true;
            this.cmdBoxDocType.Location = new System.Drawing.Point(259, 72);
            this.cmdBoxDocType.Name = "cmdBoxDocType";
            this.cmdBoxDocType.Size = new System.Drawing.Size(240, 21);
            this.cmdBoxDocType.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(424, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 440);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(510, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(510, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmCreateFXFolder_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmCreateFXFolder_MouseMove);
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(510, 30);
            this.panelFormHeader.TabIndex = 19;
            // 
            // FrmCreateFXFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(510, 470);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateFXFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TALMEVEL Ordner anlegen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmCreateFXFolder_Load);
            this.Shown += new System.EventHandler(this.FrmCreateFXFolder_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmCreateFXFolder_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmCreateFXFolder_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAcl)).EndInit();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnCreateFolder;
        private System.Windows.Forms.Label lblFolderName;
        private System.Windows.Forms.TextBox txtFolderName;
        private System.Windows.Forms.Label lblDocTypes;
        private System.Windows.Forms.Label lblParentFolder;
        private System.Windows.Forms.ComboBox cmdBoxDocType;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtParentFolder;
        private System.Windows.Forms.LinkLabel lblClearUserAclList;
        private System.Windows.Forms.Label lblDocAcl;
        private System.Windows.Forms.Button btnGroupsAdd;
        private System.Windows.Forms.Button btnContactAdd;
        private System.Windows.Forms.Label lblContacts;
        private System.Windows.Forms.ComboBox cmbContacts;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.ComboBox cmbGroups;
        private System.Windows.Forms.DataGridView dGVAcl;
        private System.Windows.Forms.CheckBox chkBoxFavourite;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colWrite;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRead;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRights;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSID;
        private System.Windows.Forms.DataGridViewImageColumn colIdentifier;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsername;
    }
}
