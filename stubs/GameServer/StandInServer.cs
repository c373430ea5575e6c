// Stand-in for the game's server: a plain HTTP server on 127.0.0.1 (HttpListener, no ASP.NET).
// It serves static files (the asset server of YooAsset's host mode) and logs every request
// (method, path, body, query) to stdout and to Requests.
// Game replies, from the replies folder given at start:
//   HTTP  <replies>/http/<path>.json answers that path (any method; the query string is logged but
//         not part of the file name), e.g. POST /user/login -> replies/http/user/login.json;
//         no reply file and no static file -> 404 (logged).
//   WS    a websocket on the same port (any path). A message is {"msgId":"<id>","data":<json>}; it
//         is logged as ("WS", id, data) and answered by {"msgId":"<id>","data":<file>} from
//         <replies>/ws/<id>.json; no file -> no answer (logged).
//   Push(id, json) sends a message to every client; DropSockets() cuts them off (not a clean close).
// In-process: using var s = new GameServer.StandInServer(replies, statics, port); s.Start();
//             s.BaseUrl ("http://127.0.0.1:<port>/"), s.Requests; port 0 picks a free port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
    public record LoggedRequest(string Method, string Path, string Body, string Query = "");

    public class StandInServer : IDisposable
    {
        public string RepliesFolder { get; }
        public string StaticFolder { get; }
        public int Port { get; }
        public string BaseUrl => $"http://127.0.0.1:{Port}/";
        readonly List<LoggedRequest> requests = new();
        readonly List<(WebSocket ws, SemaphoreSlim gate, HttpListenerContext ctx)> sockets = new();
        HttpListener listener;

        public StandInServer(string repliesFolder, string staticFolder, int port = 0)
        {
            RepliesFolder = repliesFolder;
            StaticFolder = staticFolder;
            Port = port != 0 ? port : FreePort();
        }

        /// <summary>A copy of the requests logged so far, oldest first.</summary>
        public List<LoggedRequest> Requests { get { lock (requests) return new List<LoggedRequest>(requests); } }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(Loop);
        }

        public void Stop()
        {
            var l = listener;
            listener = null;
            // Closing cuts connections that may still be writing a reply; their errors end with the server.
            try { l?.Close(); } catch (Exception e) when (e is ObjectDisposedException or NotSupportedException or IOException or InvalidOperationException) { }
            DropSockets();
        }

        public void Dispose() => Stop();

        async Task Loop()
        {
            var l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await l.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            if (req.IsWebSocketRequest) { _ = HandleSocket(ctx); return; }
            string body = "";
            if (req.HasEntityBody)
                using (var r = new StreamReader(req.InputStream, req.ContentEncoding)) body = r.ReadToEnd();
            string path = req.Url.AbsolutePath;
            lock (requests) requests.Add(new LoggedRequest(req.HttpMethod, path, body, req.Url.Query));
            Console.WriteLine($"[GameServer] {req.HttpMethod} {req.Url.PathAndQuery} {body}");
            try
            {
                string reply = ReplyFile("http", path.TrimStart('/'));
                if (reply != null)
                    Write(ctx, File.ReadAllBytes(reply), "application/json");
                else if (!ServeStatic(ctx, path))
                {
                    ctx.Response.StatusCode = 404;
                    Console.WriteLine($"[GameServer] no reply for {path}");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine($"[GameServer] error {path}: {e.Message}");
                ctx.Response.StatusCode = 500;
            }
            ctx.Response.Close();
        }

        /// <summary>Sends the file under StaticFolder at the request path, if there is one.</summary>
        bool ServeStatic(HttpListenerContext ctx, string path)
        {
            if (string.IsNullOrEmpty(StaticFolder)) return false;
            string root = Path.GetFullPath(StaticFolder);
            string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(path).TrimStart('/')));
            if (!file.StartsWith(root) || !File.Exists(file)) return false;
            Write(ctx, File.ReadAllBytes(file), null);
            return true;
        }

        static void Write(HttpListenerContext ctx, byte[] bytes, string type)
        {
            if (type != null) ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The reply file for a name under replies/kind, or null.</summary>
        string ReplyFile(string kind, string name)
        {
            if (string.IsNullOrEmpty(RepliesFolder) || name.Length == 0) return null;
            string root = Path.GetFullPath(Path.Combine(RepliesFolder, kind));
            string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(name) + ".json"));
            return file.StartsWith(root) && File.Exists(file) ? file : null;
        }

        async Task HandleSocket(HttpListenerContext ctx)
        {
            WebSocket ws;
            try { ws = (await ctx.AcceptWebSocketAsync(null)).WebSocket; }
            catch (Exception e) { Console.WriteLine($"[GameServer] websocket refused: {e.Message}"); return; }
            var conn = (ws, new SemaphoreSlim(1), ctx);
            lock (sockets) sockets.Add(conn);
            Console.WriteLine("[GameServer] websocket open");
            var buffer = new byte[8192];
            try
            {
                while (ws.State == WebSocketState.Open)
                {
                    var text = new MemoryStream();
                    WebSocketReceiveResult r;
                    do
                    {
                        r = await ws.ReceiveAsync(buffer, CancellationToken.None);
                        text.Write(buffer, 0, r.Count);
                    } while (!r.EndOfMessage);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        await ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    string id = "", data = "";
                    using (var doc = JsonDocument.Parse(text.ToArray()))
                    {
                        if (doc.RootElement.TryGetProperty("msgId", out var i)) id = i.ToString();
                        if (doc.RootElement.TryGetProperty("data", out var d)) data = d.GetRawText();
                    }
                    lock (requests) requests.Add(new LoggedRequest("WS", id, data));
                    Console.WriteLine($"[GameServer] WS {id} {data}");
                    string reply = ReplyFile("ws", id);
                    if (reply != null) await Send(conn, id, File.ReadAllText(reply));
                    else Console.WriteLine($"[GameServer] no reply for WS {id}");
                }
            }
            catch (Exception e) { Console.WriteLine($"[GameServer] websocket: {e.Message}"); }
            lock (sockets) sockets.Remove(conn);
            Console.WriteLine("[GameServer] websocket closed");
        }

        static async Task Send((WebSocket ws, SemaphoreSlim gate, HttpListenerContext ctx) conn, string id, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes($"{{\"msgId\":{JsonSerializer.Serialize(id)},\"data\":{json}}}");
            await conn.gate.WaitAsync();
            try { await conn.ws.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None); }
            finally { conn.gate.Release(); }
        }

        /// <summary>Sends {"msgId":id,"data":json} to every connected client.</summary>
        public void Push(string id, string json)
        {
            List<(WebSocket, SemaphoreSlim, HttpListenerContext)> all;
            lock (sockets) all = new(sockets);
            foreach (var c in all)
                try { Send(c, id, json).Wait(); } catch (Exception e) { Console.WriteLine($"[GameServer] push: {e.Message}"); }
        }

        /// <summary>Cuts every websocket off without a close handshake, as a lost connection does.</summary>
        public void DropSockets()
        {
            lock (sockets) foreach (var c in sockets) { c.ws.Abort(); c.ctx.Response.Abort(); }
        }
    }
}
