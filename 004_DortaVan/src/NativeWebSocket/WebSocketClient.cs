// Stand-in for the NativeWebSocket package's socket class: a client over
// System.Net.WebSockets.ClientWebSocket. Its events are queued on the socket's threads and raised
// by DispatchMessageQueue(), which the owner calls each frame (so they run on the frame loop).
// From Connect until the connection ends a socket counts as host-side work (EngineLoop.AddBusy).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace NativeWebSocket
{
    /// <summary>
    /// Close codes of RFC 6455 that the client tells apart.
    /// </summary>
    public enum WebSocketCloseCode
    {
        Normal = 1000,
        Away = 1001,
        Abnormal = 1006,
    }

    public class WebSocket : IWebSocket
    {
        public event WebSocketOpenEventHandler OnOpen;
        public event WebSocketMessageEventHandler OnMessage;
        public event WebSocketErrorEventHandler OnError;
        public event WebSocketCloseEventHandler OnClose;

        readonly Uri uri;
        System.Net.WebSockets.ClientWebSocket socket;
        readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();
        readonly SemaphoreSlim sendGate = new SemaphoreSlim(1);

        public WebSocket(string url)
        {
            uri = new Uri(url);
        }

        public WebSocketState State
        {
            get
            {
                switch (socket?.State)
                {
                    case System.Net.WebSockets.WebSocketState.Connecting: return WebSocketState.Connecting;
                    case System.Net.WebSockets.WebSocketState.Open: return WebSocketState.Open;
                    case System.Net.WebSockets.WebSocketState.CloseSent:
                    case System.Net.WebSockets.WebSocketState.CloseReceived: return WebSocketState.Closing;
                    default: return WebSocketState.Closed;
                }
            }
        }

        /// <summary>
        /// Connects, then receives until the socket closes; the task ends with the connection.
        /// </summary>
        public async Task Connect()
        {
            socket = new System.Net.WebSockets.ClientWebSocket();
            int generation = UnityEngine.EngineLoop.Generation;
            UnityEngine.EngineLoop.AddBusy(1);
            var code = WebSocketCloseCode.Abnormal;
            try
            {
                await socket.ConnectAsync(uri, CancellationToken.None);
                events.Enqueue(() => OnOpen?.Invoke());
                var buffer = new byte[8192];
                while (socket.State == System.Net.WebSockets.WebSocketState.Open)
                {
                    var data = new MemoryStream();
                    System.Net.WebSockets.WebSocketReceiveResult result;
                    do
                    {
                        result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                        data.Write(buffer, 0, result.Count);
                    } while (!result.EndOfMessage);
                    if (result.MessageType == System.Net.WebSockets.WebSocketMessageType.Close)
                    {
                        code = (WebSocketCloseCode)(int)(result.CloseStatus ?? System.Net.WebSockets.WebSocketCloseStatus.Empty);
                        if (socket.State == System.Net.WebSockets.WebSocketState.CloseReceived)
                            await socket.CloseOutputAsync(System.Net.WebSockets.WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    byte[] message = data.ToArray();
                    events.Enqueue(() => OnMessage?.Invoke(message));
                }
            }
            catch (Exception e)
            {
                events.Enqueue(() => OnError?.Invoke(e.Message));
            }
            events.Enqueue(() => OnClose?.Invoke(code));
            if (generation == UnityEngine.EngineLoop.Generation)
                UnityEngine.EngineLoop.AddBusy(-1);
        }

        public Task SendText(string message) => Send(Encoding.UTF8.GetBytes(message));

        public async Task Send(byte[] bytes)
        {
            await sendGate.WaitAsync();
            try
            {
                await socket.SendAsync(new ArraySegment<byte>(bytes), System.Net.WebSockets.WebSocketMessageType.Text, true, CancellationToken.None);
            }
            finally
            {
                sendGate.Release();
            }
        }

        /// <summary>
        /// Starts the close handshake (OnClose follows when the server answers it); a socket that is
        /// not open yet is aborted.
        /// </summary>
        public async Task Close()
        {
            if (State == WebSocketState.Open)
                await socket.CloseOutputAsync(System.Net.WebSockets.WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
            else
                socket?.Abort();
        }

        /// <summary>
        /// Raises the events queued since the last call, on the caller's thread.
        /// </summary>
        public void DispatchMessageQueue()
        {
            while (events.TryDequeue(out var e))
                e();
        }
    }
}
