/*
 * Declares a WebSocket's connection states, an interface that exposes the current state and the
 * open, message, error and close events, and the delegate types those events use; a second
 * namespace holds the network environment choices.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
namespace NativeWebSocket
{
    public enum WebSocketState
    {
        Connecting,
        Open,
        Closing,
        Closed
    }
    public interface IWebSocket
    {
        event WebSocketOpenEventHandler OnOpen;

        event WebSocketMessageEventHandler OnMessage;

        event WebSocketErrorEventHandler OnError;

        event WebSocketCloseEventHandler OnClose;

        WebSocketState State { get; }
    }


    public delegate void WebSocketOpenEventHandler();
    /// <summary>
    /// Message payloads arrive as raw bytes, so each subscriber decodes them itself.
    /// </summary>
    public delegate void WebSocketMessageEventHandler(byte[] data);
    public delegate void WebSocketErrorEventHandler(string errorMsg);
    public delegate void WebSocketCloseEventHandler(WebSocketCloseCode closeCode);

}

namespace DrateNia
{
    public enum NetType
    {
        Local = 0,
        Test = 1,
        //正式环境
        Official = 2,
        PermeateTest = 3,
        LocalG = 4,
    }
}
