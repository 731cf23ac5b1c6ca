using TALMEVEL.ShellIconOverlay.Main;
using SharpShell.Attributes;
using SharpShell.SharpIconOverlayHandler;
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALMEVEL.ShellIconOverlay.Ext06
{
    /// <summary>
    /// The TALMEVEL Icon Overlay Extension.
    /// </summary>
    [DisplayName("            TALMEVEL.sync Overlay Shared")]
    [Guid("0DD1370A-CB86-44F0-8C7D-73A106EAE9D3"), 
     ComVisible(true)]
    public class TALMEVELExt06 : SharpIconOverlayHandler
    {
        #region Variables
        String rootFolder = string.Empty;
        private IclsMain _shellMain = new clsMain();
        #endregion

        #region override methods
        /// <summary>
        /// Determines wether the icon overlay should be shown.
        /// </summary>
        /// <param name="fullName">The item path.</param>
        /// <param name="attributes">The items attributes.</param>
        /// <returns>
        ///   <c>true</c> if the overlay should be shown; otherwise, <c>false</c>.
        /// </returns>
        protected override bool CanShowOverlay(string fullName, SharpShell.Interop.FILE_ATTRIBUTE attributes)
        {
            try
            {
                // Each check below is ordered cheapest and broadest first, so most paths exit
                // before the app's data is read.
                if (!File.Exists(_shellMain.DBFile))
                {
                    return false;
                }

                // The overlay shows only while the sync app runs; the ".vshost" name also covers
                // it when started from the Visual Studio hosting process.
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 &&
                    Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0)
                    return false;

                rootFolder = _shellMain.RootFolder;
                if (string.IsNullOrEmpty(rootFolder))
                {
                    return false;
                }

                // The root folder itself never gets the badge, only items beneath it.
                if (fullName == rootFolder)
                {
                    return false;
                }

                // Only paths below the root folder pass, not a sibling whose name begins with the root name.
                if (!fullName.StartsWith(rootFolder + Path.DirectorySeparatorChar))
                {
                    return false;
                }

                return getSyncStatus(fullName);
            }
            catch (Exception ex)
            {
                // Explorer calls this for every item it draws, so exceptions are swallowed and
                // yield no overlay; message boxes appear only in debug mode.
                if (_shellMain.IsDebugMode)
                {
                    MessageBox.Show(string.Format("Ext06: CanShowOverlay --> Exception: {0}", ex.Message));
                }
                return false;
            }
        }

        protected override System.Drawing.Icon GetOverlayIcon()
        {
            return TALMEVEL.ShellIconOverlay.Ext06.Properties.Resources.shared2;
        }
        /// <summary>
        /// Gets the priority. Under normal circumstances, you should 
        /// not have more than one overlay that has the same priority.
        /// </summary>
        /// <returns>An integer from 0 to 100 indicating the priority of the overlay.</returns>
        protected override int GetPriority()
        {
            // A low value in the 0 to 100 range; other overlays on the same item may take
            // precedence.
            return 1;
        }
        #endregion

        private bool getSyncStatus(string fullName)
        {
            try
            {
                FileInfo file = new FileInfo(fullName);
                // Files never get the badge; only directories are checked against the shared
                // status.
                if ((file.Attributes & (FileAttributes.Directory)) == (FileAttributes.Directory))
                {
                    if (_shellMain.GetIsFolDoSyncShared(fullName))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                if (_shellMain.IsDebugMode)
                {
                    MessageBox.Show(string.Format("Ext06: Execption {0}", ex.Message));
                }
                return false;
            }
            return false;
        }
    }
}
