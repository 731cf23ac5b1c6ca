using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.Types;
using TALMEVEL.GUI.GenericWebViewWindow;
using TALMEVEL.Helper;
using TALMEVEL.Localization;
using Xunit;
using WebApi = dalbeto.talmevel.WebApi.Client;

namespace Api.Tests
{
    /// <summary>
    /// The API facade (004) and CAPI_v2 (006) against the server replacement. One class, so the
    /// tests run one after the other (the credentials are process-wide).
    /// </summary>
    public class ApiTests : IClassFixture<StubServer>
    {
        private readonly StubServer _server;
        private readonly string _temp;

        public ApiTests(StubServer server)
        {
            _server = server;
            _temp = Directory.CreateDirectory(Path.Combine(server.Dir, Guid.NewGuid().ToString("N"))).FullName;
        }

        private static IclsMain LoginAs(string user)
        {
            Program.SetCredentials(user, "secret");
            var api = new clsMain(false);
            Assert.True(api.Auth.RequestToken());
            return api;
        }

        /// <summary>The fixed part of a message text, before its first placeholder.</summary>
        private static string TextOf(string key) => DALSAVELLanguage.getString(key).Split('{')[0];

        [Fact]
        public void Login_GivesBothTokens_AndAStaleTokenIsRenewedOnTheNextCall()
        {
            IclsMain api = LoginAs("alice");
            string token = api.Auth.Token;
            Assert.False(string.IsNullOrEmpty(api.v2.Auth.Token));
            Assert.True(api.CheckIsTalmevelOn());

            Assert.Equal(200, WebApi.Auth.DeleteToken(token).Status);
            FxFolder root = api.GetRootFolder();
            Assert.Equal(200, root.Status);
            Assert.NotEqual(token, api.Auth.Token);

            WebApi.Auth.DeleteToken(api.Auth.Token);
            Assert.True(api.Auth.KeepAlive());

            // a token request that throws (no password) obtains no token
            dalsavelCredentials.Password = null;
            Assert.False(api.v2.Auth.RequestToken());
        }

        [Fact]
        public void V2Request_SendsItsBodyAsJson()
        {
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            string url = $"http://localhost:{((System.Net.IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            string type = null;
            var served = System.Threading.Tasks.Task.Run(() => { var c = listener.GetContext(); type = c.Request.ContentType; c.Response.Close(); });
            TALMEVEL.CAPI_v2.DalsavelRequest.Send(url + "rpc", data: "{}");
            Assert.True(served.Wait(10000));
            listener.Stop();
            Assert.Equal("application/json", type);
        }

        [Fact]
        public void Folders_CreateListRenameDelete()
        {
            IclsMain api = LoginAs("alice");
            Guid root = api.GetRootFolder().Id;
            Guid id = api.CreateFolder(root, "Projects");
            Guid other = api.CreateFolder(root, "Invoices");
            Assert.Contains(api.GetFolderTree("").Items, f => f.Id == id && f.Path == "Projects" && f.ParentFolderId == root);

            Assert.Equal(0, api.RenameFolder(id, "Archive"));
            Assert.Equal("Archive", api.GetFolderDetails(id).Name);
            using (var dialogs = new Dialogs())
            {
                Assert.Equal(2, api.RenameFolder(other, "Archive"));
                Assert.Single(dialogs.Texts);
            }

            Assert.True(api.DeleteFolder(id));
            Assert.False(api.CheckIsFoldertExists(id));
            Assert.DoesNotContain(api.GetFolderTree("", false).Items, f => f.Id == id);
        }

        private Guid Upload(IclsMain api, Guid folder, string file, string text)
        {
            File.WriteAllText(file, text);
            return api.v2.Document.Upload(folder.ToString(), "", "", new FileInfo(file));
        }

        private string Download(IclsMain api, Guid id)
        {
            string copy = Path.Combine(_temp, Guid.NewGuid().ToString("N"));
            Assert.True(api.v2.Document.Download(id, copy));
            return File.ReadAllText(copy);
        }

        [Fact]
        public void Documents_UploadListDownload()
        {
            IclsMain api = LoginAs("alice");
            Guid folder = api.CreateFolder(api.GetRootFolder().Id, "Reports");
            Guid id = Upload(api, folder, Path.Combine(_temp, "report.txt"), "first");
            Assert.Equal(id, api.ListAllDocumentsInFolder(folder).Items.Single(d => d.Name == "report.txt").Id);
            Assert.Equal("first", Download(api, id));
        }

        [Fact]
        public void Document_NewVersion()
        {
            IclsMain api = LoginAs("alice");
            Guid folder = api.CreateFolder(api.GetRootFolder().Id, "Letters");
            string file = Path.Combine(_temp, "letter.txt");
            Guid id = Upload(api, folder, file, "first");
            File.WriteAllText(file, "second version");
            var doc = new TALMEVEL.SQL.DomainModel.Document { FullName = file, Name = "letter.txt", FxFolderId = folder, FxDocId = id };
            Assert.NotEqual(Guid.Empty, api.v2.Document.UploadNewVersion(doc));
            Assert.Equal(2, api.GetDocumentDetails(id).Version);
            Assert.Equal("second version", Download(api, id));
        }

        [Fact]
        public void Upload_StoppedMidBody_EndsAtOnceWithoutADocument()
        {
            IclsMain api = LoginAs("alice");
            string file = Path.Combine(_temp, "large.bin");
            File.WriteAllBytes(file, new byte[8 << 20]);
            // Stop is pressed while the upload runs, as StopSync does (the upload clears the flag when it begins).
            using (new System.Threading.Timer(_ => TALMEVEL.CAPI_v2.DalsavelRequest.BreakFlag = true, null, 0, 1))
            {
                var upload = System.Threading.Tasks.Task.Run(() => api.v2.Document.Upload(api.GetRootFolder().Id.ToString(), "", "", new FileInfo(file)));
                Assert.True(upload.Wait(30000));
                Assert.Equal(Guid.Empty, upload.Result);
            }
        }

        [Fact]
        public void Contacts_RequestConfirm_AndAGroupWithTheContact()
        {
            IclsMain bob = LoginAs("bob");
            IclsMain alice = LoginAs("alice");
            Assert.True(alice.Contact.RequestContact("bob", "Hello"));
            FxListContactRequestsResult.Item request = bob.Contact.ListRequests().Items.Single(r => r.UserName == "alice");
            Assert.True(bob.Contact.ConfirmRequest(request.Id));
            string bobSid = alice.Contact.ListContacts().Items.Single(c => c.UserName == "bob").SID;

            FxCreateContactGroupResult group = alice.Contact.CreateGroup("Team");
            Assert.Equal(200, group.Status);
            Assert.True(alice.Contact.AddSIDToGroup(group.Id, bobSid));
            Assert.Equal(bobSid, alice.Contact.ListGroupMember(group.Id).Items.Single().SID);
            Assert.True(alice.Contact.RenameGroup(group.Id, "Core team"));
            Assert.Equal(1, alice.Contact.ListGroups().Items.Single(g => g.Id == group.Id && g.Name == "Core team").ContactCount);
        }

        [Fact]
        public void DocumentType_WithAnAttribute()
        {
            IclsMain api = LoginAs("alice");
            FxDocTypeAttribute attribute = api.DocType.ListAllAttributes().Items.First();
            FxCreateDocumentTypeResult type = api.DocType.AddDocumentType("Contract");
            Assert.Equal(200, type.Status);
            Assert.True(api.DocType.AddAttribute(type.Id, attribute.Id, "Customer"));
            FxListDocumentTypesResult.Item listed = api.DocType.ListAllDocsTypeIds().Items.Single(t => t.Id == type.Id);
            Assert.Equal("Contract", listed.Name);
            Assert.Equal("Customer", listed.Attributes.Single(a => a.Id == attribute.Id).Name);
        }

        [Fact]
        public void Terms_NotAccepted_UntilAcceptTaC()
        {
            IclsMain api = LoginAs("dora");
            Assert.False(api.CheckIsTaCAccept());
            Assert.False(api.Legal.IsBusinessAccount());
            Assert.True(LoginAs("erik").Legal.IsBusinessAccount());
            Assert.Equal(200, api.Legal.ShowTac().Status);
            Assert.True(api.Legal.AcceptTaC());
            Assert.True(api.CheckIsTaCAccept());
        }

        private static string Sid(IclsMain api, string user) => api.User.Find(user).Items.Single(u => u.UserName == user).SID;

        [Fact]
        public void Share_ReadWrite_LeavesTheAclToTheOwner()
        {
            IclsMain bob = LoginAs("bob");
            IclsMain alice = LoginAs("alice");
            Guid id = Upload(alice, alice.GetRootFolder().Id, Path.Combine(_temp, "shared.txt"), "text");
            var acl = new FxDocumentAcl();
            acl.Items.Add(new FxDocumentAcl.Item { SID = Sid(alice, "bob"), Allowed = 3 });
            Assert.True(alice.AllowBulk(id, acl));
            Assert.True(bob.RenameDocument(id, "renamed.txt"));
            using (new Dialogs()) Assert.False(bob.AllowBulk(id, new FxDocumentAcl()));
            Assert.Equal(3, alice.Document.GetDocumentACL(id).Items.Single().Allowed);
        }

        [Fact]
        public void FolderTree_HasTheRootFolderOnTop()
        {
            IclsMain api = LoginAs("alice");
            Guid root = api.GetRootFolder().Id;
            Guid sub = api.CreateFolder(root, "Branch");
            FxFolderTreeResult.Item top = api.GetFolderTree("", false).Items.Single();
            Assert.True(top.Id == root && top.Name == "Root" && top.IsRoot);
            Assert.Contains(top.Items, f => f.Id == sub);
        }

        [Fact]
        public void SharedFolder_IsATopFolderForTheContact()
        {
            IclsMain bob = LoginAs("bob");
            IclsMain alice = LoginAs("alice");
            Guid parent = alice.CreateFolder(alice.GetRootFolder().Id, "Private");
            Guid id = alice.CreateFolder(parent, "Team");
            var acl = new FxFolderAclResult { Items = new List<FxFolderAclResult.Item> { new FxFolderAclResult.Item { SID = Sid(alice, "bob"), Allowed = 1 } } };
            Assert.True(alice.AllowBulkFolder(id, acl, 0));
            Assert.Contains(bob.Contact.ListFoldersSID(Sid(bob, "alice"), false).Items, f => f.Id == id && f.ParentFolderId == Guid.Empty);
        }

        /// <summary>015's id list request (InitializeUriList) as the audit windows make it.</summary>
        private class IdListWindow : WebViewWindow
        {
            public IdListContainer Post(string token, string id)
            {
                _token = token;
                _talmeVelIdList.Add(id);
                return InitializeUriList();
            }
        }

        [Fact]
        public void IdList_GivesTheAuditLinkForTheIds_AtTheDomainUrlSetting()
        {
            IclsMain api = LoginAs("alice");
            Guid id = Upload(api, api.GetRootFolder().Id, Path.Combine(_temp, "audit.txt"), "text");
            using (var window = new IdListWindow())
                Assert.EndsWith("?ids=" + id, window.Post(api.Auth.Token, id.ToString())._links.auditProofDocs.href);
        }

        [Fact]
        public void ZipUpdate_FromTheUpdateUrlSetting_CopiesItsFilesIntoTheProgramFolder()
        {
            string name = "update-" + Guid.NewGuid().ToString("N"), dir = Path.Combine(_server.Dir, "data", "update");
            Directory.CreateDirectory(dir);
            using (var z = new Ionic.Zip.ZipFile()) { z.AddEntry(name + ".txt", "new"); z.Save(Path.Combine(dir, name + ".zip")); }
            string md5;
            using (var h = MD5.Create()) md5 = BitConverter.ToString(h.ComputeHash(File.ReadAllBytes(Path.Combine(dir, name + ".zip")))).Replace("-", "");
            File.WriteAllText(Path.Combine(dir, "update.xml"), $"<Updates><Datensatz><Name>Update</Name><Version>9.0.0.0</Version><FileName>{name}.zip</FileName>"
                + $"<DownloadUrl>{_server.BaseUrl}/sync/files/{name}.zip</DownloadUrl><MD5Hash>{md5}</MD5Hash><Comment /></Datensatz></Updates>");
            // In a child process: 041 copies into the folder of the running program (here the test host's).
            string exe = new Uri(typeof(Program).Assembly.CodeBase).LocalPath, copied = Path.Combine(Path.GetDirectoryName(exe), name + ".txt");
            try
            {
                using (var child = Program.Start(exe, $"{_server.BaseUrl} update", true))
                {
                    Assert.Equal("Update True", child.StandardOutput.ReadToEnd().Trim());
                    Assert.Equal("new", File.ReadAllText(copied));
                }
            }
            finally
            {
                File.Delete(copied);
                File.Delete(Path.Combine(Path.GetTempPath(), name + ".zip"));
                File.Delete(Path.Combine(dir, "update.xml"));
                if (Directory.Exists(Path.Combine(Path.GetDirectoryName(exe), "__Update"))) Directory.Delete(Path.Combine(Path.GetDirectoryName(exe), "__Update"), true);
            }
        }

        [Fact]
        public void Login_WrongPassword_IsRefused_AndTheLoginFormTakesTheRightOne()
        {
            Program.SetCredentials("alice", "wrong");
            var api = new clsMain(false);
            using (var dialogs = new Dialogs())
            {
                dialogs.Login = f =>
                {
                    Dialogs.All(f).OfType<TextBox>().Single(t => t.UseSystemPasswordChar).Text = "secret";
                    ((Button)f.AcceptButton).PerformClick();
                };
                Assert.True(api.Auth.RequestToken());
                Assert.StartsWith(TextOf("DALSAVELCapiAuthMsgDlg003Text"), dialogs.Texts.Single());
            }
            Assert.Equal("secret", Helpers.ConvertToUnSecureString(dalsavelCredentials.Password));
            Assert.False(string.IsNullOrEmpty(api.Auth.Token));
        }

        [Fact]
        public void ChangePassword_WrongCurrentIsRefused_TheNewOneLogsIn_TheOldNoMore()
        {
            IclsMain api = LoginAs("fritz");
            using (var dialogs = new Dialogs())
            {
                Assert.False(api.SetUserPassword("wrong", "changed"));
                Assert.StartsWith(TextOf("DALSAVELCapiMsgDlg004Text"), dialogs.Texts.Single());
                Assert.Equal("secret", Helpers.ConvertToUnSecureString(dalsavelCredentials.Password));
                Assert.True(api.SetUserPassword("secret", "changed"));
            }
            Assert.Equal(401, WebApi.Auth.RequestToken("fritz", "secret").Status);
            Assert.Equal("changed", Helpers.ConvertToUnSecureString(dalsavelCredentials.Password));
            Assert.True(new clsMain(false).Auth.RequestToken());
        }

        [Fact]
        public void Login_InactiveAccount_IsRefused_AndEndsTheProgram()
        {
            string exe = new Uri(typeof(Program).Assembly.CodeBase).LocalPath;
            using (var child = Program.Start(exe, $"{_server.BaseUrl} carl secret", true))
            {
                string output = child.StandardOutput.ReadToEnd();
                Assert.True(child.WaitForExit(60000));
                Assert.Contains("dialog: " + TextOf("DALSAVELCapiAuthMsgDlg006Text"), output);
                Assert.DoesNotContain("returned", output);
                Assert.NotEqual(0, child.ExitCode);
            }
        }
    }
}
