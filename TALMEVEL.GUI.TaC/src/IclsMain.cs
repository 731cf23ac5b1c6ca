/*
 * Contract for showing the terms dialog modally and closing it externally.
 */
using System.Windows.Forms;

namespace TALMEVEL.GUI.TaC {
    public interface IclsMain {
        DialogResult ShowTaCAccept();
        void CloseTaCAccept();
    }
}
