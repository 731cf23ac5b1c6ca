using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.UserInfo
{
    public interface IclsMain
    {
        void ShowUserInfo();
    }

    public class clsMain : IclsMain
    {
        private readonly CAPI.IclsMain _foxApi;

        public clsMain(CAPI.IclsMain foxApi)
        {
            _foxApi = foxApi;
        }

        public void ShowUserInfo()
        {
            using (FrmUserInfo frmUserInfo = new FrmUserInfo(_foxApi))
            {
                frmUserInfo.ShowDialog();
            }
        }
    }

    /// <summary>
    /// The account: user and name, storage and tariff, and the password change.
    /// </summary>
    public class FrmUserInfo : Form
    {
        public FrmUserInfo(CAPI.IclsMain foxApi)
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiUserInfoText");
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 290);

            FxUserDetailsResult details = foxApi.GetUserDetails();
            FxStorageInfoResult storage = foxApi.GetUserStorageInfo();
            FxUserInfo userInfo = foxApi.GetUserInfo();
            string[,] rows = {
                { "DALSAVELGuiUserInfoLblUserName", details.UserName },
                { "DALSAVELGuiUserInfoLblFristName", details.FirstName },
                { "DALSAVELGuiUserInfoLblLastName", details.LastName },
                { "DALSAVELGuiUserInfoLblTarif", userInfo.Tarif },
                { "DALSAVELGuiUserInfoLblStorageUse", userInfo.SpeicherGenutzt },
                { "DALSAVELGuiUserInfoLblStorageMax", userInfo.SpeicherGesamt },
                { "DALSAVELGuiUserInfoLblStorageUsePercent", userInfo.SpeicherGesamtGenutztInProzent },
                { "DALSAVELGuiUserInfoLblMaxUploadSize", userInfo.MaxUploadFileSizeString },
                { "DALSAVELGuiUserInfoLblDocumentCount", storage.DocumentCount.ToString() },
                { "DALSAVELGuiUserInfoLblFolderCount", storage.FolderCount.ToString() } };
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                Controls.Add(new Label { AutoSize = true, Location = new Point(12, 12 + i * 22), Text = DALSAVELLanguage.getString(rows[i, 0]) });
                Controls.Add(new Label { AutoSize = true, Location = new Point(180, 12 + i * 22), Text = rows[i, 1] });
            }

            Button btnPasswordChange = new Button { AutoSize = true, Location = new Point(12, 252), Text = DALSAVELLanguage.getString("DALSAVELGuiUserInfoBtnPasswordChange") };
            btnPasswordChange.Click += (s, e) => { using (FrmChangePassword frm = new FrmChangePassword(foxApi)) frm.ShowDialog(this); };
            Button btnOk = new Button { AutoSize = true, Location = new Point(293, 252), Text = DALSAVELLanguage.getString("DALSAVELGuiUserInfoBtnOk"), DialogResult = DialogResult.OK };
            AcceptButton = btnOk;
            Controls.AddRange(new Control[] { btnPasswordChange, btnOk });
        }
    }

    public class FrmChangePassword : Form
    {
        private readonly CAPI.IclsMain _foxApi;
        internal readonly TextBox txtOldPassword = new TextBox { UseSystemPasswordChar = true, Width = 180 };
        internal readonly TextBox txtNewPassword = new TextBox { UseSystemPasswordChar = true, Width = 180 };
        internal readonly TextBox txtNewPasswordConfirm = new TextBox { UseSystemPasswordChar = true, Width = 180 };

        public FrmChangePassword(CAPI.IclsMain foxApi)
        {
            _foxApi = foxApi;
            Text = DALSAVELLanguage.getString("DALSAVELGuiChangPasswdText");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 130);

            string[] labels = { "DALSAVELGuiChangPasswdLblOldPassword", "DALSAVELGuiChangPasswdLblNewPassword", "DALSAVELGuiChangPasswdLblNewPasswordConfirm" };
            TextBox[] boxes = { txtOldPassword, txtNewPassword, txtNewPasswordConfirm };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { AutoSize = true, Location = new Point(12, 15 + i * 28), Text = DALSAVELLanguage.getString(labels[i]) });
                boxes[i].Location = new Point(188, 12 + i * 28);
                Controls.Add(boxes[i]);
            }
            Button btnOk = new Button { AutoSize = true, Location = new Point(206, 98), Text = DALSAVELLanguage.getString("DALSAVELGuiChangPasswdBtnOk") };
            btnOk.Click += (s, e) => { if (ChangePassword()) DialogResult = DialogResult.OK; };
            Button btnCancel = new Button { AutoSize = true, Location = new Point(293, 98), Text = DALSAVELLanguage.getString("DALSAVELGuiChangPasswdBtnCancel"), DialogResult = DialogResult.Cancel };
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { btnOk, btnCancel });
        }

        /// <summary>
        /// The new password must be typed twice alike; then the service changes it.
        /// </summary>
        internal bool ChangePassword()
        {
            string title = TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "";
            if (txtNewPassword.Text != txtNewPasswordConfirm.Text)
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiChangePasswordMsgDlg001Text"), title, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Warning);
                return false;
            }
            if (!_foxApi.SetUserPassword(txtOldPassword.Text, txtNewPassword.Text))
            {
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiChangePasswordMsgDlg003Text"), title, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error);
                return false;
            }
            DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiChangePasswordMsgDlg002Text"), title, DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
            return true;
        }
    }
}
