// Stand-in for the cloud document service, used for local runs and tests only (not the real service).
// Api.cs: the v1 functions the program reaches through 042 (form fields in, JSON shaped like 040's results out),
// the id lists of the web pages (015) and the update files (041).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using Newtonsoft.Json.Linq;

namespace TALMEVEL.ServerStub
{
    /// <summary>One v1 call: its fields and the signed-in account.</summary>
    public class Req
    {
        public Dictionary<string, string> F;
        public Account Me;
        public string Token, Authority;
        public string this[string key] => F.TryGetValue(key, out string v) && v != null ? v : "";
        public bool B(string key) => bool.TryParse(this[key], out bool b) && b;
        public Guid G(string key)
        {
            string v = this[key].Trim();
            if (v.Length == 0) return Guid.Empty;
            if (Guid.TryParse(v, out Guid g)) return g;
            throw new ApiError(400, ErrorCode.ParameterIsMalformed, key + " is malformed");
        }
        public string Need(string key)
        {
            string v = this[key].Trim();
            if (v.Length == 0) throw new ApiError(400, ErrorCode.ParameterIsEmpty, key + " is empty");
            return v;
        }
    }

    /// <summary>040 has no type for this answer yet; the fields are those 004 User.Find reads.</summary>
    public class UserFindAnswer : BaseResult
    {
        public List<JObject> Items = new List<JObject>();
    }

    public static class Api
    {
        static Store S => Program.S;
        static readonly Dictionary<string, Func<Req, BaseResult>> Open = new Dictionary<string, Func<Req, BaseResult>>();
        static readonly Dictionary<string, Func<Req, BaseResult>> Tok = new Dictionary<string, Func<Req, BaseResult>>();
        const int Read = 1, Write = 2, Owner = int.MaxValue;

        public static void Handle(HttpListenerContext ctx, string path, byte[] body)
        {
            BaseResult r;
            try
            {
                var req = new Req { F = Program.Form(ctx.Request.Url.Query), Authority = ctx.Request.Url.Authority, Token = ctx.Request.Headers["X-TOKEN"] };
                if ((ctx.Request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                    Program.Form(System.Text.Encoding.UTF8.GetString(body), req.F);
                if (Open.TryGetValue(path, out Func<Req, BaseResult> h)) r = h(req);
                else if (Tok.TryGetValue(path, out h))
                {
                    req.Me = Program.ByToken(req.Token, path == "/auth/keepalive");
                    if (!path.StartsWith("/auth/") && !path.StartsWith("/legal/") && !path.StartsWith("/tenant/")) Program.CheckState(req.Me);
                    r = h(req);
                }
                else r = new BaseResult { Status = 404, StatusMsg = "unknown function " + path, Error = ErrorCode.General };
                if (r.Status == 0) r.Status = 200;
            }
            catch (ApiError e)
            {
                r = new BaseResult { Status = e.Status, StatusMsg = e.Message, Error = e.Code };
            }
            Program.Send(ctx, r);
        }

        static ApiError Err(int status, ErrorCode code, string msg = null) => new ApiError(status, code, msg);
        static T As<T>(object o) => JObject.FromObject(o).ToObject<T>();
        static string D(DateTime t) => Program.Date(t);
        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        static BaseResult Ok() => new BaseResult { Status = 200 };

        #region lookups with rights
        static Folder FolderOf(Req r, Guid id, int need)
        {
            Folder f = S.Folder(id == Guid.Empty ? r.Me.RootFolderId : id);
            int rights = f == null ? 0 : S.Rights(r.Me, f.Owner, f.Acl);
            if (rights == 0) throw Err(404, ErrorCode.FolderNotFound, "folder not found");
            if (rights < need) throw Err(403, ErrorCode.General, "no rights on folder");
            return f;
        }

        static Doc DocOf(Req r, int need, string key = "documentId")
        {
            Doc d = S.Doc(r.G(key));
            int rights = d == null ? 0 : S.Rights(r.Me, d.Owner, d.Acl);
            if (rights == 0) throw Err(404, ErrorCode.DocumentNotFound, "document not found");
            if (rights < need) throw Err(403, ErrorCode.General, "no rights on document");
            return d;
        }

        static Group GroupOf(Req r) => S.Groups.FirstOrDefault(g => g.Id == r.G("groupId") && g.Owner == r.Me.Sid) ?? throw Err(404, ErrorCode.ContactGroupNotFound);
        static DocType TypeOf(Req r, Guid id) => S.DocTypes.FirstOrDefault(t => t.Id == id && t.Owner == r.Me.Sid) ?? throw Err(404, ErrorCode.DocumentTypeNotFound);
        static void NeedFeature(Account a, Guid feature)
        {
            if (S.Feature(a, feature) == null) throw Err(403, ErrorCode.FeatureNotAvailable, WellKnown.NameOf(feature) + " is not part of the plan");
        }
        #endregion

        #region answers built from the store
        static JObject FolderInfo(Folder f) => JObject.FromObject(new
        {
            Created = D(f.Created), Modified = D(f.Modified), f.Name, f.Id, ParentFolderId = f.ParentId, Path = S.PathOf(f),
            DefaultDocTypeId = f.DefaultDocTypeId, f.IsFav, IsShared = f.Acl.Count > 0
        });

        public static JObject DocInfo(Doc d, Account me)
        {
            int rights = S.Rights(me, d.Owner, d.Acl);
            Folder f = S.Folder(d.FolderId);
            DocType t = S.DocTypes.FirstOrDefault(x => x.Id == d.DocTypeId);
            return JObject.FromObject(new
            {
                d.Id, DocumentId = d.Id, CanRead = rights >= Read, CanReadWrite = rights >= Write, Created = D(d.Created), Modified = D(d.Modified),
                PhysicalFileChanged = D(d.FileChanged), IsDeleted = d.Deleted, d.IsPublic, d.IsProtected, IsShared = d.Acl.Count > 0,
                IsProcessed = true, IsIndexed = true, MimeType = Rpc.Mime(d.Name), d.Name, d.OriginalName, d.FolderId, ParentFolderId = d.FolderId,
                FolderName = f?.Name ?? "", ParentFolderName = f?.Name ?? "", FolderPath = f == null ? "" : S.PathOf(f),
                Size = d.Last?.Size ?? 0, Version = d.Last?.No ?? 0, VersionComment = d.Last?.Comment ?? "", IsOwnDocument = d.Owner == me.Sid,
                DocumentOwner = S.BySid(d.Owner)?.Name ?? "", DocumentOwnerSid = d.Owner, DocumentTypeId = d.DocTypeId, DocumentTypeName = t?.Name ?? "",
                d.Description, KeyName = "", AuditProofUntil = "", PublicUntil = "",
                Attributes = (t?.Attributes ?? new List<DocTypeAttribute>()).Select(a => new DocumentAttribute
                { Id = a.Id, Name = a.Name, DataType = a.DataType, Length = a.Length, Rows = a.Rows, Value = d.Values.TryGetValue(a.Id, out string v) ? v : "" }).ToList()
            });
        }

        static List<T> Docs<T>(IEnumerable<Doc> docs, Account me) => docs.Select(d => DocInfo(d, me).ToObject<T>()).ToList();

        static List<T> AclItems<T>(List<Ace> acl) => acl.Select(e =>
        {
            Account a = S.BySid(e.Sid);
            Group g = S.Groups.FirstOrDefault(x => x.Sid == e.Sid);
            return As<T>(new { Name = a?.Name ?? g?.Name ?? e.Sid, SID = e.Sid, Identifier = g != null ? "G" : "U", e.Allowed, e.Denied });
        }).ToList();

        /// <summary>Folders as a flat list or nested by parent; T is one of 040's folder item types with an Items list.
        /// shared: a folder whose parent is not in the set is a top folder and has no parent (as the program reads shares).</summary>
        static List<T> Tree<T>(List<Folder> set, bool flat, Func<T, List<T>> children, bool shared = false)
        {
            var ids = new HashSet<Guid>(set.Select(f => f.Id));
            Func<Folder, T> build = null;
            build = f =>
            {
                JObject info = FolderInfo(f);
                if (shared && !ids.Contains(f.ParentId)) info["ParentFolderId"] = Guid.Empty;
                T item = info.ToObject<T>();
                if (!flat) children(item).AddRange(set.Where(c => c.ParentId == f.Id).Select(build));
                return item;
            };
            return (flat ? set : set.Where(f => !ids.Contains(f.ParentId))).Select(build).ToList();
        }

        /// <summary>Folders of other accounts shared with me (of one owner when sid is given).</summary>
        static List<Folder> SharedFolders(Req r, string ownerSid) => S.Folders.Where(f => f.Owner != r.Me.Sid
            && (ownerSid.Length == 0 || f.Owner == ownerSid) && S.Rights(r.Me, f.Owner, f.Acl) > 0).ToList();

        static bool SharesWith(Account owner, Account other) =>
            S.Docs.Any(d => d.Owner == owner.Sid && !d.Deleted && S.Rights(other, d.Owner, d.Acl) > 0)
            || S.Folders.Any(f => f.Owner == owner.Sid && S.Rights(other, f.Owner, f.Acl) > 0);

        static ListContactsResult.Item Contact(Account c, Account me) => new ListContactsResult.Item
        {
            UserName = c.Name, EmailAddress = c.Email ?? "", Telephone = c.Telephone ?? "", CellPhone = c.CellPhone ?? "", CompanyName = c.CompanyName ?? "",
            Title = c.Title, FirstName = c.FirstName ?? "", LastName = c.LastName ?? "", Address = c.Address ?? "", ZipCode = c.ZipCode ?? "", City = c.City ?? "",
            Province = c.Province ?? "", Country = c.Country ?? "", Birthday = c.Birthday ?? "", About = c.About ?? "", SID = c.Sid,
            SharesDocsWithMe = SharesWith(c, me), SharingDocsWithContact = SharesWith(me, c),
            GroupCount = S.Groups.Count(g => g.Owner == me.Sid && g.Members.Contains(c.Sid))
        };

        static JToken ParseJson(string text, string key)
        {
            try { return JToken.Parse(text); }
            catch (Exception) { throw Err(400, ErrorCode.ParameterIsMalformed, key + " is malformed"); }
        }

        /// <summary>An ACL as the program sends it: JSON of the Fx ACL object (or its Items list) with SID and Allowed per entry.</summary>
        static List<Ace> ParseAcl(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return new List<Ace>();
            JToken t = ParseJson(text, "acl");
            if (t is JObject o) t = o.GetValue("Items", StringComparison.OrdinalIgnoreCase) ?? new JArray();
            return t.Children<JObject>().Select(x => new Ace
            {
                Sid = (string)x.GetValue("SID", StringComparison.OrdinalIgnoreCase),
                Allowed = (int?)x.GetValue("Allowed", StringComparison.OrdinalIgnoreCase) ?? 0,
                Denied = (int?)x.GetValue("Denied", StringComparison.OrdinalIgnoreCase) ?? 0
            }).Where(e => !string.IsNullOrEmpty(e.Sid) && (e.Allowed != 0 || e.Denied != 0)).ToList();
        }

        static void SetAcl(string owner, List<Ace> acl, Action<List<Ace>> set, List<Ace> old)
        {
            S.Touch(owner, old);
            set(acl.Select(e => new Ace { Sid = e.Sid, Allowed = e.Allowed, Denied = e.Denied }).ToList());
            S.Touch(owner, acl);
        }

        static void CheckUniqueName(Req r, Guid parentId, string name, Guid self)
        {
            if (S.Folders.Any(f => f.ParentId == parentId && f.Id != self && Same(f.Name, name)))
                throw Err(409, ErrorCode.FolderExists, "a folder with this name exists");
        }

        static void Purge(Doc d)
        {
            foreach (DocVersion v in d.Versions) File.Delete(S.BlobPath(d, v.No));
            S.Docs.Remove(d);
            S.Touch(d.Owner, d.Acl);
        }
        #endregion

        #region web pages and updates (015 and 041 reach them through the template's DomainUrl and UpdateUrl)
        /// <summary>POST /document/idlist?t=token with a JSON array of document or folder ids (015): a new id list with
        /// the links 010 and 015 read, relative to DomainUrl, built from the ids.</summary>
        public static void IdList(HttpListenerContext ctx, byte[] body)
        {
            try
            {
                Account me = Program.ByToken(Program.Form(ctx.Request.Url.Query).TryGetValue("t", out string t) ? t : ctx.Request.Headers["Authorization"]);
                Program.CheckState(me);
                string[] ids = ParseJson(System.Text.Encoding.UTF8.GetString(body), "ids").Values<string>().ToArray();
                foreach (string id in ids)
                {
                    Guid.TryParse(id, out Guid g);
                    Folder f = S.Folder(g);
                    Doc d = S.Doc(g);
                    if ((f == null ? 0 : S.Rights(me, f.Owner, f.Acl)) == 0 && (d == null ? 0 : S.Rights(me, d.Owner, d.Acl)) == 0)
                        throw Err(404, ErrorCode.DocumentNotFound, "no document or folder " + id);
                }
                string list = Guid.NewGuid().ToString("N"), now = D(DateTime.UtcNow), q = "?ids=" + string.Join(",", ids);
                Func<string, JObject> link = href => new JObject { ["href"] = href };
                Program.Send(ctx, new JObject
                {
                    ["id"] = list, ["created"] = now, ["lastUpdated"] = now, ["ids"] = new JArray(ids),
                    ["_links"] = new JObject
                    {
                        ["self"] = link("/document/idlist/" + list), ["publish"] = link("/static/components/#/publishdoc" + q),
                        ["auditProofDocs"] = link("/static/components/#/auditproof/documents" + q), ["auditProofFolders"] = link("/static/components/#/auditproof/folders" + q)
                    }
                });
            }
            catch (ApiError e)
            {
                Program.Send(ctx, new BaseResult { Status = e.Status, StatusMsg = e.Message, Error = e.Code }, e.Status);
            }
        }

        /// <summary>GET /sync/xml: the update information 041 reads, update/update.xml in the data folder (none: 404, so no
        /// update); GET /sync/files/NAME: the file NAME of an update (setup or zip) from update/ in the data folder.</summary>
        public static void Update(HttpListenerContext ctx, string path)
        {
            string name = path == "/sync/xml" ? "update.xml" : Path.GetFileName(ctx.Request.Url.LocalPath);
            string file = Path.Combine(S.Dir, "update", name);
            if (!File.Exists(file)) { ctx.Response.StatusCode = 404; return; }
            Program.Send(ctx, File.ReadAllBytes(file), name == "update.xml" ? "application/xml" : "application/octet-stream");
        }
        #endregion

        static Api()
        {
            #region auth, info, legal
            Open["/auth/requesttoken"] = r =>
            {
                Account a = Program.Login(r["username"], r["password"]);
                return new TokenResult { Token = Program.NewToken(a), Ttl = Program.Ttl, SID = a.Sid, UserName = a.Name };
            };
            Tok["/auth/keepalive"] = r => Ok();
            Tok["/auth/deletetoken"] = r => { Program.DropToken(r.Token); return Ok(); };
            Open["/info/version"] = r => new ApiVersionResult { Version = typeof(Api).Assembly.GetName().Version.ToString() };
            Open["/info/fileformats"] = r => new FileFormatsResult
            {
                Supported = S.SupportedExtensions.Select(x => new BaseFileFormatItem { Extension = x }).ToList(),
                // With the leading dot: the program compares them with FileInfo.Extension.
                Forbidden = S.ForbiddenExtensions.Select(x => new BaseFileFormatItem { Extension = "." + x }).ToList()
            };
            Open["/legal/showtac"] = r => As<ShowTacResult>(S.Tac);
            Open["/legal/showbusinesstac"] = r => As<ShowTacResult>(S.BusinessTac);
            Tok["/legal/accepttac"] = r => { r.Me.TermsAccepted = true; S.Touch(r.Me.Sid); return Ok(); };
            Tok["/tenant/details"] = r =>
            {
                // BusinessType 1: commercial account (business terms)
                var res = new TenantDetailsResult();
                res.Items.Add(new TenantDetailsResult.Item { BusinessType = r.Me.Business ? 1 : 0, TenantName = string.IsNullOrEmpty(r.Me.CompanyName) ? r.Me.Name : r.Me.CompanyName });
                return res;
            };
            #endregion

            #region user
            Tok["/user/details"] = r =>
            {
                Account a = r.Me;
                return new UserDetailsResult
                {
                    DateCreated = D(a.Created), UserName = a.Name, EmailAddress = a.Email, Title = a.Title, CompanyName = a.CompanyName, FirstName = a.FirstName,
                    LastName = a.LastName, Address = a.Address, ZipCode = a.ZipCode, City = a.City, Province = a.Province, Country = a.Country,
                    Folders = S.Folders.Count(f => f.Owner == a.Sid && f.Id != a.RootFolderId), Documents = S.Docs.Count(d => d.Owner == a.Sid && !d.Deleted),
                    RootFolderId = a.RootFolderId, About = a.About, Birthday = a.Birthday, Telephone = a.Telephone, CellPhone = a.CellPhone, SID = a.Sid, Language = a.Language
                };
            };
            Tok["/user/storageinfo"] = r => new StorageInfoResult
            {
                DiskSpace = (long)(S.Feature(r.Me, WellKnown.Storage)?.Quantity ?? 0), UsedDiskSpace = S.UsedBytes(r.Me),
                DocumentCount = S.Docs.Count(d => d.Owner == r.Me.Sid && !d.Deleted), FolderCount = S.Folders.Count(f => f.Owner == r.Me.Sid && f.Id != r.Me.RootFolderId)
            };
            Tok["/user/featureinfo"] = r =>
            {
                Plan p = S.PlanOf(r.Me);
                var res = new FeatureInfoResult { Features = p.Features.ToList() };
                res.FeatureSets.Add(new FeatureInfoResult.FeatureSetItem { Id = p.Id, Name = p.Name, Description = p.Description, IsMainFeatureSet = true });
                return res;
            };
            Tok["/user/changepassword"] = r =>
            {
                if (r["oldPassword"] != r.Me.Password) throw Err(403, ErrorCode.LoginWrongCredentials, "the current password is wrong");
                r.Me.Password = r.Need("newPassword");
                S.Dirty = true;
                return Ok();
            };
            Tok["/user/changehistory"] = r => new UserChangeHistoryResult { LastChangeDocs = D(r.Me.LastChange) };
            Tok["/user/find"] = r =>
            {
                string q = r["search"].Trim();
                var res = new UserFindAnswer();
                foreach (Account a in S.Accounts.Where(a => a != r.Me && q.Length > 0 && (a.Sid == q || new[] { a.Name, a.Email, a.FirstName, a.LastName }
                    .Any(x => !string.IsNullOrEmpty(x) && x.IndexOf(q, StringComparison.OrdinalIgnoreCase) >= 0))))
                {
                    JObject item = JObject.FromObject(Contact(a, r.Me));
                    // 0 no contact, 1 contact, 2 asked by me, 3 asked me
                    item["ContactStatus"] = r.Me.Contacts.Contains(a.Sid) ? 1 : S.Requests.Any(x => x.From == r.Me.Sid && x.To == a.Sid) ? 2
                        : S.Requests.Any(x => x.From == a.Sid && x.To == r.Me.Sid) ? 3 : 0;
                    res.Items.Add(item);
                }
                return res;
            };
            #endregion

            #region folders
            Tok["/folder/rootfolder"] = r => As<DefaultFolderResult>(FolderInfo(S.Folder(r.Me.RootFolderId)));
            Tok["/folder/details"] = r => As<FolderDetailsResult>(FolderInfo(FolderOf(r, r.G("folderId"), Read)));
            Tok["/folder/foldertree"] = r =>
            {
                Folder top = r["rootFolderName"].Trim().Length == 0 ? S.Folder(r.Me.RootFolderId) : Resolve(r, r["rootFolderName"]);
                // The top folder comes first (the program takes the folder without a parent as the root, "Root" by name).
                List<Folder> set = new[] { top }.Concat(S.Descendants(top)).ToList();
                return new FolderTreeResult { Items = Tree<FolderTreeResult.Item>(set, r.B("flat"), i => i.Items) };
            };
            Tok["/folder/listdocuments"] = r =>
            {
                Folder f = FolderOf(r, r.G("folderId"), Read);
                return new ListDocumentsResult { Items = Docs<ListDocumentsResult.Item>(S.Docs.Where(d => d.FolderId == f.Id && !d.Deleted && S.Rights(r.Me, d.Owner, d.Acl) > 0), r.Me) };
            };
            Tok["/folder/create"] = r =>
            {
                Folder parent = FolderOf(r, r.G("parentFolderId"), Write);
                string name = r.Need("name");
                CheckUniqueName(r, parent.Id, name, Guid.Empty);
                var f = new Folder { Owner = parent.Owner, ParentId = parent.Id, Name = name, DefaultDocTypeId = r.G("defaultDocTypeId"), IsFav = r.B("isFav") };
                f.Acl.AddRange(parent.Acl.Select(e => new Ace { Sid = e.Sid, Allowed = e.Allowed, Denied = e.Denied }));
                S.Folders.Add(f);
                S.Touch(f.Owner, f.Acl);
                return As<CreateFolderResult>(FolderInfo(f));
            };
            Tok["/folder/rename"] = r =>
            {
                Folder f = FolderOf(r, r.G("folderId"), Write);
                if (f.ParentId == Guid.Empty) throw Err(403, ErrorCode.General, "the root folder keeps its name");
                string name = r.Need("name");
                CheckUniqueName(r, f.ParentId, name, f.Id);
                f.Name = name;
                f.Modified = DateTime.UtcNow;
                S.Touch(f.Owner, f.Acl);
                return Ok();
            };
            Tok["/folder/delete"] = r =>
            {
                // The folder and its subfolders go; their documents go to the recycle bin.
                Folder f = FolderOf(r, r.G("folderId"), Write);
                if (f.ParentId == Guid.Empty) throw Err(403, ErrorCode.General, "the root folder cannot be deleted");
                var gone = new HashSet<Guid>(S.Descendants(f).Select(x => x.Id)) { f.Id };
                foreach (Doc d in S.Docs.Where(d => gone.Contains(d.FolderId))) { d.Deleted = true; d.Modified = DateTime.UtcNow; S.Touch(d.Owner, d.Acl); }
                S.Folders.RemoveAll(x => gone.Contains(x.Id));
                S.Touch(f.Owner, f.Acl);
                return Ok();
            };
            Tok["/folder/resolvepath"] = r => As<ResolvePathResult>(FolderInfo(Resolve(r, r["path"])));
            Tok["/folder/setdefaultdoctype"] = r =>
            {
                Folder f = FolderOf(r, r.G("folderId"), Write);
                Guid t = r.G("docTypeId");
                if (t != Guid.Empty) TypeOf(r, t);
                f.DefaultDocTypeId = t;
                S.Touch(f.Owner, f.Acl);
                return Ok();
            };
            Tok["/folder/acl"] = r => new FolderAclResult { Items = AclItems<FolderAclResult.Item>(FolderOf(r, r.G("folderId"), Read).Acl) };
            Tok["/folder/allowbulk"] = r =>
            {
                // recursiveDepth 0: the folder; 1: and its documents; 2: and all subfolders with their documents.
                Folder f = FolderOf(r, r.G("folderId"), Owner);
                List<Ace> acl = ParseAcl(r["acl"]);
                int.TryParse(r["recursiveDepth"], out int depth);
                var folders = new List<Folder> { f };
                if (depth >= 2) folders.AddRange(S.Descendants(f));
                foreach (Folder x in folders)
                {
                    SetAcl(x.Owner, acl, l => x.Acl = l, x.Acl);
                    if (depth >= 1) foreach (Doc d in S.Docs.Where(d => d.FolderId == x.Id)) SetAcl(d.Owner, acl, l => d.Acl = l, d.Acl);
                }
                return Ok();
            };
            Tok["/folder/removeshare"] = r => { Folder f = FolderOf(r, r.G("folderId"), Owner); SetAcl(f.Owner, new List<Ace>(), l => f.Acl = l, f.Acl); return Ok(); };
            Tok["/folder/listfavourite"] = r => new ListFavouriteFoldersResult
            {
                Items = S.Folders.Where(f => f.Owner == r.Me.Sid && f.IsFav).Select(f => FolderInfo(f).ToObject<ListFavouriteFoldersResult.Item>()).ToList()
            };
            Tok["/folder/setfavourite"] = r => { Folder f = FolderOf(r, r.G("folderId"), Owner); f.IsFav = r.B("isFav"); S.Touch(f.Owner); return Ok(); };
            Tok["/folder/listsharedfolders"] = r => new ListSharedFoldersResult { Items = Tree<ListSharedFoldersResult.Item>(SharedFolders(r, r["sid"].Trim()), r.B("flat"), i => i.Items, true) };
            #endregion

            #region documents
            Tok["/document/listalldocs"] = r => new ListAllDocumentsResult { Items = Docs<ListAllDocumentsResult.Item>(S.Docs.Where(d => d.Owner == r.Me.Sid && !d.Deleted), r.Me) };
            Tok["/document/listdeleteddocs"] = r => new ListDeletedDocumentsResult { Items = Docs<ListDeletedDocumentsResult.Item>(S.Docs.Where(d => d.Owner == r.Me.Sid && d.Deleted), r.Me) };
            Tok["/document/details"] = r => DocInfo(DocOf(r, Read), r.Me).ToObject<DocumentDetailsResult>();
            Tok["/document/rename"] = r => { Doc d = DocOf(r, Write); d.Name = r.Need("name"); d.Modified = DateTime.UtcNow; S.Touch(d.Owner, d.Acl); return Ok(); };
            Tok["/document/move"] = r =>
            {
                Doc d = DocOf(r, Write);
                Folder target = FolderOf(r, r.G("targetFolderId"), Write);
                if (target.Owner != d.Owner) throw Err(403, ErrorCode.DocumentCantMove, "target folder belongs to another account");
                d.FolderId = target.Id;
                d.Modified = DateTime.UtcNow;
                S.Touch(d.Owner, d.Acl);
                return Ok();
            };
            Tok["/document/updatebulk"] = r =>
            {
                Doc d = DocOf(r, Write);
                if (r["attributes"].Trim().Length > 0) SetValues(d, ParseJson(r["attributes"], "attributes"));
                if (r["name"].Trim().Length > 0) d.Name = r["name"].Trim();
                d.Description = r["description"];
                d.Modified = DateTime.UtcNow;
                S.Touch(d.Owner, d.Acl);
                return Ok();
            };
            Tok["/document/changedoctype"] = r =>
            {
                Doc d = DocOf(r, Write);
                d.DocTypeId = TypeOf(r, r.G("documentTypeId")).Id;
                d.Values.Clear();
                if (r["attributes"].Trim().Length > 0) SetValues(d, ParseJson(r["attributes"], "attributes"));
                d.Modified = DateTime.UtcNow;
                S.Touch(d.Owner, d.Acl);
                return Ok();
            };
            Tok["/document/allowbulk"] = r => { Doc d = DocOf(r, Owner); SetAcl(d.Owner, ParseAcl(r["acl"]), l => d.Acl = l, d.Acl); return Ok(); };
            Tok["/document/removeshare"] = r => { Doc d = DocOf(r, Owner); SetAcl(d.Owner, new List<Ace>(), l => d.Acl = l, d.Acl); return Ok(); };
            Tok["/document/acl"] = r => new DocumentAclResult { Items = AclItems<DocumentAclResult.Item>(DocOf(r, Read).Acl) };
            Tok["/document/publish"] = r =>
            {
                Doc d = DocOf(r, Owner);
                d.IsPublic = r.B("isPublic");
                d.IsProtected = d.IsPublic && r.B("isProtected");
                d.PublicPassword = d.IsProtected ? r["password"] : "";
                S.Touch(d.Owner, d.Acl);
                return new PublishDocumentResult { PublicUrl = d.IsPublic ? "http://" + r.Authority + "/public/document?id=" + d.Id : "" };
            };
            Tok["/document/listshareddocs"] = r =>
            {
                // My documents shared with the given contact (user name or SID; all shares when empty).
                string who = r["username"].Trim();
                Account c = who.Length == 0 ? null : S.FindAccount(who) ?? S.BySid(who);
                Guid folder = r.G("folderId");
                return new ListSharedDocumentsResult
                {
                    Items = Docs<ListSharedDocumentsResult.Item>(S.Docs.Where(d => d.Owner == r.Me.Sid && !d.Deleted && d.Acl.Count > 0
                        && (folder == Guid.Empty || d.FolderId == folder)
                        && (who.Length == 0 || d.Acl.Any(e => e.Sid == who) || (c != null && S.Rights(c, d.Owner, d.Acl) > 0))), r.Me)
                };
            };
            Tok["/document/find"] = r =>
            {
                string[] words = r["keywords"].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Guid folderId = r.G("folderId");
                HashSet<Guid> inFolders = null;
                if (folderId != Guid.Empty)
                {
                    Folder f = FolderOf(r, folderId, Read);
                    inFolders = new HashSet<Guid>(S.Descendants(f).Select(x => x.Id)) { f.Id };
                }
                var res = new DocumentFindResult();
                foreach (Doc d in S.Docs.Where(d => (d.Owner == r.Me.Sid || (r.B("includeShared") && S.Rights(r.Me, d.Owner, d.Acl) > 0))
                    && (!d.Deleted || r.B("includeDeleted")) && (inFolders == null || inFolders.Contains(d.FolderId))))
                {
                    int hits = words.Count(w => (d.Name + " " + d.OriginalName + " " + d.Description).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0);
                    if (words.Length == 0 || hits == 0) continue;
                    JObject info = DocInfo(d, r.Me);
                    var item = info.ToObject<DocumentFindResult.Item>();
                    item.DocumentName = d.Name;
                    item.DocumentTags = d.Description;
                    item.Score = (float)hits / words.Length;
                    res.Items.Add(item);
                }
                res.Items = res.Items.OrderByDescending(x => x.Score).ToList();
                return res;
            };
            Tok["/document/markasdeleted"] = r => { Doc d = DocOf(r, Write); d.Deleted = true; d.Modified = DateTime.UtcNow; S.Touch(d.Owner, d.Acl); return Ok(); };
            Tok["/document/restorefromdeleted"] = r =>
            {
                Doc d = DocOf(r, Write);
                if (!d.Deleted) throw Err(409, ErrorCode.DocumentCantRestore, "document is not deleted");
                if (S.Folder(d.FolderId) == null) d.FolderId = S.BySid(d.Owner).RootFolderId;
                d.Deleted = false;
                d.Modified = DateTime.UtcNow;
                S.Touch(d.Owner, d.Acl);
                return Ok();
            };
            Tok["/document/delete"] = r => { Purge(DocOf(r, Write)); return Ok(); };
            #endregion

            #region contacts, requests, groups
            Tok["/contact/listcontacts"] = r => new ListContactsResult
            {
                Items = r.Me.Contacts.Where(s => r["sid"].Trim().Length == 0 || s == r["sid"].Trim()).Select(S.BySid).Where(a => a != null).Select(a => Contact(a, r.Me)).ToList()
            };
            Tok["/contact/removesid"] = r =>
            {
                Account c = S.BySid(r.Need("sid"));
                if (c == null || !r.Me.Contacts.Contains(c.Sid)) throw Err(404, ErrorCode.UserNotFound);
                r.Me.Contacts.Remove(c.Sid);
                c.Contacts.Remove(r.Me.Sid);
                foreach (Group g in S.Groups.Where(g => (g.Owner == r.Me.Sid && g.Members.Contains(c.Sid)) || (g.Owner == c.Sid && g.Members.Contains(r.Me.Sid))))
                    g.Members.RemoveAll(m => m == c.Sid || m == r.Me.Sid);
                S.Touch(r.Me.Sid);
                S.Touch(c.Sid);
                return Ok();
            };
            Tok["/contact/listdocumentssid"] = r =>
            {
                string sid = r.Need("sid");
                return new ListContactDocumentsResult { Items = Docs<ListContactDocumentsResult.Item>(S.Docs.Where(d => d.Owner == sid && d.Owner != r.Me.Sid && !d.Deleted && S.Rights(r.Me, d.Owner, d.Acl) > 0), r.Me) };
            };
            Tok["/contact/listfolderssid"] = r => new ListFoldersSidResult { Items = Tree<ListFoldersSidResult.Item>(SharedFolders(r, r.Need("sid")), r.B("flat"), i => i.Items, true) };
            Tok["/contact/requestcontact"] = r =>
            {
                Account c = S.FindAccount(r.Need("userName"));
                if (c == null) throw Err(404, ErrorCode.UserNotFound);
                if (c == r.Me) throw Err(409, ErrorCode.InvitationUserCaNotInviteHimSelf);
                if (r.Me.Contacts.Contains(c.Sid) || S.Requests.Any(x => x.From == r.Me.Sid && x.To == c.Sid)) throw Err(409, ErrorCode.General, "already a contact or asked");
                S.Requests.Add(new ContactRequest { From = r.Me.Sid, To = c.Sid, Message = r["message"] });
                S.Touch(c.Sid);
                return Ok();
            };
            Tok["/contact/listrequests"] = r => new ListContactRequestsResult { Items = Requests(S.Requests.Where(x => x.To == r.Me.Sid), x => x.From).Select(As<ListContactRequestsResult.Item>).ToList() };
            Tok["/contact/listpendingrequests"] = r => new ListPendingContactRequestsResult { Items = Requests(S.Requests.Where(x => x.From == r.Me.Sid), x => x.To).Select(As<ListPendingContactRequestsResult.Item>).ToList() };
            Tok["/contact/requestcount"] = r => new ContactRequestCountResult { ContactRequests = S.Requests.Count(x => x.To == r.Me.Sid) };
            Tok["/contact/pendingrequestcount"] = r => new ContactPendingRequestCountResult { PendingContactRequests = S.Requests.Count(x => x.From == r.Me.Sid) };
            Tok["/contact/confirmrequest"] = r =>
            {
                ContactRequest q = RequestOf(r, x => x.To == r.Me.Sid);
                Account c = S.BySid(q.From);
                if (c != null && !r.Me.Contacts.Contains(c.Sid)) { r.Me.Contacts.Add(c.Sid); c.Contacts.Add(r.Me.Sid); }
                S.Touch(q.From);
                return Ok();
            };
            Tok["/contact/rejectrequest"] = r => { S.Touch(RequestOf(r, x => x.To == r.Me.Sid).From); return Ok(); };
            Tok["/contact/removerequest"] = r => { S.Touch(RequestOf(r, x => x.From == r.Me.Sid).To); return Ok(); };

            Tok["/contact/listgroups"] = r => new ListContactGroupsResult
            {
                Items = S.Groups.Where(g => g.Owner == r.Me.Sid && (r["sid"].Trim().Length == 0 || g.Sid == r["sid"].Trim() || g.Members.Contains(r["sid"].Trim())))
                    .Select(g => new ListContactGroupsResult.Item
                    {
                        Created = D(g.Created), Name = g.Name, Id = g.Id, SID = g.Sid, ContactCount = g.Members.Count,
                        SharingDocsWithGroup = S.Docs.Any(d => d.Owner == r.Me.Sid && d.Acl.Any(e => e.Sid == g.Sid)) || S.Folders.Any(f => f.Owner == r.Me.Sid && f.Acl.Any(e => e.Sid == g.Sid))
                    }).ToList()
            };
            Tok["/contact/listgroupmember"] = r => new ListGroupMemberResult
            {
                Items = GroupOf(r).Members.Select(S.BySid).Where(a => a != null).Select(a => new ListGroupMemberResult.Item { UserName = a.Name, SID = a.Sid }).ToList()
            };
            Tok["/contact/creategroup"] = r =>
            {
                NeedFeature(r.Me, WellKnown.ContactGroup);
                string name = r.Need("groupName");
                if (S.Groups.Any(g => g.Owner == r.Me.Sid && Same(g.Name, name))) throw Err(409, ErrorCode.ContactGroupExists);
                var grp = new Group { Owner = r.Me.Sid, Name = name };
                S.Groups.Add(grp);
                S.Touch(r.Me.Sid);
                return new CreateContactGroupResult { Created = D(grp.Created), Name = grp.Name, Id = grp.Id, SID = grp.Sid };
            };
            Tok["/contact/renamegroup"] = r =>
            {
                Group grp = GroupOf(r);
                string name = r.Need("groupName");
                if (S.Groups.Any(g => g.Owner == r.Me.Sid && g != grp && Same(g.Name, name))) throw Err(409, ErrorCode.ContactGroupExists);
                grp.Name = name;
                S.Touch(r.Me.Sid);
                return new CreateContactGroupResult { Created = D(grp.Created), Name = grp.Name, Id = grp.Id, SID = grp.Sid };
            };
            Tok["/contact/deletegroup"] = r =>
            {
                Group grp = GroupOf(r);
                foreach (Doc d in S.Docs.Where(d => d.Acl.Any(e => e.Sid == grp.Sid))) { S.Touch(d.Owner, d.Acl); d.Acl.RemoveAll(e => e.Sid == grp.Sid); }
                foreach (Folder f in S.Folders.Where(f => f.Acl.Any(e => e.Sid == grp.Sid))) { S.Touch(f.Owner, f.Acl); f.Acl.RemoveAll(e => e.Sid == grp.Sid); }
                S.Groups.Remove(grp);
                S.Touch(r.Me.Sid);
                return Ok();
            };
            Tok["/contact/addsidtogroup"] = r =>
            {
                Group grp = GroupOf(r);
                string sid = r.Need("contactSid");
                if (!r.Me.Contacts.Contains(sid)) throw Err(404, ErrorCode.UserNotFound, "not a contact");
                if (!grp.Members.Contains(sid)) grp.Members.Add(sid);
                S.Touch(r.Me.Sid);
                S.Touch(sid);
                return Ok();
            };
            Tok["/contact/removesidfromgroup"] = r =>
            {
                Group grp = GroupOf(r);
                string sid = r.Need("contactSid");
                if (!grp.Members.Remove(sid)) throw Err(404, ErrorCode.UserNotFound, "not a member");
                S.Touch(r.Me.Sid);
                S.Touch(sid);
                return Ok();
            };
            #endregion

            #region document types
            Tok["/doctype/listdocumenttypes"] = r => new ListDocumentTypesResult
            {
                Items = S.DocTypes.Where(t => t.Owner == r.Me.Sid).Select(t => new ListDocumentTypesResult.Item { Id = t.Id, Name = t.Name, Attributes = t.Attributes.Select(As<DocTypeAttribute>).ToList() }).ToList()
            };
            Tok["/doctype/listattributes"] = r => new ListAttributesResult { Items = r.Me.Attributes.Select(As<DocTypeAttribute>).ToList() };
            Tok["/doctype/adddocumenttype"] = r =>
            {
                NeedFeature(r.Me, WellKnown.DocumentTypes);
                string name = r.Need("name");
                if (S.DocTypes.Any(t => t.Owner == r.Me.Sid && Same(t.Name, name))) throw Err(409, ErrorCode.DocumentTypeAlreadyExists);
                var type = new DocType { Owner = r.Me.Sid, Name = name };
                S.DocTypes.Add(type);
                S.Touch(r.Me.Sid);
                return new CreateDocumentTypeResult { Id = type.Id, Name = type.Name };
            };
            Tok["/doctype/changedocumenttypename"] = r =>
            {
                DocType type = TypeOf(r, r.G("documentTypeId"));
                string name = r.Need("name");
                if (S.DocTypes.Any(t => t.Owner == r.Me.Sid && t != type && Same(t.Name, name))) throw Err(409, ErrorCode.DocumentTypeAlreadyExists);
                type.Name = name;
                S.Touch(r.Me.Sid);
                return Ok();
            };
            Tok["/doctype/deletedocumenttype"] = r =>
            {
                DocType type = TypeOf(r, r.G("documentTypeId"));
                if (S.Docs.Any(d => d.DocTypeId == type.Id)) throw Err(409, ErrorCode.DocumentTypeInUse);
                foreach (Folder f in S.Folders.Where(f => f.DefaultDocTypeId == type.Id)) f.DefaultDocTypeId = Guid.Empty;
                S.DocTypes.Remove(type);
                S.Touch(r.Me.Sid);
                return Ok();
            };
            Tok["/doctype/addattribute"] = r =>
            {
                DocType type = TypeOf(r, r.G("documentTypeId"));
                DocTypeAttribute pool = r.Me.Attributes.FirstOrDefault(a => a.Id == r.G("attributeId")) ?? throw Err(404, ErrorCode.AttributeNotFound);
                if (type.Attributes.Any(a => a.Id == pool.Id)) throw Err(409, ErrorCode.AttributeInUse);
                DocTypeAttribute added = As<DocTypeAttribute>(pool);
                if (r["name"].Trim().Length > 0) added.Name = r["name"].Trim();
                type.Attributes.Add(added);
                S.Touch(r.Me.Sid);
                return Ok();
            };
            Tok["/doctype/renameattribute"] = r =>
            {
                DocType type = TypeOf(r, r.G("documentTypeId"));
                DocTypeAttribute a = type.Attributes.FirstOrDefault(x => x.Id == r.G("attributeId")) ?? throw Err(404, ErrorCode.AttributeNotFound);
                a.Name = r.Need("name");
                S.Touch(r.Me.Sid);
                return Ok();
            };
            #endregion
        }

        /// <summary>A relative path ("A\B", "A/B" or "Root/A/B") to one of my folders; empty is the root folder.</summary>
        static Folder Resolve(Req r, string path)
        {
            Folder f = S.Folder(r.Me.RootFolderId);
            string p = path.Replace('\\', '/').Trim('/');
            if (p == f.Name || p.StartsWith(f.Name + "/")) p = p.Substring(f.Name.Length);
            foreach (string part in p.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Guid parent = f.Id;
                f = S.Folders.FirstOrDefault(x => x.ParentId == parent && Same(x.Name, part));
                if (f == null) throw Err(404, ErrorCode.FolderNotFound, "folder not found: " + path);
            }
            return f;
        }

        static IEnumerable<object> Requests(IEnumerable<ContactRequest> list, Func<ContactRequest, string> other) => list.Select(q =>
        {
            Account a = S.BySid(other(q)) ?? new Account { Name = "" };
            return (object)new { q.Id, UserName = a.Name, a.Title, a.FirstName, a.LastName, Created = D(q.Created), Message = q.Message ?? "" };
        });

        static ContactRequest RequestOf(Req r, Func<ContactRequest, bool> mine)
        {
            ContactRequest q = S.Requests.FirstOrDefault(x => x.Id == r.G("requestId") && mine(x)) ?? throw Err(404, ErrorCode.ContactRequestNotFound);
            S.Requests.Remove(q);
            return q;
        }

        /// <summary>Attribute values as JSON: a list of {Id (or AttributeId), Value} or an object {id: value}.</summary>
        static void SetValues(Doc d, JToken json)
        {
            DocType t = S.DocTypes.FirstOrDefault(x => x.Id == d.DocTypeId);
            IEnumerable<KeyValuePair<string, string>> pairs = json is JObject o
                ? o.Properties().Select(p => new KeyValuePair<string, string>(p.Name, (string)p.Value))
                : json.Children<JObject>().Select(x => new KeyValuePair<string, string>(
                    (string)(x.GetValue("AttributeId", StringComparison.OrdinalIgnoreCase) ?? x.GetValue("Id", StringComparison.OrdinalIgnoreCase)),
                    (string)x.GetValue("Value", StringComparison.OrdinalIgnoreCase)));
            var values = new Dictionary<Guid, string>();
            foreach (var kv in pairs)
            {
                if (!Guid.TryParse(kv.Key, out Guid id) || t == null || t.Attributes.All(a => a.Id != id)) throw Err(404, ErrorCode.AttributeNotFound, "attribute not in the document type: " + kv.Key);
                values[id] = kv.Value ?? "";
            }
            foreach (var kv in values) d.Values[kv.Key] = kv.Value;
        }
    }
}
