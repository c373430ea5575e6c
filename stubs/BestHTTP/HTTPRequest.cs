// Stand-in for BestHTTP's HTTPRequest/HTTPResponse: one request over HttpClient, its callback run on
// the frame loop (UnityEngine.EngineLoop.Post; while in flight it counts as EngineLoop.AddBusy).
// A failed request calls back with a null response and the reason in Exception.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace BestHTTP
{
    /// <summary>
    /// Only GET and POST exist in this stub, while BestHTTP's HTTPMethods also has other verbs such
    /// as Put, Delete and Head.
    /// </summary>
    public enum HTTPMethods { Get, Post }

    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public class HTTPResponse
    {
        public int StatusCode { get; internal set; }
        public byte[] Data { get; internal set; }
        public string DataAsText => Data == null ? null : System.Text.Encoding.UTF8.GetString(Data);
    }

    public class HTTPRequest
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        public Uri Uri { get; }
        public HTTPMethods MethodType { get; }
        public OnRequestFinishedDelegate Callback { get; set; }
        /// <summary>The body, sent as it is (unless binary fields make it a multipart form).</summary>
        public byte[] RawData { get; set; }
        public HTTPResponse Response { get; private set; }
        public Exception Exception { get; private set; }

        readonly List<(string name, string value)> headers = new();
        readonly List<(string field, byte[] data, string fileName, string mimeType)> binaries = new();

        public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            MethodType = methodType;
            Callback = callback;
        }

        public void AddHeader(string name, string value) => headers.Add((name, value));

        public void AddBinaryData(string fieldName, byte[] content, string fileName, string mimeType) =>
            binaries.Add((fieldName, content, fileName, mimeType));

        public HTTPRequest Send()
        {
            var message = new HttpRequestMessage(new HttpMethod(MethodType.ToString().ToUpperInvariant()), Uri);
            if (binaries.Count > 0)
            {
                var form = new MultipartFormDataContent();
                foreach (var b in binaries)
                {
                    var part = new ByteArrayContent(b.data);
                    part.Headers.ContentType = MediaTypeHeaderValue.Parse(b.mimeType);
                    form.Add(part, b.field, b.fileName);
                }
                message.Content = form;
            }
            else if (RawData != null)
                message.Content = new ByteArrayContent(RawData);
            foreach (var (name, value) in headers)
            {
                if (!name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    message.Headers.TryAddWithoutValidation(name, value);
                else if (message.Content != null && binaries.Count == 0)
                    message.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(value);
            }
            int generation = UnityEngine.EngineLoop.Generation;
            UnityEngine.EngineLoop.AddBusy(1);
            Task.Run(async () =>
            {
                try
                {
                    using var reply = await client.SendAsync(message);
                    Response = new HTTPResponse { StatusCode = (int)reply.StatusCode, Data = await reply.Content.ReadAsByteArrayAsync() };
                }
                catch (Exception e)
                {
                    Exception = e;
                }
                UnityEngine.EngineLoop.Post(() => Callback?.Invoke(this, Response));
                if (generation == UnityEngine.EngineLoop.Generation)
                    UnityEngine.EngineLoop.AddBusy(-1);
            });
            return this;
        }
    }
}
