// Stands in for UnityEngine.Networking: UnityWebRequest hands on to HttpClient; only loopback hosts are reached,
// others fail as unreachable.
using System;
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
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest r) : base(() => r.isDone) { }
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError }
        /// <summary>
        /// Every request has a fixed 30-second timeout; in Unity a request never times out unless
        /// its timeout property is set.
        /// </summary>
        static readonly HttpClient client = new() { Timeout = TimeSpan.FromSeconds(30) };
        readonly string url;
        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public bool isDone { get; private set; }

        UnityWebRequest(string url) { this.url = url; downloadHandler = new DownloadHandlerBuffer(); }
        public static UnityWebRequest Get(string uri) => new(uri);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation(this);
            if (!Uri.TryCreate(url, UriKind.Absolute, out var u) || !u.IsLoopback) { Finish(Result.ConnectionError, "Cannot resolve destination host", null); return op; }
            int generation = EngineLoop.Generation;
            EngineLoop.AddBusy(1);
            Task.Run(async () =>
            {
                try
                {
                    using var resp = await client.GetAsync(u);
                    var body = await resp.Content.ReadAsByteArrayAsync();
                    long code = (long)resp.StatusCode;
                    EngineLoop.Post(() => Finish(code >= 400 ? Result.ProtocolError : Result.Success, code >= 400 ? $"HTTP/1.1 {code} {resp.ReasonPhrase}" : null, body));
                }
                catch (Exception e) { EngineLoop.Post(() => Finish(Result.ConnectionError, e is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host", null)); }
                finally { if (generation == EngineLoop.Generation) EngineLoop.AddBusy(-1); }
            });
            return op;
        }
        void Finish(Result r, string err, byte[] body)
        {
            result = r; error = err; isDone = true;
            if (downloadHandler != null) downloadHandler.bytes = body;
        }
        public void Dispose() { }
    }

    public static class UnityWebRequestTexture
    {
        /// <summary>
        /// A plain GET with a byte buffer; Unity's attaches a DownloadHandlerTexture that decodes
        /// the body.
        /// </summary>
        public static UnityWebRequest GetTexture(string uri) => UnityWebRequest.Get(uri);
    }
}
