/*
 * Declares the contract of the main worker object. It exposes the API client, the tray icon, the
 * global, cloud, local, local FSW and sync workers, the current user info, the portable and
 * account-deletion flags, and Dispose.
 */
using TALMEVEL.Worker.Local;
using TALMEVEL.Worker.Cloud;
using TALMEVEL.Worker.Local.FSW;
using TALMEVEL.Worker.Main.Sync;
using TALMEVEL.GUI.Systray;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;

namespace TALMEVEL.Worker.Main
{
    public interface IclsMain
    {
        void Dispose();

        bool DeleteAccount { get; set; }
        bool Portable { get; }

        TALMEVEL.CAPI.IclsMain FoxApi { get;  }
        TALMEVEL.GUI.Systray.IclsMain FoxSysTray { get; }
        TALMEVEL.Worker.Global.IclsMain FoxWorkerGlobal { get; }
        TALMEVEL.Worker.Cloud.IclsMain FoxWorkerCloud { get; }
        TALMEVEL.Worker.Local.IclsMain FoxWorkerLocal { get; }
        TALMEVEL.Worker.Local.FSW.IclsMain FoxWorkerLocalFSW { get; }
        TALMEVEL.Worker.Main.Sync.IclsMain FoxWorkerSync { get; }

        FxUserInfo UserInfo { get; set; }
    }
}
