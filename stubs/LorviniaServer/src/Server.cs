// Stands in for the Lorvinia server: HttpListener on 127.0.0.1, a dispatch table keyed on verb and path template, XML bodies as the client's XmlSerializer reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Serialization;
using Garnero.Services.ContextStore;

namespace LorviniaStandIn
{
    public class HttpError : Exception
    {
        public int Status, Code;
        public HttpError(int status, string message, int code = 0) : base(message) { Status = status; Code = code; }
    }

    public class Req
    {
        public HttpListenerContext Ctx;
        public string Verb;
        public Dictionary<string, string> P = new Dictionary<string, string>();
        public Dictionary<string, string> Q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body;
        public UserRec User;
        public string Token;
        public string this[string name] { get { string v; return P.TryGetValue(name, out v) ? v : Q.TryGetValue(name, out v) ? v : null; } }
        public string Header(string n) { return Ctx.Request.Headers[n]; }
        public string Text { get { return Encoding.UTF8.GetString(Body); } }
        public T Read<T>()
        {
            if (Body.Length == 0) throw new HttpError(400, "Missing body", 1000);
            using (var s = new MemoryStream(Body)) return (T)new XmlSerializer(typeof(T)).Deserialize(s);
        }
    }

    public class Resp
    {
        public int Status = 200;
        public string ContentType;
        public byte[] Body;
        public Dictionary<string, string> Headers = new Dictionary<string, string>();
        public static Resp Xml(object o, Type declared = null)
        {
            var ms = new MemoryStream();
            using (var w = new StreamWriter(ms, new UTF8Encoding(false)))
                new XmlSerializer(declared ?? o.GetType()).Serialize(w, o);
            return new Resp { ContentType = "application/xml", Body = ms.ToArray() };
        }
        public static Resp Text(string s) { return new Resp { ContentType = "text/plain", Body = Encoding.UTF8.GetBytes(s ?? "") }; }
        public static Resp Ok() { return new Resp(); }
        public static Resp Bytes(byte[] b, string type) { return new Resp { ContentType = type ?? "application/octet-stream", Body = b }; }
    }

    /// <summary>The server replacement: Start(port, dataFile) serves until Stop().</summary>
    public partial class LorviniaStandInServer
    {
        class Route { public string Verb; public Regex Rx; public string[] Names; public Func<Req, Resp> Run; public bool Open; }
        readonly List<Route> _routes = new List<Route>();
        readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();
        /// <summary>Taken by each request while it runs; a test that reads or changes S while the add-in runs takes it too.</summary>
        public readonly object RequestLock = new object();
        HttpListener _listener;
        Thread _loop;
        public Store S;
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        public LorviniaStandInServer() { Register(); }

        public void Start(int port, string dataFile)
        {
            var seed = Path.Combine(Path.GetDirectoryName(typeof(LorviniaStandInServer).Assembly.Location), "data.xml");
            S = new Store(Path.GetFullPath(dataFile), seed);
            S.Save();
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            _loop = new Thread(() =>
            {
                while (_listener != null && _listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = _listener.GetContext(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(c));
                }
            }) { IsBackground = true, Name = "LorviniaStandIn" };
            _loop.Start();
        }

        public void Stop()
        {
            var l = _listener; _listener = null;
            if (l != null) { try { l.Stop(); l.Close(); } catch { } }
        }

        /// <summary>A free loopback port, for tests that start the server in-process.</summary>
        public static int FreePort()
        {
            var t = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            t.Start(); var p = ((IPEndPoint)t.LocalEndpoint).Port; t.Stop(); return p;
        }

        void On(string verb, string template, Func<Req, Resp> run, bool open = false)
        {
            var names = new List<string>();
            var rx = Regex.Replace(Regex.Escape(template.Trim('/')).Replace("\\{", "{"), @"\{(\w+)}", m => { names.Add(m.Groups[1].Value); return "([^/]+)"; });
            _routes.Add(new Route { Verb = verb, Rx = new Regex("^" + rx + "/?$", RegexOptions.IgnoreCase), Names = names.ToArray(), Run = run, Open = open });
        }
        // main/ and permissions/ routes carry the fixed user segment.
        void Rest(string verb, string tail, Func<Req, Resp> run) { On(verb, "LORVINIARest/main/user/{uid}/" + tail, run); }
        void Perm(string verb, string tail, Func<Req, Resp> run) { On(verb, "LORVINIARest/permissions/user/{uid}/" + tail, run); }

        void Handle(HttpListenerContext c)
        {
            Resp r;
            try { r = Dispatch(c); }
            catch (HttpError e) { r = Error(e); }
            catch (Exception e) { r = Error(new HttpError(e is InvalidOperationException ? 400 : 500, e.Message, 1000)); Console.Error.WriteLine(e); }
            try
            {
                var o = c.Response;
                o.StatusCode = r.Status;
                foreach (var h in r.Headers) o.Headers[h.Key] = h.Value;
                if (r.ContentType != null) o.ContentType = r.ContentType;
                var b = r.Body ?? new byte[0];
                o.ContentLength64 = b.Length;
                if (b.Length > 0) o.OutputStream.Write(b, 0, b.Length);
                o.Close();
            }
            catch (Exception) { }
        }

        static Resp Error(HttpError e)
        {
            if (e.Status == 400 && e.Code != 0)
            {
                var r = Resp.Xml(new ErrorList { new Error { ErrorCode = e.Code, errorCodeSpecified = true, ErrorMessage = e.Message } });
                r.Status = 400; return r;
            }
            var t = Resp.Text(e.Message); t.Status = e.Status; return t;
        }

        Resp Dispatch(HttpListenerContext c)
        {
            var rq = c.Request;
            var raw = rq.RawUrl;
            var qi = raw.IndexOf('?');
            var path = Uri.UnescapeDataString((qi < 0 ? raw : raw.Substring(0, qi)).Trim('/'));
            var req = new Req { Ctx = c, Verb = rq.HttpMethod.ToUpperInvariant() };
            if (qi >= 0)
                foreach (var kv in raw.Substring(qi + 1).Split('&').Where(x => x.Length > 0))
                {
                    var eq = kv.IndexOf('=');
                    req.Q[Uri.UnescapeDataString(eq < 0 ? kv : kv.Substring(0, eq))] = eq < 0 ? "" : Uri.UnescapeDataString(kv.Substring(eq + 1));
                }
            using (var ms = new MemoryStream()) { rq.InputStream.CopyTo(ms); req.Body = ms.ToArray(); }
            bool pathFound = false;
            foreach (var route in _routes)
            {
                var m = route.Rx.Match(path);
                if (!m.Success) continue;
                pathFound = true;
                if (route.Verb != req.Verb) continue;
                for (int i = 0; i < route.Names.Length; i++) req.P[route.Names[i]] = m.Groups[i + 1].Value;
                lock (RequestLock)
                {
                    if (!route.Open) Authenticate(req);
                    return route.Run(req);
                }
            }
            throw new HttpError(pathFound ? 405 : 404, pathFound ? "Method Not Allowed" : "Resource Not Found");
        }

        void Authenticate(Req req)
        {
            var tok = req.Header("LORVINIASessionToken");
            string uid;
            if (tok == null || !_tokens.TryGetValue(tok, out uid) || (req.User = S.UserById(uid)) == null)
                throw new HttpError(401, "LORVINIA Session is not active");
            req.Token = tok;
        }

        string NewToken(UserRec u)
        {
            var t = "tok-" + Guid.NewGuid().ToString("N");
            _tokens[t] = u.User.Id;
            return t;
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2) { Console.Error.WriteLine("usage: LorviniaServer.exe PORT DATAFILE"); Environment.Exit(2); }
            var s = new LorviniaStandInServer();
            s.Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("Lorvinia stand-in listening on " + s.Url + "/ with " + Path.GetFullPath(args[1]));
            new ManualResetEvent(false).WaitOne();
        }
    }
}
