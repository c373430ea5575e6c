/*
 * Checks the game's network layer against a StandInServer: http GET and POST replies turned into
 * message types, failures logged instead of called back, socket replies and server pushes routed
 * to panel messages or panels, and reconnection after a server-side drop. Each test writes replies
 * with Reply before it triggers a request, then pumps EngineLoop until an observed condition
 * holds. The constructor's listeners fill events, messages and errors, and the assertions read
 * those lists. The Engine collection stops these tests running in parallel with other tests in
 * that collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DortaVan.UIFrame;
using DrateNia;
using UnityEngine;
using Xunit;
using Receive = MessageProtocol.Receive;
using Send = MessageProtocol.Send;

namespace Tests.Game
{
    [Collection("Engine")]
    public class NetTests : InProcessGameTests, IEventListener
    {
        /// <summary>
        /// Filled by HandleEvent, which the constructor subscribes to AutoConnectAgain only.
        /// </summary>
        readonly List<string> events = new();
        /// <summary>
        /// Every panel message broadcast through UIFrameMessage, in arrival order.
        /// </summary>
        readonly List<UIFrameMessageStruct> messages = new();
        /// <summary>
        /// Text of error-level log lines only; OnLog drops every other level.
        /// </summary>
        readonly List<string> errors = new();

        /// <summary>The game's prefabs, a fresh EventManager, the server stand-in; this class hears AutoConnectAgain, the panel messages and the errors logged.</summary>
        public NetTests() : base("net")
        {
            Assert.NotNull(HDMUI.UI);
            // Nulls EventManager's private static _instance by reflection, so listeners added by
            // earlier tests are not on the manager this test uses.
            typeof(EventManager).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // Starts with no logged-in user; ServerPushesReachGeneralMessage sets one and waits
            // for the LoginOut push to clear it.
            UserData.userLoginData = null;
            EventManager.Instance.AddListener(LocalMsgEnum.AutoConnectAgain, this);
            UIFrameMessage.Get.uiMessageAction += OnMessage;
            // Debug.LogWritten is static, so Dispose has to remove this handler or later tests'
            // errors would land in a disposed instance's list.
            Debug.LogWritten += OnLog;
        }

        public override void Dispose()
        {
            Debug.LogWritten -= OnLog;
            base.Dispose();
        }

        public void HandleEvent(string eventId, IEventArgs args) => events.Add(eventId);
        void OnMessage(UIFrameMessageStruct message) => messages.Add(message);
        void OnLog(LogType type, string text) { if (type == LogType.Error) errors.Add(text); }

        /// <summary>
        /// A panel counts as shown while its name is a key in the frame store's allUIDict.
        /// </summary>
        static bool Shown(string panel) => UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey(panel);

        [Fact]
        public void GetAndPostComeBackAsT()
        {
            // Reply files are keyed by path without the query, so /sign/page?day=3 is answered
            // from sign/page.
            Reply("sign/page", "{\"code\":200,\"msg\":\"signed\"}");
            Reply("user/login", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":7}}");
            object page = null, login = null;
            HttpInformationManager.OnGetRequest<Receive.GeneralMsg>("/sign/page?day=3", r => page = r);
            HttpInformationManager.OnPostRequest<Receive.UserLogin>(MsgEnum.Login, new Send.UserLogin { userTel = "138" }, r => login = r);

            // Both requests are in flight together; the loop runs until both callbacks have fired.
            Assert.True(EngineLoop.RunUntil(() => page != null && login != null));
            Assert.Equal("signed", ((Receive.GeneralMsg)page).msg);
            Assert.Equal(7, ((Receive.UserLogin)login).data.userId);
            // The server logs path and query separately, so the query is checked on its own.
            Assert.Contains(server.Requests, r => r.Method == "GET" && r.Path == "/sign/page" && r.Query == "?day=3");
            Assert.Contains(server.Requests, r => r.Method == "POST" && r.Path == MsgEnum.Login && r.Body.Contains("\"userTel\":\"138\""));
        }

        [Fact]
        public void AnUnknownPathOrNoServerIsLoggedAndNotCalledBack()
        {
            bool called = false;
            HttpInformationManager.OnGetRequest<Receive.GeneralMsg>("/no/such", r => called = true);
            // No reply file exists for /no/such, so the server answers 404 and the game logs it as
            // an error.
            Assert.True(EngineLoop.RunUntil(() => errors.Any(e => e.Contains("/no/such failed: 404"))));

            // Port 0 asks the OS for a free port; stopping the listener at once leaves an address
            // nothing listens on, so the POST cannot connect.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            HttpInformationManager.address = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            HttpInformationManager.OnPostRequest<Receive.GeneralMsg>(MsgEnum.GetUserInfo, null, r => called = true);
            Assert.True(EngineLoop.RunUntil(() => errors.Any(e => e.Contains(MsgEnum.GetUserInfo + " failed"))));
            // Neither the 404 nor the refused connection invoked the callback.
            Assert.False(called);
        }

        [Fact]
        public void ASocketRequestsReplyReachesThePanelMessages()
        {
            Reply("/ws/" + MsgEnum.GetBackPackData, "{\"code\":200,\"data\":[{\"type\":1,\"popularity\":5.5}]}");
            Connect();
            // Sent with no argument, the request body carries type -1, as the last assertion
            // shows.
            MessageSend.SendBackPackData();

            Until(() => messages.Any(m => m.uiMessageID == MsgEnum.GetBackPackData));
            var reply = messages.First(m => m.uiMessageID == MsgEnum.GetBackPackData).ReadToJson<Receive.GetBackPackData>();
            Assert.Equal(5.5, reply.data[0].popularity);
            var sent = server.Requests.Where(r => r.Method == "WS").ToList();
            // The login sent by Connect comes first, so the backpack request is the second socket
            // message.
            Assert.Equal(new[] { MsgEnum.WebsocketLogin, MsgEnum.GetBackPackData }, sent.Select(r => r.Path));
            Assert.Equal("{\"token\":\"tk\"}", sent[0].Body);
            Assert.Equal("{\"type\":-1}", sent[1].Body);
        }

        [Fact]
        public void ADropNotStartedByTheClientShowsTheTipUntilLoggedInAgain()
        {
            Connect();
            // Waits until the login reply has reached the panel messages, so the drop follows a
            // completed login, then clears events so only the reconnect is counted.
            Until(() => messages.Any(m => m.uiMessageID == MsgEnum.WebsocketLogin));
            events.Clear();
            // The sockets are closed from the server side, not by the client.
            server.DropSockets();
            Assert.True(EngineLoop.RunUntil(() => events.Contains(LocalMsgEnum.AutoConnectAgain)));
            Assert.True(Shown("AutoConnectTip"));
            Assert.True(EngineLoop.RunUntil(() => !Shown("AutoConnectTip")));
            Assert.Equal(2, server.Requests.Count(r => r.Path == MsgEnum.WebsocketLogin));

            int heard = events.Count;
            // A close the client starts itself must not raise AutoConnectAgain; EngineLoop.Run(1)
            // gives such an event time to arrive before the count is compared.
            NetWork.Get.CloseWebSocket();
            EngineLoop.Run(1);
            Assert.Equal(heard, events.Count);
        }

        [Fact]
        public void ServerPushesReachGeneralMessage()
        {
            Connect();
            // An ErrorInfo push opens PopUp with the push's msg as its description text.
            server.Push(MsgEnum.ErrorInfo, "{\"code\":500,\"msg\":\"busy\"}");
            Assert.True(EngineLoop.RunUntil(() => Shown("PopUp")));
            Assert.Equal("busy", UIAssets.Hdm_PopUp.Item2.valvivo_DescText_Text.text);

            // A login is set so that the LoginOut push can be seen clearing it.
            UserData.userLoginData = new Receive.UserLoginData();
            server.Push(MsgEnum.LoginOut, "{}");
            Assert.True(EngineLoop.RunUntil(() => UserData.userLoginData == null));
            // After LoginOut the close is recorded as the client's own, the case the drop test
            // shows does not raise AutoConnectAgain.
            Assert.True(NetWork.Get.isMyClose);
        }

        [Fact]
        public void ASocketLoginRefusedGoesBackToTheStartView()
        {
            // The socket login is refused with 401, and the game falls back to StartView.
            Reply("/ws/" + MsgEnum.WebsocketLogin, "{\"code\":401}");
            NetWork.Get.CreatConnect(true, null);
            Assert.True(EngineLoop.RunUntil(() => Shown("StartView")));
        }
    }
}
