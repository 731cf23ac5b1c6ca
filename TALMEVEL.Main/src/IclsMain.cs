/*
 * Defines the contract for the program's main object, which exposes the API, systray, worker layer
 * and tray icon along with initialization and start flags. Only the worker layer can be replaced
 * through this interface.
 */
using System.Windows.Forms;

namespace TALMEVEL.Main
{
    public interface IclsMain
    {
        bool   IsCorrectlyInitialized { get; }
        /// <summary>
        /// Declared here so callers that hold only the interface can release the instance.
        /// </summary>
        void   Dispose();
        
        /// <summary>The TALMEVEL API instance.</summary>
        TALMEVEL.CAPI.IclsMain             FoxApi         { get; }
        /// <summary>The TALMEVEL systray.</summary>
        TALMEVEL.GUI.Systray.IclsMain      FoxSystray     { get; }
        /// <summary>The TALMEVEL worker layer.</summary>
        TALMEVEL.Worker.Main.IclsMain      FoxWorkerMain  { get; set; }
        bool                             SetTcpServerStatus();
        /// <summary>The tray icon.</summary>
        NotifyIcon                       TrayIcon       { get; }
        bool                             DoStart        { get; }
    }
}
