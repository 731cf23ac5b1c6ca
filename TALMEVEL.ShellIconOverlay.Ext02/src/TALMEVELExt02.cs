using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SharpShell.Attributes;
using SharpShell.Interop;
using SharpShell.SharpIconOverlayHandler;

namespace TALMEVEL.ShellIconOverlay.Ext02
{
  [ComVisible(true)]
  [DisplayName("TALMEVEL.sync Overlay Sync")]
  [Guid("0447E702-9C98-4316-B199-0AA2BF0D42C6")]  
  public class TALMEVELExt02 : SharpIconOverlayHandler
  {
    #region Private Fields
    private string rootFolder = string.Empty;
    private Main.IclsMain _shellMain = new Main.clsMain();
    #endregion Private Fields

    public TALMEVELExt02()
    {
    }

    /// <summary>
    /// Determines whether this instance can show the overlay specified by path.
    /// </summary>
    /// <param name="fullName">Full name of the file object.</param>
    /// <param name="attributes">The attributes for the file object.</param>
    /// <returns>
    ///   <c>true</c> if this instance can show the overlay for the specified path; otherwise, <c>false</c>.
    /// </returns>
    protected override bool CanShowOverlay(string fullName, FILE_ATTRIBUTE attributes)
    {
      try
      {
        // The database file and a running sync process are checked on every call, so the badge
        // vanishes as soon as either is gone.
        if (!System.IO.File.Exists(_shellMain.DBFile))
        { return false; }

        // The ".vshost" name is also accepted, so the badge still shows when the program runs
        // under the Visual Studio hosting process.
        if ((Process.GetProcessesByName("TALMEVEL.sync").Length == 0) &&
            (Process.GetProcessesByName("TALMEVEL.sync.vshost").Length == 0))
        { return false; }

        // The root folder is re-read on each call rather than cached, so a changed root takes
        // effect without restarting Explorer.
        rootFolder = _shellMain.RootFolder;

        if (string.IsNullOrEmpty(rootFolder))
        { return false; }

        //avoid root-Folder itself
        if (fullName == rootFolder)
        { return false; }

        //avoid hard disk
        if (!fullName.StartsWith(rootFolder + Path.DirectorySeparatorChar))
        { return false; }
   
        return getSyncStatus(fullName);
      }
      catch (Exception ex)
      {
        // Exceptions are swallowed and mean "no overlay", since a throw here would reach Explorer;
        // a message box appears only in debug mode.
        if (_shellMain.IsDebugMode)
        { MessageBox.Show(string.Format(@"Ext02: CanShowOverlay --> Exception: {0}", ex.Message)); }

        return false;
      }
    }

    /// <summary>
    /// Gets the overlay icon.
    /// </summary>
    /// <returns>The icon to use as an overlay.</returns>
    protected override Icon GetOverlayIcon()
    {
      return Properties.Resources.refresh_1_overlay;
    }

    /// <summary>
    /// Gets the overlay icon priority. Zero is the highest priority.
    /// </summary>
    /// <returns>The overlay icon priority.</returns>
    protected override int GetPriority()
    {
      // 98 is near the lowest priority, so Windows prefers other overlays on the same item.
      return 98;
    }

    #region Methods   
    /// <summary>
    /// Only a file that is neither a helper file nor new and reports as modified gets the badge;
    /// every folder returns false, so folders are never marked.
    /// </summary>
    private bool getSyncStatus(string fullName)
    {
      try
      {
        FileInfo loFI = new FileInfo(fullName);

        bool IsFolder = (loFI.Attributes & FileAttributes.Directory) == FileAttributes.Directory;

        if (!IsFolder)
        {
          if (_shellMain.GetIsHelperFile(loFI.Name))
          { return false; }

          if (_shellMain.GetIsDocNew(fullName))
          { return false; }          

          if (_shellMain.GetIsDocModified(loFI))
          { return true; }
        }
        else
        {
          if (_shellMain.GetIsHelperFolder(fullName))
          { return false; }

          if (_shellMain.GetIsFolNotInDB(fullName))
          { return false; }
        }
      }
      catch (Exception ex)
      {
        if (_shellMain.IsDebugMode)
        { MessageBox.Show(string.Format(@"Ext02: Execption {0}", ex.Message)); }

        return false;
      }
      
      return false;
    }
    #endregion
  }
}
