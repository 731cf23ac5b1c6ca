/*
 * Declares a contract with two sync operations, each taking a folder path and optional arguments
 * and returning a list of SyncErrorWrapper values.
 */
using System.Collections.Generic;

using TALMEVEL.CAPI.ErrorHandling;

namespace TALMEVEL.Worker.Local
{
    public interface IclsMain
    {
        List<SyncErrorWrapper> DoDocumentSync(string syncFolder, bool subFolders = false);
        List<SyncErrorWrapper> DoFolderSync(string syncFolder, string oldPath = "", bool subFolders = false);
    }
}
