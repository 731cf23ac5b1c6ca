using System.Collections.Generic;

namespace TALMEVEL.GUI.Upload.Wizard
{
    /// <summary>
    /// Opens the upload wizard for the given files (the list may be empty).
    /// </summary>
    public interface IclsMain
    {
        /// <param name="dialog">modal, else the wizard opens beside the caller's window</param>
        /// <param name="sendFileMode">started with files on the command line: the wizard closes once they are all uploaded</param>
        void ShowUploadWizard(List<string> files, bool dialog = true, bool sendFileMode = false);
    }
}
