using DortaVan.UIFrame;
using NativeWebSocket;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Text;
using UnityEngine;

namespace DrateNia
{
    /// <summary>
    /// The game socket. After the HTTP login it connects to the server's address (ws, same host and
    /// port), logs in with the token, and sends what MessageSend gives it as {"msgId","data"}. Each
    /// server message goes, on the frame loop, to EventManager under its id (GeneralMessage hears
    /// errors, the login result, a kick and a ban there) and through UIFrameMessage to the shown
    /// panels' OnMessage. A drop the client did not start dispatches AutoConnectAgain, which shows the
    /// reconnect tip and connects again. GeneralMessage lives on the same object.
    /// </summary>
    public class NetWork : MonoBehaviour, IEventListener
    {
        public static int userId;
        public static string webSocketPath = "/ws";
        /// <summary>
        /// Seconds between a drop and the next try to connect.
        /// </summary>
        public static float reconnectDelay = 2f;

        public string UserToken;
        /// <summary>
        /// Set when the client closes the socket itself, so that the close is not taken for a drop.
        /// </summary>
        public bool isMyClose;

        private WebSocket webSocket;
        private Action connectCallBack;

        private static NetWork _instance;
        public static NetWork Get
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("NetWork");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<NetWork>();
                    go.AddComponent<GeneralMessage>();
                }
                return _instance;
            }
        }

        private void Awake()
        {
            EventManager.Instance.AddListener(LocalMsgEnum.AutoConnectAgain, this);
        }

        private void OnDestroy()
        {
            EventManager.Instance.RemoveListener(LocalMsgEnum.AutoConnectAgain, this);
            CloseWebSocket();
        }

        /// <summary>
        /// Opens a new socket (closing the old one unheard); with login, the token goes first.
        /// callBack runs once the socket is open.
        /// </summary>
        public void CreatConnect(bool login, Action callBack)
        {
            webSocket?.Close();
            connectCallBack = callBack;
            webSocket = new WebSocket("ws" + HttpInformationManager.address.Substring(4) + webSocketPath);
            webSocket.OnOpen += () =>
            {
                if (login)
                    SendMessagePack(MsgEnum.WebsocketLogin, new MessageProtocol.Send.UserToken { token = UserToken });
                Action action = connectCallBack;
                connectCallBack = null;
                action?.Invoke();
            };
            webSocket.OnMessage += OnMessage;
            webSocket.OnError += (errorMsg) => Debug.LogError("WebSocket error: " + errorMsg);
            webSocket.OnClose += (closeCode) =>
            {
                Debug.Log("WebSocket closed: " + closeCode);
                if (!isMyClose)
                    EventManager.Instance.Dispatch(LocalMsgEnum.AutoConnectAgain);
            };
            webSocket.Connect();
        }

        public void CloseWebSocket()
        {
            isMyClose = true;
            webSocket?.Close();
        }

        public void SendMessagePack(string messageID, object messageDate)
        {
            if (webSocket == null || webSocket.State != WebSocketState.Open)
            {
                Debug.LogWarning("WebSocket is not open, " + messageID + " is not sent");
                return;
            }
            webSocket.SendText(JsonConvert.SerializeObject(new { msgId = messageID, data = messageDate }));
        }

        private void OnMessage(byte[] data)
        {
            JObject json = JObject.Parse(Encoding.UTF8.GetString(data));
            UIFrameMessageStruct message = new UIFrameMessageStruct
            {
                uiMessageID = (string)json["msgId"],
                uiMessageJson = json["data"].ToString(Formatting.None)
            };
            EventManager.Instance.Dispatch(message.uiMessageID, EventArgs<UIFrameMessageStruct>.CreateEventArgs(message));
            UIFrameMessage.Get.AddUIMessage(message);
        }

        private void Update()
        {
            webSocket?.DispatchMessageQueue();
            UIFrameMessage.Get.ReadAllMessage();
        }

        /// <summary>
        /// AutoConnectAgain: after a drop, show the reconnect tip and try again; once logged in again
        /// (GeneralMessage dispatches it then), close the tip.
        /// </summary>
        public void HandleEvent(string eventId, IEventArgs args)
        {
            bool tipShown = UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey("AutoConnectTip");
            if (webSocket != null && webSocket.State == WebSocketState.Open)
            {
                if (tipShown)
                    UIAssets.Hdm_AutoConnectTip.Item1.DestroyUI();
                return;
            }
            StartCoroutine(ConnectAgain());
            if (!tipShown)
                UIAssets.Hdm_AutoConnectTip.Item1.ShowUI();
        }

        private IEnumerator ConnectAgain()
        {
            yield return new WaitForSeconds(reconnectDelay);
            if (!isMyClose)
                CreatConnect(true, connectCallBack);
        }
    }
}
