using System.Drawing;
using System.Windows.Forms;

namespace TALMEVEL.GUI.Upload.Wizard
{
    partial class FrmUploadWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.panelFormHeader = new Panel { Dock = DockStyle.Top, Height = 30 };
            this.lblFormHeader = new Label { Name = "lblFormHeader", Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold) };
            this.panelFormFooter = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            this.btnUpload = new Button { Name = "btnUpload", Location = new Point(420, 3), Size = new Size(85, 23), UseVisualStyleBackColor = true };
            this.btnClose = new Button { Name = "btnClose", Location = new Point(510, 3), Size = new Size(85, 23), UseVisualStyleBackColor = true };
            this.tabWizard = new TabControl { Name = "tabWizard", Dock = DockStyle.Fill };
            this.tPFiles = new TabPage { Name = "tPFiles", BackColor = Color.White };
            this.tPFolder = new TabPage { Name = "tPFolder", BackColor = Color.White };
            this.tPAttributes = new TabPage { Name = "tPAttributes", BackColor = Color.White };
            this.tPSharing = new TabPage { Name = "tPSharing", BackColor = Color.White };
            this.tPMessage = new TabPage { Name = "tPMessage", BackColor = Color.White };
            // tPFiles
            this.lblFileList = new Label { Name = "lblFileList", AutoSize = true, Location = new Point(8, 8) };
            this.tSMIRename = new ToolStripMenuItem { Name = "tSMIRename" };
            this.tSMIDelete = new ToolStripMenuItem { Name = "tSMIDelete" };
            this.cMSFiles = new ContextMenuStrip(this.components) { Name = "cMSFiles" };
            this.cMSFiles.Items.AddRange(new ToolStripItem[] { this.tSMIRename, this.tSMIDelete });
            this.colName = new DataGridViewTextBoxColumn { Name = "colName", DataPropertyName = "displayName", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.dGVFiles = new DataGridView { Name = "dGVFiles", AutoGenerateColumns = false, Location = new Point(8, 28), Size = new Size(570, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, MultiSelect = false, ContextMenuStrip = this.cMSFiles };
            this.dGVFiles.Columns.Add(this.colName);
            this.btnAddFiles = new Button { Name = "btnAddFiles", Location = new Point(8, 336), Size = new Size(130, 23), UseVisualStyleBackColor = true };
            this.chkBoxSourceFileDelete = new CheckBox { Name = "chkBoxSourceFileDelete", AutoSize = true, Location = new Point(150, 340) };
            this.tPFiles.Controls.AddRange(new Control[] { this.lblFileList, this.dGVFiles, this.btnAddFiles, this.chkBoxSourceFileDelete });
            // tPFolder
            this.lblFolderList = new Label { Name = "lblFolderList", AutoSize = true, Location = new Point(8, 8) };
            this.tVFolder = new TreeView { Name = "tVFolder", Location = new Point(8, 28), Size = new Size(570, 300), HideSelection = false };
            this.btnCreateFolder = new Button { Name = "btnCreateFolder", Location = new Point(8, 336), Size = new Size(160, 23), UseVisualStyleBackColor = true };
            this.tPFolder.Controls.AddRange(new Control[] { this.lblFolderList, this.tVFolder, this.btnCreateFolder });
            // tPAttributes
            this.lblDocTypes = new Label { Name = "lblDocTypes", AutoSize = true, Location = new Point(8, 8) };
            this.cmbDocTypes = new ComboBox { Name = "cmbDocTypes", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 28), Size = new Size(300, 21) };
            this.lblDocTypeAttributes = new Label { Name = "lblDocTypeAttributes", AutoSize = true, Location = new Point(8, 60) };
            this.lblClearDocAttribList = new LinkLabel { Name = "lblClearDocAttribList", AutoSize = true, Location = new Point(480, 60) };
            this.colAttrName = new DataGridViewTextBoxColumn { Name = "colAttrName", DataPropertyName = "Name", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.colValue = new DataGridViewTextBoxColumn { Name = "colValue", DataPropertyName = "Value", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.dGVAttributes = new DataGridView { Name = "dGVAttributes", AutoGenerateColumns = false, Location = new Point(8, 80), Size = new Size(570, 180), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.dGVAttributes.Columns.AddRange(new DataGridViewColumn[] { this.colAttrName, this.colValue });
            this.lblDescription = new Label { Name = "lblDescription", AutoSize = true, Location = new Point(8, 268) };
            this.txtDescription = new TextBox { Name = "txtDescription", Multiline = true, Location = new Point(8, 288), Size = new Size(570, 70) };
            this.tPAttributes.Controls.AddRange(new Control[] { this.lblDocTypes, this.cmbDocTypes, this.lblDocTypeAttributes, this.lblClearDocAttribList, this.dGVAttributes, this.lblDescription, this.txtDescription });
            // tPSharing
            this.lblContacts = new Label { Name = "lblContacts", AutoSize = true, Location = new Point(8, 8) };
            this.cmbContacts = new ComboBox { Name = "cmbContacts", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 28), Size = new Size(200, 21) };
            this.btnContactAdd = new Button { Name = "btnContactAdd", Location = new Point(214, 27), Size = new Size(75, 23), UseVisualStyleBackColor = true };
            this.lblGroups = new Label { Name = "lblGroups", AutoSize = true, Location = new Point(298, 8) };
            this.cmbGroups = new ComboBox { Name = "cmbGroups", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(298, 28), Size = new Size(200, 21) };
            this.btnGroupAdd = new Button { Name = "btnGroupAdd", Location = new Point(504, 27), Size = new Size(75, 23), UseVisualStyleBackColor = true };
            this.lblDocAcl = new Label { Name = "lblDocAcl", AutoSize = true, Location = new Point(8, 62) };
            this.lblClearUserAclList = new LinkLabel { Name = "lblClearUserAclList", AutoSize = true, Location = new Point(480, 62) };
            this.colAclUsername = new DataGridViewTextBoxColumn { Name = "colAclUsername", DataPropertyName = "username", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.colAclIdentifier = new DataGridViewImageColumn { Name = "colAclIdentifier", DataPropertyName = "imgIdentifier", ImageLayout = DataGridViewImageCellLayout.Zoom, Width = 35 };
            this.colAclSID = new DataGridViewTextBoxColumn { Name = "colAclSID", DataPropertyName = "SID", Visible = false };
            this.colAclRead = new DataGridViewCheckBoxColumn { Name = "colAclRead", DataPropertyName = "read", Width = 60 };
            this.colAclWrite = new DataGridViewCheckBoxColumn { Name = "colAclWrite", DataPropertyName = "write", Width = 60 };
            this.dGVAcl = new DataGridView { Name = "dGVAcl", AutoGenerateColumns = false, Location = new Point(8, 82), Size = new Size(570, 240), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            this.dGVAcl.Columns.AddRange(new DataGridViewColumn[] { this.colAclUsername, this.colAclIdentifier, this.colAclSID, this.colAclRead, this.colAclWrite });
            this.chkBoxPublish = new CheckBox { Name = "chkBoxPublish", AutoSize = true, Location = new Point(8, 332) };
            this.tPSharing.Controls.AddRange(new Control[] { this.lblContacts, this.cmbContacts, this.btnContactAdd, this.lblGroups, this.cmbGroups, this.btnGroupAdd, this.lblDocAcl, this.lblClearUserAclList, this.dGVAcl, this.chkBoxPublish });
            // tPMessage
            this.txtMessage = new TextBox { Name = "txtMessage", Multiline = true, Dock = DockStyle.Fill };
            this.tPMessage.Controls.Add(this.txtMessage);
            this.tabWizard.TabPages.AddRange(new TabPage[] { this.tPFiles, this.tPFolder, this.tPAttributes, this.tPSharing, this.tPMessage });
            this.panelFormHeader.Controls.Add(this.lblFormHeader);
            this.panelFormFooter.Controls.AddRange(new Control[] { this.btnUpload, this.btnClose });
            // events
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            this.tSMIRename.Click += new System.EventHandler(this.tSMIRename_Click);
            this.tSMIDelete.Click += new System.EventHandler(this.tSMIDelete_Click);
            this.tVFolder.AfterSelect += new TreeViewEventHandler(this.tVFolder_AfterSelect);
            this.btnCreateFolder.Click += new System.EventHandler(this.btnCreateFolder_Click);
            this.cmbDocTypes.SelectedIndexChanged += new System.EventHandler(this.cmbDocTypes_SelectedIndexChanged);
            this.lblClearDocAttribList.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblClearDocAttribList_LinkClicked);
            this.btnContactAdd.Click += new System.EventHandler(this.btnContactAdd_Click);
            this.btnGroupAdd.Click += new System.EventHandler(this.btnGroupAdd_Click);
            this.lblClearUserAclList.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblClearUserAclList_LinkClicked);
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.lblFormHeader.MouseDown += new MouseEventHandler(this.FrmUploadWizard_MouseDown);
            this.lblFormHeader.MouseMove += new MouseEventHandler(this.FrmUploadWizard_MouseMove);
            this.Load += new System.EventHandler(this.FrmUploadWizard_Load);
            // FrmUploadWizard
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 460);
            this.Controls.Add(this.tabWizard);
            this.Controls.Add(this.panelFormFooter);
            this.Controls.Add(this.panelFormHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.CancelButton = this.btnClose;
            this.Name = "FrmUploadWizard";
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion

        private Panel panelFormHeader;
        private Label lblFormHeader;
        private Panel panelFormFooter;
        private Button btnUpload;
        private Button btnClose;
        private TabControl tabWizard;
        private TabPage tPFiles;
        private TabPage tPFolder;
        private TabPage tPAttributes;
        private TabPage tPSharing;
        private TabPage tPMessage;
        private Label lblFileList;
        private DataGridView dGVFiles;
        private DataGridViewTextBoxColumn colName;
        private ContextMenuStrip cMSFiles;
        private ToolStripMenuItem tSMIRename;
        private ToolStripMenuItem tSMIDelete;
        private Button btnAddFiles;
        private CheckBox chkBoxSourceFileDelete;
        private Label lblFolderList;
        private TreeView tVFolder;
        private Button btnCreateFolder;
        private Label lblDocTypes;
        private ComboBox cmbDocTypes;
        private Label lblDocTypeAttributes;
        private LinkLabel lblClearDocAttribList;
        private DataGridView dGVAttributes;
        private DataGridViewTextBoxColumn colAttrName;
        private DataGridViewTextBoxColumn colValue;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblContacts;
        private ComboBox cmbContacts;
        private Button btnContactAdd;
        private Label lblGroups;
        private ComboBox cmbGroups;
        private Button btnGroupAdd;
        private Label lblDocAcl;
        private LinkLabel lblClearUserAclList;
        private DataGridView dGVAcl;
        private DataGridViewTextBoxColumn colAclUsername;
        private DataGridViewImageColumn colAclIdentifier;
        private DataGridViewTextBoxColumn colAclSID;
        private DataGridViewCheckBoxColumn colAclRead;
        private DataGridViewCheckBoxColumn colAclWrite;
        private CheckBox chkBoxPublish;
        private TextBox txtMessage;
    }
}
