/*
 * Shows and edits the sharing list of one document or one folder, picked by the target type passed
 * to the constructor. When the form is shown, it loads the current entries from the API into
 * _docAclList, which backs the grid, and fills the contact and group pickers; groups load only
 * when the user has the matching feature. Adding a contact or group inserts an entry and rebinds
 * the grid to a sorted copy. The clear link empties the list only on screen. Save turns each entry
 * into an Allowed flag value and sends the whole list in one bulk call, and remove-all-shares
 * calls the API at once and reloads from the server.
 */
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.ACL.Properties;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALMEVEL.GUI.ACL
{
    public partial class FrmAcl : Form
    {
        #region DllImport

        [DllImport("User32.dll")]
        static extern long SetForegroundWindow(int hwnd);
        /// <summary>
        /// Raises the window above others by making it topmost for a moment, asking the system to
        /// focus its handle, then dropping topmost so it does not stay pinned over other windows.
        /// </summary>
        private void setFormToForeGround()
        {
            TopMost = true;
            SetForegroundWindow((int)Handle);
            TopMost = false;
        }

        #endregion

        #region Member
        /// <summary>
        /// The logger is named after the declaring type, found through reflection on the current
        /// method.
        /// </summary>
        readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the negated offset of the last mouse-down point, so the drag handler can add it to
        /// the screen cursor position.
        /// </summary>
        private Point mousePosition;
        private TALMEVEL.CAPI.IclsMain _foxApi;

        private FxDocument _fxDocument; // contains the data of the current selected document
        private FxFolder _fxFolder; // contains the data of the current selected folder
        private clsMain.TargetType _targetType;
        private bool _canUseGroups;
        /// <summary>
        /// Backing list for the grid, loaded from the server in makeGridViewAcl and added to by the
        /// add buttons; it stays null until the form is first shown.
        /// </summary>
        private BindingList<AclItem> _docAclList;
        private List<FxListContactsResult.Item> contactsList = new List<FxListContactsResult.Item>();
        private List<FxListContactGroupsResult.Item> groupList = new List<FxListContactGroupsResult.Item>();
        #endregion

        #region Constructor
        /// <summary>
        /// Only one of fxDocument and fxFolder is read, the one that matches targetType; the other
        /// can be unused. The template's primary colour is applied here and replaces the colours
        /// set in the designer.
        /// </summary>
        public FrmAcl(TALMEVEL.CAPI.IclsMain foxApi, clsMain.TargetType targetType, FxDocument fxDocument, FxFolder fxFolder)
        {
            InitializeComponent();

            _foxApi = foxApi;
            _targetType = targetType;
            _fxDocument = fxDocument;
            _fxFolder = fxFolder;

            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon  = TalmevelTemplates.CurrentTemplate.Icon;
        }

        #endregion

        #region FormEvents
        /// <summary>
        /// Runs before Shown, so the captions and the picker display and value members are set
        /// before any data source is bound. With AutoGenerateColumns off, the grid shows only its
        /// designer columns, which map to AclItem members by DataPropertyName.
        /// </summary>
        private void FrmAcl_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            dGVAcl.AutoGenerateColumns = false;

            // The picker's SelectedValue is the SID, which the add handlers copy into the new
            // entry, and the displayed text becomes its username.
            cmbContacts.DisplayMember = "Username";
            cmbContacts.ValueMember = "SID";

            cmbGroups.DisplayMember = "Name";
            cmbGroups.ValueMember = "SID";
        }

        /// <summary>
        /// Loads data here rather than in Load, so the window is already on screen while the API
        /// calls run.
        /// </summary>
        private void FrmAcl_Shown(object sender, EventArgs e)
        {
            // Groups are enabled only when exactly one feature in the list has this id; no match,
            // or a duplicate id, leaves them disabled.
            _canUseGroups = _foxApi.User.GetFeatureInfo(false).FxFeatures.Count(xx => xx.Id == new Guid("A3B54AE4-6E04-48B2-98E3-D13F9F438605")) == 1;


            makeGridViewAcl();

            makeContactList();

            if (_canUseGroups)
            {
                makeGroupList();
            }

            // The message box and the level group box sit in nearly the same place on the panel,
            // so only one is shown: the message for documents, the bulk level for folders.
            lblMessage.Visible = _targetType == clsMain.TargetType.doc;
            txtMessage.Visible = _targetType == clsMain.TargetType.doc;
            grpBoxAclLevel.Visible = _targetType == clsMain.TargetType.folder;

            lblGroups.Enabled = _canUseGroups;
            cmbGroups.Enabled = lblGroups.Enabled;

            btnGroupsAdd.Enabled = lblGroups.Enabled;

            cmbContacts.Focus();

            setFormToForeGround();
        }

        /// <summary>
        /// Attached to the form, the header panel and the header label, so dragging any of them
        /// moves the borderless form. The offset is taken relative to the control that was clicked.
        /// </summary>
        private void FrmAcl_MouseDown(object sender, MouseEventArgs e)
        {
            mousePosition = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// Places the form so the clicked point stays under the cursor; for example, a press at
        /// (10, 5) with the cursor now at screen (300, 200) moves the form to (290, 195).
        /// </summary>
        private void FrmAcl_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Point mousePos = Control.MousePosition;
            mousePos.Offset(mousePosition.X, mousePosition.Y);
            Location = mousePos;
        }
        #endregion
        
        #region ContactsAndGroups

        private void cmbContacts_DropDown(object sender, EventArgs e) { }
        /// <summary>
        /// Does nothing when no contact is selected. A contact whose SID is already in the list is
        /// not added again, but it is still selected in the grid.
        /// </summary>
        private void btnContactAdd_Click(object sender, EventArgs e)
        {
            if (cmbContacts.SelectedItem == null) return;
            // New entries start with read only (rights 0); the user sets write through the grid
            // checkbox before saving.
            AclItem acl = new AclItem();
            {
                acl.SID = cmbContacts.SelectedValue.ToString();
                acl.username = cmbContacts.Text;
                acl.imgIdentifier = Resources.uEA04_avatar_16x16;
                acl.rights = 0;
                acl.read = true;
                acl.write = false;
            }
            if (_docAclList.All(xx => xx.SID != acl.SID))
            {
                _docAclList.Insert(0, acl);
            }

            // The grid is bound to a new list sorted by username, while _docAclList keeps
            // insertion order, so the newest entry is at its front.
            BindingList<AclItem> aclList = new BindingList<AclItem>();
            foreach (AclItem x in _docAclList.ToList().OrderBy(xx => xx.username).ToList())
            {
                aclList.Add(x);
            }

            dGVAcl.DataSource = aclList;
            dGVAcl.ClearSelection();
            // Selects the first row whose name matches the added entry and stops there, so a
            // second entry with the same name is never selected.
            foreach (DataGridViewRow dataGridViewRow in dGVAcl.Rows)
            {
                if (!dataGridViewRow.Cells["colUsername"].Value.ToString().Equals(acl.username)) continue;
                dataGridViewRow.Selected = true;
                return;
            }
        }

        private void cmbGroups_DropDown(object sender, EventArgs e) { }
        /// <summary>
        /// Same flow as adding a contact, but guarded by the group feature flag and using the group
        /// icon. The grid is first bound to an empty list before the sorted list is rebound.
        /// </summary>
        private void btnGroupsAdd_Click(object sender, EventArgs e)
        {
            if (!_canUseGroups)return;
            if (cmbGroups.SelectedItem == null) return;

            dGVAcl.DataSource = new BindingList<AclItem>();
            AclItem acl = new AclItem();
            {
                acl.SID = cmbGroups.SelectedValue.ToString();
                acl.username = cmbGroups.Text;
                acl.imgIdentifier = Resources.uEA6A_usergroup_16x16;
                acl.rights = 0;
                acl.read = true;
                acl.write = false;
            }
            if (_docAclList.All(xx => xx.SID != acl.SID))
            {
                _docAclList.Insert(0, acl);
            }

            BindingList<AclItem> aclList = new BindingList<AclItem>();
            foreach (AclItem x in _docAclList.ToList().OrderBy(xx => xx.username).ToList())
            {
                aclList.Add(x);
            }

            dGVAcl.DataSource = aclList;
            dGVAcl.ClearSelection();
            foreach (DataGridViewRow dataGridViewRow in dGVAcl.Rows)
            {
                if (!dataGridViewRow.Cells["colUsername"].Value.ToString().Equals(acl.username)) continue;
                dataGridViewRow.Selected = true;
                return;
            }
        }
        #endregion

        #region Acl
        /// <summary>
        /// Reloads the entries from the server for the current target and rebinds the grid. With
        /// clearBefore, the old list is emptied first. A target type that is neither doc nor folder
        /// leaves the list unchanged, and any exception is logged and the cursor reset.
        /// </summary>
        private void makeGridViewAcl(bool clearBefore = false)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (clearBefore)
                {
                    _docAclList.Clear();
                }
                if (_targetType == clsMain.TargetType.doc)
                {
                    _docAclList = getDocumentAclList(_fxDocument.Id);
                }
                else if (_targetType == clsMain.TargetType.folder)
                {
                    _docAclList = getFolderAclList(_fxFolder.Id);
                }

                dGVAcl.DataSource = _docAclList;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns an empty list for an empty id, a status other than 200, an empty item list, or
        /// any exception, which is logged. Entries are ordered by Identifier descending, so "U"
        /// entries come before "G" entries, then by name.
        /// </summary>
        private BindingList<AclItem> getDocumentAclList(Guid docId)
        {
            BindingList<AclItem> docAclList = new BindingList<AclItem>();
            if (docId == Guid.Empty) return docAclList;
            try
            {
                // A null Items list passes the count check and fails in the loop; the exception is
                // caught below, logged, and an empty list is returned.
                FxDocumentAcl fxDocumentAcl = _foxApi.Document.GetDocumentACL(docId);
                if (fxDocumentAcl.Status != 200) return docAclList;
                if (fxDocumentAcl.Items != null && fxDocumentAcl.Items.Count <= 0) return docAclList;

                foreach (FxDocumentAcl.Item item in fxDocumentAcl.Items.OrderByDescending(xx => xx.Identifier).ThenBy(xx => xx.Name))
                {
                    AclItem tmpAcl = new AclItem();
                    tmpAcl.SID = item.SID;
                    if (string.IsNullOrEmpty(tmpAcl.username))
                    {
                        tmpAcl.username = item.Name;
                    }
                    // Identifiers other than "U" and "G" leave the entry with no icon.
                    if (item.Identifier == "U")
                    {
                        tmpAcl.imgIdentifier = Resources.uEA04_avatar_16x16;
                    }
                    else if (item.Identifier == "G")
                    {
                        tmpAcl.imgIdentifier = Resources.uEA6A_usergroup_16x16;
                    }
                    // Allowed is read as flags: 1 gives read and 2 gives write, so 3 gives both.
                    // For example, an entry with Allowed 2 loads with only the write box
                    // checked.
                    tmpAcl.read = (item.Allowed & 1) != 0;
                    tmpAcl.write = (item.Allowed & 2) != 0;
                    tmpAcl.rights = item.Allowed;
                    docAclList.Add(tmpAcl);
                }
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
            }
            return docAclList;
        }

        /// <summary>
        /// Same mapping as for documents, but from the folder ACL call and sorted only by name, so
        /// users and groups are mixed together.
        /// </summary>
        private BindingList<AclItem> getFolderAclList(Guid folderId)
        {
            BindingList<AclItem> docAclList = new BindingList<AclItem>();
            if (folderId == Guid.Empty) return docAclList;
            try
            {
                FxFolderAclResult fxFolderAclResult = _foxApi.GetFolderAcl(folderId);
                if (fxFolderAclResult.Status != 200) return docAclList;
                if (fxFolderAclResult.Items != null && fxFolderAclResult.Items.Count <= 0) return docAclList;

                foreach (FxFolderAclResult.Item item in fxFolderAclResult.Items.OrderBy(xx => xx.Name))
                {
                    AclItem tmpAcl = new AclItem();
                    tmpAcl.SID = item.SID;
                    if (string.IsNullOrEmpty(tmpAcl.username))
                    {
                        tmpAcl.username = item.Name;
                    }
                    if (item.Identifier == "U")
                    {
                        tmpAcl.imgIdentifier = Resources.uEA04_avatar_16x16;
                    }
                    else if (item.Identifier == "G")
                    {
                        tmpAcl.imgIdentifier = Resources.uEA6A_usergroup_16x16;
                    }
                    // The same flag decoding as for documents: bit 1 is read and bit 2 is write.
                    tmpAcl.read = (item.Allowed & 1) != 0;
                    tmpAcl.write = (item.Allowed & 2) != 0;
                    tmpAcl.rights = item.Allowed;
                    docAclList.Add(tmpAcl);
                }
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
            }
            return docAclList;
        }

        /// <summary>
        /// Empties the list only on screen; nothing changes on the server until Save sends the now
        /// empty list.
        /// </summary>
        private void lblClearUserAclList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _docAclList.Clear();
            dGVAcl.DataSource = _docAclList;
        }

        /// <summary>
        /// Removes all shares on the server at once, without Save. After a failure it still shows
        /// the error dialog and then reloads the grid, so the grid always shows what the server
        /// returns.
        /// </summary>
        private void btnRemoveAllShares_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (_targetType == clsMain.TargetType.doc)
                {
                    if (!_foxApi.RemoveShareDocument(_fxDocument.Id))
                    {
                        Cursor = Cursors.Default;
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclMsgDlg002"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true);
                    }
                    // Clears the local list and loads it again from the server.
                    makeGridViewAcl(true);
                }
                else if (_targetType == clsMain.TargetType.folder)
                {
                    if (!_foxApi.RemoveShareFolder(_fxFolder.Id))
                    {
                        Cursor = Cursors.Default;
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclMsgDlg003"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true);
                    }

                    makeGridViewAcl(true);
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Button
        /// <summary>
        /// Builds the full ACL from the grid and sends it in one bulk call. The form closes only
        /// when that call succeeds; after an API failure it shows an error and stays open, and an
        /// exception is logged with the form left open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (_targetType == clsMain.TargetType.doc)
                {
                    FxDocumentAcl fxDocumentAcl = new FxDocumentAcl
                    {
                        Items = new List<FxDocumentAcl.Item>()
                    };

                    // The document branch reads the values from the grid cells, so a checkbox edit
                    // still in progress is read from the cell itself. The folder branch reads the
                    // AclItem objects behind the grid instead.
                    foreach (DataGridViewRow row in dGVAcl.Rows)
                    {
                        FxDocumentAcl.Item item = new FxDocumentAcl.Item();
                        bool read = (bool)row.Cells["colRead"].Value;
                        bool write = (bool)row.Cells["colWrite"].Value;
                        item.SID = row.Cells["colSID"].Value.ToString();
                        // Encodes the two checkboxes as flags: read alone gives 1, write alone 2,
                        // both 3, neither 0. For example, read unchecked and write checked sends
                        // Allowed 2.
                        if (read && !write)
                        {
                            item.Allowed = 1;
                        }
                        else if (!read && write)
                        {
                            item.Allowed = 2;
                        }
                        else if (read && write)
                        {
                            item.Allowed = 3;
                        }
                        else
                        {
                            item.Allowed = 0;
                        }

                        fxDocumentAcl.Items.Add(item);
                    }
                    // The text from the message box goes along with the document ACL; it is
                    // visible only for documents.
                    if (!_foxApi.AllowBulk(_fxDocument.Id, fxDocumentAcl, txtMessage.Text))
                    {
                        Cursor = Cursors.Default;
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclMsgDlg001"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true);
                        return;
                    }
                }
                else if (_targetType == clsMain.TargetType.folder)
                {
                    FxFolderAclResult fxFolderAcl = new FxFolderAclResult
                    {
                        Items = new List<FxFolderAclResult.Item>()
                    };
                    // Walks the list the grid is currently bound to, which after an add is the
                    // sorted copy, not _docAclList.
                    foreach (AclItem dataGridViewRow in dGVAcl.DataSource as BindingList<AclItem>)
                    {
                        FxFolderAclResult.Item item = new FxFolderAclResult.Item();
                        item.SID = dataGridViewRow.SID;
                        if (dataGridViewRow.read && !dataGridViewRow.write)
                        {
                            item.Allowed = 1;
                        }
                        else if (!dataGridViewRow.read && dataGridViewRow.write)
                        {
                            item.Allowed = 2;
                        }
                        else if (dataGridViewRow.read && dataGridViewRow.write)
                        {
                            item.Allowed = 3;
                        }
                        else
                        {
                            item.Allowed = 0;
                        }

                        fxFolderAcl.Items.Add(item);
                    }
                    // The mode comes from whichever radio button is checked: 0 for the folder
                    // alone, 1 for the folder and its documents, 2 for the folder, its documents
                    // and its subfolders. The designer hides the folder-only button and checks
                    // mode 2 by default, so with none checked the mode stays 0.
                    int allowBulkMode = 0;
                    if (rBtnFolder.Checked)
                    {
                        allowBulkMode = 0;
                    }
                    else if (rBtnFolderDocs.Checked)
                    {
                        allowBulkMode = 1;
                    }
                    else if (rBtnFolderDocsSubFolder.Checked)
                    {
                        allowBulkMode = 2;
                    }
                    if (!_foxApi.AllowBulkFolder(_fxFolder.Id, fxFolderAcl, allowBulkMode))
                    {
                        Cursor = Cursors.Default;
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclMsgDlg004"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true);
                        return;
                    }
                }
                Cursor = Cursors.Default;
                Close();
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
                Cursor = Cursors.Default;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region PopulateControls
        /// <summary>
        /// Fetches the contacts with an empty filter, rewrites each UserName in place to "Last,
        /// First (user)", and binds the list sorted by that string, which puts contacts in
        /// last-name order.
        /// </summary>
        private void makeContactList()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                contactsList = _foxApi.Contact.ListContacts("").Items;

                foreach (FxListContactsResult.Item xx in contactsList)
                {
                    xx.UserName = $"{xx.LastName}, {xx.FirstName} ({xx.UserName})";
                }
                cmbContacts.DataSource = contactsList.OrderBy(xx => xx.UserName).ToList();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Groups are sorted by name and bound to the picker; any failure is logged and leaves the
        /// picker as it was.
        /// </summary>
        private void makeGroupList()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                groupList = _foxApi.Contact.ListGroups("").Items.OrderBy(xx => xx.Name).ToList();
                cmbGroups.DataSource = groupList;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                log.Error((ex.Message));
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Other
        /// <summary>
        /// Builds a "Last, First (user)" string for the current user, in the same format as the
        /// contact list. It returns an empty string when the details are null or the call throws.
        /// </summary>
        private string getDisplayName()
        {
            string ret = string.Empty;
            try
            {
                FxUserDetailsResult fxGetUserDetailsResult = _foxApi.GetUserDetails();
                if (fxGetUserDetailsResult != null)
                {
                    ret = $"{fxGetUserDetailsResult.LastName}, {fxGetUserDetailsResult.FirstName} ({fxGetUserDetailsResult.UserName})";
                }

            }
            catch (Exception) { }
            return ret;
        }

        /// <summary>
        /// Sets every caption from the language resources; the form title is reused as the header
        /// label text because the form has no border to show its title.
        /// </summary>
        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclText");
            lblFormHeader.Text = Text;
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclBtnCancel");
            btnContactAdd.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclBtnContact");
            btnGroupsAdd.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclBtnGroupsAdd");
            btnRemoveAllShares.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclBtnRemoveAllShare");
            btnSave.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclBtnSave");
            grpBoxAclLevel.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclGrpBoxAclLevel");
            lblClearUserAclList.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclLblClearUserAclList");
            lblContacts.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclLblContacts");
            lblDocAcl.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclLblDocAcl");
            lblGroups.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclLblGroups");
            lblMessage.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclLblMessageLblMessage");
            rBtnFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclRbtnFolder");
            rBtnFolderDocs.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclRbtnFolderDocs");
            rBtnFolderDocsSubFolder.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclRBtnFolderDocsSubFolder");
            colUsername.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclColUsername");
            colIdentifier.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclColIdentifier");
            colRead.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclColRead");
            colWrite.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiACLFrmAclColWrite");
        }
        #endregion
    }
}
