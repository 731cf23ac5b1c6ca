using System;
using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.GUI.Login
{
    /// <summary>
    /// Asks for user name and password. On OK the given user holds the name and the password
    /// encrypted with Helpers.Encrypt (CAPI Auth reads it back through Decrypt).
    /// </summary>
    public class FrmLogin : Form
    {
        private readonly User _user;
        internal readonly TextBox txtUsername = new TextBox { Width = 260 };
        internal readonly TextBox txtPassword = new TextBox { Width = 260, UseSystemPasswordChar = true };
        internal readonly CheckBox chkBoxPasswordChar = new CheckBox { AutoSize = true };
        internal readonly Button btnLogin = new Button { AutoSize = true, MinimumSize = new Size(90, 0) };
        internal readonly Button btnCancel = new Button { AutoSize = true, MinimumSize = new Size(90, 0), DialogResult = DialogResult.Cancel };

        public FrmLogin(User user)
        {
            _user = user;
            Text = DALSAVELLanguage.getString("DALSAVELGuiLoginText");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            TopMost = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;

            var table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            table.Controls.Add(new Label { Text = DALSAVELLanguage.getString("DALSAVELGuiLoginLblUsername"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(txtUsername, 1, 0);
            table.Controls.Add(new Label { Text = DALSAVELLanguage.getString("DALSAVELGuiLoginLblPassword"), AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            table.Controls.Add(txtPassword, 1, 1);
            table.Controls.Add(chkBoxPasswordChar, 1, 2);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnLogin);
            Controls.Add(table);
            Controls.Add(buttons);

            chkBoxPasswordChar.Text = DALSAVELLanguage.getString("DALSAVELGuiLoginChkBoxPasswordChar");
            btnLogin.Text = DALSAVELLanguage.getString("DALSAVELGuiLoginBtnLogin");
            btnCancel.Text = DALSAVELLanguage.getString("DALSAVELGuiLoginBtnCancel");
            AcceptButton = btnLogin;
            CancelButton = btnCancel;

            // The caller hands the current credentials in, the password in plain text.
            txtUsername.Text = user.Name ?? "";
            txtPassword.Text = user.Password ?? "";

            chkBoxPasswordChar.CheckedChanged += (s, e) => txtPassword.UseSystemPasswordChar = !chkBoxPasswordChar.Checked;
            btnLogin.Click += btnLogin_Click;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtUsername.Text))
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUILoginMsgDlg001Text"), Text, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(txtPassword.Text))
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("FDXGUILoginMsgDlg002Text"), Text, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning);
                return;
            }
            _user.Name = txtUsername.Text.Trim();
            _user.Password = Helpers.Encrypt(txtPassword.Text);
            DialogResult = DialogResult.OK;
        }
    }
}
