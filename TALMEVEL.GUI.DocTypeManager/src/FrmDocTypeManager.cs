/*
 * Shows a borderless window for browsing document types: a drop-down list of all types and a
 * read-only grid of the selected type's attributes, with buttons to add, change or delete a type.
 * The constructor loads the types from the worker's API and checks once whether the user has a
 * feature that allows editing. The selection handler rebuilds the attribute grid and sets which
 * buttons are enabled. After each add, change or successful delete, the drop-down is reloaded from
 * the API. The header label and the form itself can be dragged to move the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.Worker.Main;

namespace TALMEVEL.GUI.DocTypeManager
{
    public partial class FrmDocTypeManager : Form
    {
        #region Loglevel definition

        // initializes the logger
        private readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        /// <summary>
        /// Holds the negated cursor offset inside the clicked control at mouse-down; MouseMove adds
        /// it to the screen cursor position to place the form.
        /// </summary>
        private Point mousePosition;

        /// <summary>
        /// Set once in the constructor and never refreshed; it gates Add here and Change and Delete
        /// in the selection handler.
        /// </summary>
        private bool canEditDocType;
        private Worker.Main.IclsMain _foxWorkerMain;
        /// <summary>
        /// Replaced with a new list on each selection and rebound, because a plain List raises no
        /// change events the grid could pick up.
        /// </summary>
        private List<DocTypeAttribute> listDocAttributes;

        #region private/public methodes

        /// <summary>
        /// Runs from the Load handler; since the form has no border, the header label repeats the
        /// form's Text as the visible title.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerText");
            this.lblFormHeader.Text = this.Text;
            this.lblDocTypes.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerLblDocTypes");
            this.lblAttributes.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerLblAttributes");
            this.lblSystemDocType.Text =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerLblSystemDocType");
            this.btnAdd.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnAdd");
            this.btnChange.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnChange");
            this.btnDelete.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnDelete");
            this.btnClose.Text = DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerBtnClose");
            // Only these four headers are translated; the other columns are hidden by the designer
            // settings.
            this.dGridViewAttributes.Columns["colName"].HeaderText =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerColName");
            this.dGridViewAttributes.Columns["colStrDataType"].HeaderText =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrDataType");
            this.dGridViewAttributes.Columns["colStrLength"].HeaderText =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrLength");
            this.dGridViewAttributes.Columns["colStrRows"].HeaderText =
                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerColStrRows");
        }
        #endregion

        /// <summary>
        /// constructor for the document type manager
        /// </summary>
        public FrmDocTypeManager(Worker.Main.IclsMain foxWorkerMain)
        {
            this.InitializeComponent();
            // Done after InitializeComponent so the template colors replace the designer's fixed
            // colors.
            this.lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;
            this._foxWorkerMain = foxWorkerMain;
            this.listDocAttributes = new List<DocTypeAttribute>();
            // The grid starts bound to an empty list until a type is selected.
            this.dGridViewAttributes.DataSource = this.listDocAttributes;
            // DisplayMember and ValueMember are set before DataSource so that the first selection
            // event already sees SelectedValue as the Id.
            this.cmbDocTypes.DisplayMember = "Name";
            this.cmbDocTypes.ValueMember = "Id";
            // Editing is allowed only if the user's feature list holds an entry with this fixed
            // Id.
            this.canEditDocType =
                this._foxWorkerMain.FoxApi.User.GetFeatureInfo(false)
                    .FxFeatures.Any(xx => xx.Id == new Guid("F044324D-304C-4F26-87B7-9AE3CD7EA5C8"));
            // Binding a non-empty array normally selects its first item, which runs the selection
            // handler and sets Change and Delete.
            this.cmbDocTypes.DataSource = this._foxWorkerMain.FoxApi.DocType.ListAllDocsTypeIds().Items.ToArray();
            this.btnAdd.Enabled = this.canEditDocType;
        }

        private void FrmDocTypeManager_Load(object sender, EventArgs e)
        {
            this.LoadLanguage();
        }

        private void FrmDocTypeManager_Shown(object sender, EventArgs e)
        {
            // set the focus on the first enlement
            this.cmbDocTypes.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The warning label is hidden first, so it stays hidden when the selection is empty or has
        /// no Id.
        /// </summary>
        private void cmbDocTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblSystemDocType.Visible = false;
            if (this.cmbDocTypes.SelectedValue != null &&
                !String.IsNullOrEmpty(this.cmbDocTypes.SelectedValue.ToString()))
            {
                FxListDocumentTypesResult.Item selectedDocType = (FxListDocumentTypesResult.Item) cmbDocTypes.SelectedItem;
                if (selectedDocType != null)
                {
                    // System types can never be changed or deleted, even for users who may edit.
                    this.btnChange.Enabled = !selectedDocType.IsSystem && this.canEditDocType;
                    this.btnDelete.Enabled = !selectedDocType.IsSystem && this.canEditDocType;
                    this.listDocAttributes = new List<DocTypeAttribute>();
                    foreach (var attribute in selectedDocType.Attributes)
                    {
                        DocTypeAttribute dta = new DocTypeAttribute(attribute);
                        this.listDocAttributes.Add(dta);
                    }
                    this.dGridViewAttributes.DataSource = this.listDocAttributes;
                    this.lblSystemDocType.Visible = selectedDocType.IsSystem;
                }
            }
        }

        /// <summary>
        /// Builds a blank, non-system type with a fresh Guid and passes it to the add dialog; the
        /// list is reloaded only when the dialog returns OK.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FxListDocumentTypesResult.Item docType = new FxListDocumentTypesResult.Item();
            docType.Id = Guid.NewGuid();
            docType.Name = string.Empty;
            docType.IsSystem = false;
            docType.Attributes = new List<FxDocTypeAttribute>();
            try
            {
                FrmAddDocType f = new FrmAddDocType(this._foxWorkerMain, docType);
                if ((f.ShowDialog() == DialogResult.OK))
                {
                    this.cmbDocTypes.DataSource = this._foxWorkerMain.FoxApi.DocType.ListAllDocsTypeIds().Items.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the dialog or reloading is shown to the user, and the
                // method then still runs the name search below.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex, "", true, true, true);
            }

            // Compares each entry's Name with docType.Name as it stands after the dialog; the
            // first match is selected, and with no match the selection from the reload stays.
            for (int i = 0; i < this.cmbDocTypes.Items.Count; i++)
            {
                if (docType.Name == ((FxListDocumentTypesResult.Item) this.cmbDocTypes.Items[i]).Name)
                {
                    this.cmbDocTypes.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// The list is reloaded whatever the dialog returns, which resets the selection to the
        /// first entry.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            FrmEditDocType f = new FrmEditDocType(this._foxWorkerMain, (FxListDocumentTypesResult.Item) cmbDocTypes.SelectedItem);
            f.ShowDialog();
            this.cmbDocTypes.DataSource = this._foxWorkerMain.FoxApi.DocType.ListAllDocsTypeIds().Items.ToArray();
        }

        /// <summary>
        /// The cursor is set back to default before each message box so the user is not shown a
        /// wait cursor while answering.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                FxListDocumentTypesResult.Item docType = (FxListDocumentTypesResult.Item) cmbDocTypes.SelectedItem;
                // System types are skipped without any message.
                if (!docType.IsSystem)
                {
                    this.Cursor = Cursors.Default;
                    if (DALSAVELMsgDlg.ShowDALSAVELDlg(
                            string.Format(
                                DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg001Text"),
                                docType.Name), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                            DALSAVELMsgDlg.DALSAVELButtons.YesNo, DALSAVELMsgDlg.DALSAVELIcon.Question, true, true, false) ==
                        DialogResult.Yes)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Only a true result from the API leads to the confirmation and reload; on
                        // false nothing is shown.
                        if (this._foxWorkerMain.FoxApi.DocType.DeleteDocumentType(docType.Id))
                        {
                            this.Cursor = Cursors.Default;
                            DALSAVELMsgDlg.ShowDALSAVELDlg(
                                string.Format(
                                    DALSAVELLanguage.getString("FDXGUIDocTypeManagerFrmDocTypeManagerMsgDlg002Text"),
                                    docType.Name), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true, false);
                            this.cmbDocTypes.DataSource =
                                this._foxWorkerMain.FoxApi.DocType.ListAllDocsTypeIds().Items.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, not shown to the user.
                this.log.Error(ex.Message);
            }
            // Restores the cursor on every path, including after an exception.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Colors rows alternately by index: row 0 is silver, row 1 white, row 2 silver. The event
        /// fires for each cell, so a row's color is set once per cell.
        /// </summary>
        private void dGridViewAttributes_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            this.SuspendLayout();
            if (e.RowIndex%2 == 0)
            {
                ((DataGridView) sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Silver;
            }
            else
            {
                ((DataGridView) sender).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            this.ResumeLayout();
        }

        private void FrmDocTypeManager_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: a press at (20, 10) inside the header stores (-20, -10).
            this.mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmDocTypeManager_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Continuing the example, a cursor at screen point (500, 300) moves the form's
                // top-left corner to (480, 290), keeping the grabbed point under the cursor.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                this.Location = mousePos;
            }
        }
    }
}
