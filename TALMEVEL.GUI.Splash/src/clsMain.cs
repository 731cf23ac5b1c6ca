using System.Drawing;
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;

namespace TALMEVEL.GUI.Splash
{
    public interface IclsMain
    {
        void ShowSplash(string text);
        void CloseSplash();
    }

    /// <summary>
    /// Start screen. It is shown without blocking the caller, so the dialogs of the start
    /// (login, terms, messages) can open while it is up.
    /// </summary>
    public class clsMain : IclsMain
    {
        private FrmSplash _frmSplash;

        public void ShowSplash(string text)
        {
            if (_frmSplash == null || _frmSplash.IsDisposed)
            {
                _frmSplash = new FrmSplash();
            }
            _frmSplash.lblInfo.Text = text;
            _frmSplash.Show();
            _frmSplash.Refresh();
        }

        public void CloseSplash()
        {
            if (_frmSplash != null)
            {
                _frmSplash.Close();
                _frmSplash = null;
            }
        }
    }

    public class FrmSplash : Form
    {
        internal Label lblInfo;

        public FrmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 140);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Text = TalmevelTemplates.CurrentTemplate.FullAppTitle;

            PictureBox picLogo = new PictureBox { Image = TalmevelTemplates.CurrentTemplate.Logo, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill };
            lblInfo = new Label { Dock = DockStyle.Bottom, Height = 30, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(picLogo);
            Controls.Add(lblInfo);
        }
    }
}
