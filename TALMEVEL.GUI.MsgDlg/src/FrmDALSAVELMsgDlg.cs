using System;
using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using static TALMEVEL.GUI.MsgDlg.DALSAVELMsgDlg;

namespace TALMEVEL.GUI.MsgDlg
{
    /// <summary>
    /// The form behind DALSAVELMsgDlg: icon left, text right, optional link and checkbox, buttons below.
    /// </summary>
    internal class FrmDALSAVELMsgDlg : Form
    {
        private readonly FlowLayoutPanel pnlText = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right };
        private CheckBox chkStopShowMsg;

        public FrmDALSAVELMsgDlg(string text, string caption, DALSAVELButtons buttons, DALSAVELIcon icon, bool bCaptionResource, bool bButtonTextResource)
        {
            this.Text = (bCaptionResource && string.IsNullOrEmpty(caption)) ? DALSAVELMsgDlg.AppTitle() : caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = this.MaximizeBox = false;
            this.TopMost = true;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(10);
            try { this.Icon = TalmevelTemplates.CurrentTemplate.Icon; }
            catch (Exception) { this.ShowIcon = false; }

            var tblLayout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true };
            tblLayout.Controls.Add(new PictureBox { Image = IconOf(icon).ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
            tblLayout.Controls.Add(pnlText, 1, 0);
            tblLayout.Controls.Add(pnlButtons, 0, 1);
            tblLayout.SetColumnSpan(pnlButtons, 2);
            pnlText.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(460, 0), Margin = new Padding(10, 8, 3, 8) });
            this.Controls.Add(tblLayout);

            if (buttons == DALSAVELButtons.OK)
                this.AcceptButton = this.CancelButton = AddButton(DialogResult.OK, bButtonTextResource ? DALSAVELLanguage.getString("FDXGUIMsgDlgBtnOK") : "OK");
            else if (buttons == DALSAVELButtons.YesNo)
            {
                this.CancelButton = AddButton(DialogResult.No, bButtonTextResource ? DALSAVELLanguage.getString("FDXGUIMsgDlgBtnNo") : "No");
                this.AcceptButton = AddButton(DialogResult.Yes, bButtonTextResource ? DALSAVELLanguage.getString("FDXGUIMsgDlgBtnYes") : "Yes");
            }
        }

        /// <summary>Buttons are added right to left.</summary>
        private Button AddButton(DialogResult result, string text)
        {
            var btn = new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(80, 0) };
            pnlButtons.Controls.Add(btn);
            return btn;
        }

        internal static Icon IconOf(DALSAVELIcon icon)
        {
            switch (icon)
            {
                case DALSAVELIcon.Warning: return SystemIcons.Warning;
                case DALSAVELIcon.Error: return SystemIcons.Error;
                case DALSAVELIcon.Question: return SystemIcons.Question;
                default: return SystemIcons.Information;
            }
        }

        public bool StopChecked => chkStopShowMsg != null && chkStopShowMsg.Checked;

        public void AddStopCheckBox(bool isChecked)
        {
            chkStopShowMsg = new CheckBox { Text = DALSAVELLanguage.getString("FDXGUIMsgDlgChkBoxStopShowMsg"), Checked = isChecked, AutoSize = true, Margin = new Padding(10, 0, 3, 8) };
            pnlText.Controls.Add(chkStopShowMsg);
        }

        public void AddLink(string url, string linkText)
        {
            var lnk = new LinkLabel { AutoSize = true, Margin = new Padding(10, 0, 3, 8) };
            lnk.Text = linkText;
            lnk.LinkClicked += (s, e) => TALMEVEL.Helper.ShellOpen.Start(url);
            pnlText.Controls.Add(lnk);
        }

        /// <summary>The log button sends the log and leaves the question open.</summary>
        public void AddLogButton(Action sendLog, bool bButtonTextResource)
        {
            AddButton(DialogResult.None, bButtonTextResource ? DALSAVELLanguage.getString("DALSAVELGuiInfoBtnSendLog") : "Send log").Click += (s, e) => sendLog();
        }
    }
}
