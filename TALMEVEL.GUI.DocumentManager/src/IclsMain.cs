/*
 * Contract for opening the document manager for several SIDs or for one SID, modal by default, and
 * for closing it.
 */
using System.Collections.Generic;

namespace TALMEVEL.GUI.DocumentManager
{
    public interface IclsMain
    {
        void ShowDocumentManager(List<string> userListSID, bool dialog = true);
        void ShowDocumentManagerUser(string SID, bool dialog = true);
        void CloseDocumentManager();
    }
}
