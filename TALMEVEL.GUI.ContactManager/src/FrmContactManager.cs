/*
 * Runs a borderless window for managing contacts and, when the feature is enabled, contact groups.
 * Every read and change goes through the Contact and User services reached via
 * _contactManger.FoxWorkerMain.FoxApi. The constructor themes the window, decides once whether the
 * groups tab stays, and stores the service root; Load then applies localized texts and fills the
 * selected tab by calling the tab-change handler directly. The contacts tab filters a fetched list
 * locally by a search string and shows request counts on two buttons, while the groups tab binds a
 * combo box whose selection change loads the member grid. After each change the affected list is
 * fetched again from the service rather than edited in place, and most handlers log exceptions by
 * message and reset the cursor instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.DocumentManager;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using log4net;

namespace TALMEVEL.GUI.ContactManager
{
    /// <summary>
    /// Contact bzw. Management-Form
    /// </summary>
    public partial class FrmContactManager : Form
    {
        /// <summary>
        /// Logger named after the declaring form type; the catch blocks below record only the
        /// exception message through it.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the negated click offset inside the dragged control. MouseDown writes it and
        /// MouseMove adds it to the screen cursor position.
        /// </summary>
        private Point mousePosition = new Point();
        /// <summary>
        /// Service root passed to the constructor. Every handler reaches the API through its
        /// FoxWorkerMain.FoxApi, so it must be set before Load runs.
        /// </summary>
        private IclsMain _contactManger;
        /// <summary>
        /// Set once in the constructor. When false, the groups tab page is removed and none of the
        /// group handlers can be reached through the UI.
        /// </summary>
        private bool canUseGroups;

        /// <summary>
        /// Lädt die Spracheinstellungen
        /// </summary>
        private void LoadLanguage()
        {
            // All texts come from DALSAVELLanguage keys; the header label repeats the window
            // title.
            Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerText");
            lblFormHeader.Text = Text;
            btnAddContact.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnAddContact");
            btnAddGroup.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnAddGroup");
            btnAddMember.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnAddMember");
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnClose");
            btnContactSearch.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnContactSearch");
            btnRemoveContact.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnRemoveContact");
            btnRemoveGroup.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnRemoveGroup");
            btnRemoveMember.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnRemoveMember");
            btnRenameGroup.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnRenameGroup");
            btnDocumentsShares.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnDocumentsShares");
            
            // The two request buttons get their captions from these calls rather than from a fixed
            // key, because the text depends on counts fetched from the service.
            GetContactRequestStatus();
            GetContactRequestPendingStatus();

            // Headers are localized for hidden columns as well, so making a column visible later
            // needs no extra text.
            colContactAbout.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactAbout");
            colContactAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactAddress");
            colContactBirthday.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactBirthday");
            colContactCellPhone.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactCellPhone");
            colContactCity.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactCity");
            colContactCompanyName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactCompanyName");
            colContactCountry.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactCountry");
            colContactDateCreated.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactDateCreated");
            colContactDocuments.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactDocuments");
            colContactEmailAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactEmailAddress");
            colContactFirstName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactFirstName");
            colContactFolders.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactFolders");
            colContactGroupCount.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactGroupCount");
            colContactIsTrusted.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactIsTrusted");
            colContactLastName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactLastName");
            colContactProvince.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactProvince");
            colContactRootFolderId.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactRootFolderId");
            colContactSID.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactSID");
            colContactSharesDocsWithMe.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactSharesDocsWithMe");
            colContactSharingDocsWithContact.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactSharingDocsWithContact");
            colContactTelephone.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactTelephone");
            colContactUserName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactUserName");
            colContactZipCode.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColContactZipCode");
            colGroupAbout.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupAbout");
            colGroupAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupAddress");
            colGroupBirthday.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupBirthday");
            colGroupCellPhone.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupCellPhone");
            colGroupCity.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupCity");
            colGroupCompanyName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupCompanyName");
            colGroupCountry.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupCountry");
            colGroupDateCreated.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupDateCreated");
            colGroupDocuments.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupDocuments");
            colGroupEmailAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupEmailAddress");
            colGroupFirstName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupFirstName");
            colGroupGroupCount.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupGroupCount");
            colGroupIsTrusted.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupIsTrusted");
            colGroupLastName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupLastName");
            colGroupProvince.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupProvince");
            colGroupRootFolderId.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupRootFolderId");
            colGroupSID.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupSID");
            colGroupSharesDocsWithMe.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupSharesDocsWithMe");
            colGroupSharingDocsWithContact.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupSharesDocsWithContact");
            colGroupTelephone.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupTelephone");
            colGroupUserName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupUserName");
            colGroupZipCode.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerColGroupZipCode");
            lblContactSearch.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerLblContactSearch");
            lblGroupSelection.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerLblGroupSelection");
            tPContacts.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerTpContacts");
            tPGroups.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerTpGroups");
        }

        /// <summary>
        /// Anzahl der Kontaktanfragen ermitteln
        /// </summary>
        private void GetContactRequestStatus()
        {
            // The count is read fresh on every call. Zero or a negative value disables the button
            // and shows the bare localized label.
            int iCount = _contactManger.FoxWorkerMain.FoxApi.Contact.RequestCount();
            if (iCount <= 0)
            {
                btnShowContactRequests.Enabled = false;
                btnShowContactRequests.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequests");
            }
            else
            {
                btnShowContactRequests.Enabled = true;
                // Worked example: with 3 requests the caption becomes the localized label followed
                // by " (3) ", and the button is enabled.
                btnShowContactRequests.Text = String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequests") + " ({0}) ", iCount.ToString());
            }
        }

        /// <summary>
        /// Anzahl der ausstehende Kontaktanfragen ermitteln
        /// </summary>
        private void GetContactRequestPendingStatus()
        {
            // Same pattern as GetContactRequestStatus, but it uses PendingRequestCount and the
            // pending button; a count of 0 leaves the button disabled with the plain label.
            int iCount = _contactManger.FoxWorkerMain.FoxApi.Contact.PendingRequestCount();
            if (iCount <= 0)
            {
                btnShowContactRequestPending.Enabled = false;
                btnShowContactRequestPending.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequestPending");
            }
            else
            {
                btnShowContactRequestPending.Enabled = true;
                btnShowContactRequestPending.Text = string.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerBtnShowContactRequestPending") + " ({0}) ", iCount.ToString());
            }
        }

        public FrmContactManager(IclsMain contactManager)
        {
            // Theming runs after InitializeComponent, so the current template's primary colour and
            // icon replace the designer values for the header, footer, label and form background.
            InitializeComponent();
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;

            // Automatic column generation is off, so only the designer columns appear, each bound
            // to an item property through its DataPropertyName.
            dGVContacts.AutoGenerateColumns = false;
            dGVGroups.AutoGenerateColumns = false;

            _contactManger = contactManager;
            // Fetches the user's feature info and keeps the groups tab only when exactly one
            // feature carries this fixed Id. Zero matches and duplicate matches both count as
            // unavailable.
            canUseGroups = _contactManger.FoxWorkerMain.FoxApi.User.GetFeatureInfo(false).FxFeatures.Count(xx => xx.Id == Guid.Parse("A3B54AE4-6E04-48B2-98E3-D13F9F438605")) == 1;
            // The page is removed before Load, so the groups branch of the tab handler can never
            // match afterwards.
            if (!canUseGroups) tabContactManagement.TabPages.Remove(tPGroups);

            // The combo shows each group's Name, and its SelectedValue is the group's SID. Add and
            // rename use that value to reselect a group after a reload.
            cmbGroupList.DisplayMember = "Name";
            cmbGroupList.ValueMember = "SID";
        }

        private void FrmContactManager_Load(object sender, EventArgs e)
        {
            // Order matters: texts and request counts are set first, then the direct handler call
            // fills the tab selected at start. No change event fires for the initially selected
            // tab.
            LoadLanguage();
            tabContactManagement_SelectedIndexChanged(tabContactManagement, EventArgs.Empty);
        }

        private void FrmContactManager_Shown(object sender, EventArgs e)
        {
        }

        private void FrmContactManager_Activated(object sender, EventArgs e)
        {
        }

        private void dGVContacts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            SuspendLayout();
            // Stripes rows by index: row 0 silver, row 1 white, row 2 silver, and so on. It runs
            // for every formatted cell, so a row's style is reassigned each time one of its cells
            // is formatted.
            if (e.RowIndex % 2 == 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            ResumeLayout();
        }

        private void dGVGroups_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Same index-based striping as the contacts grid, applied to the group member grid.
            SuspendLayout();
            if (e.RowIndex % 2 == 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }

            ResumeLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Escape also reaches this, because the designer makes this button the form's
            // CancelButton.
            Close();
        }

        private void FrmContactManager_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the click point negated so MouseMove can subtract it; a click at (10, 5) is
            // kept as (-10, -5). The header panel and its label start at the form's top-left, so
            // their click points equal form coordinates.
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmContactManager_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the window. With the cursor at screen (300, 200) and
            // the stored (-10, -5), the form moves to (290, 195), keeping the grabbed point under
            // the cursor.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }

        private void tabContactManagement_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Load also calls this handler directly, so it branches on the selected page
                // rather than on the sender.
                Cursor = Cursors.WaitCursor;
                if (tabContactManagement.SelectedTab == tPContacts)
                {
                    // Reloads the contact grid through the search button so the current search
                    // text still applies, then refreshes both request counts.
                    btnContactSearch.PerformClick();
                    GetContactRequestStatus();
                    GetContactRequestPendingStatus();
                }
                else if (tabContactManagement.SelectedTab == tPGroups)
                {
                    // Assigning a new DataSource can raise the combo's SelectedIndexChanged, which
                    // loads the members of the first group in name order.
                    cmbGroupList.DataSource = _contactManger.FoxWorkerMain.FoxApi.Contact.ListGroups("").Items.OrderBy(xx=>xx.Name).ToList();
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // On any service error the grids keep their previous contents; the message is
                // logged and no dialog is shown.
                log.Error(ex.Message);
            }
        }

        private void btnAddContact_Click(object sender, EventArgs e)
        {
            try
            {
                FrmContactAdd frmContactAdd = new FrmContactAdd(_contactManger.FoxWorkerMain.FoxApi);
                // Opens the dialog modally. The request counts are read again after it closes,
                // whatever its result.
                frmContactAdd.ShowDialog();
                GetContactRequestStatus();
                GetContactRequestPendingStatus();

                // Clearing the filter before searching shows the full list, so an earlier search
                // cannot hide any new entry.
                txtContactSearch.Text = string.Empty;
                btnContactSearch.PerformClick();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void txtContactSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the search box runs the same search as the button.
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnContactSearch.PerformClick();
            }
        }

        private void btnContactSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Fetches the full list from the service on every search and filters it locally.
                // Ordering by UserName first means both the filtered and the unfiltered view keep
                // that order.
                var lstAllContacts = _contactManger.FoxWorkerMain.FoxApi.Contact.ListContacts("").Items.OrderBy(xx => xx.UserName).ToList();

                // Matching is a case-insensitive substring test on the trimmed, lower-cased input.
                // Whitespace-only input counts as empty and shows all contacts.
                string sSearch = txtContactSearch.Text.ToLower().Trim();
                if (string.IsNullOrEmpty(sSearch))
                {
                    // With no filter, the complete sorted list is bound directly.
                    dGVContacts.DataSource = lstAllContacts;
                }
                else
                {
                    List<FxListContactsResult.Item> lstResult = new List<FxListContactsResult.Item>();
                    foreach (var item in lstAllContacts)
                    {
                        // A contact matches when any of these text fields contains the search
                        // string; for example, "ber" matches a City of "Berlin".
                        if (item.Address.ToLower().Contains(sSearch)
                            || item.CellPhone.ToLower().Contains(sSearch)
                            || item.City.ToLower().Contains(sSearch)
                            || item.CompanyName.ToLower().Contains(sSearch)
                            || item.EmailAddress.ToLower().Contains(sSearch)
                            || item.FirstName.ToLower().Contains(sSearch)
                            || item.LastName.ToLower().Contains(sSearch)
                            || item.Telephone.ToLower().Contains(sSearch)
                            || item.UserName.ToLower().Contains(sSearch)
                            || item.UserName.ToLower().Contains(sSearch))
                        {
                            // Keeps repeated entries out of the result, compared by the item
                            // type's equality.
                            if (!lstResult.Contains(item))
                            {
                                lstResult.Add(item);
                            }
                        }
                    }
                    dGVContacts.DataSource = lstResult.ToList();
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        private void dGVContacts_SelectionChanged(object sender, EventArgs e)
        {
            // Both contact actions need a selected row. With MultiSelect off there is at most one.
            btnRemoveContact.Enabled = dGVContacts.SelectedRows.Count > 0;
            btnDocumentsShares.Enabled = btnRemoveContact.Enabled;
        }

        private void btnRemoveContact_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this means exactly one selected row. With no selection the
            // method does nothing, not even a count refresh.
            if (dGVContacts.SelectedRows.Count == 1)
            {
                // Reads the SID from the hidden SID column, looked up by the column's name.
                string sContactSID = dGVContacts.SelectedRows[0].Cells["colContactSID"].Value.ToString();
                if (!string.IsNullOrEmpty(sContactSID))
                {
                    if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg002"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false) == DialogResult.Yes)
                    {
                        // On success the grid is reloaded through the search button with the
                        // current filter. On failure an error dialog is shown and the grid is left
                        // unchanged.
                        if (_contactManger.FoxWorkerMain.FoxApi.Contact.RemoveSID(sContactSID))
                        {
                            btnContactSearch.PerformClick();
                        }
                        else
                        {
                            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg001"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                        }
                    }
                }
                // The counts are refreshed whenever a row was selected, even when the user
                // answered No.
                GetContactRequestStatus();
                GetContactRequestPendingStatus();
            }
        }

        private void btnShowContactRequestPending_Click(object sender, EventArgs e)
        {
            // Opens the request dialog with mode value 2, where the requests button passes 1. Only
            // the pending count is refreshed afterwards.
            FrmContactRequest frmContactRequest = new FrmContactRequest(_contactManger.FoxWorkerMain.FoxApi, 2);
            frmContactRequest.ShowDialog();
            GetContactRequestPendingStatus();
        }

        private void btnShowContactRequests_Click(object sender, EventArgs e)
        {
            // Counterpart of the pending button, using mode value 1. Only the request count is
            // refreshed after the dialog closes.
            FrmContactRequest frmContactRequest = new FrmContactRequest(_contactManger.FoxWorkerMain.FoxApi, 1);
            frmContactRequest.ShowDialog();
            GetContactRequestStatus();
        }

        private void cmbGroupList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs both on user selection and when a new DataSource is bound. A negative index, as
            // with an empty list, or an empty group Id leaves the member grid untouched.
            if (cmbGroupList.SelectedIndex >= 0)
            {
                FxListContactGroupsResult.Item sgroup = (FxListContactGroupsResult.Item)cmbGroupList.SelectedItem;
                if (sgroup.Id != Guid.Empty)
                {
                    InitializeGroupTablesource(sgroup.Id);
                }
            }
        }

        private void InitializeGroupTablesource(Guid Id)
        {
            // The group call only lists members, and the grid shows full contact records, so both
            // lists are fetched.
            var allContacts = _contactManger.FoxWorkerMain.FoxApi.Contact.ListContacts("").Items.OrderBy(xx => xx.UserName).ToList();
            var contactGroupMemberList = _contactManger.FoxWorkerMain.FoxApi.Contact.ListGroupMember(Id).Items.OrderBy(xx=>xx.UserName).ToList();
            List<FxListContactsResult.Item> lstContacts = new List<FxListContactsResult.Item>();

            foreach (var member in contactGroupMemberList)
            {
                // Joins members to contacts by SID; a member with no matching contact is skipped,
                // and the grid keeps the member list's UserName order. Each SID must appear at
                // most once among contacts, since SingleOrDefault throws on duplicates.
                var contact = allContacts.SingleOrDefault(xx => xx.SID.Equals(member.SID));
                if (contact != null)
                {
                    lstContacts.Add(contact);
                }
            }

            // Replaces the grid's data on every call. Callers use this method as the refresh after
            // any membership change.
            dGVGroups.DataSource = lstContacts;
        }

        private void btnRemoveGroup_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Does nothing without a selected group or when the group's Id is empty. The
                // confirmation text includes the group name.
                if (cmbGroupList.SelectedIndex >= 0)
                {
                    FxListContactGroupsResult.Item sgroup = (FxListContactGroupsResult.Item)cmbGroupList.SelectedItem;
                    if (sgroup.Id != Guid.Empty)
                    {
                        if (DALSAVELMsgDlg.ShowDALSAVELDlg(String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg003"), sgroup.Name), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false) == DialogResult.Yes)
                        {
                            // Drops the wait cursor before the delete call so an error dialog
                            // shows with the normal cursor, then restores it afterwards.
                            Cursor = Cursors.Default;
                            if (!_contactManger.FoxWorkerMain.FoxApi.Contact.DeleteGroup(sgroup.Id))
                            {
                                DALSAVELMsgDlg.ShowDALSAVELDlg(String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg004"), sgroup.Name), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                                Cursor = Cursors.WaitCursor;
                            }
                            // Reloads the group list whether or not the delete succeeded. This
                            // rebinds the combo and loads the members of its new selection.
                            cmbGroupList.DataSource = _contactManger.FoxWorkerMain.FoxApi.Contact.ListGroups("").Items.OrderBy(xx => xx.Name).ToList();
                        }
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }

        }

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // The same dialog serves both add and rename; here it starts with an empty name.
                FrmGroupAdd frmGroupAdd = new FrmGroupAdd("");
                if (frmGroupAdd.ShowDialog() == DialogResult.OK)
                {
                    string sGroupName = frmGroupAdd.GroupName;
                    // Cancelling the dialog or entering an empty name skips the service call
                    // entirely.
                    if (!string.IsNullOrEmpty(sGroupName))
                    {
                        Cursor = Cursors.WaitCursor;
                        var sInfo = _contactManger.FoxWorkerMain.FoxApi.Contact.CreateGroup(sGroupName);
                        // Any Status other than 200 counts as failure and is reported with the
                        // requested group name.
                        if (sInfo.Status != 200)
                        {
                            Cursor = Cursors.Default;
                            DALSAVELMsgDlg.ShowDALSAVELDlg(String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg005"), sGroupName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                            Cursor = Cursors.WaitCursor;
                        }
                        // The list is reloaded in either case. Only on success is the new group
                        // selected by its returned SID, which also loads its members.
                        cmbGroupList.DataSource = _contactManger.FoxWorkerMain.FoxApi.Contact.ListGroups("").Items.OrderBy(xx => xx.Name).ToList();
                        if (sInfo.Status == 200)
                        {
                            cmbGroupList.SelectedValue = sInfo.SID;
                        }
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        private void btnRenameGroup_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (cmbGroupList.SelectedIndex >= 0)
                {
                    FxListContactGroupsResult.Item sgroup = (FxListContactGroupsResult.Item)cmbGroupList.SelectedItem;
                    if (sgroup.Id != Guid.Empty)
                    {
                        // Prefills the dialog with the group's current name.
                        FrmGroupAdd frmGroupAdd = new FrmGroupAdd(sgroup.Name);
                        if (frmGroupAdd.ShowDialog() == DialogResult.OK)
                        {
                            string groupName = frmGroupAdd.GroupName;
                            // A failed rename is reported with the old name.
                            if (!_contactManger.FoxWorkerMain.FoxApi.Contact.RenameGroup(sgroup.Id, groupName))
                            {
                                Cursor = Cursors.Default;
                                DALSAVELMsgDlg.ShowDALSAVELDlg(String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg006"), sgroup.Name), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                                Cursor = Cursors.WaitCursor;
                            }
                            cmbGroupList.DataSource = _contactManger.FoxWorkerMain.FoxApi.Contact.ListGroups("").Items.OrderBy(xx=>xx.Name).ToList();
                            // Reselects the group by SID, because the reload sorts by name and the
                            // renamed group can move to another index.
                            cmbGroupList.SelectedValue = sgroup.SID;
                        }
                    }
                }
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        private void btnAddMember_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a selected group in the combo.
                if (cmbGroupList.SelectedIndex >= 0)
                {
                    Cursor = Cursors.WaitCursor;
                    FxListContactGroupsResult.Item sgroup = (FxListContactGroupsResult.Item)cmbGroupList.SelectedItem;
                    // Builds the candidate list from every contact whose UserName appears in no
                    // member entry; the comparison is by UserName, not SID. Example: contacts a, b
                    // and c with member b give candidates a and c.
                    var aService = _contactManger.FoxWorkerMain.FoxApi.Contact.ListContacts("");
                    var gService = _contactManger.FoxWorkerMain.FoxApi.Contact.ListGroupMember(sgroup.Id);
                    var nonMember = new FxListContactsResult()
                    {
                        Items = new List<FxListContactsResult.Item>()
                    };
                    foreach (var item in aService.Items)
                    {
                        if (gService.Items.All(xx => xx.UserName != item.UserName))
                        {
                            nonMember.Items.Add(item);
                        }
                    }

                    // Passes the group Id, the API and the candidates to the dialog. The normal
                    // cursor is shown while the dialog is open.
                    FrmGroupAddMember frmGroupAddMember = new FrmGroupAddMember(sgroup.Id, _contactManger.FoxWorkerMain.FoxApi, nonMember);
                    Cursor = Cursors.Default;
                    frmGroupAddMember.ShowDialog();
                    Cursor = Cursors.WaitCursor;
                    // Rebuilds the member grid from the service after the dialog closes, whatever
                    // was added.
                    InitializeGroupTablesource(sgroup.Id);

                    Cursor = Cursors.Default;

                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        private void btnRemoveMember_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Uses the first selected row of the member grid and the group currently selected
                // in the combo.
                if (dGVGroups.SelectedRows.Count > 0)
                {
                    FxListContactGroupsResult.Item sgroup = (FxListContactGroupsResult.Item)cmbGroupList.SelectedItem;

                    // Reads SID and UserName from the grid by column name. The name only feeds the
                    // dialog texts.
                    string contactSID = dGVGroups.SelectedRows[0].Cells["colGroupSID"].Value.ToString();
                    string contactName = dGVGroups.SelectedRows[0].Cells["colGroupUserName"].Value.ToString();
                    if (!string.IsNullOrEmpty(contactSID))
                    {
                        if (DALSAVELMsgDlg.ShowDALSAVELDlg(String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg007"), contactName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false) == DialogResult.Yes)
                        {
                            // Whether or not the removal succeeds, the member grid is rebuilt from
                            // the service afterwards.
                            if (!_contactManger.FoxWorkerMain.FoxApi.Contact.RemoveSIDFromGroup(sgroup.Id, contactSID))
                            {
                                Cursor = Cursors.Default;
                                DALSAVELMsgDlg.ShowDALSAVELDlg(String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactManagerMsgDlg008"), contactName), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                                Cursor = Cursors.WaitCursor;
                            }
                            InitializeGroupTablesource(sgroup.Id);
                        }
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        private void btnDocumentsShares_Click(object sender, EventArgs e)
        {

            try
            {
                // Three guards return quietly: no selected row, no SID cell, or an empty SID.
                if (dGVContacts.SelectedRows.Count <= 0)
                {
                    return;
                }
                else
                {
                    if (dGVContacts.SelectedRows[0].Cells["colContactSID"] == null)
                    {
                        return;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(dGVContacts.SelectedRows[0].Cells["colContactSID"].Value.ToString()))
                        {
                            return;
                        }
                        else
                        {
                            // Builds a document manager on the same FoxWorkerMain and opens it for
                            // the selected contact's SID.
                            TALMEVEL.GUI.DocumentManager.IclsMain dmMan = new TALMEVEL.GUI.DocumentManager.clsMain(_contactManger.FoxWorkerMain);
                            dmMan.ShowDocumentManagerUser(dGVContacts.SelectedRows[0].Cells["colContactSID"].Value.ToString(), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while opening the document manager are logged by message only.
                Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }
    }
}
