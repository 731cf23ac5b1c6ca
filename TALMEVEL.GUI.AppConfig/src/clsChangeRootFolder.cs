/*
 * Relocates a folder's contents from a source path to a user-chosen destination after checking the
 * destination and asking the user to confirm. getNewRootFolder rejects three cases: an existing
 * destination that is not empty, a destination equal to the source ignoring case, and any folder
 * below the source. It offers to create a missing destination, then asks for final confirmation
 * before handing the transfer to clsMoveToNewDir.CopyDirectory. Afterwards it deletes the source
 * if it is left empty, sets a folder icon when the icon file sits beside the executable, and adds
 * a shortcut in a shell folder read from the registry. Any exception is logged and reported as
 * false.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using log4net;
using Microsoft.Win32;

using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Helper;
using TALMEVEL.Localization;

namespace TALMEVEL.GUI.AppConfig
{
    class clsChangeRootFolder
    {
        private readonly ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Returns true only when the user confirmed and every step finished without an exception.
        /// It returns false for a rejected destination, a No answer or a caught exception, and an
        /// exception after CopyDirectory still yields false even if files were already transferred.
        /// </summary>
        public bool getNewRootFolder(string sourceDir, string destDir)
        {

            try
            {

                // An existing destDir must hold no files or subfolders; a missing one is offered
                // for creation below.
                if (Directory.Exists(destDir) && !getDirectroyIsEmpty(destDir))
                {

                    DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiAppConfigMsgDlg001Text"), destDir),
                                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                                         DALSAVELMsgDlg.DALSAVELIcon.Error,
                                         true);
                    return false;
                }

                // This is a plain lowercase string comparison, so "C:\Data" and "c:\data\" differ
                // here because of the trailing separator. When the source exists, that pair is
                // still caught by isSubFolder, which treats a folder as lying below itself.
                if (sourceDir.ToLower() == destDir.ToLower())
                {

                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiAppConfigMsgDlg002Text"),
                                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                                         DALSAVELMsgDlg.DALSAVELIcon.Error,
                                         true);
                    return false;
                }

                // Any folder at any depth below the source is rejected, ignoring case and
                // trailing separators.
                if (Directory.Exists(sourceDir) && isSubFolder(sourceDir, destDir))
                {

                    DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiAppConfigMsgDlg003Text"),
                                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                         DALSAVELMsgDlg.DALSAVELButtons.OK,
                                         DALSAVELMsgDlg.DALSAVELIcon.Error,
                                         true);
                    return false;
                }

                // A missing destination reaches this point because the emptiness check only
                // applies to existing folders. Answering No returns before anything is created.
                if (!Directory.Exists(destDir))
                {
                    if (DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiAppConfigMsgDlg004Text"),
                                             TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                             DALSAVELMsgDlg.DALSAVELButtons.YesNo) == DialogResult.No)
                    {

                        return false;
                    }
                    Directory.CreateDirectory(destDir);
                }

                // This confirmation comes after a new destination may already have been created,
                // so declining here leaves that empty folder in place.
                if (DALSAVELMsgDlg.ShowDALSAVELDlg(string.Format(DALSAVELLanguage.getString("DALSAVELGuiAppConfigMsgDlg005Text"), destDir),
                                         TalmevelTemplates.CurrentTemplate.FullAppTitle ?? "",
                                         DALSAVELMsgDlg.DALSAVELButtons.YesNo) != DialogResult.Yes)
                {
                    return false;
                }

                clsMoveToNewDir copyFolder = new clsMoveToNewDir();
                copyFolder.CopyDirectory(sourceDir, destDir);

                // remove source Directory if empty
                if (Directory.Exists(sourceDir) && Directory.GetFiles(sourceDir).Count() == 0
                                                && Directory.GetDirectories(sourceDir).Count() == 0)
                {
                    // Directory.Delete without the recursive flag would throw on a folder that
                    // still has entries. The two emptiness checks above limit the deletion to a
                    // source with nothing left in it.
                    Directory.Delete(sourceDir);
                }

                if (Directory.Exists(destDir))
                {
                    String strIconFileName = Path.Combine(Application.StartupPath, "TALMEVEL.sync.ico");
                    if (File.Exists(strIconFileName))
                    {

                        // set new folder icon
                        clsChangeFolderIcon iconFolder = new clsChangeFolderIcon();
                        iconFolder.CreateIconedFolder(destDir, strIconFileName);

                    }

                    // add/update Shell Folder Shortcut
                    String strShellFolderPath = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", string.Empty).ToString();
                    // A missing registry value yields the string.Empty default, which fails
                    // Directory.Exists, so no shortcut is made.
                    if (Directory.Exists(strShellFolderPath))
                    {

                        clsCreateShortCut shortcutCreator = new clsCreateShortCut();
                        shortcutCreator.CreateAppShortCut(strShellFolderPath, destDir, "talmevel");
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged, not the stack trace, and the caller receives just
                // false.
                log.Error(ex.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Both paths are made absolute and given exactly one trailing separator, so the prefix
        /// test matches whole folder names. For example, parent "C:\Data" becomes "C:\Data\", so
        /// "C:\Data2\" is not a child while "C:\Data\Sub\" is. Equal paths also count as a child.
        /// </summary>
        private bool isSubFolder(string parent, string child)
        {
            string p = Path.GetFullPath(parent).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string c = Path.GetFullPath(child).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return c.StartsWith(p, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true only for an existing folder with no subfolders and no files. A missing path
        /// or an error while listing returns false, so getNewRootFolder treats an unreadable
        /// existing destination as not empty and rejects it.
        /// </summary>
        private bool getDirectroyIsEmpty(string path)
        {

            try
            {

                if (!Directory.Exists(path))
                {
                    return false;
                }
                if (Directory.GetDirectories(path).Count() > 0)
                {
                    return false;
                }
                if (Directory.GetFiles(path, "*.*").Count() > 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return false;
            }

            return true;
        }

    }
}
