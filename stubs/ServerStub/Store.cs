// Stand-in for the cloud document service, used for local runs and tests only (not the real service).
// Store.cs: the data of the stand-in (accounts, folders, documents, shares, contacts, groups, document types)
// kept as one JSON file (store.json) plus the document bytes under blobs/ in the data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using Newtonsoft.Json;

namespace TALMEVEL.ServerStub
{
    public class Account
    {
        public string Name, Password, Sid = Guid.NewGuid().ToString();
        public bool Inactive, DemoExpired, TermsAccepted = true, DataComplete = true, Business;
        public string Plan = "Premium", Language = "de";
        public string Email = "", FirstName = "", LastName = "", CompanyName = "", Address = "", ZipCode = "", City = "",
            Province = "", Country = "", Birthday = "", About = "", Telephone = "", CellPhone = "";
        public int Title;
        public Guid RootFolderId;
        public DateTime Created = DateTime.UtcNow, LastChange = DateTime.UtcNow;
        public List<string> Contacts = new List<string>();
        public List<DocTypeAttribute> Attributes = new List<DocTypeAttribute>();
    }

    public class Ace { public string Sid; public int Allowed, Denied; }

    public class Folder
    {
        public Guid Id = Guid.NewGuid(), ParentId, DefaultDocTypeId;
        public string Owner, Name;
        public bool IsFav;
        public DateTime Created = DateTime.UtcNow, Modified = DateTime.UtcNow;
        public List<Ace> Acl = new List<Ace>();
    }

    public class DocVersion { public int No; public long Size; public string Md5, Comment = ""; public DateTime Created = DateTime.UtcNow; }

    public class Doc
    {
        public Guid Id = Guid.NewGuid(), FolderId, DocTypeId;
        public string Owner, Name, OriginalName, Description = "", PublicPassword = "";
        public bool Deleted, IsPublic, IsProtected;
        public DateTime Created = DateTime.UtcNow, Modified = DateTime.UtcNow, FileChanged = DateTime.UtcNow;
        public List<DocVersion> Versions = new List<DocVersion>();
        public Dictionary<Guid, string> Values = new Dictionary<Guid, string>();
        public List<Ace> Acl = new List<Ace>();
        [JsonIgnore] public DocVersion Last => Versions.LastOrDefault();
    }

    public class Group { public Guid Id = Guid.NewGuid(); public string Owner, Name, Sid = Guid.NewGuid().ToString(); public DateTime Created = DateTime.UtcNow; public List<string> Members = new List<string>(); }

    public class ContactRequest { public Guid Id = Guid.NewGuid(); public string From, To, Message; public DateTime Created = DateTime.UtcNow; }

    public class DocType { public Guid Id = Guid.NewGuid(); public string Owner, Name; public List<DocTypeAttribute> Attributes = new List<DocTypeAttribute>(); }

    public class Plan { public Guid Id = Guid.NewGuid(); public string Name, Description; public List<FeatureInfoResult.FeatureItem> Features = new List<FeatureInfoResult.FeatureItem>(); }

    public class Store
    {
        public List<Account> Accounts = new List<Account>();
        public List<Folder> Folders = new List<Folder>();
        public List<Doc> Docs = new List<Doc>();
        public List<Group> Groups = new List<Group>();
        public List<ContactRequest> Requests = new List<ContactRequest>();
        public List<DocType> DocTypes = new List<DocType>();
        public List<Plan> Plans = new List<Plan>();
        public List<string> SupportedExtensions = new List<string>();
        public List<string> ForbiddenExtensions = new List<string>();
        public ShowTacResult Tac, BusinessTac;

        [JsonIgnore] public string Dir;
        [JsonIgnore] public bool Dirty;

        public static Store Load(string dir)
        {
            Directory.CreateDirectory(Path.Combine(dir, "blobs"));
            string file = Path.Combine(dir, "store.json");
            Store s = File.Exists(file) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(file)) : NewStore();
            s.Dir = dir;
            return s;
        }

        // A new data folder starts with the service's own data: plans, file formats, terms texts.
        static Store NewStore()
        {
            var s = new Store();
            s.Plans.Add(NewPlan("Basic", "Free plan", 1L << 30, 25L << 20));
            s.Plans.Add(NewPlan("Premium", "Plan with versions, groups and document types", 10L << 30, 1L << 30,
                WellKnown.Versioning, WellKnown.ContactGroup, WellKnown.DocumentTypes, WellKnown.SendDocument, WellKnown.OfflineAvailability));
            s.SupportedExtensions.AddRange(new[] { "pdf", "txt", "doc", "docx", "xls", "xlsx", "ppt", "pptx", "odt", "ods", "jpg", "jpeg", "png", "gif", "tif", "tiff", "bmp", "csv", "xml", "zip", "msg", "eml" });
            s.ForbiddenExtensions.AddRange(new[] { "exe", "bat", "cmd", "com", "scr", "pif", "lnk", "tmp" });
            s.Tac = new ShowTacResult { Id = "tac-1", Date = DateTime.UtcNow.Date, TextIsHtml = true, Text = "<html><body><h1>Terms and Conditions</h1><p>Terms of the local test service.</p></body></html>" };
            s.BusinessTac = new ShowTacResult { Id = "btac-1", Date = DateTime.UtcNow.Date, TextIsHtml = true, Text = "<html><body><h1>Business Terms and Conditions</h1><p>Business terms of the local test service.</p></body></html>" };
            return s;
        }

        static Plan NewPlan(string name, string desc, long storage, long uploadLimit, params Guid[] extra)
        {
            var p = new Plan { Name = name, Description = desc };
            p.Features.Add(new FeatureInfoResult.FeatureItem { Id = WellKnown.Storage, Name = "Storage", Description = "Storage in bytes", Quantity = storage });
            p.Features.Add(new FeatureInfoResult.FeatureItem { Id = WellKnown.UploadLimit, Name = "UploadLimit", Description = "Largest file in bytes", Quantity = uploadLimit });
            foreach (Guid g in extra)
                p.Features.Add(new FeatureInfoResult.FeatureItem { Id = g, Name = WellKnown.NameOf(g), Description = WellKnown.NameOf(g), IsUnlimited = true });
            return p;
        }

        public void Save()
        {
            string file = Path.Combine(Dir, "store.json");
            File.WriteAllText(file + ".new", JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(file)) File.Delete(file);
            File.Move(file + ".new", file);
            Dirty = false;
        }

        /// <summary>Creates the account or sets its password and state from the command line.</summary>
        public Account SetAccount(string name, string password, IEnumerable<string> flags)
        {
            Account a = FindAccount(name);
            if (a == null)
            {
                a = new Account { Name = name, FirstName = name };
                Accounts.Add(a);
            }
            a.Password = password;
            var f = new HashSet<string>(flags.Select(x => x.Trim().ToLowerInvariant()));
            a.Inactive = f.Contains("inactive");
            a.DemoExpired = f.Contains("demoexpired");
            a.TermsAccepted = !f.Contains("noterms");
            a.DataComplete = !f.Contains("incomplete");
            a.Business = f.Contains("business");
            a.Plan = f.Contains("basic") ? "Basic" : "Premium";
            EnsureAccountData(a);
            Dirty = true;
            return a;
        }

        /// <summary>Every account owns a root folder and a pool of attributes for its document types.</summary>
        public void EnsureAccountData(Account a)
        {
            if (Folders.All(x => x.Id != a.RootFolderId))
            {
                var root = new Folder { Owner = a.Sid, Name = "Root" };
                Folders.Add(root);
                a.RootFolderId = root.Id;
            }
            if (a.Attributes.Count == 0)
            {
                string[] kinds = { "Text", "Multiline", "Numeric", "Currency", "DateTime" };
                for (int t = 1; t <= kinds.Length; t++)
                    for (int i = 1; i <= 5; i++)
                        a.Attributes.Add(new DocTypeAttribute { Id = Guid.NewGuid(), Name = kinds[t - 1] + " " + i, DataType = t, Length = t == 1 ? 255 : t == 2 ? 4000 : 0, Rows = t == 2 ? 5 : t == 1 ? 1 : 0 });
            }
        }

        public Account FindAccount(string nameOrMail) => Accounts.FirstOrDefault(a => string.Equals(a.Name, nameOrMail, StringComparison.OrdinalIgnoreCase)
            || (!string.IsNullOrEmpty(a.Email) && string.Equals(a.Email, nameOrMail, StringComparison.OrdinalIgnoreCase)));
        public Account BySid(string sid) => Accounts.FirstOrDefault(a => a.Sid == sid);
        public Folder Folder(Guid id) => Folders.FirstOrDefault(f => f.Id == id);
        public Doc Doc(Guid id) => Docs.FirstOrDefault(d => d.Id == id);
        public Plan PlanOf(Account a) => Plans.FirstOrDefault(p => p.Name == a.Plan) ?? Plans.First();
        public FeatureInfoResult.FeatureItem Feature(Account a, Guid id) => PlanOf(a).Features.FirstOrDefault(x => x.Id == id);

        public string BlobPath(Doc d, int version) => Path.Combine(Dir, "blobs", d.Id.ToString("N") + "." + version + ".bin");

        public long UsedBytes(Account a) => Docs.Where(d => d.Owner == a.Sid).Sum(d => d.Versions.Sum(v => v.Size));

        /// <summary>Rights level of an account on an item: int.MaxValue for the owner (above any ACL value), else the highest
        /// Allowed of the ACL entries for the account itself or a group it is a member of (1 read, 2 and more read and write).</summary>
        public int Rights(Account me, string owner, List<Ace> acl)
        {
            if (owner == me.Sid) return int.MaxValue;
            var sids = new HashSet<string>(Groups.Where(g => g.Members.Contains(me.Sid)).Select(g => g.Sid)) { me.Sid };
            return acl.Where(e => sids.Contains(e.Sid)).Select(e => e.Allowed).DefaultIfEmpty(0).Max();
        }

        /// <summary>Accounts reached by an ACL: the users and the members of the groups named in it.</summary>
        public IEnumerable<Account> Reached(List<Ace> acl)
        {
            foreach (Ace e in acl)
            {
                Account a = BySid(e.Sid);
                if (a != null) yield return a;
                Group g = Groups.FirstOrDefault(x => x.Sid == e.Sid);
                if (g != null) foreach (string m in g.Members) { Account ma = BySid(m); if (ma != null) yield return ma; }
            }
        }

        /// <summary>Records a change: sets the last-change time of the owner and of everyone the item is shared with.</summary>
        public void Touch(string owner, List<Ace> acl = null)
        {
            DateTime now = DateTime.UtcNow;
            Account o = BySid(owner);
            if (o != null) o.LastChange = now;
            if (acl != null) foreach (Account a in Reached(acl)) a.LastChange = now;
            Dirty = true;
        }

        public string PathOf(Folder f)
        {
            var names = new List<string>();
            for (int i = 0; f != null && i < 256; i++, f = f.ParentId == Guid.Empty ? null : Folder(f.ParentId))
                names.Insert(0, f.Name);
            // "Root/A/B"; the root folder itself is "Root/", which the program's types turn into an empty relative path.
            return names.Count == 1 ? names[0] + "/" : string.Join("/", names);
        }

        public IEnumerable<Folder> Descendants(Folder f)
        {
            foreach (Folder c in Folders.Where(x => x.ParentId == f.Id).ToList())
            {
                yield return c;
                foreach (Folder d in Descendants(c)) yield return d;
            }
        }
    }

    /// <summary>Feature ids the program reads (same values as 042 WellKnownFeatureId).</summary>
    public static class WellKnown
    {
        public static readonly Guid Storage = new Guid("7B21B97C-304B-42A0-B3D4-3F90AFDF716F");
        public static readonly Guid ContactGroup = new Guid("A3B54AE4-6E04-48B2-98E3-D13F9F438605");
        public static readonly Guid SendDocument = new Guid("A1D492DC-52BB-4832-B9AD-0A9E965C4383");
        public static readonly Guid DocumentTypes = new Guid("F044324D-304C-4F26-87B7-9AE3CD7EA5C8");
        public static readonly Guid OfflineAvailability = new Guid("48146127-533e-4925-98b9-8b5654b12952");
        public static readonly Guid Versioning = new Guid("7e5a2161-d3a5-437e-9c8e-0756782e9b07");
        public static readonly Guid UploadLimit = new Guid("B32DB7B7-8652-4560-A0E8-FDBD3C40A480");

        public static string NameOf(Guid g) => g == Versioning ? "Versioning" : g == ContactGroup ? "ContactGroup" : g == DocumentTypes ? "DocumentTypes"
            : g == SendDocument ? "SendDocument" : g == OfflineAvailability ? "OfflineAvailability" : g.ToString();
    }
}
