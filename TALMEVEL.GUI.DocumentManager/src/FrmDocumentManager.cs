/*
 * Shows a user's documents, favourite and cloud folders, publicly shared documents and documents
 * shared with or by contacts in a checkbox tree, and opens download, ACL, index, publish and audit
 * dialogs for the chosen node. The constructor only stores the worker, its API object and the SID
 * list; Load sets the localised texts and Shown builds the top-level nodes. Most branches start
 * with one placeholder child, which tViewDocuments_BeforeExpand replaces by nodes fetched from the
 * API the first time the branch opens. Every node's Tag holds a NodeTagItem that the expand,
 * check, download and context-menu handlers read to decide what to do. The document list behind
 * FxDocuments is fetched once and shared by the cloud and public branches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TALMEVEL.GUI.Partners.Templates;
using TALMEVEL.Localization;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.MsgDlg;
using TALMEVEL.GUI.ACL;
using TALMEVEL.Worker.Main;
using log4net;

namespace TALMEVEL.GUI.DocumentManager
{
    public partial class FrmDocumentManager : Form
    {
        /// <summary>
        /// Logger named after the declaring type, so entries from this form appear under its full
        /// class name.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Negated cursor offset inside the header or form at the last mouse-down; MouseMove adds
        /// it to the screen cursor position to drag the borderless window.
        /// </summary>
        private Point     mousePosition;
        /// <summary>
        /// Worker object given to the constructor; it is passed on to the attribute dialog, while
        /// the API calls go through _foxApi taken from it.
        /// </summary>
        private TALMEVEL.Worker.Main.IclsMain  _foxWorkerMain;
        private CAPI.IclsMain _foxApi;

        /// <summary>
        /// SIDs of the contacts whose shares are shown; in one-user mode only the first entry is
        /// used, otherwise each entry becomes a contact node when the contacts root opens.
        /// </summary>
        private List<string> _listUserSID;
        /// <summary>
        /// When true, the own-documents and public branches are skipped and the single contact node
        /// sits at the top level instead of under a contacts root.
        /// </summary>
        private bool _onlyOneUser;

        /// <summary>
        /// Lazily loaded list of all documents: the first read calls ListAllDocs and later reads
        /// return the same object, even if its Status reported an error, so a failed fetch is not
        /// repeated while the form lives and later expansions see the documents as they were at
        /// first read.
        /// </summary>
        public FxDocumentList FxDocuments
        {
            get
            {
                if (_fxDocuments == null)
                {
                    _fxDocuments = _foxApi.ListAllDocs();
                }
                return _fxDocuments;
            }
        }

        /// <summary>
        /// Backing field; null until FxDocuments is first read, and assigned nowhere else.
        /// </summary>
        private FxDocumentList _fxDocuments;

        /// <summary>
        /// The theme colours below must be set after InitializeComponent, otherwise the designer's
        /// fixed header and footer colours would overwrite them. onlyOneUser defaults to false,
        /// giving the full tree with own documents and a contacts root.
        /// </summary>
        public FrmDocumentManager(TALMEVEL.Worker.Main.IclsMain foxWorkerMain, List<string> listUserSID, bool onlyOneUser = false)
        {
            this.InitializeComponent();

            this.lblFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormHeader.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.panelFormFooter.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            this.BackColor = ColorTranslator.FromHtml(TalmevelTemplates.CurrentTemplate.PrimaryColor);
            Icon = TalmevelTemplates.CurrentTemplate.Icon;
            this._foxWorkerMain = foxWorkerMain;
            // The API object is read from the worker once here and used for every later request; a
            // null worker throws a NullReferenceException at this line.
            this._foxApi = _foxWorkerMain.FoxApi;
            this._listUserSID = listUserSID;
            this._onlyOneUser = onlyOneUser;
        }

        /// <summary>
        /// Fills the visible captions from localisation keys; called from the Load handler, so it
        /// runs before Shown builds the tree, whose node texts are looked up separately as the
        /// nodes are created.
        /// </summary>
        private void LoadLanguage()
        {
            Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerText");
            // The header label repeats the window title, because the form has no border and
            // therefore no title bar of its own.
            lblFormHeader.Text = Text;
            btnClose.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnClose");
            btnDownload.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnDownload");

            btnCheckAll.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCheckAll");
            btnCollapseAll.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnCollapseAll");
            btnExpandAll.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnExpandAll");
            btnUnCheckAll.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerBtnUncheckAll");
            tSMIDocACL.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocACL");
            tSMIDocDownload.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocDownload");
            tSMIDocIndex.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocIndex");
            tSMIDocPublish.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocPublish");
            tSMIDocAuditCompliance.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIDocAuditCompliance");
            tSMIFolderACL.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolderACL");
            tSMIFolAuditCompliance.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerTSMIFolAuditCompliance");
        }

        #region make tewview for documents
        /// <summary>
        /// Builds the top-level nodes in display order: own documents, then public shares, then
        /// contacts. Each of the three creators adds at most one top-level node, and
        /// createYouSharePublic and createRootNode look at _onlyOneUser themselves.
        /// </summary>
        private void makeTreeView()
        {
            // Wenn nur ein Nutzer in der Dokumntenverwaltung angezeigt wird, dann keine eigenen Dokumente anzeigen.
            if (!_onlyOneUser)
            {
                createMyDocuments();
            }

            createYouSharePublic();
            createRootNode();
        }

        #region create Nodes for MyDocument

        /// <summary>
        /// Wurzeln fürs eigene Dokument
        /// </summary>
        private void createMyDocuments()
        {
            try
            {
                // Repeats the caller's check, so a direct call in one-user mode adds nothing
                // either.
                if (_onlyOneUser)
                {
                    return;
                }

                // The "my documents" node gets two lazily filled children, favourites and cloud;
                // each child receives a placeholder so the tree shows an expand glyph before
                // anything has been loaded.
                TreeNode myDocumentsNode = new TreeNode
                {
                    Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDocumentsNode"),
                    Tag = new NodeTagItem(TagType.MySelf, ShareDirection.None, false),
                    ImageIndex = 8
                };

                TreeNode myDocumentsFavoritesNode = new TreeNode
                {
                    Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyFavsNode"),
                    Tag = new NodeTagItem(TagType.MySelfFav, ShareDirection.None, false),
                    ImageIndex = 9
                };

                // Text-less placeholder; its tag is what tViewDocuments_BeforeExpand tests with
                // dummy before it removes this node and calls createMyFavNode.
                TreeNode myDocumentsFavoritesDummyNode = new TreeNode
                {
                    Tag = new NodeTagItem(TagType.MySelfFav, ShareDirection.None, true)
                };

                myDocumentsFavoritesNode.Nodes.Add(myDocumentsFavoritesDummyNode);
                myDocumentsNode.Nodes.Add(myDocumentsFavoritesNode);


                // Cloud node; its placeholder makes the first expansion fill it with the children
                // of the node built by createMyDalsavelNode.
                TreeNode myDocumentsDalsavelNode = new TreeNode
                {
                    Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNode"),
                    Tag = new NodeTagItem(TagType.MySelfDalsavel, ShareDirection.None, false),
                    ImageIndex = 4
                };

                TreeNode myDocumentsDalsavelDummyNode = new TreeNode
                {
                    Tag = new NodeTagItem(TagType.MySelfDalsavel, ShareDirection.None, true)
                };

                myDocumentsDalsavelNode.Nodes.Add(myDocumentsDalsavelDummyNode);
                myDocumentsNode.Nodes.Add(myDocumentsDalsavelNode);

                // BeginUpdate and EndUpdate suppress redraw while the branch is inserted; an
                // exception anywhere above is only logged and leaves the tree without this branch.
                tViewDocuments.BeginUpdate();
                tViewDocuments.Nodes.Add(myDocumentsNode);
                tViewDocuments.EndUpdate();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Favoriten Node von MyDocument
        /// </summary>
        /// <param name="tn">Hauptwurzel</param>
        private void createMyFavNode(TreeNode tn)
        {
            // Runs once, on the first expansion of the favourites node after its placeholder is
            // removed; one-user mode or any status other than 200 leaves the node without
            // children.
            try
            {
                if (_onlyOneUser)
                {
                    return;
                }

                FxListFavouriteFoldersResult resultFav = _foxApi.ListFavourite();

                if (resultFav.Status != 200)
                {
                    return;
                }

                // Each favourite folder costs its own ListAllDocumentsInFolder call, so n
                // favourites mean n + 1 API requests for this branch.
                if (resultFav.Items.Count > 0)
                {
                    // Favoriten
                    foreach (FxListFavouriteFoldersResult.Item itemFolder in resultFav.Items)
                    {
                        // Name holds the folder id as a string so Nodes.Find can locate the node;
                        // the tooltip shows the folder path, and image 5 is the one also used for
                        // folders without subfolders.
                        TreeNode tnItem = new TreeNode { Name = itemFolder.Id.ToString(), Text = itemFolder.Name, Tag = new NodeTagItem(TagType.Folder, ShareDirection.ContactShare, itemFolder), ToolTipText = itemFolder.Path, ImageIndex = 5 };

                        tnItem.ContextMenuStrip = cMSNodesFol;
                        // Documents are listed flat under their favourite folder; subfolders of a
                        // favourite get no nodes here.
                        foreach (FxDocument favDocItem in _foxApi.ListAllDocumentsInFolder(itemFolder.Id).Items)
                        {
                            TreeNode tnChildItem = new TreeNode {
                                Text = favDocItem.Name,
                                ToolTipText = favDocItem.FolderPath,
                                Tag = new NodeTagItem(TagType.Document, ShareDirection.None, favDocItem, true),
                                ImageIndex = 6
                            };
                            tnChildItem.ContextMenuStrip = cMSNodesDoc;
                            tnItem.Nodes.Add(tnChildItem);
                        }

                        tn.Nodes.Add(tnItem);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Anzeige von Cloudverzeichnis 
        /// </summary>
        private TreeNode createMyDalsavelNode()
        {
            // Returns a detached container node whose children the caller moves under the cloud
            // node. Form layout is suspended for the whole run, and the finally block resumes it
            // on every path, the early returns included. In one-user mode, after a failed document
            // or folder fetch, or on an exception, the container comes back empty and the expanded
            // node shows nothing.
            this.SuspendLayout();
            TreeNode myFoxDoc = new TreeNode();
            try
            {
                if (_onlyOneUser)
                {
                    return myFoxDoc;
                }

                // Uses the cached list, so the documents shown are the ones fetched on the first
                // read of FxDocuments, not re-queried on this expansion.
                FxDocumentList resultAllDocuments = FxDocuments;
                if (resultAllDocuments.Status != 200)
                {
                    return myFoxDoc;
                }

                // The result is nested: each folder item carries its subfolders in its own Items
                // list, which getTreeNodeFromFolderList walks recursively.
                FxFolderTreeResult resultFolderTree = _foxApi.GetFolderTree("", false);
                if (resultFolderTree.Status != 200)
                {
                    return myFoxDoc;
                }

                if ((resultAllDocuments.Items.Count > 0) || (resultFolderTree.Items.Count > 0))
                {   
                    // Maps folder id strings to their nodes; getTreeNodeFromFolderList fills it
                    // while building the folders, and each document below is placed through it.
                    Dictionary<string,TreeNode> folderCollection = new Dictionary<string, TreeNode> ();

                    // Guid.Empty marks the top level; this overload takes children from each
                    // item's Items list rather than filtering by parent id.
                    getTreeNodeFromFolderList(myFoxDoc, Guid.Empty, resultFolderTree.Items, folderCollection);

                    // Deleted documents gather under this recycle node, which is appended last so
                    // it follows the folders and loose documents.
                    TreeNode deletedNode = new TreeNode { Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELRecycleNode"), Tag = new NodeTagItem(TagType.MySelfFav, ShareDirection.None, false), ImageIndex = 10  };

                    foreach (FxDocument itemDoc in resultAllDocuments.Items)
                    { 
                        TreeNode tnChildItem = new TreeNode { Text = itemDoc.Name, ToolTipText = itemDoc.FolderPath, Tag = new NodeTagItem(TagType.Document, ShareDirection.None, itemDoc, true), ImageIndex = 6 };
                        tnChildItem.ContextMenuStrip = cMSNodesDoc;
                        // Placement order: deleted documents go to the recycle node whatever their
                        // folder; others with an empty FolderId sit at the top level; the rest go
                        // into their folder's node.
                        if (itemDoc.IsDeleted)
                        {
                            deletedNode.Nodes.Add(tnChildItem);
                        }
                        else
                        {
                            if (itemDoc.FolderId == Guid.Empty)
                            {
                                myFoxDoc.Nodes.Add(tnChildItem);
                            }
                            else
                            {
                                // Fallback for a folder id not yet in the map: a deep Find by node
                                // Name, whose first hit is stored in the map for later documents.
                                // If neither finds a node, the document gets none; for example a
                                // FolderId with no folder node in the tree leaves that document
                                // out of the cloud branch.
                                if (!folderCollection.ContainsKey(itemDoc.FolderId.ToString()))
                                {
                                    TreeNode[] tnFind = myFoxDoc.Nodes.Find(itemDoc.FolderId.ToString(), true);
                                    if (tnFind.Any())
                                    {
                                        folderCollection[tnFind[0].Name] = tnFind[0];
                                    }
                                }

                                if (folderCollection.ContainsKey(itemDoc.FolderId.ToString()))
                                {
                                    folderCollection[itemDoc.FolderId.ToString()].Nodes.Add(tnChildItem);
                                }
                            }
                        }
                    }

                    // Added only when at least one document or folder exists; with both lists
                    // empty the container stays empty, without a recycle node either.
                    myFoxDoc.Nodes.Add(deletedNode);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return myFoxDoc;
            }
            finally
            {
                this.ResumeLayout();
            }

            return myFoxDoc;
        }

        /// <summary>
        /// Knoten für Ordnerstruktur in MyDALSAVEL.
        /// </summary>
        /// <param name="mainNode">Mainnode</param>
        /// <param name="fxFolderList">Result von ListFolder aufrufen</param>
        private void getTreeNodeFromFolderList(TreeNode mainNode, Guid folderId, List<FxFolderTreeResult.Item> fxFolderList,
            Dictionary<string, TreeNode> folderCollection)
        {
            // Builds one node per folder and then recurses into that folder's Items with the new
            // node as parent, so the node tree mirrors the nesting of the API result. Each node is
            // stored in folderCollection under its id string; a repeated id overwrites the earlier
            // entry, so documents for that id go to the last node built. An exception is logged
            // per folder, so the loop continues with the siblings.
            foreach (FxFolderTreeResult.Item item in fxFolderList)
            {
                try
                {
                    TreeNode tnChildItem = new TreeNode
                    {
                        Name = item.Id.ToString(), 
                        Text = item.Name, 
                        Tag = new NodeTagItem(TagType.Folder, ShareDirection.None, item),
                        ToolTipText = item.Path
                    };

                    // Image 4 marks a folder that has subfolders and image 5 one without;
                    // documents inside are not counted.
                    if (item.Items.Count <= 0)
                    {
                        tnChildItem.ImageIndex = 5;
                    }
                    else
                    {
                        tnChildItem.ImageIndex = 4;
                    }

                    tnChildItem.ContextMenuStrip = cMSNodesFol;
                    mainNode.Nodes.Add(tnChildItem);
                    // Reassigning the parameter only changes the local variable; the foreach keeps
                    // enumerating the list it started with.
                    fxFolderList = item.Items;
                    folderCollection[tnChildItem.Name] = tnChildItem;
                    getTreeNodeFromFolderList(tnChildItem, item.Id, fxFolderList, folderCollection);
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }
            }
        }

        #endregion

        #region create Nodes for Contact

        /// <summary>
        /// Adds nothing for an empty SID list. In one-user mode the first SID's contact node goes
        /// straight to the top level, an empty first SID adds nothing, and later entries are not
        /// used. Otherwise a contacts root with a placeholder is added, and each SID becomes a
        /// contact node on its first expansion.
        /// </summary>
        private void createRootNode()
        {
            if (_listUserSID.Count <= 0)
            {
                return;
            }

            if (_onlyOneUser)
            {
                // Nur einn Nutzer
                string sid = _listUserSID[0];
                if (string.IsNullOrEmpty(sid))
                {
                    return;
                }

                TreeNode tn = createContactNode(sid);

                tViewDocuments.BeginUpdate();
                tViewDocuments.Nodes.Add(tn);
                tViewDocuments.EndUpdate();
            }
            else
            {
                // Always true here, since counts of zero or less returned above.
                if (_listUserSID.Count >= 1)
                {
                    // The fixed Name keeps the root apart from folder nodes, whose Names are
                    // folder id strings searched by Nodes.Find.
                    TreeNode tnChildItem = new TreeNode { Name = "##ROOTNODE##", Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerRootNode"), Tag = new NodeTagItem(TagType.Root, ShareDirection.None, false), ImageIndex = 1 };
                    TreeNode tnChildDummyItem = new TreeNode { Tag = new NodeTagItem(TagType.Root, ShareDirection.None, true) };
                    tnChildItem.Nodes.Add(tnChildDummyItem);

                    tViewDocuments.BeginUpdate();
                    tViewDocuments.Nodes.Add(tnChildItem);
                    tViewDocuments.EndUpdate();
                }
            }
        }


        #endregion

        #region create Nodes for public documents

        /// <summary>
        /// Adds the public-share branch with a placeholder only when the cached document list
        /// loaded with status 200 and holds at least one document; whether any of them is public is
        /// checked only when the branch opens, so it may expand to nothing.
        /// </summary>
        private void createYouSharePublic()
        {
            try
            {
                if (_onlyOneUser)
                {
                    return;
                }
                FxDocumentList resultFxDocuments = FxDocuments;

                if (resultFxDocuments.Status != 200)
                {
                    return;
                }

                if (resultFxDocuments.Items.Count <= 0)
                {
                    return;
                }

                TreeNode youSharePublicNode = new TreeNode
                {
                    Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharePublic"),
                    Tag = new NodeTagItem(TagType.MySelf, ShareDirection.PublicShare, false),
                    ImageIndex = 7,
                };

                TreeNode youSharePublicDummyNode = new TreeNode
                {
                    Tag = new NodeTagItem(TagType.MySelf, ShareDirection.PublicShare, true)
                };

                youSharePublicNode.Nodes.Add(youSharePublicDummyNode);

                tViewDocuments.BeginUpdate();
                tViewDocuments.Nodes.Add(youSharePublicNode);
                tViewDocuments.EndUpdate();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Fills the public branch on its first expansion from the cached list, keeping only
        /// documents with IsPublic set, in list order; a failed or empty list leaves the branch
        /// empty.
        /// </summary>
        private void createYouSharePublicDocNodes(TreeNode tn)
        {
            try
            {
                FxDocumentList fxDocuments = FxDocuments;

                if (fxDocuments.Status != 200)
                {
                    return;
                }

                if (fxDocuments.Items.Count <= 0)
                {
                    return;
                }

                List<FxDocument> fxPublicDocuments = fxDocuments.Items.Where(xx => xx.IsPublic).ToList();
                foreach (FxDocument itemDoc in fxPublicDocuments)
                {
                    // The tooltip joins a fixed base address and the document id with
                    // Path.Combine, which inserts a backslash between them when the base does not
                    // end in a separator.
                    TreeNode tnChildItem = new TreeNode
                    {
                        Text = itemDoc.Name,
                        ToolTipText = Path.Combine(@"https:\\docs.example\publicdoc", itemDoc.Id.ToString()),
                        Tag = new NodeTagItem(TagType.Document, ShareDirection.PublicShare, itemDoc, true),
                        ImageIndex = 6
                    };
                    tnChildItem.ContextMenuStrip = cMSNodesDoc;
                    tn.Nodes.Add(tnChildItem);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Returns a node in every case; for an empty SID, a failed lookup, or a lookup that does
        /// not yield exactly one contact it is a bare node with no text, tag or children, which
        /// BeforeExpand and the download walk skip because its Tag is null. Otherwise the node gets
        /// two children, "shares with" and "you share", each with a placeholder whose tag carries
        /// the SID for the later lookup.
        /// </summary>
        private TreeNode createContactNode(string sid)
        {
            TreeNode tn = new TreeNode();

            try
            {
                if (string.IsNullOrEmpty(sid))
                {
                    return tn;
                }

                FxListContactsResult resultContact = _foxApi.Contact.ListContacts(sid);

                if (resultContact.Status != 200 || resultContact.Items.Count != 1)
                {
                    return tn;
                }

                // Example: UserName "u1", LastName "Last" and FirstName "First" give the text "u1
                // (Last First)"; the tooltip shows only "u1".
                tn.Text = resultContact.Items[0].UserName + " (" + resultContact.Items[0].LastName + " " + resultContact.Items[0].FirstName + ")";
                tn.ToolTipText = resultContact.Items[0].UserName;
                tn.Tag = new NodeTagItem(TagType.Contact, ShareDirection.None, sid, false);
                tn.ImageIndex = 2;

                TreeNode tnChild = new TreeNode();
                tnChild.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerSharesWithNode"); 
                tnChild.ImageIndex = 3;
                tnChild.Tag = new NodeTagItem(TagType.Contact, ShareDirection.ContactShare, sid, false);

                TreeNode tnChildDummy = new TreeNode
                {
                    Tag = new NodeTagItem(TagType.Contact, ShareDirection.ContactShare, sid, true)
                };

                tnChild.Nodes.Add(tnChildDummy);
                tn.Nodes.Add(tnChild);

                TreeNode tnChild2 = new TreeNode();
                tnChild2.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharesNode");
                tnChild2.ImageIndex = 3;
                tnChild2.Tag = new NodeTagItem(TagType.Contact, ShareDirection.YouShare, sid, false);

                TreeNode tnChildDummy2 = new TreeNode
                {
                    Tag = new NodeTagItem(TagType.Contact, ShareDirection.YouShare, sid, true)
                };

                tnChild2.Nodes.Add(tnChildDummy2);
                tn.Nodes.Add(tnChild2);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message.ToString());
            }

            return tn;
        }

        /// <summary>
        /// Fills the "shares with" node for one SID: first the contact's folders, nested from
        /// parent id Guid.Empty downward, then each document either at the top or inside the folder
        /// node found by a deep search on its folder id. A document whose folder node is missing is
        /// put at the top of the branch instead of being left out.
        /// </summary>
        private void createContactSharesNode(TreeNode tn, string sid)
        {
            try
            {
                FxListContactDocumentsResult resultSharedDocs = _foxApi.Contact.ListDocumentsSID(sid);
                FxListFoldersSidResult resultSharedFolders = _foxApi.Contact.ListFoldersSID(sid, false);
                
                if (resultSharedDocs.Items.Count > 0 || resultSharedFolders.Items.Count > 0)
                {
                    // Guid.Empty selects folders whose ParentFolderId is empty as the first level
                    // of the second getTreeNodeFromFolderList overload.
                    getTreeNodeFromFolderList(tn, Guid.Empty, resultSharedFolders.Items);

                    foreach (FxListContactDocumentsResult.Item itemShared in resultSharedDocs.Items)
                    {
                        TreeNode tnChildItem = new TreeNode
                        {
                            Text = itemShared.Name,
                            ToolTipText = itemShared.FolderPath,
                            Tag = new NodeTagItem(TagType.Document, ShareDirection.ContactShare, sid, itemShared, true),
                            ImageIndex = 6
                        };


                        if (itemShared.FolderId == Guid.Empty)
                        {
                            tn.Nodes.Add(tnChildItem);
                        }
                        else
                        {
                            // Find searches all descendants by Name, which folder nodes hold as
                            // their id string, so documents in nested folders are found too.
                            TreeNode[] tnFind = tn.Nodes.Find(itemShared.FolderId.ToString(), true);

                            if (tnFind.Any())
                            {
                                tnFind[0].Nodes.Add(tnChildItem);
                            }
                            else
                            {
                                tn.Nodes.Add(tnChildItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Fills the "you share" node for one SID; listShardFolders runs first so that folder nodes
        /// exist when the documents below look for them. A non-200 document result keeps those
        /// folders and stops. Exceptions are logged and rethrown, and the BeforeExpand branch that
        /// called this catches them, logs again and resets the cursor.
        /// </summary>
        private void createYouShares(TreeNode tn, string sid)
        {
            try
            {
                listShardFolders(tn, sid);
                
                FxListSharedDocumentsResult resultShared = _foxApi.Document.ListSharedDocs(sid);

                if (resultShared.Status != 200)
                {
                    // Resets the wait cursor set by BeforeExpand; the caller resets it again after
                    // this return.
                    this.Cursor = Cursors.Default;
                    return;
                }

                foreach (FxListSharedDocumentsResult.Item itemShared in resultShared.Items)
                {
                    TreeNode tnChildItem = new TreeNode
                    {
                        Text = itemShared.Name,
                        ToolTipText = itemShared.FolderPath,
                        Tag = new NodeTagItem(TagType.Document, ShareDirection.YouShare, sid, itemShared, true),
                        ImageIndex = 6
                    };
                    tnChildItem.ContextMenuStrip = cMSNodesDoc;

                    // Same placement as in createContactSharesNode: top level for an empty folder
                    // id, the matching folder node otherwise, and top level when no node matches.
                    if (itemShared.FolderId == Guid.Empty)
                    {
                        tn.Nodes.Add(tnChildItem);
                    }
                    else
                    {
                        TreeNode[] tnFind = tn.Nodes.Find(itemShared.FolderId.ToString(), true);

                        if (tnFind.Any())
                        {
                            tnFind[0].Nodes.Add(tnChildItem);
                        }
                        else
                        {
                            tn.Nodes.Add(tnChildItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Builds nested folder nodes from a SID folder list by keeping only items whose
        /// ParentFolderId equals folderId, then recursing into each kept item's Items with that
        /// item's Id as the new parent. Example: with folderId empty, a folder A with an empty
        /// parent is added, and A's Items are then filtered for parent A.Id, so a child listed
        /// under A with a different ParentFolderId gets no node. Unlike the first overload, nodes
        /// are not stored in a map; callers locate them by Name.
        /// </summary>
        private void getTreeNodeFromFolderList(TreeNode mainNode, Guid folderId, List<FxListFoldersSidResult.Item> fxFolderList)
        {
            // ToList copies the filtered items before the loop starts, so reassigning fxFolderList
            // inside the loop does not affect the enumeration.
            foreach (FxListFoldersSidResult.Item item in fxFolderList.Where(xx => xx.ParentFolderId == folderId).ToList())
            {
                try
                {
                    TreeNode tnChildItem = new TreeNode
                    {
                        Name = item.Id.ToString(),
                        Text = item.Name,
                        Tag = new NodeTagItem(TagType.Folder, ShareDirection.ContactShare, item),
                        ToolTipText = item.Path
                    };

                    if (item.Items.Count <= 0)
                    {
                        tnChildItem.ImageIndex = 5;
                    }
                    else
                    {
                        tnChildItem.ImageIndex = 4;
                    }

                    tnChildItem.ContextMenuStrip = cMSNodesFol;
                    mainNode.Nodes.Add(tnChildItem);
                    fxFolderList = item.Items;
                    getTreeNodeFromFolderList(tnChildItem, item.Id, fxFolderList);
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }
            }
        }
        
        #region ShareFolder - Method

        /// <summary>
        /// Adds one flat folder node for each folder returned by GetFolderTree("") whose ACL holds
        /// an entry for this SID with Allowed above zero. Every folder costs a separate
        /// GetFolderAcl call, and folders whose ACL request fails are skipped. Nodes go directly
        /// under resultNode without nesting and are named by folder id, so createYouShares can
        /// place documents into them; exceptions reset the cursor, are logged and rethrown.
        /// </summary>
        private void listShardFolders(TreeNode resultNode, string sid)
        {
            try
            {
                FxFolderList folderList = _foxApi.GetFolderTree("");

                if (folderList.Status == 200)
                {
                    foreach (FxFolder folderItem in folderList.Items)
                    {
                        FxFolderAclResult resultACL = _foxApi.GetFolderAcl(folderItem.Id);

                        if (resultACL.Status == 200)
                        {
                            if (resultACL.Items.Any(xx => xx.SID == sid & xx.Allowed > 0))
                            {
                                TreeNode tnChildItem = new TreeNode
                                {
                                    Name = folderItem.Id.ToString(),
                                    Text = folderItem.Name,
                                    Tag = new NodeTagItem(TagType.Folder, ShareDirection.YouShare, folderItem),
                                    ToolTipText = folderItem.Path,
                                    ImageIndex = 5
                                };

                                tnChildItem.ContextMenuStrip = cMSNodesFol;
                                resultNode.Nodes.Add(tnChildItem);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                log.Error(ex.Message);
                throw;
            }
        }

        #endregion

        #endregion

        #region Check all for Download

        /// <param name="treeNode">Hauptknoten der checkedTreeview.</param>
        /// <param name="listdDownloadItems">Liste von zu downloadenden Elementen.</param>
        private void checkNodeForDownload(TreeNode treeNode, List<DownloadItem> listdDownloadItems)
        {
            // Walks the whole subtree depth-first and adds a DownloadItem for every checked node
            // whose tag allows download. Unchecked nodes are still descended into, so a checked
            // document under an unchecked folder is included too. The list is shared with the
            // caller and only appended to.
            foreach (TreeNode tNode in treeNode.Nodes)
            {
                if (tNode.Checked && tNode.Tag != null)
                {
                    NodeTagItem tagItem = (NodeTagItem)tNode.Tag;

                    if (tagItem.canDownload)
                    {
                        // Path is the node's tree path with its text removed: FullPath "A\B\x.pdf"
                        // and Text "x.pdf" give "A\B\", the folder layout handed to the download
                        // dialog; Replace removes every occurrence of the text in the path.
                        DownloadItem downloadItem = new DownloadItem
                        {
                            Id = tagItem.fxDocument.Id.ToString(),
                            CloudPath = tagItem.fxDocument.FolderPath,
                            Name = tNode.Text,
                            Path = tNode.FullPath.Replace(tNode.Text, ""),
                            FolderId = tagItem.fxDocument.FolderId.ToString()
                        };

                        listdDownloadItems.Add(downloadItem);
                    }
                }

                checkNodeForDownload(tNode, listdDownloadItems);
            }
        }

        /// <summary>
        /// Entry of the download walk: it handles the top-level nodes itself and hands each one's
        /// children to checkNodeForDownload, so each node is looked at once and nothing is added
        /// twice. The wait cursor is shown during the walk; on an exception the items gathered so
        /// far stay in the list and the caller proceeds with them.
        /// </summary>
        private void getDownloadItems(TreeNodeCollection nodes, List<DownloadItem> listDownloadItems)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                foreach (TreeNode tNode in nodes)
                {
                    if (tNode.Checked && tNode.Tag != null)
                    {
                        NodeTagItem tagItem = (NodeTagItem)tNode.Tag;

                        if (tagItem.canDownload)
                        {
                            // Same fields as in checkNodeForDownload, with Path derived the same
                            // way from FullPath.
                            DownloadItem downloadItem = new DownloadItem
                            {
                                Id = tagItem.fxDocument.Id.ToString(),
                                Name = tNode.Text,
                                Path = tNode.FullPath.Replace(tNode.Text, ""),
                                CloudPath = tagItem.fxDocument.FolderPath,
                                FolderId = tagItem.fxDocument.FolderId.ToString()
                            };

                            listDownloadItems.Add(downloadItem);
                        }
                    }

                    checkNodeForDownload(tNode, listDownloadItems);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sets every descendant to isChecked, children before their parent, unlike checkSubNodes,
        /// which sets each node before descending.
        /// </summary>
        private void CheckChildren(TreeNode rootNode, bool isChecked)
        {
            foreach (TreeNode node in rootNode.Nodes)
            {
                CheckChildren(node, isChecked);
                node.Checked = isChecked;
            }
        }

        /// <summary>
        /// Only the given collection's nodes are set directly; since setting Checked raises
        /// AfterCheck, the handler below carries the state down to every descendant while the tree
        /// is enabled.
        /// </summary>
        public void CheckAllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
                node.Checked = true;
        }

        /// <summary>
        /// Counterpart of CheckAllNodes; the cleared state likewise reaches descendants through
        /// AfterCheck.
        /// </summary>
        public void UncheckAllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
                node.Checked = false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Load runs before Shown, so the captions are in place before the tree is built.
        /// </summary>
        private void FrmDocumentManager_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// The tree is built in Shown, so its API calls run with the window already displayed.
        /// </summary>
        private void FrmDocumentManager_Shown(object sender, EventArgs e)
        {
            makeTreeView();
            // The document audit menu item is enabled only when the feature list holds exactly one
            // feature with this id; zero or several matches disable it. The folder audit item is
            // left as it is.
            tSMIDocAuditCompliance.Enabled = _foxApi.User.GetFeatureInfo().FxFeatures.Count(xx => xx.Id.Equals(new Guid("5a36ea0d-6c57-4435-a608-bcb5caf97c09"))) == 1;
        }

        private void FrmDocumentManager_MouseDown(object sender, MouseEventArgs e)
        {
            // Example: pressing at (10, 5) inside the header stores (-10, -5); the header label is
            // docked at the form's top-left corner, so its coordinates match the form's.
            mousePosition = new Point(-e.X, -e.Y);
        }

        private void FrmDocumentManager_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                // Continuing the example: with the cursor at screen point (500, 300) the form
                // moves to (490, 295), keeping the pressed spot under the cursor.
                mousePos.Offset(mousePosition.X, mousePosition.Y);
                Location = mousePos;
            }
        }

        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            tViewDocuments.BeginUpdate();
            tViewDocuments.ExpandAll();
            tViewDocuments.EndUpdate();
        }

        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            tViewDocuments.BeginUpdate();
            tViewDocuments.CollapseAll();
            tViewDocuments.EndUpdate();
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            CheckAllNodes(tViewDocuments.Nodes);
        }

        private void btnUnCheckAll_Click(object sender, EventArgs e)
        {
            UncheckAllNodes(tViewDocuments.Nodes);
        }

        /// <summary>
        /// Collects all checked downloadable nodes; with none it shows an information message and
        /// stops, otherwise it opens the download dialog modally with the collected list.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            List<DownloadItem> listDownloadItems = new List<DownloadItem>();
            getDownloadItems(tViewDocuments.Nodes, listDownloadItems);

            if (listDownloadItems.Count <= 0)
            {
                // The application title falls back to an empty string when the template has none.
                DALSAVELMsgDlg.ShowDALSAVELDlg(DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerMsgDlg002"), (TalmevelTemplates.CurrentTemplate.FullAppTitle ?? ""), DALSAVELMsgDlg.DALSAVELButtons.OK, DALSAVELMsgDlg.DALSAVELIcon.Information);
                return;
            }

            FrmDocumentDownload fdDownload = new FrmDocumentDownload(_foxApi, listDownloadItems);
            fdDownload.ShowDialog();
        }

        /// <summary>
        /// Close followed by Dispose releases the form at once; the button is also the form's
        /// CancelButton, so pressing Esc reaches this handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Copies the node's own image into SelectedImageIndex so a selected node keeps its icon
        /// rather than showing image 0 set in the designer; expanding on select also starts the
        /// lazy load, so a single click opens a branch.
        /// </summary>
        private void tViewDocuments_AfterSelect(object sender, TreeViewEventArgs e)
        {
            tViewDocuments.SelectedImageIndex = tViewDocuments.SelectedNode.ImageIndex;
            tViewDocuments.SelectedNode.Expand();
        }

        /// <summary>
        /// Sets a node's descendants to status, each parent before its children; called from
        /// AfterCheck while that handler is detached, so these changes do not re-enter it.
        /// </summary>
        private void checkSubNodes(TreeNode node, bool status)
        {
            foreach (TreeNode item in node.Nodes)
            {
                item.Checked = status;
                checkSubNodes(item, status);
            }
        }
        
        /// <summary>
        /// Keeps check states consistent: the changed node's state is copied to its whole subtree,
        /// then its ancestors are updated. The handler detaches itself first, because every Checked
        /// assignment below would otherwise raise AfterCheck again and recurse; it is reattached
        /// after the try even when an error was logged. Nothing happens while the tree is disabled.
        /// </summary>
        private void tViewDocuments_AfterCheck(object sender, TreeViewEventArgs e)
        {
             if (tViewDocuments.Enabled)
            {
                tViewDocuments.AfterCheck -= tViewDocuments_AfterCheck;
                try
                {
                    tViewDocuments.BeginUpdate();
                    checkSubNodes(e.Node, e.Node.Checked);
                    TreeNode parentNode = e.Node;

                    parentNode.Nodes.Cast<TreeNode>().ToList()
                           .ForEach(v => v.Checked = parentNode.Checked);

                    parentNode = e.Node.Parent;
                    // Ancestor rule: checking a node checks each ancestor in turn, since the test
                    // only asks for any checked child; unchecking clears an ancestor only when all
                    // of its children are unchecked and stops at the first one that still has a
                    // checked child. Example: folder F with checked documents a and b; unchecking
                    // a leaves F checked because b still is, and unchecking b then clears F.
                    while (parentNode != null)
                    {
                        if (e.Node.Checked ? parentNode.Nodes.Cast<TreeNode>().Any(v => v.Checked == e.Node.Checked)
                                           : parentNode.Nodes.Cast<TreeNode>().All(v => v.Checked == e.Node.Checked))
                        {
                            parentNode.Checked = e.Node.Checked;
                            parentNode = parentNode.Parent;
                        }
                        else
                        {
                            parentNode = null;
                        }
                    }

                    tViewDocuments.EndUpdate();
                }
                catch (Exception ex)
                {
                    log.Error(ex.Message);
                }

                tViewDocuments.AfterCheck += tViewDocuments_AfterCheck;
            }
        }

        private void tViewDocuments_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Downloads only the selected node, whatever its check state; its Path is empty, so unlike
        /// the button download the item carries no tree path. An untagged node ends in an exception
        /// that is only logged, and a non-downloadable one opens nothing.
        /// </summary>
        private void tSMIDocDownload_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode != null)
                {
                    List<DownloadItem> listDownloadItems = new List<DownloadItem>();
                    TreeNode selectedNode = tViewDocuments.SelectedNode;

                    if (selectedNode.Tag != null)
                    {
                        NodeTagItem tagItem = (NodeTagItem)selectedNode.Tag;

                        if (tagItem.canDownload)
                        {
                            DownloadItem downloadItem = new DownloadItem
                            {
                                Id = tagItem.fxDocument.Id.ToString(),
                                Name = selectedNode.Text,
                                Path = "",
                                CloudPath = tagItem.fxDocument.FolderPath,
                                FolderId = tagItem.fxDocument.FolderId.ToString()
                            };

                            listDownloadItems.Add(downloadItem);
                        }
                    }

                    if (listDownloadItems.Count > 0)
                    {
                        FrmDocumentDownload fdDownload = new FrmDocumentDownload(_foxApi, listDownloadItems);
                        fdDownload.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Lazy loader for every branch: the tag's type, and for contacts and own documents its
        /// share direction, picks which loader fills the node. Each branch first looks at the first
        /// child: a placeholder is removed and the loader runs, while a real child means the node
        /// was filled before, so the branch resets the cursor and returns; this loads each branch
        /// once. Errors are logged and the cursor reset, and the node then expands with whatever
        /// children it has.
        /// </summary>
        private void tViewDocuments_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                TreeNode expandedNode = e.Node;
                if (expandedNode.Tag == null)
                {
                    return;
                }

                // The wait cursor stays on until the branch handling this tag resets it before
                // returning.
                this.Cursor = Cursors.WaitCursor;
                NodeTagItem nodeTag = (NodeTagItem) expandedNode.Tag;
                
                if (nodeTag.tagType == TagType.MySelfFav)
                {
                    try
                    {
                        if (expandedNode.Nodes[0] == null)
                        {
                            return;
                        }
                        if (((NodeTagItem)expandedNode.Nodes[0].Tag).dummy)
                        {
                            expandedNode.Nodes[0].Remove();
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // The favourite folders are appended after the placeholder has been
                        // removed, so the node holds only real children from now on.
                        createMyFavNode(expandedNode);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        log.Error(ex.Message);
                        return;
                    }
                }

                if (nodeTag.tagType == TagType.MySelfDalsavel)
                {
                    try
                    {
                        if (expandedNode.Nodes[0] == null)
                        {
                            return;
                        }
                        if (((NodeTagItem)expandedNode.Nodes[0].Tag).dummy)
                        {
                            expandedNode.Nodes[0].Remove();
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // The node from createMyDalsavelNode only carries the children, which are added
                        // here one by one. A top-level child with the text "Root" gets the
                        // localised name instead.
                        foreach (TreeNode itemNode in createMyDalsavelNode().Nodes)
                        {
                            if (itemNode.Text == "Root")
                            {
                                itemNode.Text = DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerMyDALSAVELNodeRootName");
                            }
                            expandedNode.Nodes.Add(itemNode);
                        }

                        this.Cursor = Cursors.Default;
                        return;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        log.Error(ex.Message);
                        return;
                    }
                }

                if (nodeTag.tagType == TagType.Root)
                {
                    try
                    {
                        if (expandedNode.Nodes[0] == null)
                        {
                            return;
                        }
                        if (((NodeTagItem)expandedNode.Nodes[0].Tag).dummy)
                        {
                            expandedNode.Nodes[0].Remove();
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // Each SID becomes one contact node, in list order; a SID whose lookup
                        // fails gives a bare node without text or tag.
                        foreach (string userSid in _listUserSID)
                        {
                            expandedNode.Nodes.Add(createContactNode(userSid));
                        }

                        this.Cursor = Cursors.Default;
                        return;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        log.Error(ex.Message);
                        return;
                    }
                }

                // The contact node itself carries a Contact tag with ShareDirection.None; that
                // case matches neither branch below and falls through to the final cursor reset,
                // so it simply opens its two prepared children.
                if (nodeTag.tagType == TagType.Contact)
                {
                    if (nodeTag.shareDirection == ShareDirection.ContactShare)
                    {
                        try
                        {
                            if (expandedNode.Nodes[0] == null)
                            {
                                return;
                            }
                            if (((NodeTagItem) expandedNode.Nodes[0].Tag).dummy)
                            {
                                expandedNode.Nodes[0].Remove();
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            // The SID stored in the tag selects whose shares are listed; an empty
                            // value leaves the branch empty after its placeholder is gone.
                            if (!string.IsNullOrEmpty(nodeTag.contactId))
                            {
                                createContactSharesNode(expandedNode, nodeTag.contactId);
                            }

                            this.Cursor = Cursors.Default;
                            return;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            log.Error(ex.Message);
                            return;
                        }
                    }

                    if (nodeTag.shareDirection == ShareDirection.YouShare)
                    {
                        try
                        {
                            if (expandedNode.Nodes[0] == null)
                            {
                                return;
                            }
                            if (((NodeTagItem)expandedNode.Nodes[0].Tag).dummy)
                            {
                                expandedNode.Nodes[0].Remove();
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            if (!string.IsNullOrEmpty(nodeTag.contactId))
                            {
                                // Exceptions rethrown by createYouShares or listShardFolders end
                                // up in the catch below, which logs them and resets the cursor.
                                createYouShares(expandedNode, nodeTag.contactId);
                            }
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            log.Error(ex.Message);
                            return;
                        }
                    }
                }

                // Own-document tags without a share direction, such as the "my documents" node,
                // fall through, because their children were built up front by createMyDocuments.
                if (nodeTag.tagType == TagType.MySelf)
                {
                    if (nodeTag.shareDirection == ShareDirection.PublicShare)
                    {
                        try
                        {
                            if (expandedNode.Nodes[0] == null)
                            {
                                return;
                            }
                            if (((NodeTagItem)expandedNode.Nodes[0].Tag).dummy)
                            {
                                expandedNode.Nodes[0].Remove();
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }

                            createYouSharePublicDocNodes(expandedNode);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                        catch (Exception ex)
                        {
                            this.Cursor = Cursors.Default;
                            log.Error(ex.Message);
                            return;
                        }
                    }
                }
                // Reached by tags no branch handles, for example folder and document nodes, whose
                // children, if any, were built together with their parent.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Context-menu handlers act on SelectedNode, which tViewDocuments_NodeMouseClick sets on
        /// right-click so it is the node the menu was opened on. Opens the ACL dialog for document
        /// nodes with a non-empty document id; any exception, such as one from an untagged node, is
        /// only logged.
        /// </summary>
        private void tSMIDocACL_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode == null)
                {
                    return;
                }

                TreeNode selectedNode = tViewDocuments.SelectedNode;
                NodeTagItem nodeTag = (NodeTagItem)selectedNode.Tag;
                if (nodeTag.tagType == TagType.Document && nodeTag.fxDocument.Id != Guid.Empty)
                {
                    TALMEVEL.GUI.ACL.IclsMain foxAcl = new TALMEVEL.GUI.ACL.clsMain(_foxApi);
                    //Anzeigen von ACL für Dokumente
                    foxAcl.ShowACL(TALMEVEL.GUI.ACL.clsMain.TargetType.doc, nodeTag.fxDocument, nodeTag.fxFolder);
                    selectedNode.Tag = nodeTag;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Opens the attribute dialog for document nodes with a non-empty id; unlike the other
        /// dialogs it is built from the worker object rather than from the API object.
        /// </summary>
        private void tSMIDocIndex_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode == null)
                {
                    return;
                }

                TreeNode selectedNode = tViewDocuments.SelectedNode;
                NodeTagItem nodeTag = (NodeTagItem)selectedNode.Tag;
                if (nodeTag.tagType == TagType.Document && nodeTag.fxDocument.Id != Guid.Empty)
                {
                    TALMEVEL.GUI.Attributes.IclsMain foxAttributes = new TALMEVEL.GUI.Attributes.clsMain(_foxWorkerMain);
                    foxAttributes.ShowAttributes(nodeTag.fxDocument);
                    selectedNode.Tag = nodeTag;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// The audit dialog for a document; its menu item is clickable only after the feature check
        /// in FrmDocumentManager_Shown enabled it.
        /// </summary>
        private void tSMIDocAuditCompliance_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode == null)
                {
                    return;
                }

                TreeNode selectedNode = tViewDocuments.SelectedNode;
                NodeTagItem nodeTag = (NodeTagItem)selectedNode.Tag;
                if (nodeTag.tagType == TagType.Document && nodeTag.fxDocument.Id != Guid.Empty)
                {
                    TALMEVEL.GUI.AuditCompliance.IclsMain foxAuditCompliance = new TALMEVEL.GUI.AuditCompliance.clsMain(_foxApi);
                    foxAuditCompliance.ShowAuditComplianceForDoc(nodeTag.fxDocument);
                    selectedNode.Tag = nodeTag;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Opens the publish dialog for document nodes with a non-empty id, through the same
        /// SelectedNode and tag checks as the other document menu handlers.
        /// </summary>
        private void tSMIDocPublish_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode == null)
                {
                    return;
                }

                TreeNode selectedNode = tViewDocuments.SelectedNode;
                NodeTagItem nodeTag = (NodeTagItem) selectedNode.Tag;
                if (nodeTag.tagType == TagType.Document && nodeTag.fxDocument.Id != Guid.Empty)
                {
                    TALMEVEL.GUI.PublishDoc.IclsMain foxPublish = new TALMEVEL.GUI.PublishDoc.clsMain(_foxApi);
                    foxPublish.ShowPublishDoc(nodeTag.fxDocument);
                    selectedNode.Tag = nodeTag;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Requires a folder tag with a non-empty folder id; the ACL dialog receives both the
        /// document and folder fields of the tag, with the folder target type.
        /// </summary>
        private void tSMIFolderACL_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode == null)
                {
                    return;
                }

                TreeNode selectedNode = tViewDocuments.SelectedNode;
                NodeTagItem nodeTag = (NodeTagItem) selectedNode.Tag;

                if (nodeTag.tagType == TagType.Folder && nodeTag.fxFolder.Id != Guid.Empty)
                {
                    TALMEVEL.GUI.ACL.IclsMain foxAcl = new TALMEVEL.GUI.ACL.clsMain(_foxApi);
                    //Anzeigen von ACL für Ordner nicht mit geeitem Ordnerstring
                    foxAcl.ShowACL(TALMEVEL.GUI.ACL.clsMain.TargetType.folder, nodeTag.fxDocument, nodeTag.fxFolder);
                    selectedNode.Tag = nodeTag;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Right-click moves the selection to the clicked node before its context menu is used,
        /// because the menu handlers read SelectedNode; left clicks select through the TreeView
        /// itself and raise AfterSelect.
        /// </summary>
        private void tViewDocuments_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                tViewDocuments.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Handler of the folder audit menu item: requires a folder tag with a non-empty folder id
        /// and opens the audit dialog for that folder; errors are only logged.
        /// </summary>
        private void tSMIFolAutidCompliance_Click(object sender, EventArgs e)
        {
            try
            {
                if (tViewDocuments.SelectedNode == null)
                {
                    return;
                }

                TreeNode selectedNode = tViewDocuments.SelectedNode;
                NodeTagItem nodeTag = (NodeTagItem)selectedNode.Tag;
                if (nodeTag.tagType == TagType.Folder && nodeTag.fxFolder.Id != Guid.Empty)
                {
                    TALMEVEL.GUI.AuditCompliance.IclsMain foxAuditCompliance = new TALMEVEL.GUI.AuditCompliance.clsMain(_foxApi);
                    foxAuditCompliance.ShowAuditComplianceForFolder(nodeTag.fxFolder);
                    selectedNode.Tag = nodeTag;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        #endregion

    }
}
