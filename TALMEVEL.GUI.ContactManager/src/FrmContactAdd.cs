using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.ContactManager
{
    /// <summary>
    /// Finds users of the service and sends a contact request to the selected one.
    /// </summary>
    public partial class FrmContactAdd : Form
    {
        private TALMEVEL.CAPI.IclsMain _foxApi;

        public FrmContactAdd(TALMEVEL.CAPI.IclsMain foxApi)
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _foxApi = foxApi;
            dGVUsers.AutoGenerateColumns = false;
        }

        private void FrmContactAdd_Load(object sender, EventArgs e)
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddText");
            lblSearch.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddLblSearch");
            btnSearch.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddBtnSearch");
            btnAddContact.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddBtnAddContact");
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddBtnClose");
            colUserName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactUserName");
            colFirstName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactFirstName");
            colLastName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactLastName");
            colEmailAddress.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactEmailAddress");
            colCompanyName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactCompanyName");
            colCity.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmContactAddColContactCity");
            btnAddContact.Enabled = false;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            dGVUsers.DataSource = _foxApi.User.Find(txtSearch.Text.Trim()).Items ?? new List<FxUserFindResult.Item>();
            Cursor = Cursors.Default;
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }

        private void dGVUsers_SelectionChanged(object sender, EventArgs e)
        {
            btnAddContact.Enabled = dGVUsers.SelectedRows.Count > 0;
        }

        private void btnAddContact_Click(object sender, EventArgs e)
        {
            if (dGVUsers.SelectedRows.Count <= 0) return;
            // The user becomes a contact once the request is confirmed; a refused request is
            // reported by the API.
            if (_foxApi.Contact.RequestContact(dGVUsers.SelectedRows[0].Cells["colUserName"].Value.ToString(), ""))
            {
                btnSearch.PerformClick();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
