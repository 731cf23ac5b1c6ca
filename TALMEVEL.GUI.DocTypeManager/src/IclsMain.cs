/*
 * Contract for opening and closing the document type manager window.
 */
namespace TALMEVEL.GUI.DocTypeManager
{
    public interface IclsMain
    {
        void ShowDocTypeManager();
        void CloseDocTypeManager();
    }
}
