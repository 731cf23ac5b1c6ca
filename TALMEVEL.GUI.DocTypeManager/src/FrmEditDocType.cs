/*
 * A borderless dialog that renames one document type and its attributes through the worker's API,
 * and copies each accepted rename into the item it was given. The constructor applies the template
 * colours, binds the grid to a copied array of the item's attributes and loads the localized
 * texts. Typing into a new-name box turns its rename button on. Clicking the button calls the API,
 * and only when the call returns true does it update the item and the display and clear the input.
 * Grid selection fills the old attribute name, and dragging the header label moves the window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Main;
using log4net;

namespace TALMEVEL.GUI.DocTypeManager
{
    public partial class FrmEditDocType : Form
    {
        #region of declariaions

        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The cursor's offset inside the header label, negated and stored on mouse down, so that
        /// adding it to the screen cursor position gives the form's new top-left corner.
        /// </summary>
        private Point mousePosition;

        private readonly Worker.Main.IclsMain _foxWorkerMain;
        /// <summary>
        /// The caller's item is changed in place after each successful rename, so the caller sees
        /// the new names on the object it passed in.
        /// </summary>
        private readonly FxListDocumentTypesResult.Item _dalsavelDocType;

        #endregion

        #region of constructor

        public FrmEditDocType(Worker.Main.IclsMain foxWorkerMain, FxListDocumentTypesResult.Item dalsavelDocType)
        {
            // This call must come first because the lines below restyle controls it creates. The
            // template colour replaces the designer's fixed grey.
            InitializeComponent();
            lblFormHeader.BackColor =
                ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor =
                ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor =
                ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(
                TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;

            _foxWorkerMain = foxWorkerMain;
            _dalsavelDocType = dalsavelDocType;
            // ToArray binds a copy, so later changes to Attributes only reach the grid when
            // DataSource is assigned again, as the attribute rename handler does.
            dGridViewAttributes.DataSource = _dalsavelDocType.Attributes.ToArray();
            txtDocTypeNameOld.Text = _dalsavelDocType.Name;
            LoadLanguage();
        }

        #endregion

        #region of methods

        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeText");
            // The form has no border or title bar, so the header label repeats the window title.
            lblFormHeader.Text = Text;
            grpBoxDocType.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxDoxType");
            lblDocTypeNameOld.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameOld");
            lblDocTypeNameNew.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeLblDocTypeNameNew");
            btnDocTypeRename.Text =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnGetDocTypeNameText");
            grpBoxAttributes.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeGrpBoxAttributes");
            lblAttributeNameOld.Text =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameOld");
            lblAttributeNameNew.Text =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeLblAttributeNameNew");
            btnAttributeRename.Text =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnAttributeRename");
            // The designer hides every column except colName, so only that header needs a
            // localized text.
            dGridViewAttributes.Columns["colName"].HeaderText =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeColName");
            btnClose.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeBtnClose");
        }

        #endregion

        #region event handler

        private void txtDocTypeNameNew_TextChanged(object sender, EventArgs e)
        {
            // The button follows whether the box is empty. Whitespace-only text still counts as
            // non-empty.
            btnDocTypeRename.Enabled = txtDocTypeNameNew.Text.Length > 0;
        }

        private void txtAttributeNameNew_TextChanged(object sender, EventArgs e)
        {
            btnAttributeRename.Enabled = txtAttributeNameNew.Text.Length > 0;
        }

        private void btnDocTypeRename_Click(object sender, EventArgs e)
        {
            // The input is checked again before the API call. If it is empty, a message is shown
            // and focus goes back to the box.
            if (string.IsNullOrEmpty(txtDocTypeNameNew.Text))
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(
                    DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg001Text"),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                txtDocTypeNameNew.Focus();
                return;
            }

            // The old-name box, the item and the input change only when the API returns true. On
            // false the old name stays, and the message is formatted with the current name.
            if (_foxWorkerMain.FoxApi.DocType.ChangeDocumentTypeName(_dalsavelDocType.Id, txtDocTypeNameNew.Text))
            {
                _dalsavelDocType.Name = txtDocTypeNameNew.Text;
                txtDocTypeNameOld.Text = txtDocTypeNameNew.Text;
                txtDocTypeNameNew.Text = string.Empty;
            }
            else
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(
                    string.Format(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg002Text"),
                        txtDocTypeNameOld.Text),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                    DALSAVELMsgDlg.DALSAVELIcon.Information);
            }

            txtDocTypeNameNew.Focus();
        }

        private void btnAttributeRename_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAttributeNameNew.Text))
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(
                    DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg003Text"),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "");
                txtAttributeNameNew.Focus();
                return;
            }

            // Compares the hidden colId value of the first selected row with each attribute's Id
            // as strings. The row-count test sits inside the predicate, so with no selection no
            // item matches, attribute is null, and the MsgDlg005 branch runs.
            var attribute = _dalsavelDocType.Attributes.FirstOrDefault(xx =>
                dGridViewAttributes.SelectedRows.Count > 0 &&
                xx.Id.ToString() == dGridViewAttributes.SelectedRows[0].Cells["colId"].Value.ToString());
            if (attribute != null)
            {
                if (_foxWorkerMain.FoxApi.DocType.RenameAttribute(_dalsavelDocType.Id, attribute.Id,
                    txtAttributeNameNew.Text))
                {
                    // Writes the new name through the found attribute's index, then assigns a new
                    // copied array so the grid shows the renamed value.
                    _dalsavelDocType.Attributes[_dalsavelDocType.Attributes.IndexOf(attribute)].Name =
                        txtAttributeNameNew.Text;
                    txtAttributeNameNew.Text = string.Empty;
                    dGridViewAttributes.DataSource = _dalsavelDocType.Attributes.ToArray();
                }
                else
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(
                        string.Format(
                            DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg004Text"),
                            txtAttributeNameOld.Text), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                        DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                }
            }
            else
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(
                    DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmChangeDocTypeMsgDlg005Text"),
                    TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK,
                    DALSAVELMsgDlg.DALSAVELIcon.Information);
            }

            txtAttributeNameNew.Focus();
        }

        private void dGridViewAttributes_SelectionChanged(object sender, EventArgs e)
        {
            if (dGridViewAttributes.SelectedRows.Count > 0)
            {
                txtAttributeNameOld.Text = dGridViewAttributes.SelectedRows[0].Cells["colName"].Value.ToString();
                // With a row selected, Tag holds that row's attribute Id as a string. With no
                // selection, a fresh Guid is stored instead.
                txtAttributeNameNew.Tag = dGridViewAttributes.SelectedRows[0].Cells["colId"].Value.ToString();
            }
            else
            {
                txtAttributeNameOld.Text = string.Empty;
                txtAttributeNameNew.Tag = Guid.NewGuid();
            }
        }

        #endregion

        #region of methods

        private void dGridViewAttributes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            SuspendLayout();
            // Sets the background per row whenever a cell is formatted: even row indices (0, 2, …)
            // get Silver and odd ones get White.
            if (e.RowIndex % 2 == 0)
                ((DataGridView) sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            else
                ((DataGridView) sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            ResumeLayout();
        }

        #endregion

        #region of form movement

        private void FrmChangeDocType_MouseDown(object sender, MouseEventArgs e)
        {
            // For example, a click at (40,10) inside the label stores (-40,-10). The label fills a
            // header docked at the form's top-left corner, so these are also form coordinates.
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmChangeDocType_MouseMove(object sender, MouseEventArgs e)
        {
            // The form moves only while the left button is held.
            if (e.Button != MouseButtons.Left) return;
            // MousePosition is the screen-space cursor property of Control, not the field. With
            // the cursor at (500,300) and (-40,-10) stored, the form moves to (460,290), which
            // keeps the grabbed point under the cursor.
            var mousePos = MousePosition;
            mousePos.Offset(mousePosition.X, mousePosition.Y);
            Location = mousePos;
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The designer also makes this button the CancelButton with a Cancel DialogResult, so
            // pressing Escape closes the form the same way.
            Close();
        }
    }
}
