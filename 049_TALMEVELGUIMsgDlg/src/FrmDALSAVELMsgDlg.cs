using System;
using System.Diagnostics;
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
        private readonly FlowLayoutPanel pnlText = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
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

            var picIcon = new PictureBox { Image = IconOf(icon).ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Dock = DockStyle.Left };
            pnlText.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(460, 0), Margin = new Padding(10, 8, 3, 8) });
            this.Controls.Add(pnlText);
            this.Controls.Add(picIcon);
            this.Controls.Add(pnlButtons);

            if (buttons == DALSAVELButtons.OK)
                this.AcceptButton = this.CancelButton = AddButton(DialogResult.OK, bButtonTextResource ? DALSAVELLanguage.getString("FDXGUIMsgDlgBtnOK") : "OK");
            else if (buttons == DALSAVELButtons.YesNo)
            {
                this.AcceptButton = AddButton(DialogResult.Yes, bButtonTextResource ? DALSAVELLanguage.getString("FDXGUIMsgDlgBtnYes") : "Yes");
                this.CancelButton = AddButton(DialogResult.No, bButtonTextResource ? DALSAVELLanguage.getString("FDXGUIMsgDlgBtnNo") : "No");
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
            chkStopShowMsg = new CheckBox { Text = DALSAVELLanguage.getString("FDXGUIMsgDlgChkBoxStopShowMsg"), Checked = isChecked, AutoSize = true };
            pnlText.Controls.Add(chkStopShowMsg);
        }

        public void AddLink(string url, string linkText)
        {
            var lnk = new LinkLabel { Text = linkText, AutoSize = true };
            lnk.LinkClicked += (s, e) => Process.Start(url);
            pnlText.Controls.Add(lnk);
        }

        /// <summary>The log button sends the log and leaves the question open.</summary>
        public void AddLogButton(Action sendLog, bool bButtonTextResource)
        {
            AddButton(DialogResult.None, bButtonTextResource ? DALSAVELLanguage.getString("DALSAVELGuiInfoBtnSendLog") : "Send log").Click += (s, e) => sendLog();
        }
    }
}
