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
using UnityEngine;
using Xunit;
using YooAsset;
using Receive = MessageProtocol.Receive;
using Send = MessageProtocol.Send;

namespace Tests.Game
{
    public class NetPanelView : UIFrameComponent { public void SetComponents() { } }

    public class NetPanelLife : IUIDisplayLife
    {
        public static List<string> Calls = new();
        public override void OnDisplay() => Calls.Add(name + ".Display");
        public override void OnMessage(UIFrameMessageStruct message) => Calls.Add(name + ".Message " + message.uiMessageID);
    }

    [Collection("Engine")]
    public class NetTests : IDisposable, IEventListener
    {
        readonly string replies = Directory.CreateTempSubdirectory("net").FullName;
        readonly StandInServer server;
        readonly List<string> events = new();
        readonly List<UIFrameMessageStruct> messages = new();
        readonly List<string> errors = new();

        static ResourcePackage package, gamePackage;

        /// <summary>The scene as the Player makes it, a package with a test panel, a fresh EventManager, the server stand-in.</summary>
        public NetTests()
        {
            EngineLoop.Reset();
            new GameObject("Canvas").AddComponent<Canvas>();
            new GameObject("Main Camera").AddComponent<Camera>();
            Assert.NotNull(HDMUI.UI);
            if (package == null)
            {
                string dir = Directory.CreateTempSubdirectory("net-prefabs").FullName;
                File.WriteAllText(Path.Combine(dir, "NetPanel.prefab"), "NetPanel : DortaVan.UIFrame.UIDisplay Tests.Game.NetPanelLife\n  components = []\n");
                YooAssets.SimulateFolders["net-tests"] = new() { dir };
                package = YooAssets.CreatePackage("net-tests");
                package.InitializeAsync(EPlayMode.EditorSimulateMode);
            }
            VALVIVOAssetsLoad.assetsPackage = package;
            UIFrameMessage.Get.uiMessageAction = null;
            NetPanelLife.Calls.Clear();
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
            UnityEngine.Object.DestroyImmediate(NetWork.Get.gameObject);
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

        /// <summary>The game's own prefabs (PopUp, AutoConnectTip, StartView) in place of the test package.</summary>
        static void UseGamePrefabs()
        {
            if (gamePackage == null)
            {
                string dir = AppContext.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "004_DortaVan"))) dir = Path.GetDirectoryName(dir);
                YooAssets.SimulateFolders["net-game"] = new() { Path.Combine(dir, "004_DortaVan", "Prefabs") };
                gamePackage = YooAssets.CreatePackage("net-game");
                gamePackage.InitializeAsync(EPlayMode.EditorSimulateMode);
            }
            VALVIVOAssetsLoad.assetsPackage = gamePackage;
        }

        static bool Shown(string panel) => UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey(panel);

        void Connect()
        {
            Reply("ws/" + MsgEnum.WebsocketLogin + ".json", "{\"code\":200}");
            bool open = false;
            NetWork.Get.UserToken = "tk";
            NetWork.Get.CreatConnect(true, () => open = true);
            Assert.True(EngineLoop.RunUntil(() => open && messages.Any(m => m.uiMessageID == MsgEnum.WebsocketLogin)));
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
            Assert.True(EngineLoop.RunUntil(() => errors.Any(e => e.Contains("/no/such failed: 404"))));

            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            HttpInformationManager.address = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            HttpInformationManager.OnPostRequest<Receive.GeneralMsg>(MsgEnum.GetUserInfo, null, r => called = true);
            Assert.True(EngineLoop.RunUntil(() => errors.Any(e => e.Contains(MsgEnum.GetUserInfo + " failed"))));
            Assert.False(called);
        }

        [Fact]
        public void ASocketRequestsReplyReachesTheShownPanel()
        {
            Reply("ws/" + MsgEnum.GetBackPackData + ".json", "{\"code\":200,\"data\":[{\"type\":1,\"popularity\":5.5}]}");
            NetPanelView view = null;
            HDMUI.UI.BindUIBehavior(ref view, "NetPanel").displayBehavior.ShowUI();
            Connect();
            MessageSend.SendBackPackData();

            Assert.True(EngineLoop.RunUntil(() => NetPanelLife.Calls.Contains("NetPanel.Message " + MsgEnum.GetBackPackData)));
            var reply = messages.First(m => m.uiMessageID == MsgEnum.GetBackPackData).ReadToJson<Receive.GetBackPackData>();
            Assert.Equal(5.5, reply.data[0].popularity);
            var sent = server.Requests.Where(r => r.Method == "WS").ToList();
            Assert.Equal(new[] { MsgEnum.WebsocketLogin, MsgEnum.GetBackPackData }, sent.Select(r => r.Path));
            Assert.Equal("{\"token\":\"tk\"}", sent[0].Body);
            Assert.Equal("{\"type\":-1}", sent[1].Body);
        }

        [Fact]
        public void ADropNotStartedByTheClientShowsTheTipUntilLoggedInAgain()
        {
            UseGamePrefabs();
            Connect();
            events.Clear();
            server.DropSockets();
            Assert.True(EngineLoop.RunUntil(() => events.Contains(LocalMsgEnum.AutoConnectAgain)));
            Assert.True(Shown("AutoConnectTip"));
            Assert.True(EngineLoop.RunUntil(() => !Shown("AutoConnectTip")));
            Assert.Equal(2, server.Requests.Count(r => r.Path == MsgEnum.WebsocketLogin));

            int heard = events.Count;
            NetWork.Get.CloseWebSocket();
            EngineLoop.Run(1);
            Assert.Equal(heard, events.Count);
        }

        [Fact]
        public void ServerPushesReachGeneralMessage()
        {
            UseGamePrefabs();
            Connect();
            server.Push(MsgEnum.ErrorInfo, "{\"code\":500,\"msg\":\"busy\"}");
            Assert.True(EngineLoop.RunUntil(() => Shown("PopUp")));
            Assert.Equal("busy", UIAssets.Hdm_PopUp.Item2.valvivo_DescText_Text.text);

            UserData.userLoginData = new Receive.UserLoginData();
            server.Push(MsgEnum.LoginOut, "{}");
            Assert.True(EngineLoop.RunUntil(() => UserData.userLoginData == null));
            Assert.True(NetWork.Get.isMyClose);
        }

        [Fact]
        public void ASocketLoginRefusedGoesBackToTheStartView()
        {
            UseGamePrefabs();
            Reply("ws/" + MsgEnum.WebsocketLogin + ".json", "{\"code\":401}");
            NetWork.Get.CreatConnect(true, null);
            Assert.True(EngineLoop.RunUntil(() => Shown("StartView")));
        }
    }
}
