namespace TALMEVEL.GUI.ContactManager
{
    partial class FrmContactManager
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContactManager));
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabContactManagement = new System.Windows.Forms.TabControl();
            this.tPContacts = new System.Windows.Forms.TabPage();
            this.btnDocumentsShares = new System.Windows.Forms.Button();
            this.btnRemoveContact = new System.Windows.Forms.Button();
            this.btnShowContactRequestPending = new System.Windows.Forms.Button();
            this.btnShowContactRequests = new System.Windows.Forms.Button();
            this.btnContactSearch = new System.Windows.Forms.Button();
            this.lblContactSearch = new System.Windows.Forms.Label();
            this.dGVContacts = new System.Windows.Forms.DataGridView();
            this.colContactSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactProvince = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactEmailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactCellPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactBirthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactIsTrusted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colContactSharesDocsWithMe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colContactSharingDocsWithContact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colContactDocuments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactFolders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactAbout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactRootFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactDateCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactGroupCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddContact = new System.Windows.Forms.Button();
            this.txtContactSearch = new System.Windows.Forms.TextBox();
            this.tPGroups = new System.Windows.Forms.TabPage();
            this.btnRenameGroup = new System.Windows.Forms.Button();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnRemoveGroup = new System.Windows.Forms.Button();
            this.cmbGroupList = new System.Windows.Forms.ComboBox();
            this.btnRemoveMember = new System.Windows.Forms.Button();
            this.lblGroupSelection = new System.Windows.Forms.Label();
            this.dGVGroups = new System.Windows.Forms.DataGridView();
            this.colGroupSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupFirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupLastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupProvince = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupEmailAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupCellPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupBirthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupIsTrusted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroupSharesDocsWithMe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroupSharingDocsWithContact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroupDocuments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Folders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupAbout = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupRootFolderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupDateCreated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupGroupCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddMember = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelFormFooter = new System.Windows.Forms.Panel();
            this.panelFormHeader = new System.Windows.Forms.Panel();
            this.lblFormHeader = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.tabContactManagement.SuspendLayout();
            this.tPContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVContacts)).BeginInit();
            this.tPGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVGroups)).BeginInit();
            this.panelFormFooter.SuspendLayout();
            this.panelFormHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.tabContactManagement);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(575, 400);
            this.panelMain.TabIndex = 9;
            // 
            // tabContactManagement
            // 
            this.tabContactManagement.Controls.Add(this.tPContacts);
            this.tabContactManagement.Controls.Add(this.tPGroups);
            this.tabContactManagement.Location = new System.Drawing.Point(4, 6);
            this.tabContactManagement.Name = "tabContactManagement";
            this.tabContactManagement.SelectedIndex = 0;
            this.tabContactManagement.Size = new System.Drawing.Size(565, 383);
            this.tabContactManagement.TabIndex = 23;
            this.tabContactManagement.SelectedIndexChanged += new System.EventHandler(this.tabContactManagement_SelectedIndexChanged);
            // 
            // tPContacts
            // 
            this.tPContacts.Controls.Add(this.btnDocumentsShares);
            this.tPContacts.Controls.Add(this.btnRemoveContact);
            this.tPContacts.Controls.Add(this.btnShowContactRequestPending);
            this.tPContacts.Controls.Add(this.btnShowContactRequests);
            this.tPContacts.Controls.Add(this.btnContactSearch);
            this.tPContacts.Controls.Add(this.lblContactSearch);
            this.tPContacts.Controls.Add(this.dGVContacts);
            this.tPContacts.Controls.Add(this.btnAddContact);
            this.tPContacts.Controls.Add(this.txtContactSearch);
            this.tPContacts.Location = new System.Drawing.Point(4, 22);
            this.tPContacts.Name = "tPContacts";
            this.tPContacts.Padding = new System.Windows.Forms.Padding(3);
            this.tPContacts.Size = new System.Drawing.Size(557, 357);
            this.tPContacts.TabIndex = 0;
            this.tPContacts.Text = "tPContacts";
            this.tPContacts.UseVisualStyleBackColor = true;
            // 
            // btnDocumentsShares
            // 
            this.btnDocumentsShares.Location = new System.Drawing.Point(195, 327);
            this.btnDocumentsShares.Name = "btnDocumentsShares";
            this.btnDocumentsShares.Size = new System.Drawing.Size(175, 23);
            this.btnDocumentsShares.TabIndex = 27;
            this.btnDocumentsShares.Text = "btnDocumentsShares";
            this.btnDocumentsShares.UseVisualStyleBackColor = true;
            this.btnDocumentsShares.Click += new System.EventHandler(this.btnDocumentsShares_Click);
            // 
            // btnRemoveContact
            // 
            this.btnRemoveContact.Location = new System.Drawing.Point(6, 327);
            this.btnRemoveContact.Name = "btnRemoveContact";
            this.btnRemoveContact.Size = new System.Drawing.Size(175, 23);
            this.btnRemoveContact.TabIndex = 25;
            this.btnRemoveContact.Text = "btnRemoveContact";
            this.btnRemoveContact.UseVisualStyleBackColor = true;
            this.btnRemoveContact.Click += new System.EventHandler(this.btnRemoveContact_Click);
            // 
            // btnShowContactRequestPending
            // 
            this.btnShowContactRequestPending.Location = new System.Drawing.Point(376, 327);
            this.btnShowContactRequestPending.Name = "btnShowContactRequestPending";
            this.btnShowContactRequestPending.Size = new System.Drawing.Size(175, 23);
            this.btnShowContactRequestPending.TabIndex = 24;
            this.btnShowContactRequestPending.Text = "btnShowContactRequestPending";
            this.btnShowContactRequestPending.UseVisualStyleBackColor = true;
            this.btnShowContactRequestPending.Click += new System.EventHandler(this.btnShowContactRequestPending_Click);
            // 
            // btnShowContactRequests
            // 
            this.btnShowContactRequests.Location = new System.Drawing.Point(376, 298);
            this.btnShowContactRequests.Name = "btnShowContactRequests";
            this.btnShowContactRequests.Size = new System.Drawing.Size(175, 23);
            this.btnShowContactRequests.TabIndex = 23;
            this.btnShowContactRequests.Text = "btnShowContactRequests";
            this.btnShowContactRequests.UseVisualStyleBackColor = true;
            this.btnShowContactRequests.Click += new System.EventHandler(this.btnShowContactRequests_Click);
            // 
            // btnContactSearch
            // 
            this.btnContactSearch.Location = new System.Drawing.Point(167, 27);
            this.btnContactSearch.Name = "btnContactSearch";
            this.btnContactSearch.Size = new System.Drawing.Size(76, 23);
            this.btnContactSearch.TabIndex = 22;
            this.btnContactSearch.Text = "btnContactSearch";
            this.btnContactSearch.UseVisualStyleBackColor = true;
            this.btnContactSearch.Click += new System.EventHandler(this.btnContactSearch_Click);
            // 
            // lblContactSearch
            // 
            this.lblContactSearch.AutoSize = true;
            this.lblContactSearch.Location = new System.Drawing.Point(3, 13);
            this.lblContactSearch.Name = "lblContactSearch";
            this.lblContactSearch.Size = new System.Drawing.Size(77, 13);
            this.lblContactSearch.TabIndex = 21;
            this.lblContactSearch.Text = "contactSearch";
            // 
            // dGVContacts
            // 
            this.dGVContacts.AllowUserToAddRows = false;
            this.dGVContacts.AllowUserToDeleteRows = false;
            this.dGVContacts.AllowUserToOrderColumns = true;
            this.dGVContacts.AllowUserToResizeRows = false;
            this.dGVContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colContactSID,
            this.colContactUserName,
            this.colContactFirstName,
            this.colContactLastName,
            this.colContactAddress,
            this.colContactProvince,
            this.colContactZipCode,
            this.colContactCity,
            this.colContactCountry,
            this.colContactEmailAddress,
            this.colContactTelephone,
            this.colContactCellPhone,
            this.colContactBirthday,
            this.colContactCompanyName,
            this.colContactIsTrusted,
            this.colContactSharesDocsWithMe,
            this.colContactSharingDocsWithContact,
            this.colContactDocuments,
            this.colContactFolders,
            this.colContactAbout,
            this.colContactRootFolderId,
            this.colContactDateCreated,
            this.colContactGroupCount});
            this.dGVContacts.Location = new System.Drawing.Point(6, 55);
            this.dGVContacts.MultiSelect = false;
            this.dGVContacts.Name = "dGVContacts";
            this.dGVContacts.ReadOnly = true;
            this.dGVContacts.RowHeadersVisible = false;
            this.dGVContacts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGVContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVContacts.Size = new System.Drawing.Size(545, 237);
            this.dGVContacts.TabIndex = 20;
            this.dGVContacts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGVContacts_CellFormatting);
            this.dGVContacts.SelectionChanged += new System.EventHandler(this.dGVContacts_SelectionChanged);
            // 
            // colContactSID
            // 
            this.colContactSID.DataPropertyName = "SID";
            this.colContactSID.HeaderText = "SID";
            this.colContactSID.Name = "colContactSID";
            this.colContactSID.ReadOnly = true;
            this.colContactSID.Visible = false;
            // 
            // colContactUserName
            // 
            this.colContactUserName.DataPropertyName = "UserName";
            this.colContactUserName.HeaderText = "UserName";
            this.colContactUserName.Name = "colContactUserName";
            this.colContactUserName.ReadOnly = true;
            // 
            // colContactFirstName
            // 
            this.colContactFirstName.DataPropertyName = "FirstName";
            this.colContactFirstName.HeaderText = "FirstName";
            this.colContactFirstName.Name = "colContactFirstName";
            this.colContactFirstName.ReadOnly = true;
            // 
            // colContactLastName
            // 
            this.colContactLastName.DataPropertyName = "LastName";
            this.colContactLastName.HeaderText = "LastName";
            this.colContactLastName.Name = "colContactLastName";
            this.colContactLastName.ReadOnly = true;
            // 
            // colContactAddress
            // 
            this.colContactAddress.DataPropertyName = "Address";
            this.colContactAddress.HeaderText = "Address";
            this.colContactAddress.Name = "colContactAddress";
            this.colContactAddress.ReadOnly = true;
            this.colContactAddress.Width = 200;
            // 
            // colContactProvince
            // 
            this.colContactProvince.DataPropertyName = "Province";
            this.colContactProvince.HeaderText = "Province";
            this.colContactProvince.Name = "colContactProvince";
            this.colContactProvince.ReadOnly = true;
            this.colContactProvince.Visible = false;
            // 
            // colContactZipCode
            // 
            this.colContactZipCode.DataPropertyName = "ZipCode";
            this.colContactZipCode.HeaderText = "ZipCode";
            this.colContactZipCode.Name = "colContactZipCode";
            this.colContactZipCode.ReadOnly = true;
            // 
            // colContactCity
            // 
            this.colContactCity.DataPropertyName = "City";
            this.colContactCity.HeaderText = "City";
            this.colContactCity.Name = "colContactCity";
            this.colContactCity.ReadOnly = true;
            // 
            // colContactCountry
            // 
            this.colContactCountry.DataPropertyName = "Country";
            this.colContactCountry.HeaderText = "Country";
            this.colContactCountry.Name = "colContactCountry";
            this.colContactCountry.ReadOnly = true;
            this.colContactCountry.Visible = false;
            // 
            // colContactEmailAddress
            // 
            this.colContactEmailAddress.DataPropertyName = "EmailAddress";
            this.colContactEmailAddress.HeaderText = "EmailAddress";
            this.colContactEmailAddress.Name = "colContactEmailAddress";
            this.colContactEmailAddress.ReadOnly = true;
            this.colContactEmailAddress.Width = 150;
            // 
            // colContactTelephone
            // 
            this.colContactTelephone.DataPropertyName = "Telephone";
            this.colContactTelephone.HeaderText = "Telephone";
            this.colContactTelephone.Name = "colContactTelephone";
            this.colContactTelephone.ReadOnly = true;
            this.colContactTelephone.Width = 150;
            // 
            // colContactCellPhone
            // 
            this.colContactCellPhone.DataPropertyName = "CellPhone";
            this.colContactCellPhone.HeaderText = "CellPhone";
            this.colContactCellPhone.Name = "colContactCellPhone";
            this.colContactCellPhone.ReadOnly = true;
            this.colContactCellPhone.Width = 150;
            // 
            // colContactBirthday
            // 
            this.colContactBirthday.DataPropertyName = "Birthday";
            this.colContactBirthday.HeaderText = "Birthday";
            this.colContactBirthday.Name = "colContactBirthday";
            this.colContactBirthday.ReadOnly = true;
            this.colContactBirthday.Visible = false;
            // 
            // colContactCompanyName
            // 
            this.colContactCompanyName.DataPropertyName = "CompanyName";
            this.colContactCompanyName.HeaderText = "CompanyName";
            this.colContactCompanyName.Name = "colContactCompanyName";
            this.colContactCompanyName.ReadOnly = true;
            this.colContactCompanyName.Width = 200;
            // 
            // colContactIsTrusted
            // 
            this.colContactIsTrusted.DataPropertyName = "IsTrusted";
            this.colContactIsTrusted.HeaderText = "IsTrusted";
            this.colContactIsTrusted.Name = "colContactIsTrusted";
            this.colContactIsTrusted.ReadOnly = true;
            this.colContactIsTrusted.Visible = false;
            // 
            // colContactSharesDocsWithMe
            // 
            this.colContactSharesDocsWithMe.DataPropertyName = "SharesDocsWithMe";
            this.colContactSharesDocsWithMe.HeaderText = "SharesDocsWithMe";
            this.colContactSharesDocsWithMe.Name = "colContactSharesDocsWithMe";
            this.colContactSharesDocsWithMe.ReadOnly = true;
            this.colContactSharesDocsWithMe.Visible = false;
            this.colContactSharesDocsWithMe.Width = 50;
            // 
            // colContactSharingDocsWithContact
            // 
            this.colContactSharingDocsWithContact.DataPropertyName = "SharingDocsWithContact";
            this.colContactSharingDocsWithContact.HeaderText = "SharingDocsWithContact";
            this.colContactSharingDocsWithContact.Name = "colContactSharingDocsWithContact";
            this.colContactSharingDocsWithContact.ReadOnly = true;
            this.colContactSharingDocsWithContact.Visible = false;
            this.colContactSharingDocsWithContact.Width = 50;
            // 
            // colContactDocuments
            // 
            this.colContactDocuments.DataPropertyName = "Documents";
            this.colContactDocuments.HeaderText = "Documents";
            this.colContactDocuments.Name = "colContactDocuments";
            this.colContactDocuments.ReadOnly = true;
            this.colContactDocuments.Visible = false;
            // 
            // colContactFolders
            // 
            this.colContactFolders.DataPropertyName = "Folders";
            this.colContactFolders.HeaderText = "Folders";
            this.colContactFolders.Name = "colContactFolders";
            this.colContactFolders.ReadOnly = true;
            this.colContactFolders.Visible = false;
            // 
            // colContactAbout
            // 
            this.colContactAbout.DataPropertyName = "About";
            this.colContactAbout.HeaderText = "About";
            this.colContactAbout.Name = "colContactAbout";
            this.colContactAbout.ReadOnly = true;
            this.colContactAbout.Visible = false;
            // 
            // colContactRootFolderId
            // 
            this.colContactRootFolderId.DataPropertyName = "RootFolderId";
            this.colContactRootFolderId.HeaderText = "RootFolderId";
            this.colContactRootFolderId.Name = "colContactRootFolderId";
            this.colContactRootFolderId.ReadOnly = true;
            this.colContactRootFolderId.Visible = false;
            // 
            // colContactDateCreated
            // 
            this.colContactDateCreated.DataPropertyName = "DateCreated";
            this.colContactDateCreated.HeaderText = "DateCreated";
            this.colContactDateCreated.Name = "colContactDateCreated";
            this.colContactDateCreated.ReadOnly = true;
            this.colContactDateCreated.Visible = false;
            // 
            // colContactGroupCount
            // 
            this.colContactGroupCount.DataPropertyName = "GroupCount";
            this.colContactGroupCount.HeaderText = "GroupCount";
            this.colContactGroupCount.Name = "colContactGroupCount";
            this.colContactGroupCount.ReadOnly = true;
            this.colContactGroupCount.Visible = false;
            // 
            // btnAddContact
            // 
            this.btnAddContact.Location = new System.Drawing.Point(6, 298);
            this.btnAddContact.Name = "btnAddContact";
            this.btnAddContact.Size = new System.Drawing.Size(175, 23);
            this.btnAddContact.TabIndex = 19;
            this.btnAddContact.Text = "btnAddContact";
            this.btnAddContact.UseVisualStyleBackColor = true;
            this.btnAddContact.Click += new System.EventHandler(this.btnAddContact_Click);
            // 
            // txtContactSearch
            // 
            this.txtContactSearch.Location = new System.Drawing.Point(6, 29);
            this.txtContactSearch.Name = "txtContactSearch";
            this.txtContactSearch.Size = new System.Drawing.Size(155, 20);
            this.txtContactSearch.TabIndex = 13;
            this.txtContactSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContactSearch_KeyPress);
            // 
            // tPGroups
            // 
            this.tPGroups.Controls.Add(this.btnRenameGroup);
            this.tPGroups.Controls.Add(this.btnAddGroup);
            this.tPGroups.Controls.Add(this.btnRemoveGroup);
            this.tPGroups.Controls.Add(this.cmbGroupList);
            this.tPGroups.Controls.Add(this.btnRemoveMember);
            this.tPGroups.Controls.Add(this.lblGroupSelection);
            this.tPGroups.Controls.Add(this.dGVGroups);
            this.tPGroups.Controls.Add(this.btnAddMember);
            this.tPGroups.Location = new System.Drawing.Point(4, 22);
            this.tPGroups.Name = "tPGroups";
            this.tPGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tPGroups.Size = new System.Drawing.Size(557, 357);
            this.tPGroups.TabIndex = 1;
            this.tPGroups.Text = "tPGroups";
            this.tPGroups.UseVisualStyleBackColor = true;
            // 
            // btnRenameGroup
            // 
            this.btnRenameGroup.Location = new System.Drawing.Point(326, 26);
            this.btnRenameGroup.Name = "btnRenameGroup";
            this.btnRenameGroup.Size = new System.Drawing.Size(110, 23);
            this.btnRenameGroup.TabIndex = 35;
            this.btnRenameGroup.Text = "btnRenameGroup";
            this.btnRenameGroup.UseVisualStyleBackColor = true;
            this.btnRenameGroup.Click += new System.EventHandler(this.btnRenameGroup_Click);
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Location = new System.Drawing.Point(210, 26);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(110, 23);
            this.btnAddGroup.TabIndex = 34;
            this.btnAddGroup.Text = "btnAddGroup";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnRemoveGroup
            // 
            this.btnRemoveGroup.Location = new System.Drawing.Point(442, 26);
            this.btnRemoveGroup.Name = "btnRemoveGroup";
            this.btnRemoveGroup.Size = new System.Drawing.Size(110, 23);
            this.btnRemoveGroup.TabIndex = 33;
            this.btnRemoveGroup.Text = "btnRemoveGroup";
            this.btnRemoveGroup.UseVisualStyleBackColor = true;
            this.btnRemoveGroup.Click += new System.EventHandler(this.btnRemoveGroup_Click);
            // 
            // cmbGroupList
            // 
            this.cmbGroupList.FormattingEnabled = true;
            this.cmbGroupList.Location = new System.Drawing.Point(6, 26);
            this.cmbGroupList.Name = "cmbGroupList";
            this.cmbGroupList.Size = new System.Drawing.Size(198, 21);
            this.cmbGroupList.TabIndex = 32;
            this.cmbGroupList.SelectedIndexChanged += new System.EventHandler(this.cmbGroupList_SelectedIndexChanged);
            // 
            // btnRemoveMember
            // 
            this.btnRemoveMember.Location = new System.Drawing.Point(188, 328);
            this.btnRemoveMember.Name = "btnRemoveMember";
            this.btnRemoveMember.Size = new System.Drawing.Size(175, 23);
            this.btnRemoveMember.TabIndex = 31;
            this.btnRemoveMember.Text = "btnRemoveMember";
            this.btnRemoveMember.UseVisualStyleBackColor = true;
            this.btnRemoveMember.Click += new System.EventHandler(this.btnRemoveMember_Click);
            // 
            // lblGroupSelection
            // 
            this.lblGroupSelection.AutoSize = true;
            this.lblGroupSelection.Location = new System.Drawing.Point(4, 10);
            this.lblGroupSelection.Name = "lblGroupSelection";
            this.lblGroupSelection.Size = new System.Drawing.Size(90, 13);
            this.lblGroupSelection.TabIndex = 29;
            this.lblGroupSelection.Text = "lblGroupSelection";
            // 
            // dGVGroups
            // 
            this.dGVGroups.AllowUserToAddRows = false;
            this.dGVGroups.AllowUserToDeleteRows = false;
            this.dGVGroups.AllowUserToOrderColumns = true;
            this.dGVGroups.AllowUserToResizeRows = false;
            this.dGVGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupSID,
            this.colGroupUserName,
            this.colGroupFirstName,
            this.colGroupLastName,
            this.colGroupAddress,
            this.colGroupProvince,
            this.colGroupZipCode,
            this.colGroupCity,
            this.colGroupCountry,
            this.colGroupEmailAddress,
            this.colGroupTelephone,
            this.colGroupCellPhone,
            this.colGroupBirthday,
            this.colGroupCompanyName,
            this.colGroupIsTrusted,
            this.colGroupSharesDocsWithMe,
            this.colGroupSharingDocsWithContact,
            this.colGroupDocuments,
            this.Folders,
            this.colGroupAbout,
            this.colGroupRootFolderId,
            this.colGroupDateCreated,
            this.colGroupGroupCount});
            this.dGVGroups.Location = new System.Drawing.Point(7, 52);
            this.dGVGroups.MultiSelect = false;
            this.dGVGroups.Name = "dGVGroups";
            this.dGVGroups.ReadOnly = true;
            this.dGVGroups.RowHeadersVisible = false;
            this.dGVGroups.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dGVGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVGroups.Size = new System.Drawing.Size(545, 270);
            this.dGVGroups.TabIndex = 28;
            this.dGVGroups.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dGVGroups_CellFormatting);
            // 
            // colGroupSID
            // 
            this.colGroupSID.DataPropertyName = "SID";
            this.colGroupSID.HeaderText = "SID";
            this.colGroupSID.Name = "colGroupSID";
            this.colGroupSID.ReadOnly = true;
            this.colGroupSID.Visible = false;
            // 
            // colGroupUserName
            // 
            this.colGroupUserName.DataPropertyName = "UserName";
            this.colGroupUserName.HeaderText = "UserName";
            this.colGroupUserName.Name = "colGroupUserName";
            this.colGroupUserName.ReadOnly = true;
            // 
            // colGroupFirstName
            // 
            this.colGroupFirstName.DataPropertyName = "FirstName";
            this.colGroupFirstName.HeaderText = "FirstName";
            this.colGroupFirstName.Name = "colGroupFirstName";
            this.colGroupFirstName.ReadOnly = true;
            // 
            // colGroupLastName
            // 
            this.colGroupLastName.DataPropertyName = "LastName";
            this.colGroupLastName.HeaderText = "LastName";
            this.colGroupLastName.Name = "colGroupLastName";
            this.colGroupLastName.ReadOnly = true;
            // 
            // colGroupAddress
            // 
            this.colGroupAddress.DataPropertyName = "Address";
            this.colGroupAddress.HeaderText = "Address";
            this.colGroupAddress.Name = "colGroupAddress";
            this.colGroupAddress.ReadOnly = true;
            this.colGroupAddress.Width = 200;
            // 
            // colGroupProvince
            // 
            this.colGroupProvince.DataPropertyName = "Province";
            this.colGroupProvince.HeaderText = "Province";
            this.colGroupProvince.Name = "colGroupProvince";
            this.colGroupProvince.ReadOnly = true;
            this.colGroupProvince.Visible = false;
            // 
            // colGroupZipCode
            // 
            this.colGroupZipCode.DataPropertyName = "ZipCode";
            this.colGroupZipCode.HeaderText = "ZipCode";
            this.colGroupZipCode.Name = "colGroupZipCode";
            this.colGroupZipCode.ReadOnly = true;
            // 
            // colGroupCity
            // 
            this.colGroupCity.DataPropertyName = "City";
            this.colGroupCity.HeaderText = "City";
            this.colGroupCity.Name = "colGroupCity";
            this.colGroupCity.ReadOnly = true;
            // 
            // colGroupCountry
            // 
            this.colGroupCountry.DataPropertyName = "Country";
            this.colGroupCountry.HeaderText = "Country";
            this.colGroupCountry.Name = "colGroupCountry";
            this.colGroupCountry.ReadOnly = true;
            this.colGroupCountry.Visible = false;
            // 
            // colGroupEmailAddress
            // 
            this.colGroupEmailAddress.DataPropertyName = "EmailAddress";
            this.colGroupEmailAddress.HeaderText = "EmailAddress";
            this.colGroupEmailAddress.Name = "colGroupEmailAddress";
            this.colGroupEmailAddress.ReadOnly = true;
            this.colGroupEmailAddress.Width = 150;
            // 
            // colGroupTelephone
            // 
            this.colGroupTelephone.DataPropertyName = "Telephone";
            this.colGroupTelephone.HeaderText = "Telephone";
            this.colGroupTelephone.Name = "colGroupTelephone";
            this.colGroupTelephone.ReadOnly = true;
            this.colGroupTelephone.Width = 150;
            // 
            // colGroupCellPhone
            // 
            this.colGroupCellPhone.DataPropertyName = "CellPhone";
            this.colGroupCellPhone.HeaderText = "CellPhone";
            this.colGroupCellPhone.Name = "colGroupCellPhone";
            this.colGroupCellPhone.ReadOnly = true;
            this.colGroupCellPhone.Width = 150;
            // 
            // colGroupBirthday
            // 
            this.colGroupBirthday.DataPropertyName = "Birthday";
            this.colGroupBirthday.HeaderText = "Birthday";
            this.colGroupBirthday.Name = "colGroupBirthday";
            this.colGroupBirthday.ReadOnly = true;
            this.colGroupBirthday.Visible = false;
            // 
            // colGroupCompanyName
            // 
            this.colGroupCompanyName.DataPropertyName = "CompanyName";
            this.colGroupCompanyName.HeaderText = "CompanyName";
            this.colGroupCompanyName.Name = "colGroupCompanyName";
            this.colGroupCompanyName.ReadOnly = true;
            this.colGroupCompanyName.Width = 200;
            // 
            // colGroupIsTrusted
            // 
            this.colGroupIsTrusted.DataPropertyName = "IsTrusted";
            this.colGroupIsTrusted.HeaderText = "IsTrusted";
            this.colGroupIsTrusted.Name = "colGroupIsTrusted";
            this.colGroupIsTrusted.ReadOnly = true;
            this.colGroupIsTrusted.Visible = false;
            // 
            // colGroupSharesDocsWithMe
            // 
            this.colGroupSharesDocsWithMe.DataPropertyName = "SharesDocsWithMe";
            this.colGroupSharesDocsWithMe.HeaderText = "SharesDocsWithMe";
            this.colGroupSharesDocsWithMe.Name = "colGroupSharesDocsWithMe";
            this.colGroupSharesDocsWithMe.ReadOnly = true;
            this.colGroupSharesDocsWithMe.Visible = false;
            this.colGroupSharesDocsWithMe.Width = 50;
            // 
            // colGroupSharingDocsWithContact
            // 
            this.colGroupSharingDocsWithContact.DataPropertyName = "SharingDocsWithContact";
            this.colGroupSharingDocsWithContact.HeaderText = "SharingDocsWithContact";
            this.colGroupSharingDocsWithContact.Name = "colGroupSharingDocsWithContact";
            this.colGroupSharingDocsWithContact.ReadOnly = true;
            this.colGroupSharingDocsWithContact.Visible = false;
            this.colGroupSharingDocsWithContact.Width = 50;
            // 
            // colGroupDocuments
            // 
            this.colGroupDocuments.DataPropertyName = "Documents";
            this.colGroupDocuments.HeaderText = "Documents";
            this.colGroupDocuments.Name = "colGroupDocuments";
            this.colGroupDocuments.ReadOnly = true;
            this.colGroupDocuments.Visible = false;
            // 
            // Folders
            // 
            this.Folders.DataPropertyName = "Folders";
            this.Folders.HeaderText = "Folders";
            this.Folders.Name = "Folders";
            this.Folders.ReadOnly = true;
            this.Folders.Visible = false;
            // 
            // colGroupAbout
            // 
            this.colGroupAbout.DataPropertyName = "About";
            this.colGroupAbout.HeaderText = "About";
            this.colGroupAbout.Name = "colGroupAbout";
            this.colGroupAbout.ReadOnly = true;
            this.colGroupAbout.Visible = false;
            // 
            // colGroupRootFolderId
            // 
            this.colGroupRootFolderId.DataPropertyName = "RootFolderId";
            this.colGroupRootFolderId.HeaderText = "RootFolderId";
            this.colGroupRootFolderId.Name = "colGroupRootFolderId";
            this.colGroupRootFolderId.ReadOnly = true;
            this.colGroupRootFolderId.Visible = false;
            // 
            // colGroupDateCreated
            // 
            this.colGroupDateCreated.DataPropertyName = "DateCreated";
            this.colGroupDateCreated.HeaderText = "DateCreated";
            this.colGroupDateCreated.Name = "colGroupDateCreated";
            this.colGroupDateCreated.ReadOnly = true;
            this.colGroupDateCreated.Visible = false;
            // 
            // colGroupGroupCount
            // 
            this.colGroupGroupCount.DataPropertyName = "GroupCount";
            this.colGroupGroupCount.HeaderText = "GroupCount";
            this.colGroupGroupCount.Name = "colGroupGroupCount";
            this.colGroupGroupCount.ReadOnly = true;
            this.colGroupGroupCount.Visible = false;
            // 
            // btnAddMember
            // 
            this.btnAddMember.Location = new System.Drawing.Point(7, 328);
            this.btnAddMember.Name = "btnAddMember";
            this.btnAddMember.Size = new System.Drawing.Size(175, 23);
            this.btnAddMember.TabIndex = 27;
            this.btnAddMember.Text = "btnAddMember";
            this.btnAddMember.UseVisualStyleBackColor = true;
            this.btnAddMember.Click += new System.EventHandler(this.btnAddMember_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(494, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFormFooter
            // 
            this.panelFormFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormFooter.Controls.Add(this.btnClose);
            this.panelFormFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFormFooter.Location = new System.Drawing.Point(0, 430);
            this.panelFormFooter.Name = "panelFromFooter";
            this.panelFormFooter.Size = new System.Drawing.Size(575, 30);
            this.panelFormFooter.TabIndex = 18;
            // 
            // panelFormHeader
            // 
            this.panelFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFormHeader.Location = new System.Drawing.Point(0, 0);
            this.panelFormHeader.Name = "panelFormHeader";
            this.panelFormHeader.Size = new System.Drawing.Size(575, 30);
            this.panelFormHeader.TabIndex = 19;
            this.panelFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmContactManager_MouseDown);
            this.panelFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmContactManager_MouseMove);
            // 
            // lblFormHeader
            // 
            this.lblFormHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(84)))), ((int)(((byte)(91)))));
            this.lblFormHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFormHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormHeader.ForeColor = System.Drawing.Color.White;
            this.lblFormHeader.Location = new System.Drawing.Point(0, 0);
            this.lblFormHeader.Name = "lblFormHeader";
            this.lblFormHeader.Size = new System.Drawing.Size(575, 30);
            this.lblFormHeader.TabIndex = 0;
            this.lblFormHeader.Text = "lblFormHeader";
            this.lblFormHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFormHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmContactManager_MouseDown);
            this.lblFormHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmContactManager_MouseMove);
            // 
            // FrmContactManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(61)))), ((int)(((byte)(64)))));
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(575, 460);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmContactManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmContactManager";
            this.Activated += new System.EventHandler(this.FrmContactManager_Activated);
            this.Load += new System.EventHandler(this.FrmContactManager_Load);
            this.Shown += new System.EventHandler(this.FrmContactManager_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmContactManager_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmContactManager_MouseMove);
            this.panelMain.ResumeLayout(false);
            this.tabContactManagement.ResumeLayout(false);
            this.tPContacts.ResumeLayout(false);
            this.tPContacts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVContacts)).EndInit();
            this.tPGroups.ResumeLayout(false);
            this.tPGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVGroups)).EndInit();
            this.panelFormFooter.ResumeLayout(false);
            this.panelFormHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabContactManagement;
        private System.Windows.Forms.TabPage tPContacts;
        private System.Windows.Forms.TextBox txtContactSearch;
        private System.Windows.Forms.TabPage tPGroups;
        private System.Windows.Forms.Button btnAddContact;
        private System.Windows.Forms.Label lblContactSearch;
        private System.Windows.Forms.DataGridView dGVContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactProvince;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactZipCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactEmailAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactTelephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactCellPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactBirthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactCompanyName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colContactIsTrusted;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colContactSharesDocsWithMe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colContactSharingDocsWithContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactDocuments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactFolders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactAbout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactRootFolderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactDateCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactGroupCount;
        private System.Windows.Forms.Button btnContactSearch;
        private System.Windows.Forms.Button btnRemoveContact;
        private System.Windows.Forms.Button btnShowContactRequestPending;
        private System.Windows.Forms.Button btnShowContactRequests;
        private System.Windows.Forms.ComboBox cmbGroupList;
        private System.Windows.Forms.Button btnRemoveMember;
        private System.Windows.Forms.Label lblGroupSelection;
        private System.Windows.Forms.DataGridView dGVGroups;
        private System.Windows.Forms.Button btnAddMember;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnRemoveGroup;
        private System.Windows.Forms.Button btnRenameGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupFirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupLastName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupProvince;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupZipCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupEmailAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupTelephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupCellPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupBirthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupCompanyName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colGroupIsTrusted;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colGroupSharesDocsWithMe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colGroupSharingDocsWithContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupDocuments;
        private System.Windows.Forms.DataGridViewTextBoxColumn Folders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupAbout;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupRootFolderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupDateCreated;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupGroupCount;
        private System.Windows.Forms.Button btnDocumentsShares;
        private System.Windows.Forms.Panel panelFormFooter;
        private System.Windows.Forms.Panel panelFormHeader;
        private System.Windows.Forms.Label lblFormHeader;
    }
}
