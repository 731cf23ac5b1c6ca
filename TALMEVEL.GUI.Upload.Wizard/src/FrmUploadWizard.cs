using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.Upload.Wizard
{
    /// <summary>
    /// The upload wizard: files, target folder (a new one can be created here), document type with
    /// attributes and description, shares, message. The upload itself runs in FrmUploadProgress.
    /// </summary>
    public partial class FrmUploadWizard : Form
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Point mousePosition;
        private TALMEVEL.Worker.Main.IclsMain _foxWorkerMain;
        private CAPI.IclsMain _foxApi;
        private bool _sendFileMode;
        private List<UploadItem> _uploadItems = new List<UploadItem>();
        private List<FxFolder> _folders = new List<FxFolder>();
        private List<FxDocumentAttribute> _attributes = new List<FxDocumentAttribute>();
        private List<ACL> _aclList = new List<ACL>();

        public FrmUploadWizard(TALMEVEL.Worker.Main.IclsMain foxWorkerMain, List<string> files, bool sendFileMode)
        {
            InitializeComponent();
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = lblFormHeader.BackColor;
            panelFormFooter.BackColor = lblFormHeader.BackColor;
            BackColor = lblFormHeader.BackColor;
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _foxWorkerMain = foxWorkerMain;
            _foxApi = foxWorkerMain.FoxApi;
            _sendFileMode = sendFileMode;
            addFiles(files);
        }

        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardText");
            lblFormHeader.Text = Text;
            tPFiles.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTPFiles");
            tPFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTPFolder");
            tPAttributes.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTPAttributes");
            tPSharing.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTPSharing");
            tPMessage.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTPMessage");
            lblFileList.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblFileList");
            btnAddFiles.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardBtnAddFiles");
            chkBoxSourceFileDelete.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardChkBoxSourceFileDelete");
            tSMIRename.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTSMIRename");
            tSMIDelete.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTSMIDelete");
            lblFolderList.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblFolderList");
            btnCreateFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardBtnCreateFolder");
            lblDocTypes.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblDocTypes");
            lblDocTypeAttributes.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblDocTypeAttributes");
            lblClearDocAttribList.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblClearDocAttribList");
            lblDescription.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblDescription");
            lblContacts.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblContacts");
            lblGroups.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblGroups");
            btnContactAdd.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardBtnContactAdd");
            btnGroupAdd.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardBtnGroupAdd");
            lblDocAcl.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblDocAcl");
            lblClearUserAclList.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardLblClearUserAclList");
            chkBoxPublish.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardChkBoxPublish");
            colName.HeaderText = colAttrName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardColName");
            colValue.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardColValue");
            colAclUsername.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardColAclUsername");
            colAclIdentifier.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardColAclIdentifier");
            colAclRead.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardColAclRead");
            colAclWrite.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardColAclWrite");
            btnUpload.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardBtnUpload");
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardBtnClose");
        }

        private void FrmUploadWizard_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            cmbDocTypes.DisplayMember = "Name";
            cmbDocTypes.ValueMember = "Id";
            cmbDocTypes.DataSource = _foxApi.DocType.ListAllDocsTypeIds().Items.OrderBy(xx => xx.Name).ToList();

            var fxListContacts = _foxApi.Contact.ListContacts("").Items;
            foreach (var itm in fxListContacts)
                itm.UserName = string.Format("{0}, {1} ({2})", itm.LastName, itm.FirstName, itm.UserName);
            cmbContacts.DisplayMember = "UserName";
            cmbContacts.ValueMember = "SID";
            cmbContacts.DataSource = fxListContacts.OrderBy(xx => xx.UserName).ToList();

            // Groups need the group feature, as in FrmCreateFXFolder.
            if (_foxApi.User.GetFeatureInfo(false).FxFeatures.Count(xx => xx.Id == new Guid("A3B54AE4-6E04-48B2-98E3-D13F9F438605")) == 1)
            {
                cmbGroups.DisplayMember = "Name";
                cmbGroups.ValueMember = "SID";
                cmbGroups.DataSource = _foxApi.Contact.ListGroups("").Items.OrderBy(xx => xx.Name).ToList();
            }
            else
                lblGroups.Visible = cmbGroups.Visible = btnGroupAdd.Visible = false;

            loadFolderTree(Guid.Empty);
        }

        #region Files
        private void addFiles(IEnumerable<string> files)
        {
            foreach (string file in files.Where(File.Exists))
            {
                FileInfo fi = new FileInfo(file);
                if (_uploadItems.All(xx => xx.originalFileInfo.FullName != fi.FullName))
                    _uploadItems.Add(new UploadItem { fileInfo = fi, originalFileInfo = fi, displayName = fi.Name });
            }
            bindFiles();
        }

        private void bindFiles()
        {
            dGVFiles.DataSource = null;
            dGVFiles.DataSource = _uploadItems.ToList();
        }

        private void btnAddFiles_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Multiselect = true, Title = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardOpenDilaogTitle") })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    addFiles(dlg.FileNames);
            }
        }

        private void tSMIRename_Click(object sender, EventArgs e)
        {
            // The display name is edited in the grid; it becomes the document's name.
            if (dGVFiles.CurrentRow != null)
            {
                dGVFiles.CurrentCell = dGVFiles.CurrentRow.Cells["colName"];
                dGVFiles.BeginEdit(true);
            }
        }

        private void tSMIDelete_Click(object sender, EventArgs e)
        {
            if (dGVFiles.CurrentRow != null)
            {
                _uploadItems.Remove((UploadItem)dGVFiles.CurrentRow.DataBoundItem);
                bindFiles();
            }
        }
        #endregion

        #region Folder
        /// <summary>
        /// The cloud folders under the root node, the favourites under their own node.
        /// </summary>
        private void loadFolderTree(Guid selectFolderId)
        {
            tVFolder.Nodes.Clear();
            FxFolder root = _foxApi.GetRootFolder();
            _folders = _foxApi.GetFolderTree("").Items.Where(xx => xx.Id != root.Id).ToList();
            var nodes = _folders.ToDictionary(xx => xx.Id, xx => new TreeNode(xx.Name) { Tag = xx.Id });
            nodes[root.Id] = tVFolder.Nodes.Add(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTVFolderDalsavelNode"));
            nodes[root.Id].Tag = root.Id;
            foreach (FxFolder fol in _folders.OrderBy(xx => xx.Name))
                (nodes.ContainsKey(fol.ParentFolderId) ? nodes[fol.ParentFolderId].Nodes : tVFolder.Nodes).Add(nodes[fol.Id]);
            _folders.Add(root);
            TreeNode favNode = tVFolder.Nodes.Add(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardTVFolderFavoriteNode"));
            foreach (var fav in _foxApi.ListFavourite().Items.OrderBy(xx => xx.Name))
                favNode.Nodes.Add(new TreeNode(fav.Name) { Tag = fav.Id });
            tVFolder.ExpandAll();
            tVFolder.SelectedNode = nodes.ContainsKey(selectFolderId) ? nodes[selectFolderId] : tVFolder.Nodes[0];
        }

        private Guid selectedFolderId()
        {
            return tVFolder.SelectedNode?.Tag is Guid id ? id : Guid.Empty;
        }

        private void tVFolder_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The folder's default document type is preselected.
            FxFolder fol = _folders.FirstOrDefault(xx => xx.Id == selectedFolderId());
            if (fol != null && fol.DefaultDocTypeId != Guid.Empty)
                cmbDocTypes.SelectedValue = fol.DefaultDocTypeId;
        }

        private void btnCreateFolder_Click(object sender, EventArgs e)
        {
            Guid parentId = selectedFolderId();
            if (parentId == Guid.Empty)
                parentId = _foxApi.GetRootFolder().Id;
            using (FrmCreateFXFolder frm = new FrmCreateFXFolder(parentId, _foxApi))
            {
                frm.ShowDialog();
                if (frm.NewFxFolderId != Guid.Empty)
                    loadFolderTree(frm.NewFxFolderId);
            }
        }
        #endregion

        #region Attributes and sharing
        private void cmbDocTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            var docType = cmbDocTypes.SelectedItem as FxListDocumentTypesResult.Item;
            _attributes = (docType?.Attributes ?? new List<FxDocTypeAttribute>()).Select(xx => new FxDocumentAttribute { Id = xx.Id, Name = xx.Name, DataType = xx.DataType, Length = xx.Length, Rows = xx.Rows }).ToList();
            dGVAttributes.DataSource = _attributes;
        }

        private void lblClearDocAttribList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _attributes.ForEach(xx => xx.Value = null);
            dGVAttributes.Refresh();
        }

        private void btnContactAdd_Click(object sender, EventArgs e)
        {
            addAcl(cmbContacts, Properties.Resources.uEA04_avatar_16x16);
        }

        private void btnGroupAdd_Click(object sender, EventArgs e)
        {
            addAcl(cmbGroups, Properties.Resources.uEA6A_usergroup_16x16);
        }

        /// <summary>
        /// A contact or group is added once, with read rights; the grid shows the list by name.
        /// </summary>
        private void addAcl(ComboBox cmb, Image imgIdentifier)
        {
            if (cmb.SelectedItem == null)
                return;
            string sid = cmb.SelectedValue.ToString();
            if (_aclList.All(xx => xx.SID != sid))
                _aclList.Add(new ACL { SID = sid, username = cmb.Text, imgIdentifier = imgIdentifier, read = true });
            dGVAcl.DataSource = _aclList.OrderBy(xx => xx.username).ToList();
        }

        private void lblClearUserAclList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _aclList.Clear();
            dGVAcl.DataSource = new List<ACL>();
        }
        #endregion

        private void showMessage(string key)
        {
            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString(key), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            dGVFiles.EndEdit();
            Guid folderId = selectedFolderId();
            if (_uploadItems.Count == 0)
            {
                tabWizard.SelectedTab = tPFiles;
                showMessage("DALSAVELGuiUploadWizardMsgDlg008Text");
                return;
            }
            if (folderId == Guid.Empty)
            {
                tabWizard.SelectedTab = tPFolder;
                showMessage("DALSAVELGuiUploadWizardMsgDlg002Text");
                return;
            }
            // The display name becomes the file name in the cloud and in the sync folder.
            if (_uploadItems.Any(xx => string.IsNullOrWhiteSpace(xx.displayName) || xx.displayName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0))
            {
                tabWizard.SelectedTab = tPFiles;
                showMessage("DALSAVELGuiUploadWizardMsgDlg013Text");
                return;
            }

            List<FxDocumentAttribute> attributes = _attributes.Where(xx => !string.IsNullOrEmpty(xx.Value)).ToList();
            foreach (UploadItem item in _uploadItems)
            {
                item.folderId = folderId.ToString();
                item.docTypeId = cmbDocTypes.SelectedValue?.ToString() ?? string.Empty;
                item.attributes = attributes;
                item.description = txtDescription.Text;
                item.acls = _aclList;
                item.message = txtMessage.Text;
                item.publishDocument = chkBoxPublish.Checked;
                item.deleteLocalDocument = chkBoxSourceFileDelete.Checked;
            }
            using (FrmUploadProgress frm = new FrmUploadProgress(_uploadItems.ToList(), _foxWorkerMain))
            {
                frm.ShowDialog();
                // Uploaded files leave the list; failed ones stay for another try.
                _uploadItems.RemoveAll(frm.Uploaded.Contains);
            }
            bindFiles();
            log.Info($"upload done, {_uploadItems.Count} file(s) left");
            if (_sendFileMode && _uploadItems.Count == 0)
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmUploadWizard_MouseDown(object sender, MouseEventArgs e)
        {
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmUploadWizard_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }
    }
}
