/*
 * Adds a SharpShell context menu to folders (FOXDOXsyncCM02) and to all files (FOXDOXsyncCM01),
 * whose entries forward commands to a local process over TCP. Each instance reads the port from
 * configuration and sets English. It then asks the local process for a language id, and a
 * non-empty answer marks the server enabled and switches the menu language. CanShowMenu offers the
 * menu only while that flag is set and exactly one item is selected. CreateMenu builds one root
 * item whose submenu entries each send a fixed command key and the selected path through
 * Util.getResult, which shows dialogs on failure.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TALMEVEL.Localization;
using TALMEVEL.ShellContextMenu.Util;
using SharpShell.Attributes;
using SharpShell.SharpContextMenu;

namespace TALMEVEL.ShellContextMenu
{
    /// <summary>
    /// Folder variant: its submenu offers only two commands, and their keys carry a "folder-"
    /// prefix, unlike the file variant's keys.
    /// </summary>
    [ComVisible(true)]
    [DisplayName("TALMEVEL.sync Context FolderMenu")]
    [COMServerAssociation(AssociationType.Directory)]
    public class FOXDOXsyncCM02 : SharpContextMenu
    {
        private TcpSocketClient client = null;
        private const string serverAddress = "127.0.0.1";
        private bool serverEnabled = false;
        /// <summary>
        /// This runs in a field initializer, so it runs before the constructor body. If the
        /// configured Port is not an integer, int.Parse throws and the instance is not created.
        /// </summary>
        private int serverPort = TALMEVEL.ShellContextMenu.Util.Util.getServerPort(); // TALMEVEL.sync

        public FOXDOXsyncCM02() : base()
        {
            // English is set first so the menu texts have a language even when the local process
            // does not answer or returns nothing.
            DALSAVELLanguage.UpdateLanguage("en-US");

            // check if serverprocess is running
            string _tmpLangId = TALMEVEL.ShellContextMenu.Util.Util.getLangId(serverAddress, serverPort, out serverEnabled);
            // getLangId always leaves its out flag false, so only a non-empty language id turns
            // the menu on. An empty id means the process was not found, the exchange failed or
            // nothing came back.
            if (!String.IsNullOrEmpty(_tmpLangId))
            {
                serverEnabled = true;
                DALSAVELLanguage.UpdateLanguage(_tmpLangId);
            }
        }

        /// <summary>
        /// Initialises the context menu.
        /// </summary>
        /// <param name="parentItemIndex">Index of the parent item.</param>
        protected override void OnInitialiseMenu(int parentItemIndex)
        {
            base.OnInitialiseMenu(parentItemIndex);
        }

        /// <summary>
        /// Runs before the menu is built. With the server flag off, or with zero or several items
        /// selected, no entry is added to the shell menu.
        /// </summary>
        protected override bool CanShowMenu()
        {
            if (!serverEnabled)
                return false;

            return (SelectedItemPaths.Count() == 1);
        }

        protected override ContextMenuStrip CreateMenu()
        {
            var menu = new ContextMenuStrip();

            var tSMIRoot = new ToolStripMenuItem();
            tSMIRoot.Name = "tSMIRoot";
            tSMIRoot.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIRootText");
            // The root icon comes from the current partner template, while the submenu icons come
            // from this assembly's resources.
            tSMIRoot.Image = GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.ImageLogoIcon;
            menu.Items.Add(tSMIRoot);

            var tSMIACL = new ToolStripMenuItem();
            tSMIACL.Name = "tSMIACL";
            tSMIACL.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIACL");
            tSMIACL.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA58_share_16x16;
            tSMIACL.Click += (sender, args) =>
            {
                // The message on the wire becomes "folder-acl@|@<path>". The menu is only offered
                // for exactly one selected path, so First() is that path. The returned text is
                // discarded, and any dialog is shown by getResult.
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "folder-acl", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIACL);

            var tSMIAudit = new ToolStripMenuItem();
            tSMIAudit.Name = "tSMIAudit";
            tSMIAudit.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIAudit");
            tSMIAudit.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA25_graduate_neu_16x16;
            tSMIAudit.Click += (sender, args) =>
            {
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "folder-audit", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIAudit);

            return menu;
        }
    }

    /// <summary>
    /// File variant: registered for all files, it offers five commands with plain keys (Index, ACL,
    /// Publish, Audit, Upload) instead of the folder keys.
    /// </summary>
    [ComVisible(true)]
    [DisplayName("TALMEVEL.sync Context Menu")]
    [COMServerAssociation(AssociationType.AllFiles)]
    public class FOXDOXsyncCM01 : SharpContextMenu
    {
        private TcpSocketClient client = null;
        private const string serverAddress = "127.0.0.1";
        private bool serverEnabled = false;
        private int serverPort = TALMEVEL.ShellContextMenu.Util.Util.getServerPort(); // TALMEVEL.sync

        /// <summary>
        /// Same startup sequence as the folder variant: English by default, then a language query
        /// to the local process that enables the menu only when answered.
        /// </summary>
        public FOXDOXsyncCM01() : base()
        {
            DALSAVELLanguage.UpdateLanguage("en-US");

            // check if serverprocess is running
            string _tmpLangId = TALMEVEL.ShellContextMenu.Util.Util.getLangId(serverAddress, serverPort, out serverEnabled);
            if (!String.IsNullOrEmpty(_tmpLangId))
            {
                serverEnabled = true;
                DALSAVELLanguage.UpdateLanguage(_tmpLangId);
            }
        }

        /// <summary>
        /// Initialises the context menu.
        /// </summary>
        /// <param name="parentItemIndex">Index of the parent item.</param>
        protected override void OnInitialiseMenu(int parentItemIndex)
        {
            base.OnInitialiseMenu(parentItemIndex);
        }

        protected override bool CanShowMenu()
        {
            if (!serverEnabled)
                return false;

            return (SelectedItemPaths.Count() == 1);
        }

        /// <summary>
        /// Builds the root item first, then five submenu entries in this order. Each click handler
        /// builds its message from its own key and the single selected path.
        /// </summary>
        protected override ContextMenuStrip CreateMenu()
        {
            var menu = new ContextMenuStrip();

            var tSMIRoot = new ToolStripMenuItem();
            tSMIRoot.Name = "tSMIRoot";
            tSMIRoot.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIRootText");
            tSMIRoot.Image = GUI.Partners.Templates.TalmevelTemplates.CurrentTemplate.ImageLogoIcon;
            menu.Items.Add(tSMIRoot);

            var tSMIIndex = new ToolStripMenuItem();
            tSMIIndex.Name = "tSMIIndex";
            tSMIIndex.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIIndex");
            tSMIIndex.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA18_doctypesmall_16x16;
            tSMIIndex.Click += (sender, args) =>
            {
                // Sends "Index@|@<path>". Like the other handlers, it blocks the calling thread
                // while getResult connects, waits up to the receive timeout and closes the
                // connection.
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "Index", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIIndex);

            var tSMIACL = new ToolStripMenuItem();
            tSMIACL.Name = "tSMIACL";
            tSMIACL.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIACL");
            tSMIACL.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA58_share_16x16;
            tSMIACL.Click += (sender, args) =>
            {
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "ACL", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIACL);

            var tSMIPublish = new ToolStripMenuItem();
            tSMIPublish.Name = "tSMIPublish";
            tSMIPublish.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIPublish");
            tSMIPublish.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA42_openexternal_16x16;
            tSMIPublish.Click += (sender, args) =>
            {
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "Publish", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIPublish);

            var tSMIAudit = new ToolStripMenuItem();
            tSMIAudit.Name = "tSMIAudit";
            tSMIAudit.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIAudit");
            tSMIAudit.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA25_graduate_neu_16x16;
            tSMIAudit.Click += (sender, args) =>
            {
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "Audit", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIAudit);

            var tSMIUpload = new ToolStripMenuItem();
            tSMIUpload.Name = "tSMIUpload";
            tSMIUpload.Text = DALSAVELLanguage.getString("DALSAVELShellContextMenuMainTSMIUpload");
            tSMIUpload.Image = TALMEVEL.ShellContextMenu.Properties.Resources.uEA31_import_16x16;
            tSMIUpload.Click += (sender, args) =>
            {
                TALMEVEL.ShellContextMenu.Util.Util.getResult(serverAddress, serverPort, "Upload", out serverEnabled, SelectedItemPaths.First());
            };
            tSMIRoot.DropDownItems.Add(tSMIUpload);

            return menu;
        }
    }
}
