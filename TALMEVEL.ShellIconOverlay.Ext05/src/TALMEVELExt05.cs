/*
 * Decides, for each path Explorer asks about, whether this SharpShell overlay handler draws its
 * icon. CanShowOverlay first requires the database file from _shellMain to exist and a matching
 * process to be running. It also requires the path to lie strictly below the root folder from
 * _shellMain, and only then hands the path to getSyncStatus. getSyncStatus picks file or folder
 * checks on _shellMain to settle the answer. Any exception in either method yields no overlay,
 * with a message box shown only in debug mode.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using TALMEVEL.ShellIconOverlay.Main;
using SharpShell.Attributes;
using SharpShell.Diagnostics;
using SharpShell.Interop;
using SharpShell.SharpIconOverlayHandler;

namespace TALMEVEL.ShellIconOverlay.Ext05
{
    [ComVisible(true)]
    [DisplayName("TALMEVEL.sync Overlay New")]
    [Guid("0DD1370A-CB86-44F0-8C7D-73A106EAE9D2")]
    public class TALMEVELExt05 : SharpIconOverlayHandler
    {
        public TALMEVELExt05()
        {
        }

        private string rootFolder = string.Empty;

        /// <summary>
        /// Supplies DBFile, RootFolder, IsDebugMode and every status check used below; one instance
        /// serves all calls on this handler.
        /// </summary>
        private IclsMain _shellMain = new clsMain();

        protected override bool CanShowOverlay(string fullName, FILE_ATTRIBUTE attributes)
        {
            try
            {
                if (System.IO.File.Exists(_shellMain.DBFile) == false)
                {
                    return false;
                }

                // Either process name is enough; with neither running, no path gets the overlay.
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 && Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0)
                {
                    return false;
                }

                // Re-read on every call, so a changed root takes effect without recreating the
                // handler.
                rootFolder = _shellMain.RootFolder;

                if (string.IsNullOrEmpty(rootFolder))
                {
                    return false;
                }

                // The root folder itself is excluded; only entries beneath it can qualify.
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
            catch (System.Exception e)
            {
                if (_shellMain.IsDebugMode)
                {
                    var exceptionmessage = e.Message;
                    System.Windows.Forms.MessageBox.Show(string.Format("Ext0: CanShowOverlay --> Exception: {0}", exceptionmessage));
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the overlay icon.
        /// </summary>
        /// <returns></returns>
        protected override Icon GetOverlayIcon()
        {
            return global::TALMEVEL.ShellIconOverlay.Ext05.Properties.Resources.fox_grau_overlay;
        }

        /// <summary>
        /// Gets the priority.
        /// </summary>
        /// <returns></returns>
        protected override int GetPriority()
        {
            // Shell overlay priorities run from 0 (highest) to 100, so 97 lets most competing
            // overlays on the same item win.
            return 97;
        }

        private bool getSyncStatus(string fullName)
        {
            try
            {
                FileInfo fi = new FileInfo(fullName);

                // The flag test picks the branch, since FileInfo also reports attributes for a
                // directory path.
                if ((fi.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    // Helper files are ruled out before the new check, so a helper file never gets
                    // the overlay.
                    if (_shellMain.GetIsHelperFile(fi.Name) == true)
                    {
                        return false;
                    }

                    if (_shellMain.GetIsDocNew(fullName) == true)
                    {
                        return true;
                    }
                }
                else
                {

                    // Helper folders are excluded first; otherwise a folder qualifies if either of
                    // the two following checks returns true.
                    if (_shellMain.GetIsHelperFolder(fullName) == true)
                    {
                        return false;
                    }

                    if (_shellMain.GetIsFolNotInDB(fullName) == true)
                    {
                        return true;
                    }

                    if (_shellMain.GetIsFolNew(fullName) == true)
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                if (_shellMain.IsDebugMode)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Ext05: Execption {0}", ex.Message));
                }
                return false;
            }
            // Reached when no check matched, for example a file that is neither a helper nor new.
            return false;
        }
    }
}
