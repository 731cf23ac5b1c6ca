// Stand-in for the cloud document service, used for local runs and tests only (not the real service).
// Program.cs: command line, HttpListener loop, tokens and the small helpers the v1 and v2 parts share.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using dalbeto.talmevel.Types.WebAPI.ResultTypes;
using Newtonsoft.Json;

namespace TALMEVEL.ServerStub
{
    /// <summary>An answer other than 200: HTTP-like status plus the service's error code.</summary>
    public class ApiError : Exception
    {
        public int Status;
        public ErrorCode Code;
        public ApiError(int status, ErrorCode code, string msg = null) : base(msg ?? code.ToString()) { Status = status; Code = code; }
    }

    public static class Program
    {
        class Session { public string Sid; public DateTime Expires; }

        public static Store S;
        public static int Ttl = 3600;
        static readonly Dictionary<string, Session> Tokens = new Dictionary<string, Session>();
        static readonly object Gate = new object();

        const string UsageText = "usage: TALMEVEL.ServerStub.exe --port N [--data DIR] [--user name:password[:inactive|demoexpired|noterms|incomplete|basic|business]]... [--ttl SECONDS(>300)] [--host HOST]";

        public static int Main(string[] args)
        {
            string host = ConfigurationManager.AppSettings["Host"] ?? "localhost", data = "ServerStubData";
            int port = 0;
            var users = new List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string v = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(v); i++; break;
                        case "--data": data = v; i++; break;
                        case "--user": users.Add(v); i++; break;
                        case "--ttl": Ttl = int.Parse(v); i++; break;
                        case "--host": host = v; i++; break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
                if (port <= 0 || Ttl <= 300 || users.Any(u => u == null || u.Split(':').Length < 2)) throw new ArgumentException();
            }
            catch (Exception)
            {
                Console.Error.WriteLine(UsageText);
                return 2;
            }

            S = Store.Load(Path.GetFullPath(data));
            foreach (string u in users)
            {
                string[] p = u.Split(':');
                S.SetAccount(p[0], p[1], p.Skip(2).SelectMany(x => x.Split(',')));
            }
            foreach (Account a in S.Accounts) S.EnsureAccountData(a);
            S.Save();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + host + ":" + port + "/");
            listener.Start();
            Console.WriteLine("ServerStub listening on http://{0}:{1}/ data={2} accounts={3}", host, port, S.Dir, string.Join(",", S.Accounts.Select(a => a.Name)));
            while (listener.IsListening)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
            return 0;
        }

        static void Serve(HttpListenerContext ctx)
        {
            try
            {
                // Mono's HttpListener closes a kept-alive connection after 15 s idle; a client request
                // that met that moment on the reused connection failed or waited for its timeout.
                ctx.Response.KeepAlive = false;
                byte[] body;
                using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                // A body cut short (the client stopped or went away) is dropped, not stored.
                if (body.LongLength < ctx.Request.ContentLength64) return;
                string path = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
                lock (Gate)
                {
                    if (path == "/rpc") Rpc.Handle(ctx, body);
                    else if (path.StartsWith("/transfer/")) Rpc.Transfer(ctx, path.Substring("/transfer/".Length), body);
                    else if (path == "/public/document") Rpc.PublicDocument(ctx);
                    else if (path == "/document/idlist") Api.IdList(ctx, body);
                    else if (path == "/sync/xml" || path.StartsWith("/sync/files/")) Api.Update(ctx, path);
                    else Api.Handle(ctx, path, body);
                    if (S.Dirty) S.Save();
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { ctx.Response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { ctx.Response.Close(); } catch (Exception) { }
            }
        }

        #region helpers
        public static void Send(HttpListenerContext ctx, object answer, int httpStatus = 200)
        {
            Send(ctx, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer)), "application/json", httpStatus);
        }

        public static void Send(HttpListenerContext ctx, byte[] data, string contentType, int httpStatus = 200)
        {
            ctx.Response.StatusCode = httpStatus;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
        }

        /// <summary>Form or query fields; keys match case-insensitively (the program spells some keys two ways).</summary>
        public static Dictionary<string, string> Form(string text, Dictionary<string, string> into = null)
        {
            into = into ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string kv in (text ?? "").TrimStart('?').Split('&'))
            {
                if (kv.Length == 0) continue;
                int i = kv.IndexOf('=');
                into[Decode(i < 0 ? kv : kv.Substring(0, i))] = i < 0 ? "" : Decode(kv.Substring(i + 1));
            }
            return into;
        }

        static string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

        public static string Date(DateTime t) => t.ToUniversalTime().ToString("o");
        #endregion

        #region accounts and tokens
        /// <summary>Checks the credentials and the account's state; inactive and expired accounts get no token.</summary>
        public static Account Login(string user, string password)
        {
            Account a = string.IsNullOrEmpty(user) ? null : S.FindAccount(user);
            if (a == null || a.Password != password) throw new ApiError(401, ErrorCode.LoginWrongCredentials, "wrong user name or password");
            if (a.Inactive) throw new ApiError(401, ErrorCode.LoginAccountIncative, "account inactive");
            if (a.DemoExpired) throw new ApiError(401, ErrorCode.LoginAccountExpired, "demo version expired");
            return a;
        }

        public static string NewToken(Account a)
        {
            string token = Guid.NewGuid().ToString("N");
            Tokens[token] = new Session { Sid = a.Sid, Expires = DateTime.UtcNow.AddSeconds(Ttl) };
            return token;
        }

        /// <summary>The account of a live token; an unknown or stale token gives 401 TokenInvalid.</summary>
        public static Account ByToken(string token, bool extend = false)
        {
            if (token != null && Tokens.TryGetValue(token, out Session s))
            {
                Account a = S.BySid(s.Sid);
                if (s.Expires > DateTime.UtcNow && a != null)
                {
                    if (extend) s.Expires = DateTime.UtcNow.AddSeconds(Ttl);
                    return a;
                }
                Tokens.Remove(token);
            }
            throw new ApiError(401, ErrorCode.TokenInvalid, "token invalid or expired");
        }

        public static void DropToken(string token) => Tokens.Remove(token);

        /// <summary>An account with incomplete data (completed on the web site) or without accepted terms may only
        /// sign in, read its tenant and read and accept the terms.</summary>
        public static void CheckState(Account a)
        {
            if (!a.DataComplete) throw new ApiError(403, ErrorCode.MustCompleteAccountDataToContinue, "account data incomplete");
            if (!a.TermsAccepted) throw new ApiError(403, ErrorCode.MustAcceptTacToContinue, "terms and conditions not accepted");
        }
        #endregion
    }
}
