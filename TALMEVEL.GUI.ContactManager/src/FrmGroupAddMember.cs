/*
 * Lets the user pick contacts from a grid and add them to one group through the contact API,
 * taking each added contact out of the Items list of the contact result passed to the constructor.
 * The constructor stores the group id, API and list and applies template colours; Load sets
 * localized texts and disables the add button; Shown binds the grid to the list. Grid selection
 * turns the add button on or off, and the add handler calls the API once per selected SID, reports
 * failures, rebinds the grid to what is left and closes when nothing is left. MouseDown and
 * MouseMove share mousePosition to drag the borderless window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using System.Reflection;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.GUI.MsgDlg;

namespace TALMEVEL.GUI.ContactManager
{
    public partial class FrmGroupAddMember : Form
    {
        /// <summary>
        /// The form Text must be set before the header label, which copies it; the column headers
        /// reuse the keys of the contact add form.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddMemberText");
            lblFormHeader.Text = this.Text;
            btnAddMember.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddMemberBtnAddMember");
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddMemberBtnClose");
            btnContactSearch.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddMemberBtnContactSearch");
            lblContactSearch.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddMemberLblContactSearch");

            colAbout.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactAbout");
            colAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactAddress");
            colBirthday.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactBirthday");
            colCellPhone.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactCellPhone");
            colCity.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactCity");
            colCompanyName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactCompanyName");
            colCountry.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactCountry");
            colDateCreated.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactDateCreated");
            colDocuments.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactDocuments");
            colEmailAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactEmailAddress");
            colFirstName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactFirstName");
            colFolders.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactFolders");
            colGroupCount.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactGroupCount");
            colIsTrusted.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactIsTrusted");
            colLastName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactLastName");
            colProvince.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactProvince");
            colRootFolderId.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactRootFolderId");
            colSID.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactSID");
            colSharesDocsWithMe.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactSharesDocsWithMe");
            colSharingDocsWithContact.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactSharingDocsWithContact");
            colTelephone.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactTelephone");
            colUserName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactUserName");
            colZipCode.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactZipCode");
        }

        /// <summary>
        /// Logger named after this form's type; only the add handler writes to it.
        /// </summary>
        private readonly log4net.ILog log =
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Negated press point within the control that got the MouseDown, written there and read by
        /// MouseMove.
        /// </summary>
        private Point mousePosition;
        private TALMEVEL.CAPI.IclsMain _foxApi;
        private FxListContactsResult _fxContactList;
        private Guid _groupId;
        /// <summary>
        /// The template's primary colour replaces the designer's fixed header, footer and form
        /// colours, and the template icon replaces the resource icon.
        /// </summary>
        public FrmGroupAddMember(Guid groupId, TALMEVEL.CAPI.IclsMain foxApi, FxListContactsResult fxContactList)
        {
            InitializeComponent();
            lblFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;

            _foxApi = foxApi;
            _fxContactList = fxContactList;
            _groupId = groupId;

            // Keeps the grid to the designer columns, which pick their values by DataPropertyName
            // once Shown sets the DataSource.
            dGVContacts.AutoGenerateColumns = false;
        }

        private void FrmGroupAddMember_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            // Stays off until SelectionChanged sees at least one selected row.
            btnAddMember.Enabled = false;
        }

        private void FrmGroupAddMember_Shown(object sender, EventArgs e)
        {
            // The grid first shows the Items list itself; after an add it gets a copy instead.
            dGVContacts.DataSource = _fxContactList.Items;
            txtContactSearch.Focus();
        }

        private void FrmGroupAddMember_MouseDown(object sender, MouseEventArgs e)
        {
            // Stored negated so MouseMove can add it to the screen cursor position: pressing at
            // (10, 5) stores (-10, -5), and with the cursor at screen (300, 200) the form moves to
            // (290, 195).
            this.mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmGroupAddMember_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button move the form; other moves are ignored.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(this.mousePosition.X, this.mousePosition.Y);
                this.Location = mousePos;
            }
        }

        /// <summary>
        /// Colours whole rows by index parity on each cell formatting call, so row 0 is Silver, row
        /// 1 White, row 2 Silver, and the stripes follow the rows after a rebind.
        /// </summary>
        private void dGVContacts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            this.SuspendLayout();
            if (e.RowIndex % 2 == 0)
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            }
            else
            {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            this.ResumeLayout();
        }

        private void dGVContacts_SelectionChanged(object sender, EventArgs e)
        {
            // The grid selects full rows, so this counts whole contacts.
            btnAddMember.Enabled = (dGVContacts.SelectedRows.Count > 0);
        }

        private void btnAddMember_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // SIDs are read from the hidden colSID column before any API call; rows whose SID
                // is null or empty are skipped.
                List<string> sidsVorAuswahl = new List<string>();
                
                foreach (DataGridViewRow dgrMembersSelected in dGVContacts.SelectedRows)
                {
                    if (dgrMembersSelected.Cells["colSID"] != null &&
                        dgrMembersSelected.Cells["colSID"].Value != null &&
                        !String.IsNullOrEmpty(dgrMembersSelected.Cells["colSID"].Value.ToString()))
                    {
                        sidsVorAuswahl.Add(dgrMembersSelected.Cells["colSID"].Value.ToString());
                    }
                }
                // Each SID is tried on its own, so one failure does not stop the others from being
                // added.
                foreach (string sid in sidsVorAuswahl.ToList())
                {
                    if (_foxApi.Contact.AddSIDToGroup(_groupId, sid))
                    {
                        // An added contact leaves the list so it is not offered again in this
                        // dialog.
                        var _res = _fxContactList.Items.Find(xx => xx.SID == sid);
                        if (_res != null)
                        {
                            _fxContactList.Items.Remove(_res);
                        }
                    }
                    else
                    {
                        // The error names the contact by SID unless a lookup by that SID returns
                        // status 200 and exactly one item, in which case its user name is used.
                        string _username = sid;
                        FxListContactsResult _resC = _foxApi.Contact.ListContacts(sid);
                        if (_resC.Status == 200 && _resC.Items.Count == 1)
                        {
                            _username = _resC.Items[0].UserName;
                        }
                        // The cursor goes back to normal while the error dialog is open and to the
                        // wait cursor afterwards for the remaining SIDs.
                        this.Cursor = Cursors.Default;
                        DALSAVELMsgDlg.ShowDALSAVELDlg(
                            String.Format(DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmGroupAddMemberMsgDlg001"),
                                _username),
                            TalmevelTemplates.CurrentTemplate.FullAppTitle??"",
                            DALSAVELMsgDlg.DALSAVELButtons.None, 
                            DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
                        this.Cursor = Cursors.WaitCursor;
                    }
                }
                // Assigns a new list object rather than the one already bound, so the grid rebinds
                // and shows only the remaining contacts.
                dGVContacts.DataSource = _fxContactList.Items.ToList();
                this.Cursor = Cursors.Default;
                // Once every contact has been added the dialog has nothing left to offer and
                // closes itself.
                if (_fxContactList.Items.Count <= 0)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception only resets the cursor and logs its message; groups changed before
                // it stay changed and the grid keeps its old binding.
                this.Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton with DialogResult Cancel, so Escape closes
            // the dialog as well.
            this.Close();
        }
    }
}
