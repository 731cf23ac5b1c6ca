/*
 * Plain notice dialog with one label, shown modally while an update runs.
 */
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using log4net;

namespace TALMEVEL.Updater
{
    public partial class FrmUpdateDownload : Form
    {
        public FrmUpdateDownload()
        {
            InitializeComponent();
        }
    }
}
