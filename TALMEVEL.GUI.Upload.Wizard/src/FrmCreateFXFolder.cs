/*
 * Lets the user create a child folder under a given parent through the IclsMain API, pick its
 * default document type, choose who it is shared with, and optionally mark it as a favourite. The
 * constructor stores the parent id and API and checks the user's features to decide whether groups
 * are offered. Load fills the combo boxes, shows the parent path, preselects a document type and
 * copies the parent's ACL into _aclList, which Shown then binds to the grid. The add buttons and
 * the reset link edit that list and rebind it. The create button runs a fixed chain of API calls
 * and leaves the new id in NewFxFolderId.
 */
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TALMEVEL.GUI.Upload.Wizard
{
    public partial class FrmCreateFXFolder : Form
    {
        /// <summary>
        /// Logger keyed to this form's type; only the create handler's catch block writes to it.
        /// </summary>
        log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Negated cursor offset captured on MouseDown; MouseMove adds it to the screen cursor
        /// position to drag the borderless form.
        /// </summary>
        private Point mousePosition;
        private Guid _parentFolderId;
        private CAPI.IclsMain _foxApi;
        private FxFeatureInfoResult _foxUserFeature;
        private bool _canUseGroups;
        /// <summary>
        /// Working sharing list: filled in Load from the parent's ACL, changed by the add buttons
        /// and the reset link. The grid shows these same ACL objects, so checkbox edits in the grid
        /// change them too.
        /// </summary>
        private List<ACL> _aclList;
        /// <summary>
        /// Parent folder details fetched in Load; its Id becomes the parent passed to CreateFolder,
        /// and an empty Id aborts creation.
        /// </summary>
        private FxFolder _fxFolder;
        /// <summary>
        /// Stays Guid.Empty until CreateFolder returns a non-empty id, so a caller can read it
        /// after the dialog closes to learn whether a folder was made.
        /// </summary>
        public Guid NewFxFolderId = Guid.Empty;

        /// <summary>
        /// Applies the current template's primary colour and icon over the designer defaults, then
        /// queries feature info once for the lifetime of the form.
        /// </summary>
        public FrmCreateFXFolder(Guid parentFolderId, CAPI.IclsMain foxApi)
        {
            InitializeComponent();
            lblFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _parentFolderId = parentFolderId;
            _foxApi = foxApi;
            _foxUserFeature = _foxApi.User.GetFeatureInfo(false);
            // Groups are enabled only when exactly one feature entry carries this fixed id; zero
            // matches and duplicate matches both disable them.
            var groupCount = _foxUserFeature.FxFeatures.Where(xx => xx.Id == new Guid("A3B54AE4-6E04-48B2-98E3-D13F9F438605")).Count();
            _canUseGroups = groupCount == 1;
        }

        /// <summary>
        /// Replaces the designer's German captions with localized strings. Grid columns are looked
        /// up by their Name, so renaming a column in the designer breaks these lines. DialogResult
        /// is reset to None so the form starts with no result.
        /// </summary>
        private void LoadLanguage()
        {
            this.DialogResult = DialogResult.None;
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderText");
            this.lblFormHeader.Text = this.Text;
            this.lblParentFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblParentFolder");
            this.lblFolderName.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblFolderName");
            this.lblDocTypes.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblDocTypeId");
            this.btnCreateFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderBtnCreateFolder");
            this.btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderBtnClose");

            this.btnContactAdd.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderBtnContactAdd");
            this.btnGroupsAdd.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderBtnGroupAdd");

            this.dGVAcl.Columns["colUsername"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderColAclUsername");
            this.dGVAcl.Columns["colRead"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderColAclRead");
            this.dGVAcl.Columns["colWrite"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderColAclWrite");
            this.dGVAcl.Columns["colIdentifier"].HeaderText = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderColAclIdentifier");

            this.lblClearUserAclList.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblClearUserAclList");
            this.lblContacts.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblContacts");
            this.lblDocAcl.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblDocAcl");
            this.lblGroups.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderLblGroups");
            this.chkBoxFavourite.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardChkBoxFavourite");
        }

        /// <summary>
        /// Looks the value up as a user and formats the first hit as "LastName, FirstName
        /// (UserName)", e.g. L, F and U give "L, F (U)". It returns an empty string when nothing is
        /// found, when Find returns null (the null-conditional comparison is then false), or when
        /// any exception is thrown. The caller treats an empty result as "use the raw name".
        /// </summary>
        private string getDisplayName(string SID)
        {
            string _Result = string.Empty;
            try
            {
                FxUserFindResult _FoxUserFind = _foxApi.User.Find(SID);
                if (_FoxUserFind?.Items.Count > 0)
                {
                    _Result = string.Format("{0}, {1} ({2})", _FoxUserFind.Items[0].LastName, _FoxUserFind.Items[0].FirstName, _FoxUserFind.Items[0].UserName);
                }
            }
            catch (Exception) { }
            return _Result;
        }

        /// <summary>
        /// Order matters here: the document type list must be bound before SelectedValue is set,
        /// and _fxFolder and _aclList must be loaded before the create handler and Shown use them.
        /// </summary>
        private void FrmCreateFXFolder_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            var fxdocTypeList = _foxApi.DocType.ListAllDocsTypeIds().Items.OrderBy(xx => xx.Name).ToList();
            cmdBoxDocType.DisplayMember = "Name";
            cmdBoxDocType.ValueMember = "Id";
            cmdBoxDocType.DataSource = fxdocTypeList;

            // Each contact's UserName is overwritten with the formatted display string. The combo
            // box then shows it, and btnContactAdd_Click copies cmbContacts.Text into the grid
            // row's name.
            var fxListContacts = _foxApi.Contact.ListContacts("").Items;
            foreach (var itm in fxListContacts)
            {
                itm.UserName = string.Format("{0}, {1} ({2})", itm.LastName, itm.FirstName, itm.UserName);
            }
            cmbContacts.DisplayMember = "Username";
            cmbContacts.ValueMember = "SID";
            cmbContacts.DataSource = fxListContacts.OrderBy(xx => xx.UserName).ToList();

            // Without the groups feature the group controls are hidden, and btnGroupsAdd_Click
            // checks the same flag again.
            if (_canUseGroups)
            {
                var fxListGroups = _foxApi.Contact.ListGroups("").Items.OrderBy(xx => xx.Name).ToList();
                cmbGroups.DisplayMember = "Name";
                cmbGroups.ValueMember = "SID";
                cmbGroups.DataSource = fxListGroups;
            }
            else
            {
                lblGroups.Visible = false;
                cmbGroups.Visible = lblGroups.Visible;
                btnGroupsAdd.Visible = lblGroups.Visible;
            }

            // An empty Path is treated as the root and shows only the localized root label.
            // Otherwise Path.Combine joins the label and path with the platform's directory
            // separator.
            _fxFolder = _foxApi.GetFolderDetails(_parentFolderId);
            if (string.IsNullOrEmpty(_fxFolder.Path))
            {
                txtParentFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderReplaceRootReplaceRoot");
            }
            else
            {
                txtParentFolder.Text = Path.Combine(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderReplaceRootReplaceRoot"), _fxFolder.Path);
            }

            // The parent's default document type is preselected only if it appears in the loaded
            // list; otherwise a fixed fallback id is assigned.
            bool _exists = fxdocTypeList.Any(xx => xx.Id == _fxFolder.DefaultDocTypeId);
            if (_exists)
            {
                cmdBoxDocType.SelectedValue = _fxFolder.DefaultDocTypeId;
            }
            else
            {
                cmdBoxDocType.SelectedValue = new Guid("b056f2c3-59be-4038-adf3-24728e9376df");
            }

            // The parent's ACL seeds the sharing list, so the new folder starts out shared like
            // its parent unless the user changes the list.
            FxFolderAclResult _folderAcl = _foxApi.GetFolderAcl(_parentFolderId);

            _aclList = new List<ACL>();
            foreach (var itm in _folderAcl.Items.OrderBy(xx => xx.Name))
            {
                var _newAcl = new ACL();
                _newAcl.SID = itm.SID;
                // The entry's Name is resolved to a display name; if the lookup yields nothing,
                // the raw Name is shown instead.
                _newAcl.username = getDisplayName(itm.Name);
                if (string.IsNullOrEmpty(_newAcl.username))
                {
                    _newAcl.username = itm.Name;
                }
                // Identifier "U" gets the user icon and "G" the group icon; any other value leaves
                // the image unset.
                if (itm.Identifier == "U")
                {
                    _newAcl.imgIdentifier = Properties.Resources.uEA04_avatar_16x16;
                }
                else if (itm.Identifier == "G")
                {
                    _newAcl.imgIdentifier = Properties.Resources.uEA6A_usergroup_16x16;
                }

                // Allowed is mapped to the checkboxes by threshold: 0 gives no boxes, 1 gives read
                // only, and 2 or more gives read and write. The raw value is kept in the hidden
                // rights column.
                _newAcl.read = (itm.Allowed > 0);
                _newAcl.write = (itm.Allowed > 1);
                _newAcl.rights = itm.Allowed;
                _aclList.Add(_newAcl);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Binding happens after Load, once the form is shown. An empty _aclList is not bound
        /// itself; a fresh empty list is bound instead.
        /// </summary>
        private void FrmCreateFXFolder_Shown(object sender, EventArgs e)
        {
            if (_aclList.Count > 0)
            {
                dGVAcl.DataSource = _aclList;
            }
            else
            {
                dGVAcl.DataSource = new List<ACL>();
            }
        }

        private void FrmCreateFXFolder_MouseDown(object sender, MouseEventArgs e)
        {
            // e.X/e.Y are relative to the control that raised the event. The header label and its
            // panel both sit at the form's origin, so they match the form offsets. Example: a
            // click at (100,10) stores (-100,-10).
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmCreateFXFolder_MouseMove(object sender, MouseEventArgs e)
        {
            // Continuing the example, a screen cursor at (600,300) with the left button held moves
            // the form to (500,290).
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                this.Location = mousePos;
            }
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            // A name of only spaces keeps the button disabled, because the text is trimmed first.
            btnCreateFolder.Enabled = (!string.IsNullOrEmpty(txtFolderName.Text.Trim()));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs in this order: validate the name, check the parent, create the folder, set its
        /// default document type, remove sharing, apply the grid's ACL, set the favourite, then
        /// confirm. Each step depends on NewFxFolderId from CreateFolder.
        /// </summary>
        private void btnCreateFolder_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (string.IsNullOrEmpty(txtFolderName.Text.Trim()))
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg001Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    txtFolderName.Focus();
                    return;
                }

                // The result is set to OK before any API call. The failure paths that call
                // btnClose.PerformClick replace it with the close button's Cancel result.
                this.DialogResult = DialogResult.OK;

                if (_fxFolder.Id == Guid.Empty)
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg002Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    btnClose.PerformClick();
                    return;
                }

                NewFxFolderId = _foxApi.CreateFolder(_fxFolder.Id, txtFolderName.Text.Trim());

                if (NewFxFolderId == Guid.Empty)
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg003Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    btnClose.PerformClick();
                    return;
                }

                var _selectedDocTypeId = new Guid(cmdBoxDocType.SelectedValue.ToString());
                if (_selectedDocTypeId == Guid.Empty)
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg004Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    btnClose.PerformClick();
                    return;
                }

                bool _result = _foxApi.SetDefaultDocType(NewFxFolderId, _selectedDocTypeId);
                if (!_result)
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg005Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    btnClose.PerformClick();
                    return;
                }

                // Unlike the earlier failures, this one keeps the dialog open by resetting
                // DialogResult to None. The folder already exists at this point, and NewFxFolderId
                // holds its id.
                _result = _foxApi.RemoveShareFolder(NewFxFolderId);
                if (!_result)
                {
                    this.Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg007Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // The ACL is built from the grid rows, which reflect checkbox edits, rather than
                // from _aclList. A cleared grid skips this block entirely.
                if (dGVAcl.Rows.Count > 0)
                {
                    FxFolderAclResult _fxFolderAcl = new FxFolderAclResult();
                    _fxFolderAcl.Items = new List<FxFolderAclResult.Item>();
                    foreach (DataGridViewRow itm in this.dGVAcl.Rows)
                    {
                        int alloweValue = 0;
                        // Maps the checkboxes to Allowed: both ticked gives 3, read only gives 1,
                        // write only gives 2, and neither gives 0. The non-short-circuit &
                        // evaluates both cells.
                        if ((itm.Cells["colRead"].Value.ToString().ToLower() == "true") & (itm.Cells["colWrite"].Value.ToString().ToLower() == "true"))
                        {
                            alloweValue = 3;
                        }
                        else if (itm.Cells["colRead"].Value.ToString().ToLower() == "true")
                        {
                            alloweValue = 1;
                        }
                        else if (itm.Cells["colWrite"].Value.ToString().ToLower() == "true")
                        {
                            alloweValue = 2;
                        }

                        FxFolderAclResult.Item _fxFolderAclItem = new FxFolderAclResult.Item();
                        _fxFolderAclItem.SID = itm.Cells["colSID"].Value.ToString();
                        _fxFolderAclItem.Allowed = alloweValue;
                        _fxFolderAcl.Items.Add(_fxFolderAclItem);
                    }
                    // A failed bulk update only shows a message; the flow still continues to the
                    // favourite step and the success message.
                    var blkRes = _foxApi.AllowBulkFolder(NewFxFolderId, _fxFolderAcl, 0);

                    if (!blkRes)
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg008Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                    }
                }

                if (chkBoxFavourite.Checked)
                {
                    _foxApi.SetFavourite(NewFxFolderId, true);
                }

                this.Cursor = Cursors.Default;
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiUploadWizardCreateFolderMsgDlg006Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", MsgDlg.DALSAVELMsgDlg.DALSAVELButtons.OK, MsgDlg.DALSAVELMsgDlg.DALSAVELIcon.Information, true, true);
                this.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Adds the selected contact as a read-only row unless a row with the same SID already
        /// exists; an existing row keeps its current checkboxes.
        /// </summary>
        private void btnContactAdd_Click(object sender, EventArgs e)
        {
            if (cmbContacts.SelectedItem != null)
            {
                // The grid is unbound first and then rebound to a new sorted copy, because a plain
                // List raises no change notifications, so editing _aclList alone would not refresh
                // the grid.
                dGVAcl.DataSource = new List<ACL>();
                var _acl = new ACL();
                _acl.SID = cmbContacts.SelectedValue.ToString();
                _acl.username = cmbContacts.Text;
                _acl.imgIdentifier = Properties.Resources.uEA04_avatar_16x16;
                _acl.rights = 0;
                _acl.read = true;
                _acl.write = false;
                if (_aclList.All(xx => xx.SID != _acl.SID))
                {
                    _aclList.Insert(0, _acl);
                }
                dGVAcl.DataSource = _aclList.ToList().OrderBy(xx => xx.username).ToList();
                dGVAcl.ClearSelection();
                foreach (DataGridViewRow dtgr in dGVAcl.Rows)
                {
                    // The new or existing row is found by display name, so when two rows share a
                    // name, the first one in sorted order is selected.
                    if (dtgr.Cells["colUsername"].Value.ToString().Equals(_acl.username))
                    {
                        dtgr.Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as adding a contact, but with the group icon and an extra guard on the groups
        /// feature.
        /// </summary>
        private void btnGroupsAdd_Click(object sender, EventArgs e)
        {
            if (_canUseGroups)
            {
                if (cmbGroups.SelectedItem != null)
                {
                    dGVAcl.DataSource = new List<ACL>();
                    var _acl = new ACL();
                    _acl.SID = cmbGroups.SelectedValue.ToString();
                    _acl.username = cmbGroups.Text;
                    _acl.imgIdentifier = Properties.Resources.uEA6A_usergroup_16x16;
                    _acl.rights = 0;
                    _acl.read = true;
                    _acl.write = false;
                    if (_aclList.All(xx => xx.SID != _acl.SID))
                    {
                        _aclList.Insert(0, _acl);
                    }
                    dGVAcl.DataSource = _aclList.ToList().OrderBy(xx => xx.username).ToList();
                    dGVAcl.ClearSelection();
                    foreach (DataGridViewRow dtgr in dGVAcl.Rows)
                    {
                        if (dtgr.Cells["colUsername"].Value.ToString().Equals(_acl.username))
                        {
                            dtgr.Selected = true;
                            return;
                        }
                    }
                }
            }
        }

        private void lblClearUserAclList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_aclList.Count > 0)
            {
                // Clearing the list and binding an empty grid means the create handler sends no
                // ACL entries for the new folder.
                _aclList.Clear();
            }
            dGVAcl.DataSource = new List<ACL>();
        }
    }
}
