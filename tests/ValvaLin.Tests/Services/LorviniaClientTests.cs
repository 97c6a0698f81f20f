/*
 * Tests the Lorvinia REST client against an HttpListener on a loopback port. A background thread
 * serves requests one at a time. It logs each as method, raw URL, session token header and user
 * header, then hands it to the handler delegate the current test has set, which writes the status
 * and headers and returns the body. LogOn logs in as alice, so each handler must answer the
 * session endpoint and the logonid lookup before the call under test. Dispose closes the listener,
 * which ends the serve loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using Xunit;

namespace ValvaLin.Tests.Services
{
    // Drives Garnero.Services' LorviniaServer/LorviniaSession/MainService against a loopback HttpListener.
    public class LorviniaClientTests : IDisposable
    {
        /// <summary>
        /// Handlers and log checks compare exact request paths against this prefix.
        /// </summary>
        const string Main = "/LORVINIARest/main/user/KNOW-US-00000000000000000000000000000000/";
        readonly HttpListener listener = new HttpListener();
        readonly List<string> log = new List<string>();
        readonly string url;
        Func<HttpListenerRequest, string, HttpListenerResponse, string> handler;

        public LorviniaClientTests()
        {
            // Binding to port 0 makes the OS pick a free port. Its number is read and the probe
            // released, so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port;
            // HttpListener prefixes must end with a slash.
            listener.Prefixes.Add(url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose has closed the listener, and returning here ends
                // the thread.
                try { ctx = listener.GetContext(); } catch { return; }
                var rq = ctx.Request;
                // The body is read in full before the handler runs, so handlers receive it as a
                // string. PUT tests use it to check what was serialized.
                string body = new StreamReader(rq.InputStream).ReadToEnd();
                lock (log) log.Add(rq.HttpMethod + " " + rq.RawUrl + " token=" + rq.Headers["LORVINIASessionToken"] + " user=" + rq.Headers["LORVINIAUserId"]);
                string reply = handler(rq, body, ctx.Response);
                // A null reply is sent as an empty body.
                var bytes = Encoding.UTF8.GetBytes(reply ?? "");
                // The length is set before writing, so the body goes out in one response with that
                // length.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Marks the response as XML and prefixes the XML declaration to the given fragment.
        /// </summary>
        static string Xml(HttpListenerResponse rs, string xml)
        {
            rs.ContentType = "application/xml";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml;
        }

        ILorviniaSession LogOn()
        {
            var session = new LorviniaServer(url).CreateSession();
            session.Login("alice", "pw");
            return session;
        }

        [Fact]
        public void LogOnThenGetListAndPutXml()
        {
            string putBody = null;
            handler = (rq, body, rs) =>
            {
                string p = rq.Url.AbsolutePath;
                if (p == "/LORVINIASession/session/token/basic")
                {
                    // The client must send "Basic " plus base64 of "alice:pw" in the
                    // LORVINIAAuthorization header; any other value gets 401.
                    if (rq.Headers["LORVINIAAuthorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("alice:pw"))) { rs.StatusCode = 401; return ""; }
                    // The token goes back in a response header, which the first assertion expects
                    // to see as SessionToken.
                    rs.AddHeader("LORVINIASessionToken", "tok-1");
                    return "";
                }
                if (p == Main + "users/logonid/alice") return Xml(rs, "<User><id>U1</id></User>");
                if (p == Main + "contexts/favourites")
                    return Xml(rs, "<contexts><Context><id>c1</id><code>ACM</code></Context><Context><id>c2</id><code>WID</code></Context></contexts>");
                // Only a PUT on this path captures the body; any other method falls through to
                // 404.
                if (p == Main + "containers/C1/artifacts" && rq.HttpMethod == "PUT") { putBody = body; return Xml(rs, "<Container><id>C1</id></Container>"); }
                rs.StatusCode = 404;
                return "";
            };
            var session = LogOn();
            Assert.Equal("tok-1", session.SessionToken);
            Assert.Equal("U1", session.LoggedOnUser.Id);

            var favourites = session.MainService.GetFavouriteContexts();
            Assert.Equal(new[] { "ACM", "WID" }, new[] { favourites[0].Code, favourites[1].Code });
            // The log entry proves later calls carry the token and the user id from the logon
            // lookup as headers.
            Assert.Contains("GET " + Main + "contexts/favourites token=tok-1 user=U1", log);

            var container = session.MainService.AddArtifactsToContainer("C1", new ArtifactList { new Artifact { Id = "a1" } });
            Assert.Equal("C1", container.Id);
            Assert.Contains("<artifacts", putBody);
            // Line breaks and spaces are removed, so the serializer's indenting does not affect
            // the match.
            Assert.Contains("<Artifact><id>a1</id>", putBody.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
        }

        [Fact]
        public void ErrorsAreMapped()
        {
            // The handler closure reads status on each request, so changing it between calls
            // changes the next reply.
            int status = 401;
            handler = (rq, body, rs) =>
            {
                // Session and logon paths always succeed here, so only main-service calls see the
                // error status.
                if (rq.Url.AbsolutePath.StartsWith("/LORVINIASession/")) { rs.AddHeader("LORVINIASessionToken", "tok-2"); return ""; }
                if (rq.Url.AbsolutePath.EndsWith("/logonid/alice")) return Xml(rs, "<User><id>U2</id></User>");
                rs.StatusCode = status;
                if (status == 400 && rq.Url.AbsolutePath.EndsWith("favourites"))
                    return Xml(rs, "<errors><Error><errorCode>4004</errorCode><errorMessage>locked</errorMessage></Error></errors>");
                rs.ContentType = "text/plain";
                return "bad thing";
            };
            var session = LogOn();
            Func<RestException> call = () => Assert.Throws<RestException>(() => session.MainService.GetFavouriteContexts());

            // A 401 from a main-service call maps to AuthorizationError.
            Assert.Equal(RestErrorType.AuthorizationError, call().RestError);
            status = 404;
            // A 404 carries a fixed message rather than the "bad thing" body.
            Assert.Equal("Resource Not Found", call().Message);
            status = 400;
            // At 400 the favourites path returns an XML error list, whose first entry supplies
            // both the message and the code.
            var ex = call();
            Assert.Equal("locked", ex.Message);
            Assert.Equal(4004, ex.ErrorList[0].ErrorCode);
            // The file-types path does not end in "favourites", so at 400 it gets the plain-text
            // body, which becomes the message.
            ex = Assert.Throws<RestException>(() => session.MainService.GetFileTypes());
            Assert.Equal("bad thing", ex.Message);
            status = 500;
            // A 500 keeps its HTTP status on the exception.
            Assert.Equal(HttpStatusCode.InternalServerError, Assert.Throws<RestException>(() => session.MainService.GetFileTypes()).HttpStatusCode);

            // A 401 from the session endpoint during Login maps to UnrecognisedUsernameOrPassword,
            // unlike the 401 above on a main-service call.
            handler = (rq, body, rs) => { rs.StatusCode = 401; return ""; };
            var denied = Assert.Throws<RestException>(() => new LorviniaServer(url).CreateSession().Login("alice", "wrong"));
            Assert.Equal(RestErrorType.UnrecognisedUsernameOrPassword, denied.RestError);
        }

        public void Dispose() { listener.Close(); }
    }
}
