/*
 * Contract for opening a document search window, modal or not, with optional starting keywords,
 * and for closing it.
 */
using System.Windows.Forms;

namespace TALMEVEL.GUI.DocSearch
{
    public interface IclsMain
    {
        DialogResult ShowDocSearch(bool dialog = true, string keyWords = "");
        void CloseDocSearch();
    }
}
