using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using DrateNia;
using GameServer;
using Tests.UIFrame;
using UnityEngine;
using Xunit;
using YooAsset;
using Receive = MessageProtocol.Receive;
using Send = MessageProtocol.Send;

namespace Tests.Game
{
    [Collection("Engine")]
    public class NetTests : IDisposable, IEventListener
    {
        readonly string replies = Directory.CreateTempSubdirectory("net").FullName;
        readonly StandInServer server;
        readonly List<string> events = new();
        readonly List<UIFrameMessageStruct> messages = new();
        readonly List<string> errors = new();

        static ResourcePackage package;

        /// <summary>The scene as the Player makes it, a package with a test panel and the reconnect tip, a fresh EventManager.</summary>
        public NetTests()
        {
            EngineLoop.Reset();
            new GameObject("Canvas").AddComponent<Canvas>();
            if (package == null)
            {
                string dir = Directory.CreateTempSubdirectory("net-prefabs").FullName;
                foreach (var name in new[] { "NetPanel", "AutoConnectTip" })
                    File.WriteAllText(Path.Combine(dir, name + ".prefab"), $"{name} : DortaVan.UIFrame.UIDisplay Tests.UIFrame.TestPanelLife\n  components = []\n");
                YooAssets.SimulateFolders["net-tests"] = new() { dir };
                package = YooAssets.CreatePackage("net-tests");
                package.InitializeAsync(EPlayMode.EditorSimulateMode);
            }
            VALVIVOAssetsLoad.assetsPackage = package;
            UIFrameMessage.Get.uiMessageAction = null;
            TestPanelLife.Calls.Clear();
            typeof(EventManager).GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            server = new StandInServer(replies, null);
            server.Start();
            HttpInformationManager.address = server.BaseUrl.TrimEnd('/');
            UserData.userLoginData = null;
            EventManager.Instance.AddListener(LocalMsgEnum.AutoConnectAgain, this);
            UIFrameMessage.Get.uiMessageAction += OnMessage;
            Debug.LogWritten += OnLog;
        }

        public void Dispose()
        {
            Debug.LogWritten -= OnLog;
            Object.DestroyImmediate(NetWork.Get.gameObject);
            server.Dispose();
            Directory.Delete(replies, true);
        }

        public void HandleEvent(string eventId, IEventArgs args) => events.Add(eventId);
        void OnMessage(UIFrameMessageStruct message) => messages.Add(message);
        void OnLog(LogType type, string text) { if (type == LogType.Error) errors.Add(text); }

        void Reply(string file, string json)
        {
            string path = Path.Combine(replies, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
        }

        void Connect()
        {
            Reply("ws/" + MsgEnum.WebsocketLogin + ".json", "{\"code\":200}");
            bool open = false;
            NetWork.Get.UserToken = "tk";
            NetWork.Get.CreatConnect(true, () => open = true);
            Assert.True(EngineLoop.RunUntil(() => open));
        }

        [Fact]
        public void GetAndPostComeBackAsTOnTheFrameLoop()
        {
            Reply("http/sign/page.json", "{\"code\":200,\"msg\":\"signed\"}");
            Reply("http/user/login.json", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":7}}");
            object page = null, login = null;
            int thread = 0;
            HttpInformationManager.OnGetRequest<Receive.GeneralMsg>("/sign/page?day=3", r => { page = r; thread = Environment.CurrentManagedThreadId; });
            HttpInformationManager.OnPostRequest<Receive.UserLogin>(MsgEnum.Login, new Send.UserLogin { userTel = "138" }, r => login = r);

            Assert.True(EngineLoop.RunUntil(() => page != null && login != null));
            Assert.Equal("signed", ((Receive.GeneralMsg)page).msg);
            Assert.Equal(7, ((Receive.UserLogin)login).data.userId);
            Assert.Equal(Environment.CurrentManagedThreadId, thread);
            Assert.Contains(server.Requests, r => r.Method == "GET" && r.Path == "/sign/page" && r.Query == "?day=3");
            Assert.Contains(server.Requests, r => r.Method == "POST" && r.Path == MsgEnum.Login && r.Body.Contains("\"userTel\":\"138\""));
        }

        [Fact]
        public void AnUnknownPathOrNoServerIsLoggedAndNotCalledBack()
        {
            bool called = false;
            HttpInformationManager.OnGetRequest<Receive.GeneralMsg>("/no/such", r => called = true);
            Assert.True(EngineLoop.RunUntil(() => errors.Count == 1));

            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            HttpInformationManager.address = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            HttpInformationManager.OnPostRequest<Receive.GeneralMsg>(MsgEnum.GetUserInfo, null, r => called = true);
            Assert.True(EngineLoop.RunUntil(() => errors.Count == 2));
            Assert.False(called);
            Assert.Contains("404", errors[0]);
        }

        [Fact]
        public void ASocketRequestsReplyReachesTheShownPanel()
        {
            Reply("ws/" + MsgEnum.GetBackPackData + ".json", "{\"code\":200,\"data\":[{\"type\":1,\"popularity\":5.5}]}");
            AutoTestPanel view = null;
            HDMUI.UI.BindUIBehavior(ref view, "NetPanel").displayBehavior.ShowUI();
            Connect();
            MessageSend.SendBackPackData();

            Assert.True(EngineLoop.RunUntil(() => TestPanelLife.Calls.Contains("NetPanel.Message " + MsgEnum.GetBackPackData)));
            var reply = messages.First(m => m.uiMessageID == MsgEnum.GetBackPackData).ReadToJson<Receive.GetBackPackData>();
            Assert.Equal(5.5, reply.data[0].popularity);
            var sent = server.Requests.Where(r => r.Method == "WS").ToList();
            Assert.Equal(new[] { MsgEnum.WebsocketLogin, MsgEnum.GetBackPackData }, sent.Select(r => r.Path));
            Assert.Equal("{\"token\":\"tk\"}", sent[0].Body);
            Assert.Equal("{\"type\":-1}", sent[1].Body);
        }

        [Fact]
        public void ADropNotStartedByTheClientShowsTheTipAndConnectsAgain()
        {
            Connect();
            server.DropSockets();
            Assert.True(EngineLoop.RunUntil(() => events.Contains(LocalMsgEnum.AutoConnectAgain)));
            Assert.Contains("AutoConnectTip.Display", TestPanelLife.Calls);
            Assert.True(EngineLoop.RunUntil(() => server.Requests.Count(r => r.Path == MsgEnum.WebsocketLogin) == 2));

            int heard = events.Count;
            NetWork.Get.CloseWebSocket();
            EngineLoop.Run(1);
            Assert.Equal(heard, events.Count);
        }
    }
}
