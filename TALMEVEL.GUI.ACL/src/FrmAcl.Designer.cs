namespace TALMEVEL.GUI.ACL
{
    partial class FrmAcl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcl));
            this.panelMain = new System.Windows.Forms.Panel();
            this.btnRemoveAllShares = new System.Windows.Forms.Button();
            this.grpBoxAclLevel = new System.Windows.Forms.GroupBox();
            this.rBtnFolderDocsSubFolder = new System.Windows.Forms.RadioButton();
            this.rBtnFolderDocs = new System.Windows.Forms.RadioButton();
            this.rBtnFolder = new System.Windows.Forms.RadioButton();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lblClearUserAclList = new System.Windows.Forms.LinkLabel();
            this.dGVAcl = new System.Windows.Forms.DataGridView();
            this.colUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdentifier = new System.Windows.Forms.DataGridViewImageColumn();
            this.colRead = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colWrite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRights = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAclKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGroupsAdd = new System.Windows.Forms.Button();
            this.lblContacts = new System.Windows.Forms.Label();
            this.btnContactAdd = new System.Windows.Forms.Button();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.lblDocAcl = new System.Windows.Forms.Label();
            this.lblGroups = new System.Windows.Forms.Label();
            this.cmbContacts = new System.Windows.Forms.ComboBox();
            this.panelMain.SuspendLayout();
            this.grpBoxAclLevel.SuspendLayout();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAcl)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.btnRemoveAllShares);
            this.panelMain.Controls.Add(this.grpBoxAclLevel);
            this.panelMain.Controls.Add(this.panelFormFooter);
            this.panelMain.Controls.Add(this.panelFormHeader);
            this.panelMain.Controls.Add(this.lblMessage);
            this.panelMain.Controls.Add(this.txtMessage);
            this.panelMain.Controls.Add(this.lblClearUserAclList);
            this.panelMain.Controls.Add(this.dGVAcl);
            this.panelMain.Controls.Add(this.btnGroupsAdd);
            this.panelMain.Controls.Add(this.lblContacts);
            this.panelMain.Controls.Add(this.btnContactAdd);
            this.panelMain.Controls.Add(this.cmbGroups);
            this.panelMain.Controls.Add(this.lblDocAcl);
            this.panelMain.Controls.Add(this.lblGroups);
            this.panelMain.Controls.Add(this.cmbContacts);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(340, 432);
            this.panelMain.TabIndex = 0;
            // 
            // btnRemoveAllShares
            // 
            this.btnRemoveAllShares.Location = new System.Drawing.Point(11, 369);
            this.btnRemoveAllShares.Name = "btnRemoveAllShares";
            this.btnRemoveAllShares.Size = new System.Drawing.Size(315, 23);
            this.btnRemoveAllShares.TabIndex = 49;
            this.btnRemoveAllShares.Text = "btnRemoveAllShares";
            this.btnRemoveAllShares.UseVisualStyleBackColor = true;
            this.btnRemoveAllShares.Click += new System.EventHandler(this.btnRemoveAllShares_Click);
            // 
            // grpBoxAclLevel
            // 
            this.grpBoxAclLevel.Controls.Add(this.rBtnFolderDocsSubFolder);
            this.grpBoxAclLevel.Controls.Add(this.rBtnFolderDocs);
            this.grpBoxAclLevel.Controls.Add(this.rBtnFolder);
            this.grpBoxAclLevel.Location = new System.Drawing.Point(12, 292);
            this.grpBoxAclLevel.Name = "grpBoxAclLevel";
            this.grpBoxAclLevel.Size = new System.Drawing.Size(315, 71);
            this.grpBoxAclLevel.TabIndex = 48;
            this.grpBoxAclLevel.TabStop = false;
            this.grpBoxAclLevel.Text = "grpBoxAclLevel";
            // 
            // rBtnFolderDocsSubFolder
            // 
            this.rBtnFolderDocsSubFolder.AutoSize = true;
            this.rBtnFolderDocsSubFolder.Checked = true;
            this.rBtnFolderDocsSubFolder.Location = new System.Drawing.Point(6, 22);
            this.rBtnFolderDocsSubFolder.Name = "rBtnFolderDocsSubFolder";
            this.rBtnFolderDocsSubFolder.Size = new System.Drawing.Size(146, 17);
            this.rBtnFolderDocsSubFolder.TabIndex = 2;
            this.rBtnFolderDocsSubFolder.TabStop = true;
            this.rBtnFolderDocsSubFolder.Tag = "2";
            this.rBtnFolderDocsSubFolder.Text = "rBtnFolderDocsSubFolder";
            this.rBtnFolderDocsSubFolder.UseVisualStyleBackColor = true;
            // 
            // rBtnFolderDocs
            // 
            this.rBtnFolderDocs.AutoSize = true;
            this.rBtnFolderDocs.Location = new System.Drawing.Point(6, 45);
            this.rBtnFolderDocs.Name = "rBtnFolderDocs";
            this.rBtnFolderDocs.Size = new System.Drawing.Size(98, 17);
            this.rBtnFolderDocs.TabIndex = 1;
            this.rBtnFolderDocs.Tag = "1";
            this.rBtnFolderDocs.Text = "rBtnFolderDocs";
            this.rBtnFolderDocs.UseVisualStyleBackColor = true;
            // 
            // rBtnFolder
            // 
            this.rBtnFolder.AutoSize = true;
            this.rBtnFolder.Location = new System.Drawing.Point(236, 45);
            this.rBtnFolder.Name = "rBtnFolder";
            this.rBtnFolder.Size = new System.Drawing.Size(73, 17);
            this.rBtnFolder.TabIndex = 0;
            this.rBtnFolder.Tag = "0";
            this.rBtnFolder.Text = "rBtnFolder";
            this.rBtnFolder.UseVisualStyleBackColor = true;
            this.rBtnFolder.Visible = false;
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnSave);
            this.panelFormFooter.Controls.Add(this.btnCancel);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 395);
            this.panelFormFooter.Name = "panelFormFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(338, 35);
            this.panelFormFooter.TabIndex = 47;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(227, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 23);
            this.btnSave.TabIndex = 45;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(338, 30);
            this.panelFormHeader.TabIndex = 46;
            this.panelFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmAcl_MouseDown);
            this.panelFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmAcl_MouseMove);
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(338, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmAcl_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmAcl_MouseMove);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(11, 294);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(60, 13);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "lblMessage";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(12, 310);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(312, 53);
            this.txtMessage.TabIndex = 3;
            // 
            // lblClearUserAclList
            // 
            this.lblClearUserAclList.Location = new System.Drawing.Point(236, 141);
            this.lblClearUserAclList.Name = "lblClearUserAclList";
            this.lblClearUserAclList.Size = new System.Drawing.Size(88, 13);
            this.lblClearUserAclList.TabIndex = 43;
            this.lblClearUserAclList.TabStop = true;
            this.lblClearUserAclList.Text = "zurücksezten";
            this.lblClearUserAclList.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblClearUserAclList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClearUserAclList_LinkClicked);
            // 
            // dGVAcl
            // 
            this.dGVAcl.AllowUserToAddRows = false;
            this.dGVAcl.AllowUserToDeleteRows = false;
            this.dGVAcl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVAcl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUsername,
            this.colIdentifier,
            this.colRead,
            this.colWrite,
            this.colSID,
            this.colRights,
            this.colAclKind});
            this.dGVAcl.Location = new System.Drawing.Point(12, 157);
            this.dGVAcl.Name = "dGVAcl";
            this.dGVAcl.RowHeadersVisible = false;
            this.dGVAcl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVAcl.Size = new System.Drawing.Size(315, 120);
            this.dGVAcl.TabIndex = 44;
            // 
            // colUsername
            // 
            this.colUsername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUsername.DataPropertyName = "Username";
            this.colUsername.HeaderText = "Kontakt/Gruppe";
            this.colUsername.Name = "colUsername";
            this.colUsername.ReadOnly = true;
            // 
            // colIdentifier
            // 
            this.colIdentifier.DataPropertyName = "imgIdentifier";
            this.colIdentifier.HeaderText = "Art";
            this.colIdentifier.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colIdentifier.Name = "colIdentifier";
            this.colIdentifier.Width = 35;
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
            // colSID
            // 
            this.colSID.DataPropertyName = "SID";
            this.colSID.HeaderText = "SID";
            this.colSID.Name = "colSID";
            this.colSID.Visible = false;
            // 
            // colRights
            // 
            this.colRights.DataPropertyName = "rights";
            this.colRights.HeaderText = "Rechte";
            this.colRights.Name = "colRights";
            this.colRights.Visible = false;
            // 
            // colAclKind
            // 
            this.colAclKind.DataPropertyName = "AclKind";
            this.colAclKind.HeaderText = "ACLKind";
            this.colAclKind.Name = "colAclKind";
            this.colAclKind.Visible = false;
            // 
            // btnGroupsAdd
            // 
            this.btnGroupsAdd.Location = new System.Drawing.Point(252, 101);
            this.btnGroupsAdd.Name = "btnGroupsAdd";
            this.btnGroupsAdd.Size = new System.Drawing.Size(75, 23);
            this.btnGroupsAdd.TabIndex = 40;
            this.btnGroupsAdd.Text = "Hinzufügen";
            this.btnGroupsAdd.UseVisualStyleBackColor = true;
            this.btnGroupsAdd.Click += new System.EventHandler(this.btnGroupsAdd_Click);
            // 
            // lblContacts
            // 
            this.lblContacts.AutoSize = true;
            this.lblContacts.Location = new System.Drawing.Point(9, 43);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new System.Drawing.Size(97, 13);
            this.lblContacts.TabIndex = 38;
            this.lblContacts.Text = "TALMEVEL Kontakte";
            // 
            // btnContactAdd
            // 
            this.btnContactAdd.Location = new System.Drawing.Point(252, 57);
            this.btnContactAdd.Name = "btnContactAdd";
            this.btnContactAdd.Size = new System.Drawing.Size(75, 23);
            this.btnContactAdd.TabIndex = 39;
            this.btnContactAdd.Text = "Hinzufügen";
            this.btnContactAdd.UseVisualStyleBackColor = true;
            this.btnContactAdd.Click += new System.EventHandler(this.btnContactAdd_Click);
            // 
            // cmbGroups
            // 
            this.cmbGroups.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbGroups.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups.FormattingEnabled = true;
            this.cmbGroups.Location = new System.Drawing.Point(12, 103);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(234, 21);
            this.cmbGroups.TabIndex = 35;
            this.cmbGroups.DropDown += new System.EventHandler(this.cmbGroups_DropDown);
            // 
            // lblDocAcl
            // 
            this.lblDocAcl.AutoSize = true;
            this.lblDocAcl.Location = new System.Drawing.Point(11, 141);
            this.lblDocAcl.Name = "lblDocAcl";
            this.lblDocAcl.Size = new System.Drawing.Size(131, 13);
            this.lblDocAcl.TabIndex = 42;
            this.lblDocAcl.Text = "TALMEVEL Dokument teilen";
            // 
            // lblGroups
            // 
            this.lblGroups.AutoSize = true;
            this.lblGroups.Location = new System.Drawing.Point(9, 87);
            this.lblGroups.Name = "lblGroups";
            this.lblGroups.Size = new System.Drawing.Size(95, 13);
            this.lblGroups.TabIndex = 36;
            this.lblGroups.Text = "TALMEVEL Gruppen";
            // 
            // cmbContacts
            // 
            this.cmbContacts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbContacts.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbContacts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContacts.FormattingEnabled = true;
            this.cmbContacts.Location = new System.Drawing.Point(12, 59);
            this.cmbContacts.Name = "cmbContacts";
            this.cmbContacts.Size = new System.Drawing.Size(234, 21);
            this.cmbContacts.TabIndex = 37;
            this.cmbContacts.DropDown += new System.EventHandler(this.cmbContacts_DropDown);
            // 
            // FrmAcl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(61)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(340, 432);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAcl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmACL";
            this.Load += new System.EventHandler(this.FrmAcl_Load);
            this.Shown += new System.EventHandler(this.FrmAcl_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmAcl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmAcl_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.grpBoxAclLevel.ResumeLayout(false);
            this.grpBoxAclLevel.PerformLayout();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVAcl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.LinkLabel lblClearUserAclList;
        private System.Windows.Forms.DataGridView dGVAcl;
        private System.Windows.Forms.Button btnGroupsAdd;
        private System.Windows.Forms.Label lblContacts;
        private System.Windows.Forms.Button btnContactAdd;
        private System.Windows.Forms.ComboBox cmbGroups;
        private System.Windows.Forms.Label lblDocAcl;
        private System.Windows.Forms.Label lblGroups;
        private System.Windows.Forms.ComboBox cmbContacts;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.GroupBox grpBoxAclLevel;
        private System.Windows.Forms.RadioButton rBtnFolderDocsSubFolder;
        private System.Windows.Forms.RadioButton rBtnFolderDocs;
        private System.Windows.Forms.RadioButton rBtnFolder;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Button btnRemoveAllShares;
        private System.Windows.Forms.Label lblFormHeader;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsername;
        private System.Windows.Forms.DataGridViewImageColumn colIdentifier;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRead;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colWrite;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRights;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAclKind;
    }
}
