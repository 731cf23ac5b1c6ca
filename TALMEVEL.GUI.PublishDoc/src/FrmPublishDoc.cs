using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper.Mail;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.PublishDoc
{
    /// <summary>
    /// Publishes or withdraws one document and shows its public link, which can be copied or sent
    /// by mail.
    /// </summary>
    public partial class FrmPublishDoc : Form
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private TALMEVEL.CAPI.IclsMain _foxApi;
        private FxDocument _fxDocument;

        public FrmPublishDoc(TALMEVEL.CAPI.IclsMain foxApi, FxDocument fxDocument)
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _foxApi = foxApi;
            _fxDocument = fxDocument;
        }

        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocText") + " - " + _fxDocument.Name;
            chkBoxPublishDoc.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocChkBoxPublishDoc");
            lblAttentionHeader.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocLblAttentionHeader");
            lblAttentionBody.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocLblAttentionBody");
            btnCopyToClipBoard.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocBtnCopyToClipBoard");
            btnSendByMail.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocBtnSendByMail");
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiACLFrmPublishDocBtnClose");
        }

        private void FrmPublishDoc_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            // A public document asks the server again for its link; setting Checked runs the
            // handler below.
            chkBoxPublishDoc.Checked = _fxDocument.IsPublic;
            btnCopyToClipBoard.Enabled = btnSendByMail.Enabled = txtLink.Text.Length > 0;
        }

        private void chkBoxPublishDoc_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            FxPublishDocumentResult result = _foxApi.PublishDocument(_fxDocument.Id, chkBoxPublishDoc.Checked);
            Cursor = Cursors.Default;
            if (result.Status == 200)
            {
                _fxDocument.IsPublic = chkBoxPublishDoc.Checked;
                txtLink.Text = result.PublicTALMEVELUrl ?? "";
            }
            btnCopyToClipBoard.Enabled = btnSendByMail.Enabled = txtLink.Text.Length > 0;
        }

        private void btnCopyToClipBoard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtLink.Text);
        }

        private void btnSendByMail_Click(object sender, EventArgs e)
        {
            try
            {
                new MAPI().SendMailPopup(_fxDocument.Name, txtLink.Text);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
