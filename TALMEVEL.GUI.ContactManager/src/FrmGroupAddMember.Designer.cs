namespace TALMEVEL.GUI.ContactManager
{
    partial class FrmGroupAddMember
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGroupAddMember));
            this.panelMain = new System.Windows.Forms.Panel();
            this.btnContactSearch = new System.Windows.Forms.Button();
            this.lblContactSearch = new System.Windows.Forms.Label();
            this.dGVContacts = new System.Windows.Forms.DataGridView();
            this.colSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProvince = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCellPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBirthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsTrusted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSharesDocsWithMe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSharingDocsWithContact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDocuments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRootFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDateCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddMember = new System.Windows.Forms.Button();
            this.txtContactSearch = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVContacts)).BeginInit();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.btnContactSearch);
            this.panelMain.Controls.Add(this.lblContactSearch);
            this.panelMain.Controls.Add(this.dGVContacts);
            this.panelMain.Controls.Add(this.btnAddMember);
            this.panelMain.Controls.Add(this.txtContactSearch);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(570, 320);
            this.panelMain.TabIndex = 10;
            this.panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGroupAddMember_MouseDown);
            this.panelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmGroupAddMember_MouseMove);
            // 
            // btnContactSearch
            // 
            this.btnContactSearch.Location = new System.Drawing.Point(173, 20);
            this.btnContactSearch.Name = "btnContactSearch";
            this.btnContactSearch.Size = new System.Drawing.Size(76, 23);
            this.btnContactSearch.TabIndex = 28;
            this.btnContactSearch.Text = "btnContactSearch";
            this.btnContactSearch.UseVisualStyleBackColor = true;
            // 
            // lblContactSearch
            // 
            this.lblContactSearch.AutoSize = true;
            this.lblContactSearch.Location = new System.Drawing.Point(9, 6);
            this.lblContactSearch.Name = "lblContactSearch";
            this.lblContactSearch.Size = new System.Drawing.Size(77, 13);
            this.lblContactSearch.TabIndex = 27;
            this.lblContactSearch.Text = "contactSearch";
            // 
            // dGVContacts
            // 
            this.dGVContacts.AllowUserToAddRows = false;
            this.dGVContacts.AllowUserToDeleteRows = false;
            this.dGVContacts.AllowUserToOrderColumns = true;
            this.dGVContacts.AllowUserToResizeRows = false;
            this.dGVContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSID,
            this.colUserName,
            this.colFirstName,
            this.colLastName,
            this.colAddress,
            this.colProvince,
            this.colZipCode,
            this.colCity,
            this.colCountry,
            this.colEmailAddress,
            this.colTelephone,
            this.colCellPhone,
            this.colBirthday,
            this.colCompanyName,
            this.colIsTrusted,
            this.colSharesDocsWithMe,
            this.colSharingDocsWithContact,
            this.colDocuments,
            this.colFolders,
            this.colAbout,
            this.colRootFolderId,
            this.colDateCreated,
            this.colGroupCount});
            this.dGVContacts.Location = new System.Drawing.Point(12, 48);
            this.dGVContacts.Name = "dGVContacts";
            this.dGVContacts.ReadOnly = true;
            this.dGVContacts.RowHeadersVisible = false;
            this.dGVContacts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGVContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVContacts.Size = new System.Drawing.Size(545, 237);
            this.dGVContacts.TabIndex = 26;
            this.dGVContacts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGVContacts_CellFormatting);
            this.dGVContacts.SelectionChanged += new System.EventHandler(this.dGVContacts_SelectionChanged);
            // 
            // colSID
            // 
            this.colSID.DataPropertyName = "SID";
            this.colSID.HeaderText = "SID";
            this.colSID.Name = "colSID";
            this.colSID.ReadOnly = true;
            this.colSID.Visible = false;
            // 
            // colUserName
            // 
            this.colUserName.DataPropertyName = "UserName";
            this.colUserName.HeaderText = "UserName";
            this.colUserName.Name = "colUserName";
            this.colUserName.ReadOnly = true;
            // 
            // colFirstName
            // 
            this.colFirstName.DataPropertyName = "FirstName";
            this.colFirstName.HeaderText = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.ReadOnly = true;
            // 
            // colLastName
            // 
            this.colLastName.DataPropertyName = "LastName";
            this.colLastName.HeaderText = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "Address";
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 200;
            // 
            // colProvince
            // 
            this.colProvince.DataPropertyName = "Province";
            this.colProvince.HeaderText = "Province";
            this.colProvince.Name = "colProvince";
            this.colProvince.ReadOnly = true;
            this.colProvince.Visible = false;
            // 
            // colZipCode
            // 
            this.colZipCode.DataPropertyName = "ZipCode";
            this.colZipCode.HeaderText = "ZipCode";
            this.colZipCode.Name = "colZipCode";
            this.colZipCode.ReadOnly = true;
            // 
            // colCity
            // 
            this.colCity.DataPropertyName = "City";
            this.colCity.HeaderText = "City";
            this.colCity.Name = "colCity";
            this.colCity.ReadOnly = true;
            // 
            // colCountry
            // 
            this.colCountry.DataPropertyName = "Country";
            this.colCountry.HeaderText = "Country";
            this.colCountry.Name = "colCountry";
            this.colCountry.ReadOnly = true;
            this.colCountry.Visible = false;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.DataPropertyName = "EmailAddress";
            this.colEmailAddress.HeaderText = "EmailAddress";
            this.colEmailAddress.Name = "colEmailAddress";
            this.colEmailAddress.ReadOnly = true;
            this.colEmailAddress.Width = 150;
            // 
            // colTelephone
            // 
            this.colTelephone.DataPropertyName = "Telephone";
            this.colTelephone.HeaderText = "Telephone";
            this.colTelephone.Name = "colTelephone";
            this.colTelephone.ReadOnly = true;
            this.colTelephone.Width = 150;
            // 
            // colCellPhone
            // 
            this.colCellPhone.DataPropertyName = "CellPhone";
            this.colCellPhone.HeaderText = "CellPhone";
            this.colCellPhone.Name = "colCellPhone";
            this.colCellPhone.ReadOnly = true;
            this.colCellPhone.Width = 150;
            // 
            // colBirthday
            // 
            this.colBirthday.DataPropertyName = "Birthday";
            this.colBirthday.HeaderText = "Birthday";
            this.colBirthday.Name = "colBirthday";
            this.colBirthday.ReadOnly = true;
            this.colBirthday.Visible = false;
            // 
            // colCompanyName
            // 
            this.colCompanyName.DataPropertyName = "CompanyName";
            this.colCompanyName.HeaderText = "CompanyName";
            this.colCompanyName.Name = "colCompanyName";
            this.colCompanyName.ReadOnly = true;
            this.colCompanyName.Width = 200;
            // 
            // colIsTrusted
            // 
            this.colIsTrusted.DataPropertyName = "IsTrusted";
            this.colIsTrusted.HeaderText = "IsTrusted";
            this.colIsTrusted.Name = "colIsTrusted";
            this.colIsTrusted.ReadOnly = true;
            this.colIsTrusted.Visible = false;
            // 
            // colSharesDocsWithMe
            // 
            this.colSharesDocsWithMe.DataPropertyName = "SharesDocsWithMe";
            this.colSharesDocsWithMe.HeaderText = "SharesDocsWithMe";
            this.colSharesDocsWithMe.Name = "colSharesDocsWithMe";
            this.colSharesDocsWithMe.ReadOnly = true;
            this.colSharesDocsWithMe.Visible = false;
            this.colSharesDocsWithMe.Width = 50;
            // 
            // colSharingDocsWithContact
            // 
            this.colSharingDocsWithContact.DataPropertyName = "SharingDocsWithContact";
            this.colSharingDocsWithContact.HeaderText = "SharingDocsWithContact";
            this.colSharingDocsWithContact.Name = "colSharingDocsWithContact";
            this.colSharingDocsWithContact.ReadOnly = true;
            this.colSharingDocsWithContact.Visible = false;
            this.colSharingDocsWithContact.Width = 50;
            // 
            // colDocuments
            // 
            this.colDocuments.DataPropertyName = "Documents";
            this.colDocuments.HeaderText = "Documents";
            this.colDocuments.Name = "colDocuments";
            this.colDocuments.ReadOnly = true;
            this.colDocuments.Visible = false;
            // 
            // colFolders
            // 
            this.colFolders.DataPropertyName = "Folders";
            this.colFolders.HeaderText = "Folders";
            this.colFolders.Name = "colFolders";
            this.colFolders.ReadOnly = true;
            this.colFolders.Visible = false;
            // 
            // colAbout
            // 
            this.colAbout.DataPropertyName = "About";
            this.colAbout.HeaderText = "About";
            this.colAbout.Name = "colAbout";
            this.colAbout.ReadOnly = true;
            this.colAbout.Visible = false;
            // 
            // colRootFolderId
            // 
            this.colRootFolderId.DataPropertyName = "RootFolderId";
            this.colRootFolderId.HeaderText = "RootFolderId";
            this.colRootFolderId.Name = "colRootFolderId";
            this.colRootFolderId.ReadOnly = true;
            this.colRootFolderId.Visible = false;
            // 
            // colDateCreated
            // 
            this.colDateCreated.DataPropertyName = "DateCreated";
            this.colDateCreated.HeaderText = "DateCreated";
            this.colDateCreated.Name = "colDateCreated";
            this.colDateCreated.ReadOnly = true;
            this.colDateCreated.Visible = false;
            // 
            // colGroupCount
            // 
            this.colGroupCount.DataPropertyName = "GroupCount";
            this.colGroupCount.HeaderText = "GroupCount";
            this.colGroupCount.Name = "colGroupCount";
            this.colGroupCount.ReadOnly = true;
            this.colGroupCount.Visible = false;
            // 
            // btnAddMember
            // 
            this.btnAddMember.Location = new System.Drawing.Point(12, 291);
            this.btnAddMember.Name = "btnAddMember";
            this.btnAddMember.Size = new System.Drawing.Size(110, 23);
            this.btnAddMember.TabIndex = 25;
            this.btnAddMember.Text = "btnAddMember";
            this.btnAddMember.UseVisualStyleBackColor = true;
            this.btnAddMember.Click += new System.EventHandler(this.btnAddMember_Click);
            // 
            // txtContactSearch
            // 
            this.txtContactSearch.Location = new System.Drawing.Point(12, 22);
            this.txtContactSearch.Name = "txtContactSearch";
            this.txtContactSearch.Size = new System.Drawing.Size(155, 20);
            this.txtContactSearch.TabIndex = 24;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(482, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 350);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(570, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(570, 30);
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
            this.lblFormHeader.Size = new System.Drawing.Size(570, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmGroupAddMember_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmGroupAddMember_MouseMove);
            // 
            // FrmGroupAddMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(570, 380);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGroupAddMember";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmGroupAddMember";
            this.Load += new System.EventHandler(this.FrmGroupAddMember_Load);
            this.Shown += new System.EventHandler(this.FrmGroupAddMember_Shown);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVContacts)).EndInit();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnContactSearch;
        private System.Windows.Forms.Label lblContactSearch;
        private System.Windows.Forms.DataGridView dGVContacts;
        private System.Windows.Forms.Button btnAddMember;
        private System.Windows.Forms.TextBox txtContactSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProvince;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZipCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmailAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTelephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCellPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBirthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompanyName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsTrusted;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSharesDocsWithMe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSharingDocsWithContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocuments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRootFolderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDateCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupCount;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
    }
}
