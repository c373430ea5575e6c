// Stands in for UnityEngine.Networking: UnityWebRequest hands on to HttpClient; only loopback hosts are reached,
// others fail as unreachable (UnityWebRequest.UrlRewriter lets the host point a URL at a local server).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        internal byte[] bytes;
        public byte[] data => bytes;
        public string text => bytes == null ? null : Encoding.UTF8.GetString(bytes);
        public void Dispose() { }
    }
    public class DownloadHandlerBuffer : DownloadHandler { }
    public class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D tex;
        public Texture2D texture { get { if (tex == null) { tex = new Texture2D(2, 2); if (bytes != null) tex.LoadImage(bytes); } return tex; } }
    }
    public class UploadHandler : IDisposable { internal byte[] bytes; internal string contentType; public void Dispose() { } }
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest r) : base(() => r.isDone) { webRequest = r; }
        public UnityWebRequest webRequest { get; }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }
        static readonly HttpClient client = new() { Timeout = TimeSpan.FromSeconds(30) };
        public static Func<string, string> UrlRewriter { get; set; }
        readonly Dictionary<string, string> headers = new();
        public string url { get; set; }
        public string method { get; set; } = "GET";
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public int timeout { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public bool isDone { get; private set; }

        public UnityWebRequest(string url, string method, DownloadHandler dh, UploadHandler uh) { this.url = url; this.method = method; downloadHandler = dh; uploadHandler = uh; }
        public static UnityWebRequest Get(string uri) => new(uri, "GET", new DownloadHandlerBuffer(), null);
        public static UnityWebRequest Post(string uri, string postData, string contentType = "application/x-www-form-urlencoded")
            => new(uri, "POST", new DownloadHandlerBuffer(), new UploadHandler { bytes = Encoding.UTF8.GetBytes(postData ?? ""), contentType = contentType });
        public void SetRequestHeader(string name, string value) => headers[name] = value;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation(this);
            if (!Uri.TryCreate(UrlRewriter?.Invoke(url) ?? url, UriKind.Absolute, out var u) || !u.IsLoopback) { Finish(Result.ConnectionError, "Cannot resolve destination host", 0, null); return op; }
            int generation = EngineLoop.Generation;
            EngineLoop.AddBusy(1);
            Task.Run(async () =>
            {
                try
                {
                    using var req = new HttpRequestMessage(new HttpMethod(method), u);
                    if (uploadHandler?.bytes != null)
                    {
                        req.Content = new ByteArrayContent(uploadHandler.bytes);
                        var ct = headers.TryGetValue("Content-Type", out var h) ? h : uploadHandler.contentType;
                        if (ct != null) req.Content.Headers.TryAddWithoutValidation("Content-Type", ct);
                    }
                    foreach (var kv in headers) if (kv.Key != "Content-Type") req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    using var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(timeout > 0 ? timeout : 30));
                    using var resp = await client.SendAsync(req, cts.Token);
                    var body = await resp.Content.ReadAsByteArrayAsync();
                    long code = (long)resp.StatusCode;
                    EngineLoop.Post(() => Finish(code >= 400 ? Result.ProtocolError : Result.Success, code >= 400 ? $"HTTP/1.1 {code} {resp.ReasonPhrase}" : null, code, body));
                }
                catch (Exception e) { EngineLoop.Post(() => Finish(Result.ConnectionError, e is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host", 0, null)); }
                finally { if (generation == EngineLoop.Generation) EngineLoop.AddBusy(-1); }
            });
            return op;
        }
        void Finish(Result r, string err, long code, byte[] body)
        {
            result = r; error = err; responseCode = code; isDone = true;
            if (downloadHandler != null) downloadHandler.bytes = body;
        }
        public void Dispose() { }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new(uri, "GET", new DownloadHandlerTexture(), null);
    }
}
