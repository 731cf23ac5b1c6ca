/*
 * Shows an error overlay icon in the Windows shell for entries under a configured sync root
 * folder. CanShowOverlay shows nothing unless the database file exists, a TALMEVEL.sync or
 * TALMEVEL.sync.vshost process is running, and the path lies strictly inside the root.
 * getSyncStatus then skips helper entries and entries not in the database. Both methods turn
 * exceptions into false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SharpShell.Attributes;
using SharpShell.SharpIconOverlayHandler;

namespace TALMEVEL.ShellIconOverlay.Ext04
{
    [ComVisible(true)]
    [Guid("3ECE7C88-8280-4919-8D2E-B3322F8986E0")]
    [DisplayName("TALMEVEL.sync Overlay Error")]
    public class TALMEVELExt04 : SharpIconOverlayHandler
    {
        #region vars

        #region variables

        private string rootFolder = string.Empty;
        private Main.IclsMain _shellMain = new Main.clsMain();
        #endregion

        #endregion

        #region Constructors

        public TALMEVELExt04()
		{
        }

        #endregion

        #region utilities

        protected override bool CanShowOverlay(string fullName, SharpShell.Interop.FILE_ATTRIBUTE attributes)
		{
            try
            {

                if (!File.Exists(_shellMain.DBFile))
                {
                    return false;
                }

                // With neither process running, no overlay is drawn.
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 && Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0)
                    return false;

                // The root is re-read on every call, so the field holds only the value from the
                // latest check.
                rootFolder = _shellMain.RootFolder;
                if (string.IsNullOrEmpty(rootFolder))
                    return false;

                // no overlaying for the root folder
                if (fullName == rootFolder)
                    return false;

                // ignore everything outside the rootFolder
                if (!fullName.StartsWith(rootFolder + Path.DirectorySeparatorChar))
                    return false;

                return getSyncStatus(fullName);
            }
            catch (Exception ex)
            {
                if (_shellMain.IsDebugMode)
                    MessageBox.Show(string.Format("Ext04: CanShowOverlay --> Exception: {0}", ex.Message));
                return false;
            }
		}

		protected override Icon GetOverlayIcon()
		{
			return Properties.Resources.error_overlay;
		}
		
		protected override int GetPriority()
		{
			// Shell overlay priorities run from 0 (highest) to 100, so 95 ranks this icon below
			// most competing handlers.
			return 95;
		}

		private bool getSyncStatus(string fullName)
		{
            try
            {
                FileInfo fInfo = new FileInfo(fullName);

                // Files are matched as helpers by name only, while folders are matched by their
                // full path.
                if ((fInfo.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    if (_shellMain.GetIsHelperFile(fInfo.Name))
                        return false;
                }
                else
                {
                    if (_shellMain.GetIsHelperFolder(fullName))
                        return false;
                }

                if (_shellMain.GetIsFolNotInDB(fullName))
                    return false;

                // An entry shows the error only when both sync checks fail, for example a known
                // folder marked neither for sync nor for shared sync.
                if (!_shellMain.GetIsFolDoSync(fullName) && !_shellMain.GetIsFolDoSyncShared(fullName))
                    return true; // error status

                return false;
            }
            catch (Exception ex)
            {
                // In debug mode the message box is shown and execution falls through to the final
                // false.
                if (_shellMain.IsDebugMode)
                    MessageBox.Show(string.Format("Ext04: Execption {0}", ex.Message));
                else
                    return false;
            }
            return false;
        }
        #endregion
    }
}
