/*
 * Contract for starting, stopping and re-rooting the watchers and reading their queued folders.
 */
using System.Collections.Generic;

namespace TALMEVEL.Worker.Local.FSW
{
    public interface IclsMain
    {
        void StartFSW();
        void StopFSW();
        void FSWResetRootFolder();
        List<FSWFolder> FSWDocList { get; }
        List<FSWFolder> FSWFolList { get; }

    }
}
