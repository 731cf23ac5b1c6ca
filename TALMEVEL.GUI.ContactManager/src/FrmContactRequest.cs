using System;
using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.ContactManager
{
    /// <summary>
    /// Contact requests: 1 = requests to me (accept or reject), 2 = my own open requests (withdraw).
    /// </summary>
    public partial class FrmContactRequest : Form
    {
        private TALMEVEL.CAPI.IclsMain _foxApi;
        private int _requestType;

        public FrmContactRequest(TALMEVEL.CAPI.IclsMain foxApi, int requestType)
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _foxApi = foxApi;
            _requestType = requestType;
            dGVRequests.AutoGenerateColumns = false;
        }

        private void FrmContactRequest_Load(object sender, EventArgs e)
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestText");
            btnAccept.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestBtnAccept");
            btnReject.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestBtnReject");
            btnShowMessage.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestBtnShowMessage");
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestBtnClose");
            colUsername.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestColUsername");
            colFirstName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestColFirstName");
            colLastName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestColLastName");
            colCreated.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestColCreated");
            colMessage.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiContactManagerFrmConactRequestColMessage");
            btnAccept.Visible = _requestType == 1;
            loadRequests();
        }

        private void loadRequests()
        {
            if (_requestType == 1)
            {
                dGVRequests.DataSource = _foxApi.Contact.ListRequests().Items;
            }
            else
            {
                dGVRequests.DataSource = _foxApi.Contact.ListPendingRequests().Items;
            }
        }

        private Guid selectedRequestId()
        {
            return dGVRequests.SelectedRows.Count > 0 ? (Guid)dGVRequests.SelectedRows[0].Cells["colId"].Value : Guid.Empty;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (selectedRequestId() == Guid.Empty) return;
            _foxApi.Contact.ConfirmRequest(selectedRequestId());
            loadRequests();
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            if (selectedRequestId() == Guid.Empty) return;
            if (_requestType == 1)
            {
                _foxApi.Contact.RejectRequest(selectedRequestId());
            }
            else
            {
                _foxApi.Contact.RemoveRequest(selectedRequestId());
            }
            loadRequests();
        }

        private void btnShowMessage_Click(object sender, EventArgs e)
        {
            if (dGVRequests.SelectedRows.Count <= 0) return;
            DALSAVELMsgDlg.ShowDALSAVELDlg(Convert.ToString(dGVRequests.SelectedRows[0].Cells["colMessage"].Value), Text);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
