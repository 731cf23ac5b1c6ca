using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALMEVEL.ShellIconOverlay.Main;
using SharpShell.Attributes;
using SharpShell.Interop;
using SharpShell.SharpIconOverlayHandler;

namespace TALMEVEL.ShellIconOverlay.Ext03
{
    /// <summary>
    /// The Icon Overlay Handler is a Shell Extension Handler type which is used to place an icon
    /// over the top of a standard object in the system, for example to denote that an NTFS file
    /// is compressed. SharpShell provides the SharpIconOverlayHandler class which makes building Icon Overlay
    /// Handlers easy in C# - just inherit and implement the required abstract functions!
    /// </summary>
    [ComVisible(true)]
    [DisplayName("TALMEVEL.sync Overlay Info")]
    [Guid("0D459C41-766E-43A5-BF26-425517BB44D9")]
    public class TALMEVELExt03 : SharpIconOverlayHandler
    {

        //---> jobs in fehlerliste
        //Declarations
        private string rootFolder = string.Empty;
        IclsMain _shellMain = new clsMain();

        /// <summary>
        /// Determine whether we can show an overlay for the specified file.
        /// </summary>
        /// <returns>
        /// True if the overlay should be shown, otherwise false.
        /// </returns>
        protected override bool CanShowOverlay(string fullName, FILE_ATTRIBUTE attributes)
        {
            // Any exception here would reach Explorer, so every failure is caught and treated as
            // no overlay.
            try
            {
                //prüfen Datalib
                if (!File.Exists(_shellMain.DBFile))
                {
                    // Without the local database there is no job status to look up, so this exits
                    // before the process scan.
                    return false;
                }


                //prüfen sync running
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 && Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0)
                {
                    // The overlay is shown only while the sync client runs, either under its
                    // normal process name or its .vshost name.
                    return false;
                }


                //prüfen option
                rootFolder = _shellMain.RootFolder;
                if (string.IsNullOrEmpty(rootFolder))
                {
                    return false;
                }


                //prüfen sync folder
                if (fullName == rootFolder)
                {
                    // The synchronized root folder itself never gets the overlay, only entries
                    // below it.
                    return false;
                }

                // Paths outside the root folder are ignored.
                if (!fullName.StartsWith(rootFolder + Path.DirectorySeparatorChar))
                {
                    return false;
                }      

                //check sync
                return getSyncStatus(fullName);
            }
            catch (Exception ex)
            {
                // Message boxes appear only in debug mode, so normal use stays silent.
                if (_shellMain.IsDebugMode)
                {
                    MessageBox.Show(string.Format("Ext03: CanShowOverlay --> Exception: {0}", ex.Message));
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the overlay icon to display.
        /// </summary>
        protected override Icon GetOverlayIcon()
        {
            return Properties.Resources.hinweis_overlay;
        }

        protected override int GetPriority()
        {
            return 96;
        }

        /// <summary>
        /// Returns true only when the database records a failed job for this file or folder, and
        /// false for helper entries or on any error.
        /// </summary>
        private bool getSyncStatus(string fullName)
        {
            try
            {
                //Get the file attributes for the file or directory.
                FileInfo entryInfo = new FileInfo(fullName);

                //verify is file
                if ((entryInfo.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    //prüfen is hilfs datei
                    if (_shellMain.GetIsHelperFile(entryInfo.Name))
                    {
                        // Helper files are matched by name only, not by their full path.
                        return false;
                    }

                    //fehler job status nicht ok
                    if (_shellMain.GetIsDocJobErrorInDB(fullName))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else //is folder
                {            
                    //prüfen is hilfs folder
                    if (_shellMain.GetIsHelperFolder(fullName))
                    {
                        // Helper folders are matched by their full path.
                        return false;
                    }

                    //fehler job status nicht ok
                    if (_shellMain.GetIsFolJobErrorInDB(fullName))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (_shellMain.IsDebugMode)
                {
                    MessageBox.Show(string.Format("Ext03: Execption {0}", ex.Message));
                }
                return false;
            }
        }
    }
}
