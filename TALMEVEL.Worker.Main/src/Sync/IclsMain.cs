/*
 * Declares the sync states and the contract of the sync worker that SyncFSWWorker reads and sets.
 * The contract covers the current state, the DoFSWSync flag, the interval and mode switches, the
 * last-run and last-cloud-change times, login, and starting or stopping a sync.
 */
using System;

namespace TALMEVEL.Worker.Main.Sync
{
    /// <summary>
    /// SyncFSWWorker works on queued changes only while the state is ready, sets sync while it
    /// works, and its Clear step can set paused or error.
    /// </summary>
    public enum SyncStates
    {
        unkown,
        sync,
        paused,
        error,
        ready
    }

    public interface IclsMain
    {
        void Dispose();

        SyncStates SyncState { get; set; }
        bool IsInitialSync { get; set; }
        DateTime FxSyncTo { get; set; }
        long SyncInterval { get; }
        bool DownloadOnly { get; }
        bool OnlyManualSync { get; }
        bool ForceLocalCheck { get; }

        bool SetLastSyncRun(DateTime lastSync = default);
        DateTime LastSyncRun { get; }

        bool SetLastCloudChange(DateTime lastCloudChange = default);
        DateTime LastCloudChange { get; }

        bool LoginToTALMEVEL();
        void StartSync(int delay = 500);
        void StopSync(bool setCancelFlag, bool waitUntilReady);
        bool DoFSWSync { get; set; }
    }
}
