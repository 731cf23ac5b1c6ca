/*
 * Contract for two sync operations, each returning a list of SyncErrorWrapper values.
 */
using TALMEVEL.CAPI.ErrorHandling;
using System.Collections.Generic;

namespace TALMEVEL.Worker.Cloud
{
    public interface IclsMain
    {
        List<SyncErrorWrapper> DoDocumentSync();
        List<SyncErrorWrapper> DoFolderSync();
    }
}
