using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using TALMEVEL.CAPI.Types;
using TALMEVEL.Localization;
using Xunit;
using static Docs.Tests.Driver;

namespace Docs.Tests
{
    /// <summary>
    /// The document screens (007, 009, 010, 011, 014, 055) against the server replacement, worked
    /// through their own clsMain as the tray menu and the TCP commands open them.
    /// </summary>
    public class DocsTests : IClassFixture<Server>
    {
        private readonly Server _s;

        public DocsTests(Server server)
        {
            _s = server;
        }

        private static string TextOf(string key) => DALSAVELLanguage.getString(key).Split('{')[0];

        private static List<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes))).ToList();

        [Fact]
        public void DocumentManager_ShowsOwnFavouritePublicAndContactDocuments_AndDownloadsTheCheckedOne()
        {
            Guid root = _s.Alice.GetRootFolder().Id, fav = _s.Alice.CreateFolder(root, "Fav");
            _s.Alice.SetFavourite(fav, true);
            _s.Upload(_s.Alice, fav, "inFav.txt", "fav");
            _s.Alice.PublishDocument(_s.Upload(_s.Alice, root, "public.txt", "pub").Id, true);
            FxDocument fromBob = _s.Upload(_s.Bob, _s.Bob.GetRootFolder().Id, "fromBob.txt", "from bob");
            var acl = new FxDocumentAcl();
            acl.Items.Add(new FxDocumentAcl.Item { SID = _s.Sid(_s.Bob, "alice"), Allowed = 1 });
            Assert.True(_s.Bob.AllowBulk(fromBob.Id, acl));
            string target = Path.Combine(_s.Dir, "download");
            List<string> shown = null;

            using (var driver = new Driver { Answer = DialogResult.No })
            {
                driver.On("FrmDocumentManager", f =>
                {
                    // Each branch loads when it is opened, as a click on it does (Mono's ExpandAll does not load them).
                    TreeView tree = C<TreeView>(f, "tViewDocuments");
                    for (int i = 0; i < 4; i++) Nodes(tree.Nodes).ForEach(n => n.Expand());
                    List<TreeNode> nodes = Nodes(tree.Nodes);
                    shown = nodes.Select(n => n.FullPath).ToList();
                    nodes.First(n => n.Text == "fromBob.txt").Checked = true;
                    Click(f, "btnDownload");
                }).On("FrmDocumentDownload", f =>
                {
                    C<TextBox>(f, "txtExportDir").Text = target;
                    Click(f, "btnDownload");
                }).On("FrmDocumentManager", f => f.Close());
                new TALMEVEL.GUI.DocumentManager.clsMain(new Worker(_s.Alice)).ShowDocumentManager(new List<string> { _s.Sid(_s.Alice, "bob") });
                Assert.True(driver.Done);
            }
            Assert.Contains(shown, p => p.EndsWith(@"Fav\inFav.txt"));
            Assert.Contains(shown, p => p.EndsWith("public.txt") && p.StartsWith(DALSAVELLanguage.getString("DALSAVELGuiDocumentManagerFrmDocumentManagerYouSharePublic")));
            Assert.Contains(shown, p => p.Contains("bob (") && p.EndsWith("fromBob.txt"));
            Assert.Equal("from bob", File.ReadAllText(Directory.GetFiles(target, "*fromBob.txt", SearchOption.AllDirectories).Single()));
        }

        private void Share(Action show, string contact, Driver driver)
        {
            driver.On("FrmAcl", f =>
            {
                ComboBox contacts = C<ComboBox>(f, "cmbContacts");
                contacts.SelectedItem = contacts.Items.Cast<FxListContactsResult.Item>().Single(c => c.UserName.EndsWith("(" + contact + ")"));
                Click(f, "btnContactAdd");
                Click(f, "btnSave");
                if (f.Visible) f.Close();
            });
            show();
            Assert.True(driver.Done);
        }

        [Fact]
        public void Acl_SharesADocumentAndAFolder_AndAFailedShareIsReported()
        {
            string bob = _s.Sid(_s.Alice, "bob");
            FxDocument doc = _s.Upload(_s.Alice, _s.Alice.GetRootFolder().Id, "shared.txt", "x");
            FxFolder folder = _s.Alice.GetFolderDetails(_s.Alice.CreateFolder(_s.Alice.GetRootFolder().Id, "Team"));
            var acl = new TALMEVEL.GUI.ACL.clsMain(_s.Alice);
            using (var driver = new Driver())
            {
                Share(() => acl.ShowACL(TALMEVEL.GUI.ACL.clsMain.TargetType.doc, doc, null), "bob", driver);
                Share(() => acl.ShowACL(TALMEVEL.GUI.ACL.clsMain.TargetType.folder, null, folder), "bob", driver);
                Assert.Empty(driver.Messages);
            }
            Assert.Equal(1, _s.Alice.Document.GetDocumentACL(doc.Id).Items.Single(i => i.SID == bob).Allowed);
            Assert.Equal(1, _s.Alice.GetFolderAcl(folder.Id).Items.Single(i => i.SID == bob).Allowed);

            // A write-only share is saved again unchanged, without read access.
            _s.Alice.AllowBulkFolder(folder.Id, new FxFolderAclResult { Items = new List<FxFolderAclResult.Item> { new FxFolderAclResult.Item { SID = bob, Allowed = 2 } } }, 0);
            using (var driver = new Driver())
            {
                driver.On("FrmAcl", f => Click(f, "btnSave"));
                acl.ShowACL(TALMEVEL.GUI.ACL.clsMain.TargetType.folder, null, folder);
                Assert.True(driver.Done);
            }
            Assert.Equal(2, _s.Alice.GetFolderAcl(folder.Id).Items.Single(i => i.SID == bob).Allowed);

            // Bob may read the document but not share it on.
            using (var driver = new Driver())
            {
                Share(() => new TALMEVEL.GUI.ACL.clsMain(_s.Bob).ShowACL(TALMEVEL.GUI.ACL.clsMain.TargetType.doc, doc, null), "alice", driver);
                Assert.Contains(TextOf("DALSAVELGuiACLFrmAclMsgDlg001"), driver.Messages);
            }
        }

        [Fact]
        public void Attributes_ChangeNameTypeAndAttributeValue()
        {
            FxDocument doc = _s.Upload(_s.Alice, _s.Alice.GetRootFolder().Id, "invoice.txt", "x");
            Guid type = _s.Alice.DocType.AddDocumentType("Invoice").Id, attribute = _s.Alice.DocType.ListAllAttributes().Items.First().Id;
            Assert.True(_s.Alice.DocType.AddAttribute(type, attribute, "Number"));
            using (var driver = new Driver())
            {
                driver.On("FrmAttributes", f =>
                {
                    C<TextBox>(f, "txtDisplayName").Text = "invoice 4711.txt";
                    C<ComboBox>(f, "cmbDocTypes").SelectedValue = type;
                    Click(f, "btnChangeDocType");
                    ((IList<FxDocumentAttribute>)C<DataGridView>(f, "dGVAttributes").DataSource).Single(a => a.Name == "Number").Value = "4711";
                    Click(f, "btnSave");
                });
                new TALMEVEL.GUI.Attributes.clsMain(new Worker(_s.Alice)).ShowAttributes(doc);
                Assert.True(driver.Done);
                Assert.Empty(driver.Messages);
            }
            FxDocument saved = _s.Alice.GetDocumentDetails(doc.Id);
            Assert.Equal("invoice 4711.txt", saved.Name);
            Assert.Equal(type, saved.DocumentTypeId);
            Assert.Equal("4711", saved.Attributes.Single(a => a.Id == attribute).Value);
        }

        [Fact]
        public void PublishDoc_PublishesAndShowsTheLink_WhichCanBeMailed()
        {
            FxDocument doc = _s.Upload(_s.Alice, _s.Alice.GetRootFolder().Id, "flyer.txt", "flyer");
            string link = null;
            using (var driver = new Driver())
            {
                driver.On("FrmPublishDoc", f =>
                {
                    C<CheckBox>(f, "chkBoxPublishDoc").Checked = true;
                    link = C<TextBox>(f, "txtLink").Text;
                    Click(f, "btnSendByMail");
                    Click(f, "btnClose");
                });
                new TALMEVEL.GUI.PublishDoc.clsMain(_s.Alice).ShowPublishDoc(doc);
                Assert.True(driver.Done);
            }
            Assert.True(_s.Alice.GetDocumentDetails(doc.Id).IsPublic);
            Assert.Equal("flyer", new WebClient().DownloadString(link));
            Assert.Contains(link, File.ReadAllText(Directory.GetFiles(Path.Combine(_s.Dir, "mail"), "message.txt", SearchOption.AllDirectories).Single()));
        }

        [Fact]
        public void AuditCompliance_OpensThePageForADocumentAndAFolder()
        {
            FxDocument doc = _s.Upload(_s.Alice, _s.Alice.GetRootFolder().Id, "audit.txt", "x");
            var audit = new TALMEVEL.GUI.AuditCompliance.clsMain(_s.Alice);
            using (var driver = new Driver())
            {
                driver.On("FrmAuditComplianceNew", f => f.Close()).On("FrmAuditComplianceFolder", f => f.Close());
                audit.ShowAuditComplianceForDoc(doc);
                audit.ShowAuditComplianceForFolder(_s.Alice.GetRootFolder());
                Assert.True(driver.Done);
            }
        }

        [Fact]
        public void Contacts_SearchAddAnswerAndRemove()
        {
            using (var driver = new Driver())
            {
                driver.On("FrmContactManager", f => Click(f, "btnAddContact")).On("FrmContactAdd", f =>
                {
                    C<TextBox>(f, "txtSearch").Text = "carol";
                    Click(f, "btnSearch");
                    C<DataGridView>(f, "dGVUsers").Rows[0].Selected = true;
                    Click(f, "btnAddContact");
                    f.Close();
                }).On("FrmContactManager", f => f.Close());
                new TALMEVEL.GUI.ContactManager.clsMain(new Worker(_s.Alice)).ShowContactManager();

                driver.On("FrmContactManager", f => Click(f, "btnShowContactRequests")).On("FrmContactRequest", f =>
                {
                    C<DataGridView>(f, "dGVRequests").Rows[0].Selected = true;
                    Click(f, "btnAccept");
                    f.Close();
                }).On("FrmContactManager", f => f.Close());
                new TALMEVEL.GUI.ContactManager.clsMain(new Worker(_s.Carol)).ShowContactManager();
                Assert.Contains(_s.Alice.Contact.ListContacts().Items, c => c.UserName == "carol");

                int found = 0;
                driver.On("FrmContactManager", f =>
                {
                    C<TextBox>(f, "txtContactSearch").Text = "CAR";
                    Click(f, "btnContactSearch");
                    DataGridView grid = C<DataGridView>(f, "dGVContacts");
                    found = grid.Rows.Count;
                    grid.Rows[0].Selected = true;
                    Click(f, "btnRemoveContact");
                    f.Close();
                });
                new TALMEVEL.GUI.ContactManager.clsMain(new Worker(_s.Alice)).ShowContactManager();
                Assert.True(driver.Done);
                Assert.Equal(1, found);
            }
            Assert.DoesNotContain(_s.Alice.Contact.ListContacts().Items, c => c.UserName == "carol");
        }

        [Fact]
        public void Groups_EmptyNameCreatesNone_CreateRenameAddMemberDelete()
        {
            var seen = new List<string>();
            using (var driver = new Driver())
            {
                Action<Form> groups = f => seen.Add(string.Join(",", _s.Alice.Contact.ListGroups().Items.Select(g => g.Name + ":" + g.ContactCount)));
                driver.On("FrmContactManager", f =>
                {
                    TabControl tabs = C<TabControl>(f, "tabContactManagement");
                    tabs.SelectedTab = tabs.TabPages["tPGroups"];
                    Click(f, "btnAddGroup");
                }).On("FrmGroupAdd", f => Click(f, "btnOk"))
                .On("FrmContactManager", f => { groups(f); Click(f, "btnAddGroup"); })
                .On("FrmGroupAdd", f => { C<TextBox>(f, "txtGroupName").Text = "Team"; Click(f, "btnOk"); })
                .On("FrmContactManager", f => Click(f, "btnRenameGroup"))
                .On("FrmGroupAdd", f => { C<TextBox>(f, "txtGroupName").Text = "Crew"; Click(f, "btnOk"); })
                .On("FrmContactManager", f => Click(f, "btnAddMember"))
                .On("FrmGroupAddMember", f =>
                {
                    DataGridView grid = C<DataGridView>(f, "dGVContacts");
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colUserName"].Value == "bob").Selected = true;
                    Click(f, "btnAddMember");
                    if (f.Visible) f.Close();
                })
                .On("FrmContactManager", f => { groups(f); Click(f, "btnRemoveGroup"); groups(f); f.Close(); });
                new TALMEVEL.GUI.ContactManager.clsMain(new Worker(_s.Alice)).ShowContactManager();
                Assert.True(driver.Done);
                Assert.Empty(driver.Messages.Where(m => !m.StartsWith(TextOf("DALSAVELGuiContactManagerFrmContactManagerMsgDlg003"))));
            }
            Assert.Equal(new[] { "", "Crew:1", "" }, seen);
        }
    }
}
