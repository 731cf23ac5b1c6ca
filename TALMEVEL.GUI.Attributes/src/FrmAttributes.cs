using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.Attributes
{
    /// <summary>
    /// Index data of one document: name, description, document type and the values of the type's
    /// attributes.
    /// </summary>
    public partial class FrmAttributes : Form
    {
        private readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private TALMEVEL.CAPI.IclsMain _foxApi;
        private FxDocument _fxDocument;
        private FxDocument _details;
        private BindingList<FxDocumentAttribute> _attributes = new BindingList<FxDocumentAttribute>();

        public FrmAttributes(TALMEVEL.Worker.Main.IclsMain foxWorkerMain, FxDocument fxDocument)
        {
            InitializeComponent();
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            _foxApi = foxWorkerMain.FoxApi;
            _fxDocument = fxDocument;
            dGVAttributes.AutoGenerateColumns = false;
            cmbDocTypes.DisplayMember = "Name";
            cmbDocTypes.ValueMember = "Id";
        }

        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesText");
            lblDisplayName.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesLblDisplayName");
            lblDocDescription.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesLblDocDescription");
            lblDocTypes.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesLblDocTypes");
            lblDocTypeAttributes.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesLblDocTypeAttributes");
            lblClearDocAttribList.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesLblClearDocAttribList");
            colId.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesColId");
            colName.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesColName");
            colDataType.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesColDataType");
            colLength.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesColLength");
            colValue.HeaderText = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesColValue");
            btnSave.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesBtnSave");
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesbBtnCancel");
            btnChangeDocType.Text = DALSAVELLanguage.getString("DALSAVELGuiAttributesFrmAttributesBtnChangeDocTpye");
        }

        private void FrmAttributes_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            cmbDocTypes.DataSource = _foxApi.DocType.ListAllDocsTypeIds().Items.OrderBy(xx => xx.Name).ToList();
            if (!loadDocument())
            {
                showError("DALSAVELGuiAttributesFrmAttributesMsgDlg001");
                Close();
                return;
            }
            txtDisplayName.Text = _details.Name;
            txtDocDescription.Text = _details.Description;
        }

        /// <summary>
        /// Reads the document's type and attributes; the server lists every attribute of its type
        /// with the stored value.
        /// </summary>
        private bool loadDocument()
        {
            _details = _foxApi.GetDocumentDetails(_fxDocument.Id);
            if (_details.Status != 200) return false;
            cmbDocTypes.SelectedValue = _details.DocumentTypeId;
            _attributes = new BindingList<FxDocumentAttribute>(_details.Attributes);
            dGVAttributes.DataSource = _attributes;
            return true;
        }

        private void showError(string key)
        {
            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString(key), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true);
        }

        private void btnChangeDocType_Click(object sender, EventArgs e)
        {
            if (!(cmbDocTypes.SelectedValue is Guid docTypeId) || docTypeId == _details.DocumentTypeId) return;
            // The new type brings its own attributes; the values of the old ones are dropped.
            if (_foxApi.Document.ChangeDocType(_fxDocument.Id, docTypeId).Status != 200)
            {
                showError("DALSAVELGuiAttributesFrmAttributesMsgDlg002");
            }
            loadDocument();
        }

        private void lblClearDocAttribList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (FxDocumentAttribute attribute in _attributes)
            {
                attribute.Value = "";
            }
            _attributes.ResetBindings();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dGVAttributes.EndEdit();
            if (!_foxApi.UpdateBulk(_fxDocument.Id, txtDisplayName.Text, txtDocDescription.Text, _attributes.ToList()))
            {
                showError("DALSAVELGuiAttributesFrmAttributesMsgDlg003");
                return;
            }
            _fxDocument.Name = txtDisplayName.Text;
            _fxDocument.Description = txtDocDescription.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
