// The example's ASP.NET host: an HttpListener on 127.0.0.1 inside an ASP.NET application domain
// (System.Web.Hosting), handing each request to HttpRuntime. Debian's xsp4 does not start with
// this Mono, so the example hosts its ASMX service itself.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace LoggingSoapExample
{
    /// <summary>
    /// CreateApplicationHost creates this object in a new ASP.NET application domain and returns a
    /// proxy to it. Deriving from MarshalByRefObject lets calls such as Listen and Stop cross into
    /// that domain.
    /// </summary>
    public class AspNetHost : MarshalByRefObject
    {
        private HttpListener m_listener;

        public static AspNetHost Start(string site, int port)
        {
            // The site directory is mapped to the virtual path "/".
            var host = (AspNetHost)ApplicationHost.CreateApplicationHost(typeof(AspNetHost), "/", site);
            // Called through the proxy, Listen runs inside the ASP.NET domain, so the listener and
            // the requests live there.
            host.Listen(port);
            return host;
        }

        public override object InitializeLifetimeService()
        {
            // A null lifetime service means the remoting lease never expires, so the proxy stays
            // usable for as long as the domain lives.
            return null;
        }

        public void Listen(int port)
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            new Thread(() =>
            {
                // GetContext blocks until a request arrives. After Stop, it throws
                // HttpListenerException and the thread ends.
                while (m_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = m_listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    // Each request runs on a pool thread, so a slow request does not hold up the
                    // next accept.
                    ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(new WorkerRequest(context)));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        private class WorkerRequest : SimpleWorkerRequest
        {
            private readonly HttpListenerContext m_context;

            /// <summary>
            /// The page path loses its leading slash and the query loses its '?'. For example,
            /// "/Service.asmx?WSDL" gives "Service.asmx" and "WSDL".
            /// </summary>
            public WorkerRequest(HttpListenerContext context)
                : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), new StringWriter())
            {
                m_context = context;
            }

            public override string GetHttpVerbName() { return m_context.Request.HttpMethod; }
            public override string GetRawUrl() { return m_context.Request.RawUrl; }
            public override string GetLocalAddress() { return m_context.Request.LocalEndPoint.Address.ToString(); }
            public override int GetLocalPort() { return m_context.Request.LocalEndPoint.Port; }
            public override string GetRemoteAddress() { return m_context.Request.RemoteEndPoint.Address.ToString(); }
            public override int GetRemotePort() { return m_context.Request.RemoteEndPoint.Port; }

            public override string GetKnownRequestHeader(int index)
            {
                // The known header's index is turned into its name, which is then looked up in the
                // request headers.
                return m_context.Request.Headers[GetKnownRequestHeaderName(index)];
            }

            public override string GetUnknownRequestHeader(string name)
            {
                return m_context.Request.Headers[name];
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                var headers = m_context.Request.Headers;
                var result = new string[headers.Count][];
                // Every request header is returned as a name and value pair.
                for (int i = 0; i < headers.Count; i++) { result[i] = new[] { headers.GetKey(i), headers.Get(i) }; }
                return result;
            }

            /// <summary>
            /// No body is preloaded, so the runtime reads all of it through ReadEntityBody.
            /// </summary>
            public override byte[] GetPreloadedEntityBody() { return null; }
            public override bool IsEntireEntityBodyIsPreloaded() { return false; }

            public override int ReadEntityBody(byte[] buffer, int size)
            {
                // Reads at most size bytes into the start of the buffer; it returns 0 at the end
                // of the body.
                return m_context.Request.InputStream.Read(buffer, 0, size);
            }

            public override void SendStatus(int statusCode, string statusDescription)
            {
                m_context.Response.StatusCode = statusCode;
                m_context.Response.StatusDescription = statusDescription;
            }

            public override void SendKnownResponseHeader(int index, string value)
            {
                SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                // HttpListenerResponse handles these three headers through its own properties, so
                // they are routed there. Any Transfer-Encoding value turns on chunked sending, and
                // all other headers go into the Headers collection.
                if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase)) { m_context.Response.ContentLength64 = long.Parse(value); }
                else if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase)) { m_context.Response.ContentType = value; }
                else if (string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) { m_context.Response.SendChunked = true; }
                else { m_context.Response.Headers[name] = value; }
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                // Response data is written straight to the listener's output stream as the runtime
                // produces it.
                m_context.Response.OutputStream.Write(data, 0, length);
            }

            public override void FlushResponse(bool finalFlush)
            {
                m_context.Response.OutputStream.Flush();
            }

            public override void EndOfRequest()
            {
                // Closing the response completes it and sends it to the client.
                m_context.Response.Close();
            }
        }
    }
}
