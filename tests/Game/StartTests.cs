/*
 * Boots the Player from settings against replies written per test and checks what the start screen
 * offers. This covers the login button that the version reply unlocks, the update popup and the
 * version check that repeats until answered. It also covers the agreement toggle kept in
 * PlayerPrefs, the quest dots after WeChat login, the reconnect tip, the touch effect and the
 * host-mode package download. A Debug.LogWritten handler collects log messages for the whole test,
 * so checks can look for logged calls such as Application.OpenURL or the click sound. Dispose
 * removes the handler before the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;

namespace Tests.Game
{
    /// <summary>
    /// The program's start as the Player runs it: settings, first objects, the start class, the game
    /// from the script package, the start screen; against the server stand-in with replies written here.
    /// </summary>
    [Collection("Engine")]
    public class StartTests : PlayerGameTests
    {
        /// <summary>
        /// OnLog adds messages and Logged reads them, and each access locks the list.
        /// </summary>
        readonly List<string> log = new();
        const string StartView = "FullScreen/StartView/";

        public StartTests() : base("start", "files")
        {
            Debug.LogWritten += OnLog;
        }

        public override void Dispose()
        {
            Debug.LogWritten -= OnLog;
            base.Dispose();
        }

        void OnLog(LogType type, string message) { lock (log) log.Add(message); }

        bool Logged(string part) { lock (log) return log.Any(l => l.Contains(part)); }

        /// <summary>
        /// updateUrl is the address that the update popup's Sure button passes to
        /// Application.OpenURL.
        /// </summary>
        void Version(string current, string remark) => Reply("appVersion/getLast",
            $"{{\"code\":200,\"data\":{{\"appVersionAndroid\":\"{current}\",\"remarkAndroid\":\"{remark}\",\"updateUrl\":\"http://127.0.0.1/new.apk\"}}}}");

        /// <summary>Boots as the Player does, in the given play mode, with a build-in folder.</summary>
        void Boot(string netRoot = "{}", string playMode = "EditorSimulateMode")
        {
            // The netRoot settings get the play mode and a build-in folder under the test root
            // before booting.
            var settings = Settings(netRoot);
            settings["playMode"] = playMode;
            settings["buildinFolder"] = Path.Combine(root, "buildin");
            Boot(settings);
        }

        int VersionChecks => server.Requests.Count(r => r.Path == "/appVersion/getLast");

        [Fact]
        public void TheCurrentVersionOffersWeChatLogin()
        {
            // A current version of 1.0.0 unlocks WeChat login; a remark version of 1.0.0 (next
            // test) unlocks phone login instead.
            Version("1.0.0", "0.9");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton")));
            Assert.True(Shown(StartView + "IAgreeToggle"));
            Assert.False(Shown(StartView + "PhoneLoginButton"));
        }

        [Fact]
        public void TheRemarkVersionOffersPhoneLogin()
        {
            Version("2.0.0", "1.0.0");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "PhoneLoginButton")));
            Assert.True(Shown(StartView + "IAgreeToggle"));
            Assert.False(Shown(StartView + "WXLoginButton"));
        }

        [Fact]
        public void AnyOtherVersionIsSentToTheUpdate()
        {
            // A version reply where neither field is 1.0.0 leaves only the update popup.
            Version("2.0.0", "1.9.0");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown("UIDialog/PopUp")));
            Assert.Equal("版本已更新，请前往下载最新版本", At("UIDialog/PopUp/DescText").GetComponent<Text>().text);
            Do("tap UIDialog/PopUp/SureButton");
            Assert.True(Logged("Application.OpenURL: http://127.0.0.1/new.apk"));
            Do("wait 0.5");
            Assert.Null(At("UIDialog/PopUp"));
            Assert.False(Shown(StartView + "WXLoginButton") || Shown(StartView + "PhoneLoginButton"));
        }

        [Fact]
        public void TheVersionCheckIsSentEvery3SecondsUntilAReply()
        {
            // With no reply registered, one check goes out by 2.5 seconds and a second by 3.5
            // seconds.
            Boot();
            Do("wait 2.5");
            Assert.Equal(1, VersionChecks);
            Do("wait 1");
            Assert.True(EngineLoop.RunUntil(() => VersionChecks == 2, 1));
            // The reply is added later and answers the third check. Four seconds after login
            // shows, the count is still 3, so checks stop once answered.
            Version("1.0.0", "");
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton"), 5));
            Do("wait 4");
            Assert.Equal(3, VersionChecks);
        }

        [Fact]
        public void TheAgreementToggleIsKeptInPlayerPrefs()
        {
            Version("2.0.0", "1.0.0");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "IAgreeToggle")));
            Do("tap " + StartView + "IAgreeToggle");
            // The tap stores 1 under "IAgree", and the later tap stores 0.
            Assert.Equal(1, PlayerPrefs.GetInt("IAgree"));

            // Reset restarts the engine but keeps PlayerPrefs, so the second boot shows the toggle
            // already on.
            EngineLoop.Reset();
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "IAgreeToggle")));
            Assert.True(At(StartView + "IAgreeToggle").GetComponent<Toggle>().isOn);
            Do("tap " + StartView + "IAgreeToggle");
            Assert.Equal(0, PlayerPrefs.GetInt("IAgree"));
        }

        [Fact]
        public void PhoneLoginWaitsForTheAgreement()
        {
            Version("2.0.0", "1.0.0");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "PhoneLoginButton")));
            Do("tap " + StartView + "PhoneLoginButton");
            // Without the agreement the tap only shows the tip, and the login view does not open.
            Assert.Contains("\"请先勾选同意用户服务协议\"", Player.Show());
            Assert.False(Shown("FullScreen/LoginView"));

            Do("tap " + StartView + "IAgreeToggle");
            Do("tap " + StartView + "PhoneLoginButton");
            // After agreeing, the login view replaces the start view. The tip is gone two seconds
            // later.
            Assert.True(Shown("FullScreen/LoginView"));
            Assert.Null(At("FullScreen/StartView"));
            Do("wait 2");
            Assert.DoesNotContain("请先勾选同意用户服务协议", Player.Show());
        }

        [Fact]
        public void TheUserAgreementOpensAndCloses()
        {
            Version("1.0.0", "");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton")));
            Do("tap " + StartView + "AgreementButton");
            Assert.True(Shown("UIDialog/UserAgreementPopUp"));
            // Closing the agreement takes time, so half a second passes before checking that it is
            // gone.
            Do("tap UIDialog/UserAgreementPopUp/BackButton", "wait 0.5");
            Assert.Null(At("UIDialog/UserAgreementPopUp"));
        }

        [Fact]
        public void TheMainViewsQuestDotsShowWhatCanBeClaimed()
        {
            Version("1.0.0", "");
            Reply("user/registerOrLoginByWx", "{\"code\":200,\"data\":{\"token\":\"t\",\"userId\":1}}");
            Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"isSign\":1,\"userId\":1,\"userTel\":\"13800000000\"}}");
            // An achievement with isReceive 1 lights the achievement dot. The time-limited list
            // has only isReceive 2, so its dot stays off.
            Reply("task/achievement", "{\"code\":200,\"data\":[{\"id\":1,\"isReceive\":2},{\"id\":2,\"isReceive\":1}]}");
            Reply("task/timeLimited", "{\"code\":200,\"data\":{\"timeLimitedPos\":[{\"id\":3,\"isReceive\":2}]}}");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton")));
            Do("tap " + StartView + "WXLoginButton");
            // The button is disabled right after the tap.
            Assert.False(At(StartView + "WXLoginButton").GetComponent<Button>().enabled);
            Assert.True(EngineLoop.RunUntil(() => Shown("FullScreen/MainView/TaskBtn1/QuestChengJiuRedDotImage")));
            // The login body carries the last code handed out by WeChat.WXLogin.
            Assert.Contains($"\"code\":\"{WeChat.WXLogin.Codes.Last()}\"", server.Requests.First(r => r.Path == "/user/registerOrLoginByWx").Body);
            Do("wait 1");
            // A second later the time-limited request has been made, yet its dot stays hidden.
            Assert.False(Shown("FullScreen/MainView/TaskBtn3/QuestXianShiRedDotImage"));
            Assert.Contains(server.Requests, r => r.Path == "/task/timeLimited");
        }

        [Fact]
        public void ALostConnectionShowsTheReconnectingTipWithMovingDots()
        {
            Version("1.0.0", "");
            Reply("user/registerOrLoginByWx", "{\"code\":200,\"data\":{\"token\":\"t\",\"userId\":1}}");
            Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"isSign\":1,\"userId\":1,\"userTel\":\"13800000000\"}}");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton")));
            Do("tap " + StartView + "WXLoginButton");
            Assert.True(EngineLoop.RunUntil(() => server.Requests.Any(r => r.Method == "WS")));
            // Dropping the sockets and stopping the server keeps reconnection from succeeding, so
            // the tip stays up.
            server.DropSockets();
            server.Stop();
            Assert.True(EngineLoop.RunUntil(() => Shown("Inform/AutoConnectTip")));
            var texts = new HashSet<string>();
            // Samples every 0.1 seconds, at most 100 times (10 seconds), while the tip is shown.
            for (int i = 0; i < 100 && Shown("Inform/AutoConnectTip"); i++)
            {
                Do("wait 0.1");
                texts.Add(At("Inform/AutoConnectTip/TipText").GetComponent<Text>().text);
            }
            // Sorted by length, the collected set must be exactly the one-, two- and three-dot
            // texts.
            Assert.Equal(new[] { "网络中断，正在重连.", "网络中断，正在重连..", "网络中断，正在重连..." }, texts.OrderBy(t => t.Length));
        }

        [Fact]
        public void ATouchSparksOnce()
        {
            Version("1.0.0", "");
            Boot();
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton")));
            var award = At("Award");
            // Exactly one ClickEffectView sits under Award.
            Assert.Equal(1, Enumerable.Range(0, award.childCount).Count(i => award.GetChild(i).name == "ClickEffectView"));
            Do("tap " + StartView + "AgreementButton");
            // A tap adds one effect child and logs the click sound. The child is gone half a
            // second later.
            Assert.Equal(1, At("Award/ClickEffectView").childCount);
            Assert.True(Logged("[Sound] click"));
            Do("wait 0.5");
            Assert.Equal(0, At("Award/ClickEffectView").childCount);
        }

        [Fact]
        public void HostModeDownloadsThePackagesBeforeTheGame()
        {
            Version("1.0.0", "");
            // Copies the prefab folder into StartAssets and the test scripts into StartScripts
            // under root/files, then builds each as package version "2".
            foreach (var (name, from) in new[] { ("StartAssets", Path.Combine(Repo, "004_DortaVan", "Prefabs")), ("StartScripts", Path.Combine(root, "scripts")) })
            {
                string to = Path.Combine(root, "files", name);
                Directory.CreateDirectory(to);
                foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
                YooAssets.BuildPackage(to, "2");
            }
            // Host mode gets up to 60 seconds. A request under /StartScripts/ shows that the
            // scripts came from the server.
            Boot(playMode: "HostPlayMode");
            Assert.True(EngineLoop.RunUntil(() => Shown(StartView + "WXLoginButton"), 60));
            Assert.Contains(server.Requests, r => r.Path.StartsWith("/StartScripts/"));
        }
    }
}
