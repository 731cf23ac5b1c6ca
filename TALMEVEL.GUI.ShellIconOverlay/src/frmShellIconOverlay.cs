/*
 * Shows a borderless modal dialog through which an administrator registers or unregisters the
 * shell icon overlays, using the clsMain instance passed to the constructor. Both action buttons
 * are enabled only when the current Windows user is in the Administrators role. Each button asks
 * for confirmation, runs the operation, reports the outcome in localized message boxes and, on
 * success, restarts Explorer. Because the form has no title bar, the header label and the form
 * surface handle mouse events so the user can drag the window.
 */
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.Localization;
using log4net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALMEVEL.GUI.ShellIconOverlay
{
    public partial class FrmShellIconOverlay : Form
    {
        /// <summary>
        /// Owner that does the actual registration work; it is also the object that created this
        /// form.
        /// </summary>
        private clsMain _clsMainShellIconOverlay;
        /// <summary>
        /// Negated cursor offset inside the clicked control, saved at mouse down and added to the
        /// screen cursor position while dragging.
        /// </summary>
        private Point mousePosition;

        /// <summary>
        /// Checks whether the current Windows token has the Administrators role; under UAC a
        /// process that is not elevated normally tests false here, which disables both buttons.
        /// </summary>
        private bool IsAdmin()
        {
            System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Replaces the designer texts with localized strings. The header label repeats the form
        /// title because the borderless form has no caption bar.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayText");
            this.lblFormHeader.Text = this.Text;
            this.btnRegister.Text = DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayBtnRegister");
            this.btnUnregister.Text = DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayBtnUnregister");
            this.btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayBtnClose");
            this.lblInfo.Text = DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayLblInfo");
        }

        #region Construct - Destruct
        public FrmShellIconOverlay(clsMain clsMainShellIconOverlay)
        {
            this.InitializeComponent();
            this._clsMainShellIconOverlay = clsMainShellIconOverlay;
            // The operations change machine-wide state (COM registration and the global assembly
            // cache), so both buttons follow the admin check.
            this.btnRegister.Enabled = this.IsAdmin();
            this.btnUnregister.Enabled = this.btnRegister.Enabled;
        }
        #endregion

        #region Events
        private void FrmShellIconOverlay_Load(object sender, EventArgs e)
        {
            // Texts are loaded on Load, after InitializeComponent, so they overwrite the designer
            // texts.
            this.LoadLanguage();
        }
        #endregion

        #region Events | Form Funcion
        /// <summary>
        /// Nothing happens unless the user answers Yes. A successful registration shows a success
        /// message and then restarts Explorer, with a separate warning if the restart fails. A
        /// failed registration gets its own warning, and Explorer is not restarted.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            DialogResult result = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg001Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.YesNo, MsgDlg.DALSAVELMsgDlg.DALSAVELIcon.Question, true, true);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                if (this._clsMainShellIconOverlay.RegisterShellIconOverlays())
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg002Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true);
                    if (!this._clsMainShellIconOverlay.RestartWinExplorer())
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg003Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                    }
                }
                else
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg004Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                }
            }
        }

        /// <summary>
        /// Same flow as btnRegister_Click, but with the unregister call and its own message texts.
        /// </summary>
        private void btnUnregister_Click(object sender, EventArgs e)
        {
            DialogResult result = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg005Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.YesNo, MsgDlg.DALSAVELMsgDlg.DALSAVELIcon.Question, true, true);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                if (this._clsMainShellIconOverlay.UnRegisterShellIconOverlays())
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg006Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true);
                    if (!this._clsMainShellIconOverlay.RestartWinExplorer())
                    {
                        DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg007Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                    }
                }
                else
                {
                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiShellIconOverlayMsgDlg008Text"), "TALMEVEL.sync", DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning, true, true);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmShellIconOverlay_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the negated click point, relative to the control under the cursor. The header
            // label sits at (0,0) in a header panel that sits at (0,0) of the borderless form, so
            // its coordinates match the form's.
            this.mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmShellIconOverlay_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                // Example: a press at (10, 5) stores (-10, -5); with the cursor at screen (300,
                // 200) the form moves to (290, 195), which keeps the grabbed point under the
                // cursor. Only drags with the left button move the window.
                mousePos.Offset(this.mousePosition.X, this.mousePosition.Y);
                Location = mousePos;
            }
        }
        #endregion
    }
}
