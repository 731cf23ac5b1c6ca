/*
 * Installs or removes the program's shell extensions according to the flags in _myMain.MyParams.
 * DoInstall and Uninstall each copy the run options onto _myMain.ServerApi, then call the
 * per-component methods, and finally call ServerApi.DoCollapsedExplorerRestart. Every component
 * method catches its own exceptions, shows them through DALSAVELMsgDlg and returns false, so one
 * failing component does not stop the others. Overlay handlers are renamed with a leading space
 * after install and back before uninstall, so the two runs must be paired to restore the registry.
 */
using Microsoft.Win32;
using TALMEVEL.GUI.MsgDlg;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TALMEVEL.ShellManager
{
    internal class InstallManager
    {
        #region Member
        /// <summary>
        /// Supplies the parameters, the ServerApi and all register and unregister operations; every
        /// method below depends on it.
        /// </summary>
        private IMain _myMain;

        #endregion

        #region Constructor

        internal InstallManager(IMain myMain)
        {
            _myMain = myMain;
        }

        #endregion

        #region Methods
        /// <returns>Success</returns>
        public bool DoInstall()
        {
            // Starts true and is AND-ed with each component's result, so any single false makes
            // the whole run report failure.
            bool success = true;

            try
            {

                // These options must be set before any registration call so that the ServerApi
                // uses them for the whole run.
                _myMain.ServerApi.SkipExplorerRestart = _myMain.MyParams.SkipRestartExplorer;
                _myMain.ServerApi.Silent = _myMain.MyParams.Silent;

                // With MyParams.All set, SharpShell is also installed; individual flags select
                // only their own component. For example, All=false, ShellContextMenu=true and
                // ShellIconOverlay=false runs only InstallShellContextMenu.
                if (_myMain.MyParams.All)
                {
                    // The non-short-circuiting &= still calls the method when success is already
                    // false.
                    success &= InstallSharpShell();
                }
                if (_myMain.MyParams.All || _myMain.MyParams.ShellContextMenu)
                {
                    success &= InstallShellContextMenu();
                }
                if (_myMain.MyParams.All || _myMain.MyParams.ShellIconOverlay)
                {
                    #region prepair IconOverlay SubKey-Position
                    const string SHELL_ICONOVERLAY__REGISTRY_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellIconOverlayIdentifiers";
                    // Opened for writing only to test whether the key exists; if it is missing, it
                    // is created under HKLM so the overlay registrations have a parent key.
                    RegistryKey iconOverlays = Registry.LocalMachine.OpenSubKey(SHELL_ICONOVERLAY__REGISTRY_KEY, true);
                    if (iconOverlays == null)
                    {
                        RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(SHELL_ICONOVERLAY__REGISTRY_KEY, RegistryKeyPermissionCheck.ReadWriteSubTree);
                        registryKey?.Close();
                    }
                    #endregion

                    success &= InstallShellIconOverlay();

                    #region moves IconOverlay subkeys to position 1 so they have highes priority - requires uninstall to recover prevoius state
                    // Re-opened after InstallShellIconOverlay so that the subkeys written during
                    // registration are visible.
                    const string SHELL_ICONOVERLAY_REGISTRY_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellIconOverlayIdentifiers";
                    iconOverlays = Registry.LocalMachine.OpenSubKey(SHELL_ICONOVERLAY_REGISTRY_KEY, true);
                    if (iconOverlays != null)
                    {
                        // A leading space makes the name sort before names that start with a
                        // letter or a digit, which puts these six handlers first in the key's
                        // ordering. Uninstall reverses exactly these six names.
                        RegistryUtilities.RenameSubKey(iconOverlays, "TALMEVELExt01", " TALMEVELExt01");
                        RegistryUtilities.RenameSubKey(iconOverlays, "TALMEVELExt02", " TALMEVELExt02");
                        RegistryUtilities.RenameSubKey(iconOverlays, "TALMEVELExt03", " TALMEVELExt03");
                        RegistryUtilities.RenameSubKey(iconOverlays, "TALMEVELExt04", " TALMEVELExt04");
                        RegistryUtilities.RenameSubKey(iconOverlays, "TALMEVELExt05", " TALMEVELExt05");
                        RegistryUtilities.RenameSubKey(iconOverlays, "TALMEVELExt06", " TALMEVELExt06");
                    }
                    iconOverlays.Close();
                    #endregion
                }

                // Called once after all components, so Explorer is restarted at most once for the
                // whole install.
                _myMain.ServerApi.DoCollapsedExplorerRestart();
            }
            catch (Exception ex)
            {
                // Catches exceptions from the registry work and ServerApi calls here; the
                // component methods already handle their own.
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool InstallSharpShell()
        {
            bool success = false;
            try
            {
                // Resolves the default SharpShell file through _myMain and registers it under the
                // name "SharpShell"; Uninstall's counterpart uses the same name.
                string _sharpShellDefaultDll = _myMain.SharpShellGetDefaultFilename();
                success = _myMain.SharpShellRegister(_sharpShellDefaultDll, "SharpShell");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool InstallShellContextMenu()
        {
            bool success = false;
            try
            {
                // The context-menu file is registered with DllRegister rather than the SharpShell
                // registration path.
                string _shellContextMenuDefaultDll = _myMain.ShellContextMenuGetDefaultFilename();
                success = _myMain.DllRegister(_shellContextMenuDefaultDll);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool InstallShellIconOverlay()
        {
            // Starts true, so an empty list of overlay files counts as success.
            bool success = true;

            try
            {
                string path = _myMain.ShellIconOverlaysGetDefaultDirectory();
                List<string> _shellIconOverLays = _myMain.ShellIconOverlaysGetAll(path);

                // Registration continues after a failed file, so every file is attempted and
                // success reflects whether all of them succeeded.
                foreach (string _l in _shellIconOverLays)
                {
                    if (!_myMain.DllRegister(_l))
                        success = false;
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool Uninstall()
        {
            bool success = true;
            try
            {
                // Uninstall always collapses the Explorer restart, whatever the parameters say,
                // whereas install takes SkipRestartExplorer from them.
                _myMain.ServerApi.CollapseExplorerRestart = true;
                _myMain.ServerApi.Silent = _myMain.MyParams.Silent;

                if (_myMain.MyParams.All)
                {
                    // Same selection rules as DoInstall, so uninstalling with the same flags
                    // removes the same components.
                    success &= IninstallSharpShell();
                }
                if (_myMain.MyParams.All || _myMain.MyParams.ShellContextMenu)
                {
                    success &= UninstallShellContextMenu();
                }
                if (_myMain.MyParams.All || _myMain.MyParams.ShellIconOverlay)
                {
                    #region prepair IconOverlay move back to orginal position
                    // The names are restored before UninstallShellIconOverlay runs, so
                    // unregistration finds the subkeys under their original names.
                    const string SHELL_ICONOVERLAY_REGISTRY_KEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellIconOverlayIdentifiers";
                    RegistryKey iconOverlays = Registry.LocalMachine.OpenSubKey(SHELL_ICONOVERLAY_REGISTRY_KEY, true);
                    if (iconOverlays != null)
                    {
                        RegistryUtilities.RenameSubKey(iconOverlays, " TALMEVELExt01", "TALMEVELExt01");
                        RegistryUtilities.RenameSubKey(iconOverlays, " TALMEVELExt02", "TALMEVELExt02");
                        RegistryUtilities.RenameSubKey(iconOverlays, " TALMEVELExt03", "TALMEVELExt03");
                        RegistryUtilities.RenameSubKey(iconOverlays, " TALMEVELExt04", "TALMEVELExt04");
                        RegistryUtilities.RenameSubKey(iconOverlays, " TALMEVELExt05", "TALMEVELExt05");
                        RegistryUtilities.RenameSubKey(iconOverlays, " TALMEVELExt06", "TALMEVELExt06");
                    }
                    else // create handler subkey for not completly basic windows installations
                    {
                        // If the key is missing there is nothing to rename; it is created so the
                        // later unregistration has a parent key to work on.
                        RegistryKey registryKey = Registry.LocalMachine.CreateSubKey(SHELL_ICONOVERLAY_REGISTRY_KEY, RegistryKeyPermissionCheck.ReadWriteSubTree);
                        registryKey?.Close();
                    }
                    iconOverlays?.Close();
                    #endregion
                    success &= UninstallShellIconOverlay();
                }

                // Forces a collection and waits for pending finalizers, so objects awaiting
                // finalization are finalized before Explorer is restarted.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                _myMain.ServerApi.DoCollapsedExplorerRestart();
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool IninstallSharpShell()
        {
            bool success = false;
            try
            {
                // Uses the same default file and name as InstallSharpShell so that the
                // unregistration matches the earlier registration.
                var sharpShellDefaultDll = _myMain.SharpShellGetDefaultFilename();
                success = _myMain.SharpShellUnregister(sharpShellDefaultDll, "SharpShell");
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool UninstallShellContextMenu()
        {
            bool success = false;
            try
            {
                string shellContextMenuDefaultDll = _myMain.ShellContextMenuGetDefaultFilename();
                // Returns the DllUnregister result directly; an exception becomes false after the
                // dialog has been shown.
                success = _myMain.DllUnregister(shellContextMenuDefaultDll);
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        public bool UninstallShellIconOverlay()
        {
            // As in InstallShellIconOverlay, an empty list returns true and a failure on one file
            // does not stop the loop.
            bool success = true;

            try
            {
                string path = _myMain.ShellIconOverlaysGetDefaultDirectory();
                // Rebuilds the list from the default directory at uninstall time, so only overlay
                // files still present there are unregistered.
                List<string> _shellIconOverLays = _myMain.ShellIconOverlaysGetAll(path);

                foreach (string _l in _shellIconOverLays)
                {
                    if (!_myMain.DllUnregister(_l))
                        success = false;
                }
            }
            catch (Exception ex)
            {
                DALSAVELMsgDlg.ShowDALSAVELExceptionDlg(ex);
                success = false;
            }
            return success;
        }
        #endregion
    }
}
