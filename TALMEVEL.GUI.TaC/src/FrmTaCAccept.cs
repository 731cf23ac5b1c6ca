/*
 * Modal dialog that shows terms text fetched from the legal API and records whether the user
 * accepted it. On load it picks the business or regular terms and renders them only when the call
 * returns status 200 with HTML text; otherwise the browser stays empty. Accept is enabled only
 * while the checkbox is ticked. Clicking it calls AcceptTaC, and the form closes with OK only when
 * that call succeeds. Every other way of closing leaves the Cancel result set in the constructor.
 * The borderless window is dragged by its header label or its body.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.Localization;
using log4net;
using System.Reflection;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;

namespace TALMEVEL.GUI.TaC
{
    public partial class FrmTaCAccept : Form
    {
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Negated offset of the last mouse-down point inside the clicked control, added to the
        /// screen cursor position while dragging.
        /// </summary>
        private Point mousePosition;
        private TALMEVEL.CAPI.IclsMain _foxApi;

        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiTaCAcceptText");
            // The header label mirrors the window title so the borderless form still shows it.
            lblFormHeader.Text = this.Text;
            chkBoxAcceptTaC.Text = DALSAVELLanguage.getString("DALSAVELGuiTaCAcceptChkBoxAcceptTaC");
            btnAccept.Text = DALSAVELLanguage.getString("DALSAVELGuiTaCAcceptBtnAccept");
            btnReject.Text = DALSAVELLanguage.getString("DALSAVELGuiTaCAcceptBtnReject");
        }

        public FrmTaCAccept(TALMEVEL.CAPI.IclsMain foxApi)
        {
            InitializeComponent();
            // Template colors replace the designer colors, so the header, footer and form
            // background all share the template's primary color.
            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.Icon = TalmevelTemplates.CurrentTemplate.Icon;

            _foxApi = foxApi;
            // Stays disabled until the checkbox handler enables it.
            btnAccept.Enabled = false;

            // If you close the Form, assume it has been rejected
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmTaCAccept_Load(object sender, EventArgs e)
        {
            LoadLanguage();

            try
            {
                FxShowTacResult showTac = null;
                // Business accounts get their own terms; both calls return the same result type
                // checked below.
                if (_foxApi.Legal.IsBusinessAccount())
                {
                    showTac = _foxApi.Legal.ShowBusinessTac();
                } else
                {
                    showTac = _foxApi.Legal.ShowTac();
                }

                // A null result or any status other than 200 leaves the browser blank, but the
                // buttons and checkbox still work.
                if (showTac == null || showTac.Status != 200)
                {
                    return;
                }

                // Text that is not HTML is not shown at all.
                if (showTac.TextIsHtml)
                {
                    webBrowserTaC.DocumentText = showTac.Text;
                }
            } catch (Exception ex)
            {
                // Only the message is logged, and the form stays open with an empty browser.
                log.Error(ex.Message);
            }
        }

        private void FrmTaCAccept_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: a click at (100, 10) stores (-100, -10). The header label sits at the
            // form's top-left corner, so its coordinates match the form's.
            this.mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmTaCAccept_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // With the cursor at screen (500, 300) and a stored offset of (-100, -10), the
                // form moves to (400, 290), keeping the grab point under the cursor.
                Point mousePos = MousePosition;
                mousePos.Offset(this.mousePosition.X, this.mousePosition.Y);
                Location = mousePos;
            }
        }

        private void FrmTaCAccept_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Handles Accept being clicked without the checkbox ticked, and returns focus to the
            // checkbox.
            if (!chkBoxAcceptTaC.Checked)
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiTaCAcceptMsgDlg01Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning);
                chkBoxAcceptTaC.Focus();
                return;
            }

            // Accept TaC
            if (!_foxApi.Legal.AcceptTaC())
            {
                // Error happened
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiTaCAcceptMsgDlg02Text"), TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning);
                // A failed AcceptTaC leaves the form's result at Cancel.
                btnAccept.Focus();
                return;
            }

            // Good, close the form
            this.DialogResult = DialogResult.OK;
            // OK is set before Close so that ShowDialog returns it to the caller.
            this.Close();
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            // Leaves the Cancel result from the constructor in place.
            this.Close();
        }

        private void chkBoxAcceptTaC_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Accept enabled exactly while the box is ticked, including after it is unticked
            // again.
            btnAccept.Enabled = chkBoxAcceptTaC.Checked;
        }
    }
}
