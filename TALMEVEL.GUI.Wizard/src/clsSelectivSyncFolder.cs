using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.SQL.DAL;
using TALMEVEL.SQL.DomainModel;

namespace TALMEVEL.GUI.Wizard
{
    /// <summary>
    /// Selective sync: the tree of cloud folders, ticked for the folders to sync. The choice goes
    /// into the database as the root folder row plus a row with DoSync = false for each unticked
    /// folder; the sync adds every other folder itself.
    /// </summary>
    public class clsSelectivSyncFolder
    {
        private readonly CAPI.IclsMain _foxApi;

        public clsSelectivSyncFolder(CAPI.IclsMain foxApi)
        {
            _foxApi = foxApi;
        }

        public string rootFolder { get; set; }
        public TreeNode fxFolderTree { get; set; }
        public List<FxFolder> fxFolderList { get; set; }

        public List<FxFolder> GetAllFxFolders()
        {
            return _foxApi.GetFolderTree().Items;
        }

        /// <summary>
        /// Reloads the cloud folders; every node is ticked as given and holds its folder id.
        /// </summary>
        public TreeNode GetTreeNodesFromFXFolderTree(bool isChecked)
        {
            fxFolderList = GetAllFxFolders();
            FxFolder root = _foxApi.GetRootFolder();
            TreeNode rootNode = new TreeNode(root.Name) { Tag = root.Id, Checked = isChecked };
            addSubNodes(rootNode, isChecked);
            return rootNode;
        }

        private void addSubNodes(TreeNode node, bool isChecked)
        {
            foreach (FxFolder fol in fxFolderList.Where(xx => xx.ParentFolderId == (Guid)node.Tag && !xx.IsRoot).OrderBy(xx => xx.Name))
            {
                TreeNode subNode = new TreeNode(fol.Name) { Tag = fol.Id, Checked = isChecked };
                node.Nodes.Add(subNode);
                addSubNodes(subNode, isChecked);
            }
        }

        public void InitialiseFolderTree(bool isChecked)
        {
            fxFolderTree = GetTreeNodesFromFXFolderTree(isChecked);
        }

        public Form GetForm(TreeNode folderTree)
        {
            return new FrmSelectivSyncFolder(folderTree);
        }

        public bool GetDirectoryIsEmpty(string path)
        {
            return Directory.Exists(path) && !Directory.EnumerateFileSystemEntries(path).Any();
        }

        public void SetFXFolderTreeToDB()
        {
            List<Guid> uncheckedIds = new List<Guid>();
            collectUnchecked(fxFolderTree, uncheckedIds);

            using (IUnitOfWork uow = new UnitOfWork())
            {
                uow.Folders.Add(getFolder(_foxApi.GetRootFolder(), true));
                foreach (FxFolder fol in fxFolderList.Where(xx => uncheckedIds.Contains(xx.Id)))
                {
                    uow.Folders.Add(getFolder(fol, false));
                }
                uow.Commit();
            }
        }

        private void collectUnchecked(TreeNode node, List<Guid> uncheckedIds)
        {
            if (!node.Checked)
            {
                uncheckedIds.Add((Guid)node.Tag);
            }
            foreach (TreeNode subNode in node.Nodes)
            {
                collectUnchecked(subNode, uncheckedIds);
            }
        }

        private Folder getFolder(FxFolder fxFolder, bool isRoot)
        {
            Folder folder = new Folder();
            folder.Id = Guid.NewGuid();
            folder.Created = DateTime.UtcNow;
            folder.LastChanged = folder.Created;
            folder.IsRoot = isRoot;
            folder.DoSync = isRoot;
            folder.Name = fxFolder.Name;
            folder.Path = isRoot ? string.Empty : fxFolder.Path;
            folder.FullName = Path.Combine(rootFolder, folder.Path);
            folder.FxFolderId = fxFolder.Id;
            folder.FxParentFolderId = fxFolder.ParentFolderId;
            folder.FxCreated = fxFolder.Created;
            folder.FxModified = fxFolder.Modified;
            // Checked on both sides, as the sync leaves a known folder; an unchecked row is dropped.
            folder.IsFxChecked = true;
            folder.IsLocalChecked = true;
            return folder;
        }

        /// <summary>
        /// The hidden download cache below the root folder.
        /// </summary>
        public void CreateDownloadFolder()
        {
            DirectoryInfo cache = Directory.CreateDirectory(Path.Combine(rootFolder, ".talmevel.cache"));
            cache.Attributes |= FileAttributes.Hidden;
        }
    }

    public class FrmSelectivSyncFolder : Form
    {
        public FrmSelectivSyncFolder(TreeNode folderTree)
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiSelectivSyncFolderText");
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 400);

            Label lblSyncHinweis = new Label { Dock = DockStyle.Top, Height = 40, Text = DALSAVELLanguage.getString("DALSAVELGuiSelectivSyncFolderLblSyncHinweis") };
            TreeView treeFolders = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };
            treeFolders.Nodes.Add(folderTree);
            treeFolders.ExpandAll();
            // A tick or untick applies to the whole branch.
            treeFolders.AfterCheck += (s, e) =>
            {
                if (e.Action != TreeViewAction.Unknown)
                {
                    setChecked(e.Node.Nodes, e.Node.Checked);
                }
            };

            FlowLayoutPanel footer = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELGuiSelectivSyncFolderBtnCancel"), DialogResult = DialogResult.Cancel };
            Button btnOk = new Button { AutoSize = true, Text = DALSAVELLanguage.getString("DALSAVELGuiSelectivSyncFolderBtnOk"), DialogResult = DialogResult.OK };
            footer.Controls.AddRange(new Control[] { btnCancel, btnOk });

            Controls.Add(treeFolders);
            Controls.Add(lblSyncHinweis);
            Controls.Add(footer);
        }

        private static void setChecked(TreeNodeCollection nodes, bool isChecked)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = isChecked;
                setChecked(node.Nodes, isChecked);
            }
        }
    }
}
