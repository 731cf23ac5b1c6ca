/*
 * Decides whether Explorer draws a check-mark overlay on a file or folder, as a SharpShell icon
 * overlay handler. CanShowOverlay first runs cheap gates: the database file exists, the sync
 * process is running, the root folder is known and the path lies strictly below it. Only then does
 * getSyncStatus query clsMain about the item itself. Any failed check or caught exception yields
 * false, so no overlay. In debug mode each step also shows a message box.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using SharpShell.SharpIconOverlayHandler;
using SharpShell.Interop;
using SharpShell.Attributes;
using System.Diagnostics;
using System.Windows.Forms;
using TALMEVEL.ShellIconOverlay.Main;

namespace TALMEVEL.ShellIconOverlay.Ext01
{
    [ComVisible(true)]
    [Guid("697E0DEF-DC7A-4DB9-9F67-52A41BB1BD6D")]
    [DisplayName("TALMEVEL.sync Overlay OK")]
    public class TALMEVELExt01 : SharpIconOverlayHandler
    {
        /// <summary>
        /// Overwritten on every CanShowOverlay call before it is read.
        /// </summary>
        private string rootFolder = string.Empty;

        /// <summary>
        /// Every database and status query in this handler goes through this one instance, created
        /// along with the handler.
        /// </summary>
        private IclsMain _shellMain = new clsMain();

        public TALMEVELExt01()
        {
            if(_shellMain.IsDebugMode)
            {
                MessageBox.Show("Ext01: Initialisieren");
            }
        }

        protected override bool CanShowOverlay(string fullName, FILE_ATTRIBUTE attributes)
        {
            if (_shellMain.IsDebugMode) { MessageBox.Show("Ext01: CancShowOverlay"); }

            try
            {
                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01({fullName}): Check DB-File exists --> '{_shellMain.DBFile}'"); }
                // Tested before RootFolder is read, so no database query runs when the file is
                // absent.
                if (File.Exists(_shellMain.DBFile) == false) { return false; }

                if (_shellMain.IsDebugMode) { MessageBox.Show($@"Ext01({fullName}): Check Process is running --> 'TALMEVEL.sync'"); }
                // Either process name is enough; the overlay is off only when neither has a
                // running instance.
                if (Process.GetProcessesByName("TALMEVEL.sync").Length == 0 && Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0) { return false; }

                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01({fullName}): Get RootFolder from DB"); }
                rootFolder = _shellMain.RootFolder;
                if (string.IsNullOrEmpty(rootFolder)) { return false; }

                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01({fullName}): FullName = Rootfolder --> '{fullName}' = '{rootFolder}'"); }
                // The root folder itself never gets the overlay, only items inside it.
                if (fullName == rootFolder) { return false; }

                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01({fullName}): FullName.StartsWith(rootFolder) --> {fullName} - {rootFolder}"); }
                // Only paths below the root folder pass, not a sibling whose name begins with the root name.
                if (fullName.StartsWith(rootFolder + Path.DirectorySeparatorChar) == false) { return false; }

                // Reached only when all the gates above passed; this result is the final answer.
                bool returnValue = getSyncStatus(fullName);
                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01({fullName}): GetSyncState --> Return {returnValue}"); }
                return returnValue;
            }
            catch (Exception e)
            {
                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01: 'CanShowOverlay': {e.Message} "); }
                // The error is swallowed so that a failure only hides the overlay and is not
                // thrown into the shell.
                return false;
            }
        }

        protected override Icon GetOverlayIcon()
        {
            // The same embedded icon is returned for every item this handler accepts.
            return Ext01.Properties.Resources.check_overlay;
        }

        protected override int GetPriority()
        {
            // A fixed value that SharpShell reports to the shell when several overlay handlers
            // compete for one item.
            return 99;
        }

        /// <summary>
        /// Returns true only if every check in the branch for the item's kind passes. Each check
        /// that finds a reason to withhold the overlay returns false at once, so later queries are
        /// skipped.
        /// </summary>
        private bool getSyncStatus(string fullName)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(fullName);
                // The Directory flag picks the branch. Files pass with a folder marked either sync
                // or sync-shared, but folders need plain sync.
                if ((fileInfo.Attributes & FileAttributes.Directory) != FileAttributes.Directory)
                {
                    // Datei ist eine Datei
                    if (_shellMain.GetIsHelperFile(fileInfo.Name)) { return false; }

                    // ist ein Doc-File in der DB
                    if (_shellMain.GetIsDocFileIDEqual(fullName) == false) { return false; }

                    // ist Ordner da sync oder sync-shared
                    if (!_shellMain.GetIsFolDoSync(fullName) && (!_shellMain.GetIsFolDoSyncShared(fullName))) { return false; }

                    // ist der Doc-New-Status gesetzt
                    if (_shellMain.GetIsDocNew(fullName)) { return false; }

                    // Unlike the other checks, this one receives the FileInfo rather than the
                    // path.
                    if (_shellMain.GetIsDocModified(fileInfo)) { return false; }

                    // gibt es einen Fehlerstatus in der DB
                    if (_shellMain.GetIsDocJobErrorInDB(fullName)) { return false; }
                }
                else
                {
                    // Datei ist ein Ordner

                    // handelt es sich um einen Helper-Ordner
                    if (_shellMain.GetIsHelperFolder(fullName)) { return false; }

                    // ist der Ordner in der DB
                    if (_shellMain.GetIsFolNotInDB(fullName)) { return false; }

                    // ist Ordner als sync geblockt
                    if (!_shellMain.GetIsFolDoSync(fullName)) { return false; }

                    // ist der Ordner-New-Status gesetzt
                    if (_shellMain.GetIsFolNew(fullName)) { return false; }

                    // gibt es einen Fehlerstatus in der DB
                    if (_shellMain.GetIsFolJobErrorInDB(fullName)) { return false; }
                }
            }
            catch (Exception e)
            {
                if (_shellMain.IsDebugMode) { MessageBox.Show($"Ext01: Execption {e.Message}"); }
                return false;
            }

            // Reached only when no check returned false and no exception occurred.
            return true;
        }
    }
}
