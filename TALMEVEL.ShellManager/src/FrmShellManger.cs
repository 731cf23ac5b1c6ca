/*
 * Hosts a borderless admin window that registers and unregisters shell extension DLLs through the
 * injected IMain, one path per read-only text box. When the form is first shown it loads the
 * localized texts and ticks the overlay checkbox. That fires CheckedChanged, which fills the
 * overlay path, and the text boxes' TextChanged handlers then enable each register and unregister
 * pair only when its path exists. Each action button passes its box's path to an IMain call and
 * reports the returned bool with a localized message. Folder-mode overlay actions also wrap the
 * per-DLL calls in a deferred Explorer restart and rename fixed subkeys under the overlay registry
 * key. Dragging the header moves the form using an offset stored between MouseDown and MouseMove.
 */
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TALMEVEL.ShellManager
{
  /// <summary>
  /// Administrator form that registers and unregisters three kinds of Explorer extension: the
  /// SharpShell library, the context menu DLL, and the icon overlay DLLs. Overlays can be handled
  /// one file at a time or as the whole default folder.
  /// </summary>
  public class FrmShellManger : Form
  {
    /// <summary>
    /// Set once in the constructor and used by every handler for the admin check, the default
    /// paths, the register and unregister calls, and the ServerApi restart flags.
    /// </summary>
    private IMain _myMain;
    /// <summary>
    /// Nothing in InitializeComponent adds to this container, so it stays null and Dispose skips
    /// it.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// lang
    /// </summary>
    private void LoadLanguage()
    {
      // The form title is copied into the header label because the form has no border and so shows
      // no title bar.
      this.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellMangerText");
      this.lblFormHeader.Text = this.Text;

      // The header text gets an extra suffix when the user is an administrator.
      if (_myMain.CheckUserIsAdmin())
      {
        this.lblFormHeader.Text += Localization.DALSAVELLanguage.getString("TALMEVELShellManagerLblFormHeaderIsAdmin");
      }

      // Replaces the designer placeholders such as "button1", so buttons show those texts until
      // the form has been shown once.
      this.btnClose.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerBtnClose");
      this.btnSharpShellRegister.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerBtnSharpShellRegister");
      this.btnSharpShellUnregister.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerBtnSharpShellUnregister");
      this.btnShellContextMenuRegister.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerBtnShellContextMenuRegister");
      this.btnShellContextMenuUnegister.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerShellcontextMenuUnregister");
      this.btnShellIconOverlayRegister.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerShellIconOverlayRegister");
      this.btnShellIconOverlayUnregister.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerShellIconOverlayUnregister");
      this.lblSharpShell.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerLblSharpShell");
      this.lblShellContextMenu.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerLblShellContextMenu");
      // Starts with the folder-mode label text, which matches the checked state that Shown sets
      // right after this method.
      this.lblShellIconOverlay.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerLblShellIconOverlayDirectory");
      this.chkBoxShellIconOverlay.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerChkBoxShellIconOverlay");
    }

    /// <summary>
    /// CTR
    /// </summary>
    public FrmShellManger(IMain myMain)
    {
      // _myMain is assigned after InitializeComponent. Nothing run during initialization uses it,
      // because no designer setting raises the handlers that read it.
      this.InitializeComponent();
      this._myMain = myMain;
    }

    /// <summary>
    /// Runs after the form is visible, so the language texts and paths are set before the admin
    /// check. A non-admin user sees the error, and then the whole application exits.
    /// </summary>
    private void FrmShellManger_Shown(object sender, EventArgs e)
    {
      // LoadLanguage also calls CheckUserIsAdmin, so the admin check runs twice each time the form
      // is shown: once here for the header text and once below for the exit.
      this.LoadLanguage();

      // The designer leaves the box unchecked, so this change fires CheckedChanged. That fills the
      // overlay text box with the default folder and, through TextChanged, enables or disables its
      // buttons.
      this.chkBoxShellIconOverlay.Checked = true;

      // A null or empty result also falls back to the placeholder, because File.Exists returns
      // false for both.
      string sTemp = _myMain.SharpShellGetDefaultFilename();
      // A missing file shows the localized placeholder instead. Because the placeholder is not an
      // existing path, TextChanged keeps the register and unregister buttons disabled.
      this.txtSharpShell.Text = File.Exists(sTemp) ? sTemp : Localization.DALSAVELLanguage.getString("TALMEVELShellManagerTxtSharpShellTextDefault");

      sTemp = _myMain.ShellContextMenuGetDefaultFilename();
      this.txtShellContextMenu.Text = File.Exists(sTemp) ? sTemp : Localization.DALSAVELLanguage.getString("TALMEVELShellManagerTxtShellContextMenuTextDefault");

      // This check comes after the fields are filled, so a non-admin user briefly sees a populated
      // form behind the error dialog.
      if (!_myMain.CheckUserIsAdmin())
      {
        // The dialog is modal, so Close and Exit run only after the user confirms it. The return
        // value is not used.
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(Localization.DALSAVELLanguage.getString("TALMEVELShellManagerFrmShellManagerMsgDlg001"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
        this.Close();
        // Close alone would end only this form. Application.Exit also stops the message loops of
        // any other open forms.
        Application.Exit();
      }
    }
 
  /// <summary>
  /// The negated header offset written by MouseDown and read by MouseMove. It keeps its last value
  /// between drags.
  /// </summary>
  private Point mousePosition;

    private void lblFormHeader_MouseDown(object sender, MouseEventArgs e)
    {
      // Stores the negated click point inside the header. The header sits at the form's origin and
      // the form has no border, so adding this offset to the screen cursor gives the new form
      // location. Example: a click at (40,10) with the cursor later at screen (540,310) moves the
      // form to (500,300).
      this.mousePosition = new Point(-e.X, -e.Y);
    }

    private void lblFormHeader_MouseMove(object sender, MouseEventArgs e)
    {
      // MouseMove also fires while the mouse only hovers over the header, so without this test the
      // form would jump under the cursor.
      if (e.Button == MouseButtons.Left)
      {
        // Control.MousePosition is in screen coordinates. Point is a struct, so Offset changes
        // only this local copy before it is assigned to Location.
        Point mousePos = Control.MousePosition;
        mousePos.Offset(this.mousePosition.X, this.mousePosition.Y);
        this.Location = mousePos;
      }
    }
 
    private void btnClose_Click(object sender, EventArgs e)
    {
      // Unlike the non-admin path in Shown, only this form closes and the application keeps
      // running.
      this.Close();
    }
 
    private void btnSharpShellRegister_Click(object sender, EventArgs e)
    {
      // The IMain call runs synchronously on the UI thread, so the wait cursor covers the whole
      // blocking registration.
      this.Cursor = Cursors.WaitCursor;
      // The second argument names the SharpShell component for the register call.
      bool result = this._myMain.SharpShellRegister(this.txtSharpShell.Text, "SharpShell");
      this.Cursor = Cursors.Default;
      // Message keys 001 and 002 report register success and failure, and 003 and 004 report
      // unregister success and failure. Every register and unregister handler reuses the same four
      // keys.
      if (result)
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg001"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
      }
      else
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg002"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
      }
    }
 
    private void btnSharpShellUnregister_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // Uses the same component name as the register call, so the pair works on one entry.
      bool result = this._myMain.SharpShellUnregister(this.txtSharpShell.Text, "SharpShell");
      this.Cursor = Cursors.Default;
      if (result)
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg003"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
      }
      else
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg004"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
      }
    }

    private void btnShellIconOverlayRegister_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // Starts true so the folder loop can only turn it false. With the box unchecked, the single
      // DllRegister result replaces it.
      bool result = true;
      if (this.chkBoxShellIconOverlay.Checked)
      {

        // Set before the loop so each DLL's Explorer restart is held back and done once by
        // DoCollapsedExplorerRestart. It is reset afterwards so later single-file actions are not
        // deferred.
        _myMain.ServerApi.CollapseExplorerRestart = true;
        // Silent is forced to false both before and after the batch, so the batch leaves it false
        // whatever it was before.
        _myMain.ServerApi.Silent = false;

        // The key is under HKEY_LOCAL_MACHINE, and writing there needs the admin rights that Shown
        // enforces.
        string sTemp = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers";
        // The overlay key is created here if it is missing, before any DLL registers into it.
        RegistryKey regkey = Registry.LocalMachine.OpenSubKey(sTemp, true);
        if (regkey == null)
        {
          // The new key's handle is closed at once, because the code only needs the key to exist.
          // The DLL registrations write their own subkeys into it.
          RegistryKey regkeyTemp = Registry.LocalMachine.CreateSubKey(sTemp,
          RegistryKeyPermissionCheck.ReadWriteSubTree);
          if (regkeyTemp != null)
          {
            regkeyTemp.Close();
          }
        }

        // Every DLL in the chosen folder is attempted even after a failure. One failure makes the
        // whole result false. The folder is the path in the text box. If the
        // folder holds no DLLs, result stays true.
        List<string> filenameDll = _myMain.ShellIconOverlaysGetAll(this.txtShellIconOverlay.Text);
        // The order of DLLs is whatever ShellIconOverlaysGetAll returns. Nothing here sorts them.
        foreach (string filename in filenameDll)
        {
          if (!_myMain.DllRegister(filename))
          {
            result = false;
          }
        }

        if (result)
        {
          // The key is opened again after the loop so that the subkeys written by the
          // registrations are there to be renamed.
          sTemp = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers";
          regkey = Registry.LocalMachine.OpenSubKey(sTemp, true);
          if (regkey != null)
          {
            // Explorer orders overlay handlers by their subkey names under this key and uses only
            // the first ones. The leading space sorts these entries ahead of other products'
            // entries. Renaming runs only when every DLL registered, so a partial registration
            // keeps its plain names.
            RegistryUtilities.RenameSubKey(regkey, "TALMEVELExt01", " TALMEVELExt01");
            RegistryUtilities.RenameSubKey(regkey, "TALMEVELExt02", " TALMEVELExt02");
            RegistryUtilities.RenameSubKey(regkey, "TALMEVELExt03", " TALMEVELExt03");
            RegistryUtilities.RenameSubKey(regkey, "TALMEVELExt04", " TALMEVELExt04");
            RegistryUtilities.RenameSubKey(regkey, "TALMEVELExt05", " TALMEVELExt05");
            RegistryUtilities.RenameSubKey(regkey, "TALMEVELExt06", " TALMEVELExt06");
          }
          regkey.Close();
        }

        // Runs once after the loop even when a DLL failed and the rename was skipped, so Explorer
        // restarts after every folder-mode attempt.
        _myMain.ServerApi.DoCollapsedExplorerRestart();
        _myMain.ServerApi.CollapseExplorerRestart = false;
        _myMain.ServerApi.Silent = false;

      }
      else
      {
        // With the box unchecked, only the chosen file is registered. No rename and no Explorer
        // restart happen.
        result = this._myMain.DllRegister(this.txtShellIconOverlay.Text);
      }

      this.Cursor = Cursors.Default;
      if (result)
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg001"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
      }
      else
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg002"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
      }
    }

    private void btnShellIconOverlayUnregister_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      bool result = true;
      if (this.chkBoxShellIconOverlay.Checked)
      {

        // Unlike registration, this path never creates the key. If it is missing, the renames are
        // skipped and the DLL loop still runs.
        string sTemp = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers";
        RegistryKey regkey = Registry.LocalMachine.OpenSubKey(sTemp, true);
        if (regkey != null)
        {
          // The leading spaces are removed before the DLLs are unregistered, so the entries carry
          // the same names the registration created before they were renamed.
          RegistryUtilities.RenameSubKey(regkey, " TALMEVELExt01", "TALMEVELExt01");
          RegistryUtilities.RenameSubKey(regkey, " TALMEVELExt02", "TALMEVELExt02");
          RegistryUtilities.RenameSubKey(regkey, " TALMEVELExt03", "TALMEVELExt03");
          RegistryUtilities.RenameSubKey(regkey, " TALMEVELExt04", "TALMEVELExt04");
          RegistryUtilities.RenameSubKey(regkey, " TALMEVELExt05", "TALMEVELExt05");
          RegistryUtilities.RenameSubKey(regkey, " TALMEVELExt06", "TALMEVELExt06");
        }
        // The null-conditional close covers the case where the key was not found.
        regkey?.Close();

        // Same deferred restart as in registration: one Explorer restart after all DLLs are
        // unregistered.
        _myMain.ServerApi.CollapseExplorerRestart = true;
        _myMain.ServerApi.Silent = false;

        // As in registration, every DLL is tried and one failure makes the whole result false. A
        // folder with no DLLs reports success.
        List<string> filenameDll = _myMain.ShellIconOverlaysGetAll(this.txtShellIconOverlay.Text);
        foreach (string filename in filenameDll)
        {
          if (!_myMain.DllUnregister(filename))
          {
            result = false;
          }
        }


        // The restart runs even if every unregister failed, because nothing here checks result
        // first.
        _myMain.ServerApi.DoCollapsedExplorerRestart();
        _myMain.ServerApi.CollapseExplorerRestart = false;
        _myMain.ServerApi.Silent = false;

      }
      else
      {
        // In file mode no space-prefixed subkey is renamed back before this call, unlike folder
        // mode.
        result = this._myMain.DllUnregister(this.txtShellIconOverlay.Text);
      }

      this.Cursor = Cursors.Default;
      if (result)
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg003"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
      }
      else
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg004"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
      }
    }

    private void btnShellContextMenuRegister_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // The context menu DLL goes through the generic DllRegister, not the SharpShell call with a
      // component name.
      bool result = this._myMain.DllRegister(this.txtShellContextMenu.Text);
      this.Cursor = Cursors.Default;
      if (result)
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg001"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
      }
      else
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg002"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
      }
    }

    private void btnShellContextMenuUnegister_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // Success and failure use the same unregister message keys as the SharpShell and overlay
      // buttons.
      bool result = this._myMain.DllUnregister(this.txtShellContextMenu.Text);
      this.Cursor = Cursors.Default;

      if (result)
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg003"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information, true, true, false);
      }
      else
      {
        _ = DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("TALMEVELShellManagerMsgDlg004"),
             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
             DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Error, true, true, false);
      }
    }

    /// <summary>
    /// Cancelling the dialog leaves the current path unchanged. Any exception from the dialog is
    /// swallowed, so the text box keeps its last value.
    /// </summary>
    private void btnSharpShellSelect_Click(object sender, EventArgs e)
    {
      try
      {
        // CheckFileExists makes the dialog reject names that do not exist, so the fallback text
        // below is reached only if the file disappears after it is picked. The filter allows only
        // the exact name SharpShell.dll.
        OpenFileDialog dialog = new OpenFileDialog
        {
          CheckFileExists = true,
          DefaultExt = "dll",
          Filter = "SharpShell|SharpShell.dll",
          Multiselect = false,
          Title = Application.ProductName,
          InitialDirectory = Path.Combine(Application.StartupPath, "Shell")
        };
        if (dialog.ShowDialog() != DialogResult.OK)
        {
          return;
        }

        // The fallback is not a real path, so txtSharpShell_TextChanged disables both SharpShell
        // buttons.
        this.txtSharpShell.Text = File.Exists(dialog.FileName) ? dialog.FileName : "<Please select the SharpShell.dll>";
      }
      catch (System.Exception) { }
    }

    private void btnShellContextMenuSelect_Click(object sender, EventArgs e)
    {
      try
      {
        OpenFileDialog dialog = new OpenFileDialog
        {
          CheckFileExists = true,
          DefaultExt = "dll",
          Filter = "ShellContextMenu|TALMEVEL.ShellContextMenu*.dll",
          Multiselect = false,
          Title = Application.ProductName,
          InitialDirectory = Path.Combine(Application.StartupPath, "Shell\\ContextMenu")
        };
        if (dialog.ShowDialog() != DialogResult.OK)
        {
          return;
        }

        // As with SharpShell, the fallback text disables both context menu buttons through
        // TextChanged.
        this.txtShellContextMenu.Text = File.Exists(dialog.FileName) ? dialog.FileName : "<Please select the TALMEVEL.ShellContextMenu.dll>";
      }
      catch (System.Exception) { }
    }

    /// <summary>
    /// The checkbox decides whether the user picks a folder or a single overlay DLL. This must
    /// match the check that txtShellIconOverlay_TextChanged applies.
    /// </summary>
    private void btnShellIconOverlaySelect_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.chkBoxShellIconOverlay.Checked)
        {
          // The folder dialog opens at the Shell\IconOverlay folder under the startup path, the
          // same place the file dialog below starts from.
          FolderBrowserDialog dialog = new FolderBrowserDialog
          {
            ShowNewFolderButton = false,
            Description = Application.ProductName,
            SelectedPath = Path.Combine(Application.StartupPath, "Shell\\IconOverlay")
          };
          if (dialog.ShowDialog() != DialogResult.OK)
          {
            return;
          }

          // A missing folder gives the localized directory placeholder, which fails
          // Directory.Exists and so disables the overlay buttons.
          this.txtShellIconOverlay.Text = Directory.Exists(dialog.SelectedPath) ? dialog.SelectedPath : Localization.DALSAVELLanguage.getString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultDirectory");
        }
        else
        {
          OpenFileDialog dialog = new OpenFileDialog
          {
            CheckFileExists = true,
            DefaultExt = "dll",
            Filter = "ShellIconOverlay|TALMEVEL.ShellIconOverlay.Ext*.dll",
            Multiselect = false,
            Title = Application.ProductName,
            InitialDirectory = Path.Combine(Application.StartupPath, "Shell\\IconOverlay")
          };

          if (dialog.ShowDialog() != DialogResult.OK)
          {
            return;
          }

          // The file-mode placeholder is a different localization key from the folder-mode one.
          this.txtShellIconOverlay.Text = File.Exists(dialog.FileName) ? dialog.FileName : Localization.DALSAVELLanguage.getString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultFile");
        }
      }
      catch (System.Exception) { }
    }

    /// <summary>
    /// Switching mode replaces the text box contents, so the button state is checked again against
    /// the new mode.
    /// </summary>
    private void chkBoxShellIconOverlay_CheckedChanged(object sender, EventArgs e)
    {
      // Checked already holds the new value when this runs, so the TextChanged fired by the
      // assignments below tests the path against the new mode.
      if (this.chkBoxShellIconOverlay.Checked)
      {
        this.lblShellIconOverlay.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerLblShellIconOverlayDirectory");
        // The default folder comes from IMain. If it is missing, the folder placeholder disables
        // both overlay buttons.
        string sTemp = this._myMain.ShellIconOverlaysGetDefaultDirectory();
        this.txtShellIconOverlay.Text = Directory.Exists(sTemp) ? sTemp : Localization.DALSAVELLanguage.getString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultDirectory");
      }
      else
      {
        this.lblShellIconOverlay.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellManagerLblShellIconOverlayFile");
        // File mode also starts from the default overlay folder and fills the box with a DLL found
        // in it rather than an empty path.
        string sTempDir = this._myMain.ShellIconOverlaysGetDefaultDirectory();
        if (Directory.Exists(sTempDir))
        {
          // Takes the first matching DLL. Directory.GetFiles does not guarantee any particular
          // order.
          string[] files = Directory.GetFiles(sTempDir, "TALMEVEL.ShellIconOverlay.Ext*.dll");
          // If the folder has no matching DLL, the file placeholder is shown and File.Exists
          // disables the buttons.
          this.txtShellIconOverlay.Text = files.Any() ? files[0] : Localization.DALSAVELLanguage.getString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultFile");
        }
        else
        {
          this.txtShellIconOverlay.Text = Localization.DALSAVELLanguage.getString("TALMEVELShellMangerTxtShellIconOverlayMenuTextDefaultFile");
        }
      }
    }

    /// <summary>
    /// The text boxes are read-only. Their paths come only from code and the select dialogs, so the
    /// buttons follow whether that path exists.
    /// </summary>
    private void txtSharpShell_TextChanged(object sender, EventArgs e)
    {
      // File.Exists returns false for directories and for the placeholder texts, so only a real
      // file enables registration.
      this.btnSharpShellRegister.Enabled = File.Exists(this.txtSharpShell.Text);
      // Unregister always mirrors register, so the two buttons are never in different states.
      this.btnSharpShellUnregister.Enabled = this.btnSharpShellRegister.Enabled;
    }

    private void txtShellContextMenu_TextChanged(object sender, EventArgs e)
    {
      this.btnShellContextMenuRegister.Enabled = File.Exists(this.txtShellContextMenu.Text);
      this.btnShellContextMenuUnegister.Enabled = this.btnShellContextMenuRegister.Enabled;
    }

    /// <summary>
    /// In folder mode the path must be an existing directory. In file mode it must be an existing
    /// file.
    /// </summary>
    private void txtShellIconOverlay_TextChanged(object sender, EventArgs e)
    {
      if (this.chkBoxShellIconOverlay.Checked)
      {
        // An existing but empty folder still enables the buttons, and the register handler then
        // reports success without registering anything.
        this.btnShellIconOverlayRegister.Enabled = Directory.Exists(this.txtShellIconOverlay.Text);
        this.btnShellIconOverlayUnregister.Enabled = this.btnShellIconOverlayRegister.Enabled;
      }
      else
      {
        // In file mode a folder path fails File.Exists, so a folder path left from folder mode
        // disables both buttons.
        this.btnShellIconOverlayRegister.Enabled = File.Exists(this.txtShellIconOverlay.Text);
        this.btnShellIconOverlayUnregister.Enabled = this.btnShellIconOverlayRegister.Enabled;
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components stays null here, so only base.Dispose releases the child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control and wires its event handler. Dock order splits the client height: the
    /// footer and header, added after the Fill panel, dock first and take 30 pixels each, so the
    /// main panel gets 338 - 30 - 30 = 278 pixels. The last three statements override the
    /// designer's grey with the template's primary color, parsed by ColorTranslator.FromHtml. The
    /// text boxes are disabled and read-only, so their paths change only from code.
    /// </summary>
    private void InitializeComponent()
    {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmShellManger));
            lblFormHeader = new Label();
            panelMain = new Panel();
            chkBoxShellIconOverlay = new CheckBox();
            lblShellContextMenu = new Label();
            btnShellContextMenuUnegister = new Button();
            btnShellContextMenuSelect = new Button();
            txtShellContextMenu = new TextBox();
            btnShellContextMenuRegister = new Button();
            lblShellIconOverlay = new Label();
            btnShellIconOverlayUnregister = new Button();
            btnShellIconOverlaySelect = new Button();
            txtShellIconOverlay = new TextBox();
            btnShellIconOverlayRegister = new Button();
            lblSharpShell = new Label();
            btnSharpShellUnregister = new Button();
            btnSharpShellSelect = new Button();
            txtSharpShell = new TextBox();
            btnSharpShellRegister = new Button();
            btnClose = new Button();
            panelFromFooter = new Panel();
            panelMain.SuspendLayout();
            panelFromFooter.SuspendLayout();
            SuspendLayout();
            // 
            // lblFormHeader
            // 
            lblFormHeader.BackColor = Color.FromArgb(87, 84, 91);
            lblFormHeader.Dock = DockStyle.Top;
            lblFormHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblFormHeader.ForeColor = Color.White;
            lblFormHeader.Location = new Point(0, 0);
            lblFormHeader.Name = "lblFormHeader";
            lblFormHeader.Size = new Size(487, 30);
            lblFormHeader.TabIndex = 16;
            lblFormHeader.Text = "lblFormHeader";
            lblFormHeader.TextAlign = ContentAlignment.MiddleCenter;
            lblFormHeader.MouseDown += new MouseEventHandler(lblFormHeader_MouseDown);
            lblFormHeader.MouseMove += new MouseEventHandler(lblFormHeader_MouseMove);
            // 
            // panelMain
            // 
            panelMain.BackColor = Color.White;
            panelMain.BorderStyle = BorderStyle.FixedSingle;
            panelMain.Controls.Add(chkBoxShellIconOverlay);
            panelMain.Controls.Add(lblShellContextMenu);
            panelMain.Controls.Add(btnShellContextMenuUnegister);
            panelMain.Controls.Add(btnShellContextMenuSelect);
            panelMain.Controls.Add(txtShellContextMenu);
            panelMain.Controls.Add(btnShellContextMenuRegister);
            panelMain.Controls.Add(lblShellIconOverlay);
            panelMain.Controls.Add(btnShellIconOverlayUnregister);
            panelMain.Controls.Add(btnShellIconOverlaySelect);
            panelMain.Controls.Add(txtShellIconOverlay);
            panelMain.Controls.Add(btnShellIconOverlayRegister);
            panelMain.Controls.Add(lblSharpShell);
            panelMain.Controls.Add(btnSharpShellUnregister);
            panelMain.Controls.Add(btnSharpShellSelect);
            panelMain.Controls.Add(txtSharpShell);
            panelMain.Controls.Add(btnSharpShellRegister);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 30);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(487, 278);
            panelMain.TabIndex = 18;
            // 
            // chkBoxShellIconOverlay
            // 
            chkBoxShellIconOverlay.AutoSize = true;
            chkBoxShellIconOverlay.Location = new Point(12, 220);
            chkBoxShellIconOverlay.Name = "chkBoxShellIconOverlay";
            chkBoxShellIconOverlay.Size = new Size(125, 17);
            chkBoxShellIconOverlay.TabIndex = 19;
            chkBoxShellIconOverlay.Text = "All ShellIconOverlays";
            chkBoxShellIconOverlay.UseVisualStyleBackColor = true;
            chkBoxShellIconOverlay.CheckedChanged += new EventHandler(chkBoxShellIconOverlay_CheckedChanged);
            // 
            // lblShellContextMenu
            // 
            lblShellContextMenu.AutoSize = true;
            lblShellContextMenu.Location = new Point(12, 95);
            lblShellContextMenu.Name = "lblShellContextMenu";
            lblShellContextMenu.Size = new Size(93, 13);
            lblShellContextMenu.TabIndex = 17;
            lblShellContextMenu.Text = "ShellContextMenu";
            // 
            // btnShellContextMenuUnegister
            // 
            btnShellContextMenuUnegister.Location = new Point(140, 137);
            btnShellContextMenuUnegister.Name = "btnShellContextMenuUnegister";
            btnShellContextMenuUnegister.Size = new Size(125, 23);
            btnShellContextMenuUnegister.TabIndex = 16;
            btnShellContextMenuUnegister.Text = "button2";
            btnShellContextMenuUnegister.UseVisualStyleBackColor = true;
            btnShellContextMenuUnegister.Click += new EventHandler(btnShellContextMenuUnegister_Click);
            // 
            // btnShellContextMenuSelect
            // 
            btnShellContextMenuSelect.Location = new Point(452, 109);
            btnShellContextMenuSelect.Name = "btnShellContextMenuSelect";
            btnShellContextMenuSelect.Size = new Size(24, 24);
            btnShellContextMenuSelect.TabIndex = 15;
            btnShellContextMenuSelect.Text = "...";
            btnShellContextMenuSelect.UseVisualStyleBackColor = true;
            btnShellContextMenuSelect.Click += new EventHandler(btnShellContextMenuSelect_Click);
            // 
            // txtShellContextMenu
            // 
            txtShellContextMenu.BackColor = SystemColors.ButtonHighlight;
            txtShellContextMenu.Enabled = false;
            txtShellContextMenu.Location = new Point(12, 111);
            txtShellContextMenu.Name = "txtShellContextMenu";
            txtShellContextMenu.ReadOnly = true;
            txtShellContextMenu.Size = new Size(440, 20);
            txtShellContextMenu.TabIndex = 14;
            txtShellContextMenu.TextChanged += new EventHandler(txtShellContextMenu_TextChanged);
            // 
            // btnShellContextMenuRegister
            // 
            btnShellContextMenuRegister.Location = new Point(12, 137);
            btnShellContextMenuRegister.Name = "btnShellContextMenuRegister";
            btnShellContextMenuRegister.Size = new Size(125, 23);
            btnShellContextMenuRegister.TabIndex = 13;
            btnShellContextMenuRegister.Text = "button1";
            btnShellContextMenuRegister.UseVisualStyleBackColor = true;
            btnShellContextMenuRegister.Click += new EventHandler(btnShellContextMenuRegister_Click);
            // 
            // lblShellIconOverlay
            // 
            lblShellIconOverlay.AutoSize = true;
            lblShellIconOverlay.Location = new Point(12, 182);
            lblShellIconOverlay.Name = "lblShellIconOverlay";
            lblShellIconOverlay.Size = new Size(87, 13);
            lblShellIconOverlay.TabIndex = 12;
            lblShellIconOverlay.Text = "ShellIconOverlay";
            // 
            // btnShellIconOverlayUnregister
            // 
            btnShellIconOverlayUnregister.Location = new Point(140, 243);
            btnShellIconOverlayUnregister.Name = "btnShellIconOverlayUnregister";
            btnShellIconOverlayUnregister.Size = new Size(125, 23);
            btnShellIconOverlayUnregister.TabIndex = 11;
            btnShellIconOverlayUnregister.Text = "button2";
            btnShellIconOverlayUnregister.UseVisualStyleBackColor = true;
            btnShellIconOverlayUnregister.Click += new EventHandler(btnShellIconOverlayUnregister_Click);
            // 
            // btnShellIconOverlaySelect
            // 
            btnShellIconOverlaySelect.Location = new Point(452, 196);
            btnShellIconOverlaySelect.Name = "btnShellIconOverlaySelect";
            btnShellIconOverlaySelect.Size = new Size(24, 24);
            btnShellIconOverlaySelect.TabIndex = 10;
            btnShellIconOverlaySelect.Text = "...";
            btnShellIconOverlaySelect.UseVisualStyleBackColor = true;
            btnShellIconOverlaySelect.Click += new EventHandler(btnShellIconOverlaySelect_Click);
            // 
            // txtShellIconOverlay
            // 
            txtShellIconOverlay.BackColor = SystemColors.ButtonHighlight;
            txtShellIconOverlay.Enabled = false;
            txtShellIconOverlay.Location = new Point(12, 198);
            txtShellIconOverlay.Name = "txtShellIconOverlay";
            txtShellIconOverlay.ReadOnly = true;
            txtShellIconOverlay.Size = new Size(440, 20);
            txtShellIconOverlay.TabIndex = 9;
            txtShellIconOverlay.TextChanged += new EventHandler(txtShellIconOverlay_TextChanged);
            // 
            // btnShellIconOverlayRegister
            // 
            btnShellIconOverlayRegister.Location = new Point(12, 243);
            btnShellIconOverlayRegister.Name = "btnShellIconOverlayRegister";
            btnShellIconOverlayRegister.Size = new Size(125, 23);
            btnShellIconOverlayRegister.TabIndex = 8;
            btnShellIconOverlayRegister.Text = "button1";
            btnShellIconOverlayRegister.UseVisualStyleBackColor = true;
            btnShellIconOverlayRegister.Click += new EventHandler(btnShellIconOverlayRegister_Click);
            // 
            // lblSharpShell
            // 
            lblSharpShell.AutoSize = true;
            lblSharpShell.Location = new Point(12, 11);
            lblSharpShell.Name = "lblSharpShell";
            lblSharpShell.Size = new Size(58, 13);
            lblSharpShell.TabIndex = 7;
            lblSharpShell.Text = "SharpShell";
            // 
            // btnSharpShellUnregister
            // 
            btnSharpShellUnregister.Location = new Point(140, 53);
            btnSharpShellUnregister.Name = "btnSharpShellUnregister";
            btnSharpShellUnregister.Size = new Size(125, 23);
            btnSharpShellUnregister.TabIndex = 6;
            btnSharpShellUnregister.Text = "button2";
            btnSharpShellUnregister.UseVisualStyleBackColor = true;
            btnSharpShellUnregister.Click += new EventHandler(btnSharpShellUnregister_Click);
            // 
            // btnSharpShellSelect
            // 
            btnSharpShellSelect.Location = new Point(452, 25);
            btnSharpShellSelect.Name = "btnSharpShellSelect";
            btnSharpShellSelect.Size = new Size(24, 24);
            btnSharpShellSelect.TabIndex = 5;
            btnSharpShellSelect.Text = "...";
            btnSharpShellSelect.UseVisualStyleBackColor = true;
            btnSharpShellSelect.Click += new EventHandler(btnSharpShellSelect_Click);
            // 
            // txtSharpShell
            // 
            txtSharpShell.BackColor = SystemColors.ButtonHighlight;
            txtSharpShell.Enabled = false;
            txtSharpShell.Location = new Point(12, 27);
            txtSharpShell.Name = "txtSharpShell";
            txtSharpShell.ReadOnly = true;
            txtSharpShell.Size = new Size(440, 20);
            txtSharpShell.TabIndex = 4;
            txtSharpShell.TextChanged += new EventHandler(txtSharpShell_TextChanged);
            // 
            // btnSharpShellRegister
            // 
            btnSharpShellRegister.Location = new Point(12, 53);
            btnSharpShellRegister.Name = "btnSharpShellRegister";
            btnSharpShellRegister.Size = new Size(125, 23);
            btnSharpShellRegister.TabIndex = 1;
            btnSharpShellRegister.Text = "button1";
            btnSharpShellRegister.UseVisualStyleBackColor = true;
            btnSharpShellRegister.Click += new EventHandler(btnSharpShellRegister_Click);
            // 
            // btnClose
            // 
            btnClose.Location = new Point(404, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 0;
            btnClose.Text = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // panelFromFooter
            // 
            panelFromFooter.BackColor = Color.FromArgb(87, 84, 91);
            panelFromFooter.Controls.Add(btnClose);
            panelFromFooter.Dock = DockStyle.Bottom;
            panelFromFooter.Location = new Point(0, 308);
            panelFromFooter.Name = "panelFromFooter";
            panelFromFooter.Size = new Size(487, 30);
            panelFromFooter.TabIndex = 17;
            // 
            // FrmShellManger
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(487, 338);
            Controls.Add(panelMain);
            Controls.Add(lblFormHeader);
            Controls.Add(panelFromFooter);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmShellManger";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmUninstall";
            Shown += new EventHandler(FrmShellManger_Shown);
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            panelFromFooter.ResumeLayout(false);
            ResumeLayout(false);

            lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            panelFromFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);

         } // end InitializeComponent

        #region Windows-Forms-Designer

        private System.Windows.Forms.Label lblFormHeader;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Panel panelFromFooter;
    private System.Windows.Forms.Button btnSharpShellRegister;
    private System.Windows.Forms.Label lblSharpShell;
    private System.Windows.Forms.Button btnSharpShellUnregister;
    private System.Windows.Forms.Button btnSharpShellSelect;
    private System.Windows.Forms.TextBox txtSharpShell;
    private System.Windows.Forms.Label lblShellContextMenu;
    private System.Windows.Forms.Button btnShellContextMenuUnegister;
    private System.Windows.Forms.Button btnShellContextMenuSelect;
    private System.Windows.Forms.TextBox txtShellContextMenu;
    private System.Windows.Forms.Button btnShellContextMenuRegister;
    private System.Windows.Forms.Label lblShellIconOverlay;
    private System.Windows.Forms.Button btnShellIconOverlayUnregister;
    private System.Windows.Forms.Button btnShellIconOverlaySelect;
    /// <summary>
    /// Holds either a folder or a single DLL path, depending on chkBoxShellIconOverlay.
    /// </summary>
    private System.Windows.Forms.TextBox txtShellIconOverlay;
    private System.Windows.Forms.Button btnShellIconOverlayRegister;
    /// <summary>
    /// Acts as the mode switch read by the overlay select, register and unregister handlers and by
    /// txtShellIconOverlay_TextChanged. These must all agree on its meaning.
    /// </summary>
    private System.Windows.Forms.CheckBox chkBoxShellIconOverlay;
    #endregion
  }
}
