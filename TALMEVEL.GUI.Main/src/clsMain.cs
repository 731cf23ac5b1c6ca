using System.Drawing;
using System.Windows.Forms;

namespace TALMEVEL.GUI.Main
{
    public interface IclsMain
    {
        /// <summary>
        /// Places the main window above the tray at the given screen X and shows it.
        /// </summary>
        FrmMain GetForm(int x);
    }

    public class clsMain : IclsMain
    {
        private readonly Worker.Main.IclsMain _foxWorkerMain;
        private readonly ContextMenuStrip _conMenStrip;
        private readonly ContextMenuStrip _conMenStripSync;
        private FrmMain _frmMain;

        public clsMain(Worker.Main.IclsMain foxWorkerMain, ContextMenuStrip conMenStrip, ContextMenuStrip conMenStripSync)
        {
            _foxWorkerMain = foxWorkerMain;
            _conMenStrip = conMenStrip;
            _conMenStripSync = conMenStripSync;
        }

        public FrmMain GetForm(int x)
        {
            if (_frmMain == null || _frmMain.IsDisposed)
            {
                _frmMain = new FrmMain(_foxWorkerMain, _conMenStrip, _conMenStripSync);
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            _frmMain.StartPosition = FormStartPosition.Manual;
            _frmMain.Left = System.Math.Max(area.Left, System.Math.Min(x - _frmMain.Width / 2, area.Right - _frmMain.Width));
            _frmMain.Top = area.Bottom - _frmMain.Height;
            _frmMain.Show();
            _frmMain.Activate();
            return _frmMain;
        }
    }
}
