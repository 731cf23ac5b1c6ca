using System.Windows.Forms;

namespace TALMEVEL.GUI.Main.DocDetailPanel
{
    public interface IclsMain
    {
        Panel GetDocDetailPanel();
    }
}
