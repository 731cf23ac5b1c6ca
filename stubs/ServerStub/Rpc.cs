// Stand-in for the cloud document service, used for local runs and tests only (not the real service).
// Rpc.cs: the v2 JSON-RPC envelope at /rpc (auth.request_token, document.request_url) and the upload and
// download addresses it hands out (/transfer/<ticket>: raw POST of the bytes, or GET), plus public documents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using Newtonsoft.Json.Linq;

namespace TALMEVEL.ServerStub
{
    public static class Rpc
    {
        class Ticket { public string Action, Sid, FileName; public Guid FolderId, DocId, DocTypeId; public int Version; }

        static Store S => Program.S;
        static readonly Dictionary<string, Ticket> Tickets = new Dictionary<string, Ticket>();

        public static void Handle(HttpListenerContext ctx, byte[] body)
        {
            JObject request;
            try { request = JObject.Parse(Encoding.UTF8.GetString(body)); }
            catch (Exception) { request = new JObject { ["request"] = new JArray(new JObject { ["method"] = "" }) }; }
            string token = (string)request["header"]?["token"];
            var answers = new JArray();
            foreach (JObject call in (request["request"] as JArray ?? new JArray()).OfType<JObject>())
            {
                JObject answer = new JObject { ["sequence"] = call["sequence"], ["id"] = call["id"] };
                try
                {
                    answer["result"] = Call((string)call["method"] ?? "", call["params"] as JObject ?? new JObject(), token, ctx.Request.Url.Authority);
                    answer["status"] = 200;
                    answer["error"] = 0;
                }
                catch (ApiError e)
                {
                    answer["status"] = e.Status;
                    answer["error"] = (int)e.Code;
                    answer["message"] = e.Message;
                }
                answers.Add(answer);
            }
            Program.Send(ctx, new JObject { ["response"] = answers });
        }

        static JToken Call(string method, JObject p, string token, string authority)
        {
            if (method == "auth.request_token")
            {
                Account a = Program.Login((string)p["username"], (string)p["password"]);
                return new JObject { ["token"] = Program.NewToken(a), ["ttl"] = Program.Ttl, ["sid"] = a.Sid, ["username"] = a.Name };
            }
            if (method != "document.request_url") throw new ApiError(404, ErrorCode.General, "unknown method " + method);

            Account me = Program.ByToken(token);
            Program.CheckState(me);
            var t = new Ticket { Action = (string)p["action"] ?? "", Sid = me.Sid, FileName = (string)p["file_name"] ?? "", Version = (int?)p["version"] ?? -1 };
            Guid.TryParse((string)p["folder_id"] ?? "", out t.FolderId);
            Guid.TryParse((string)p["document_id"] ?? "", out t.DocId);
            Guid.TryParse((string)p["document_type"] ?? "", out t.DocTypeId);
            switch (t.Action)
            {
                case "upload":
                    {
                        Folder f = S.Folder(t.FolderId == Guid.Empty ? me.RootFolderId : t.FolderId);
                        int rights = f == null ? 0 : S.Rights(me, f.Owner, f.Acl);
                        if (rights == 0) throw new ApiError(404, ErrorCode.FolderNotFound, "folder not found");
                        if (rights < 2) throw new ApiError(401, ErrorCode.General, "no upload rights");
                        if (t.FileName.Trim().Length == 0) throw new ApiError(400, ErrorCode.ParameterIsEmpty, "file_name is empty");
                        CheckExtension(t.FileName);
                        if (t.DocTypeId != Guid.Empty && S.DocTypes.All(x => x.Id != t.DocTypeId || x.Owner != f.Owner)) throw new ApiError(404, ErrorCode.DocumentTypeNotFound);
                        t.FolderId = f.Id;
                        break;
                    }
                case "version":
                    {
                        Doc d = DocFor(me, t.DocId, 2);
                        if (S.Feature(S.BySid(d.Owner), WellKnown.Versioning) == null) throw new ApiError(403, ErrorCode.FeatureNotAvailable, "versioning is not part of the plan");
                        if (t.FileName.Length > 0) CheckExtension(t.FileName);
                        break;
                    }
                case "download":
                    {
                        Doc d = DocFor(me, t.DocId, 1);
                        if (t.Version > 0 && d.Versions.All(v => v.No != t.Version)) throw new ApiError(404, ErrorCode.DocumentNotFound, "no such version");
                        break;
                    }
                default:
                    throw new ApiError(400, ErrorCode.ParameterIsMalformed, "unknown action " + t.Action);
            }
            string id = Guid.NewGuid().ToString("N");
            Tickets[id] = t;
            return "http://" + authority + "/transfer/" + id;
        }

        static Doc DocFor(Account me, Guid id, int need)
        {
            Doc d = S.Doc(id);
            int rights = d == null || d.Deleted ? 0 : S.Rights(me, d.Owner, d.Acl);
            if (rights == 0) throw new ApiError(404, ErrorCode.DocumentNotFound, "document not found");
            if (rights < need) throw new ApiError(401, ErrorCode.General, "no write rights");
            return d;
        }

        static void CheckExtension(string fileName)
        {
            string ext = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
            if (S.ForbiddenExtensions.Contains(ext)) throw new ApiError(415, ErrorCode.UploadUnsupportedFile, "file type not allowed: " + ext);
        }

        /// <summary>The address handed out by document.request_url; each one serves a single transfer.</summary>
        public static void Transfer(HttpListenerContext ctx, string id, byte[] body)
        {
            if (!Tickets.TryGetValue(id, out Ticket t) || S.BySid(t.Sid) == null)
            {
                Program.Send(ctx, new JObject { ["status"] = 404, ["error"] = (int)ErrorCode.General, ["result"] = null }, 404);
                return;
            }
            Tickets.Remove(id);
            if (t.Action == "download")
            {
                Doc d = S.Doc(t.DocId);
                DocVersion v = d?.Versions.FirstOrDefault(x => x.No == (t.Version > 0 ? t.Version : d.Last.No));
                if (v == null) { ctx.Response.StatusCode = 404; return; }
                ctx.Response.Headers["X-Content-Hash"] = "md5:" + v.Md5;
                Program.Send(ctx, File.ReadAllBytes(S.BlobPath(d, v.No)), "application/octet-stream");
                return;
            }
            JObject answer;
            try
            {
                Doc d = t.Action == "upload" ? null : S.Doc(t.DocId);
                Account owner = S.BySid(d?.Owner ?? S.Folder(t.FolderId)?.Owner);
                if (owner == null || (d != null && d.Deleted)) throw new ApiError(404, d == null ? ErrorCode.FolderNotFound : ErrorCode.DocumentNotFound);
                if (body.Length > (S.Feature(owner, WellKnown.UploadLimit)?.Quantity ?? double.MaxValue)) throw new ApiError(413, ErrorCode.UploadFileTooLarge);
                if (S.UsedBytes(owner) + body.Length > (S.Feature(owner, WellKnown.Storage)?.Quantity ?? 0)) throw new ApiError(403, ErrorCode.DiscQuotaExceeded);
                if (d == null)
                {
                    Folder f = S.Folder(t.FolderId);
                    d = new Doc { Owner = f.Owner, FolderId = f.Id, Name = t.FileName, OriginalName = t.FileName, DocTypeId = t.DocTypeId != Guid.Empty ? t.DocTypeId : f.DefaultDocTypeId };
                    d.Acl.AddRange(f.Acl.Select(e => new Ace { Sid = e.Sid, Allowed = e.Allowed, Denied = e.Denied }));
                    S.Docs.Add(d);
                }
                var v = new DocVersion { No = (d.Last?.No ?? 0) + 1, Size = body.Length, Md5 = Md5(body) };
                File.WriteAllBytes(S.BlobPath(d, v.No), body);
                d.Versions.Add(v);
                d.Modified = d.FileChanged = v.Created;
                S.Touch(d.Owner, d.Acl);
                ctx.Response.Headers["X-Content-Hash"] = "md5:" + v.Md5;
                answer = new JObject { ["status"] = 200, ["result"] = new JObject { ["DocumentId"] = d.Id.ToString() } };
            }
            catch (ApiError e)
            {
                answer = new JObject { ["status"] = e.Status, ["error"] = (int)e.Code, ["message"] = e.Message, ["result"] = null };
            }
            Program.Send(ctx, answer);
        }

        /// <summary>GET /public/document?id=..[&amp;password=..]: a document published with /document/publish.</summary>
        public static void PublicDocument(HttpListenerContext ctx)
        {
            Dictionary<string, string> q = Program.Form(ctx.Request.Url.Query);
            Doc d = Guid.TryParse(q.TryGetValue("id", out string id) ? id : "", out Guid g) ? S.Doc(g) : null;
            if (d == null || d.Deleted || !d.IsPublic || (d.IsProtected && (!q.TryGetValue("password", out string pw) || pw != d.PublicPassword)))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            ctx.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + d.Name + "\"");
            Program.Send(ctx, File.ReadAllBytes(S.BlobPath(d, d.Last.No)), Mime(d.Name));
        }

        static string Md5(byte[] data)
        {
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        public static string Mime(string name)
        {
            switch (Path.GetExtension(name ?? "").ToLowerInvariant())
            {
                case ".pdf": return "application/pdf";
                case ".txt": return "text/plain";
                case ".png": return "image/png";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".gif": return "image/gif";
                case ".tif": case ".tiff": return "image/tiff";
                case ".xml": return "application/xml";
                case ".zip": return "application/zip";
                case ".doc": return "application/msword";
                case ".docx": return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                case ".xls": return "application/vnd.ms-excel";
                case ".xlsx": return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                default: return "application/octet-stream";
            }
        }
    }
}
