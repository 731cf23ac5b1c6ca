/*
 * Dialog that builds a new document type from a name and a list of attributes, then creates it
 * through the worker's FoxApi. The constructor loads the catalog of available attributes and seeds
 * a bound list from the passed item. Load binds that list to the grid. Add takes the first catalog
 * attribute of the chosen data type that the grid does not already hold, and Delete removes the
 * selected row. Save creates the type, sends each listed attribute, writes the new Id and Name
 * back onto the passed item and closes with DialogResult.OK, while the borderless window is moved
 * by dragging its header or background.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using log4net;

using TALMEVEL.Localization;
using TALMEVEL.Worker.Main;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;


namespace TALMEVEL.GUI.DocTypeManager {
    public partial class FrmAddDocType : Form {
        /// <summary>
        /// Negated cursor offset inside the clicked control, captured on MouseDown and added to the
        /// screen cursor on MouseMove.
        /// </summary>
        private Point mousePosition;

        #region fields
        /// <summary>
        /// Logger for this type; only Save's catch block writes to it.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region properties
        private Worker.Main.IclsMain _foxWorkerMain;
        /// <summary>
        /// Item passed by the caller: its Attributes seed the grid, and Save overwrites its Id and
        /// Name with the created type's values, so the caller sees the result on this same object.
        /// </summary>
        private FxListDocumentTypesResult.Item _dalsavelDocType;
        /// <summary>
        /// Bound to the grid and iterated by Save, so grid order is the order attributes are sent.
        /// </summary>
        private BindingList<DocTypeAttribute> listDocTypeAttributes;
        /// <summary>
        /// Catalog of existing attributes that Add picks Ids from; empty when the API status is not
        /// 200.
        /// </summary>
        private List<FxDocTypeAttribute> listAllAttributes;
        #endregion

        #region constructor/load
        /// <summary>
        /// dalsavelDocType and its Attributes must be non-null, since the constructor reads Name
        /// and loops over Attributes.
        /// </summary>
        public FrmAddDocType(Worker.Main.IclsMain foxWorkerMain, FxListDocumentTypesResult.Item dalsavelDocType) {
            InitializeComponent();

            #region set the colors
            // Template colors replace the fixed colors set in InitializeComponent.
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);

            #endregion
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            // Length and rows inputs start hidden, and no code in this form shows them again.
            txtAttributeLength.Visible = false;
            lblAttributeLength.Visible = false;
            txtAttributeRows.Visible = false;
            lblAttributeRows.Visible = false;

            _foxWorkerMain = foxWorkerMain;
            _dalsavelDocType = dalsavelDocType;
            var resAllDocAttributes = _foxWorkerMain.FoxApi.DocType.ListAllAttributes();
            // On status 200 the Items come from a second ListAllAttributes call; any other status
            // leaves an empty catalog, so every Add then reports that no attribute is free.
            listAllAttributes = resAllDocAttributes.Status == 200 ? _foxWorkerMain.FoxApi.DocType.ListAllAttributes().Items : new List<FxDocTypeAttribute>();
            listDocTypeAttributes = new BindingList<DocTypeAttribute>();
            foreach (FxDocTypeAttribute item in _dalsavelDocType.Attributes) {
                DocTypeAttribute docTypeAttribute = new DocTypeAttribute(item);
                listDocTypeAttributes.Add(docTypeAttribute);
            }
            // Localized names replace the designer items in a fixed order; that order matters
            // because btnAdd turns SelectedIndex into DataType by adding 1.
            cmbBoxAttributeDataType.Items.Clear();
            cmbBoxAttributeDataType.Items.Add(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeText"));
            cmbBoxAttributeDataType.Items.Add(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeMultiline"));
            cmbBoxAttributeDataType.Items.Add(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeNumeric"));
            cmbBoxAttributeDataType.Items.Add(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeCurrency"));
            cmbBoxAttributeDataType.Items.Add(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeAttributeDateTime"));
            txtDocTypeName.Text = _dalsavelDocType.Name;
        }
        #endregion

        #region events
        private void FrmAddDocType_Load(object sender, EventArgs e) {
            LoadLanguage();
            // Turned off so only the designer columns appear, each filled through its
            // DataPropertyName.
            dGridViewAttributes.AutoGenerateColumns = false;
            dGridViewAttributes.DataSource = listDocTypeAttributes;
            // Relies on the constructor having filled the combo; with no items, index 0 would be
            // out of range.
            cmbBoxAttributeDataType.SelectedIndex = 0;
        }
        private void FrmAddDocType_Shown(object sender, EventArgs e) {
            // Focus is set on Shown rather than in the constructor or Load, because the text box
            // must be visible to accept focus.
            txtDocTypeName.Focus();
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Stops with a warning if the name is empty. A status other than 200 leaves the form open
        /// with no message, and an exception is logged by message only, with the cursor reset at
        /// the end either way.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(txtDocTypeName.Text)) {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg001Text"),
                                     TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                     DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                txtDocTypeName.Focus();
                return;
            }
            try {
                Cursor = Cursors.WaitCursor;
                FxCreateDocumentTypeResult resAddDocType = _foxWorkerMain.FoxApi.DocType.AddDocumentType(txtDocTypeName.Text);
                if (resAddDocType.Status == 200) {
                    _dalsavelDocType.Id = resAddDocType.Id;
                    _dalsavelDocType.Name = resAddDocType.Name;
                    foreach (DocTypeAttribute docTypeAttribute in listDocTypeAttributes) {
                        // Links the new type's Id to the attribute's catalog Id under the name the
                        // user typed.
                        bool bAttribAdded = _foxWorkerMain.FoxApi.DocType.AddAttribute(resAddDocType.Id, docTypeAttribute.Id, docTypeAttribute.Name);
                        if (!bAttribAdded) {
                            Cursor = Cursors.Default;
                            DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg002Text"), docTypeAttribute.Name),
                                                 TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                                 DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                            // Stops sending at the first failed attribute; execution still reaches
                            // the message below and closes the dialog with OK.
                            break;
                        }
                    }
                    Cursor = Cursors.Default;
                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg006Text"), resAddDocType.Name),
                                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                         DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                    DialogResult = DialogResult.OK;
                    Close();
                }
            } catch (Exception ex) {
                log.Error(ex.Message);
            }
            Cursor = Cursors.Default;
        }
        private void cmbBoxAttributeDataType_SelectedIndexChanged(object sender, EventArgs e) {

        }
        /// <summary>
        /// Example: with "Numeric" selected (index 2), DataType becomes 3. If the catalog holds
        /// Numeric attributes A and B and the grid already shows A, B is assigned. A third Numeric
        /// add finds none left and shows a warning.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(txtAttributeName.Text)) {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg003Text"),
                                     TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                     DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                txtAttributeName.Focus();
                return;
            }
            FxDocTypeAttribute dalsavelDocAttrib = new FxDocTypeAttribute();
            dalsavelDocAttrib.Name = txtAttributeName.Text;
            dalsavelDocAttrib.DataType = cmbBoxAttributeDataType.SelectedIndex + 1;
            // Candidates are all catalog attributes whose DataType matches the selected one.
            List<FxDocTypeAttribute> value = listAllAttributes.Where(xx => xx.DataType == dalsavelDocAttrib.DataType).ToList();
            if (dGridViewAttributes.Columns["colId"] != null) {
                // Each grid row's hidden Id removes one matching candidate, so catalog attributes
                // already in use are not offered twice.
                foreach (DataGridViewRow item in dGridViewAttributes.Rows) {
                    string viewID = item.Cells["colId"].Value.ToString();
                    if (value.Any<FxDocTypeAttribute>((xx) => xx.Id.ToString() == viewID)) {
                        value.RemoveAt(value.FindIndex((xx) => xx.Id.ToString() == viewID));
                    }
                }
            }
            if (!value.Any<FxDocTypeAttribute>()) {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg004Text"),
                                     TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                     DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                cmbBoxAttributeDataType.Focus();
                return;
            }
            // The first remaining candidate supplies the Id, while the typed name is kept
            // alongside it.
            Guid ID = value[0].Id;
            dalsavelDocAttrib.Id = ID;
            DocTypeAttribute docTypeAttribute = new DocTypeAttribute(dalsavelDocAttrib);
            #region dtSource ->
            // The grid is detached from the list while it changes, then rebound to the same list,
            // so its rows are rebuilt from the list.
            dGridViewAttributes.DataSource = new List<DocTypeAttribute>();
            listDocTypeAttributes.Add(docTypeAttribute);
            dGridViewAttributes.DataSource = listDocTypeAttributes;
            #endregion dtSource <-
            // Inputs are cleared and reset to the first data type, ready for the next attribute.
            txtAttributeName.Text = string.Empty;
            cmbBoxAttributeDataType.SelectedIndex = 0;
            txtAttributeName.Focus();
        }
        private void btnDelete_Click(object sender, EventArgs e) {
            // Acts only with exactly one row selected, since MultiSelect is off; the row's item is
            // found by parsing the Guid from the hidden colId cell.
            if (dGridViewAttributes.SelectedRows.Count == 1) {
                DocTypeAttribute dalsavelAttrib = listDocTypeAttributes.First(xx => xx.Id == new Guid(dGridViewAttributes.SelectedRows[0].Cells["colId"].Value.ToString()));
                DialogResult dalsavelMsgResult = DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeMsgDlg005Text"), dalsavelAttrib.Name),
                                                                 TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                                                 DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false);
                // The row is removed only when the user answers Yes in the confirmation dialog.
                if (dalsavelMsgResult == DialogResult.Yes) {
                    #region dtSource ->
                    dGridViewAttributes.DataSource = new List<DocTypeAttribute>();
                    listDocTypeAttributes.Remove(dalsavelAttrib);
                    dGridViewAttributes.DataSource = listDocTypeAttributes;
                    #endregion dtSource <-
                }
            }
        }
        /// <summary>
        /// Gives alternating row colors: row 0 is Silver, row 1 is White, row 2 is Silver again.
        /// The handler runs for every cell, so each row's style is set once per cell.
        /// </summary>
        private void dGridViewAttributes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            SuspendLayout();
            if (e.RowIndex % 2 == 0) {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            } else {
                ((DataGridView)sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            ResumeLayout();
        }
        private void FrmAddDocType_MouseDown(object sender, MouseEventArgs e) {
            // Example: a click at (10, 5) stores (-10, -5). Because the header label fills a
            // borderless top panel at (0, 0), label and form coordinates coincide.
            mousePosition = new Point(-e.X, -e.Y);
        }
        private void FrmAddDocType_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // Continuing the example: with the cursor at screen (300, 200), the form moves to
                // (290, 195), keeping the grab point under the cursor.
                Point mousePos = MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            // Sets the Cancel result and closes the form itself, in addition to the designer
            // making this button the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region LoadLanguage of form/controls
        private void LoadLanguage() {
            Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeText");
            // The header label shows the same localized title as the form Text, because the
            // borderless form draws no title bar.
            lblFormHeader.Text = Text;
            grpBoxDocType.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeGrpBoxDoxType");
            lblDocTypeName.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeLblDocTypeName");
            grpBoxAttributes.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeGrpBoyAttributes");
            lblAttributeName.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeName");
            lblAttributeDataType.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeDatatType");
            lblAttributeLength.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeLength");
            lblAttributeRows.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeLblAttributeRows");
            dGridViewAttributes.Columns["colName"].HeaderText = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeColName");
            dGridViewAttributes.Columns["colStrDataType"].HeaderText = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeColStrDataType");
            dGridViewAttributes.Columns["colStrLength"].HeaderText = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeColStrLength");
            dGridViewAttributes.Columns["colStrRows"].HeaderText = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeColStrRows");
            btnAdd.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeAdd");
            btnDelete.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeDelete");
            btnCancel.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeBtnCancel");
            btnSave.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmAddDocTypeBtnSave");
        }
        #endregion
        #endregion

    }            
}
