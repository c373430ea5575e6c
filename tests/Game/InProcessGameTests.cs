using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using DrateNia;
using GameServer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;

namespace Tests.Game
{
    /// <summary>
    /// The harness of the tests that run the game in-process (not through Player.Boot): a canvas and camera,
    /// the game's prefabs as a simulate-mode package, and a stand-in server answering from replies;
    /// Connect opens the game's socket to it.
    /// </summary>
    public abstract class InProcessGameTests : IDisposable
    {
        static readonly Dictionary<string, ResourcePackage> packages = new();
        protected readonly string replies;
        protected readonly StandInServer server;

        /// <param name="name">Names the replies folder and the package ("name-tests").</param>
        /// <param name="settle">Runs a frame when the package is first created.</param>
        protected InProcessGameTests(string name, bool settle = false)
        {
            replies = Directory.CreateTempSubdirectory(name).FullName;
            EngineLoop.Reset();
            new GameObject("Canvas").AddComponent<Canvas>();
            new GameObject("Main Camera").AddComponent<Camera>();
            if (!packages.TryGetValue(name, out var package))
            {
                string dir = AppContext.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "004_DortaVan/Prefabs"))) dir = Path.GetDirectoryName(dir);
                YooAssets.SimulateFolders[name + "-tests"] = new() { Path.Combine(dir, "004_DortaVan/Prefabs") };
                packages[name] = package = YooAssets.CreatePackage(name + "-tests");
                package.InitializeAsync(EPlayMode.EditorSimulateMode);
                if (settle) EngineLoop.Frame();
            }
            VALVIVOAssetsLoad.assetsPackage = package;
            UIFrameMessage.Get.uiMessageAction = null;
            server = new StandInServer(replies, null);
            server.Start();
            HttpInformationManager.address = server.BaseUrl.TrimEnd('/');
        }

        /// <summary>Logs the socket in as "tk" and waits until it is open.</summary>
        protected void Connect()
        {
            Reply("/ws/" + MsgEnum.WebsocketLogin, "{\"code\":200}");
            bool open = false;
            NetWork.Get.UserToken = "tk";
            NetWork.Get.CreatConnect(true, () => open = true);
            Until(() => open);
        }

        public virtual void Dispose()
        {
            if (GameObject.Find("NetWork") is GameObject net) UnityEngine.Object.DestroyImmediate(net);
            server.Dispose();
            Directory.Delete(replies, true);
        }

        /// <summary>The server's reply to path: "/ws/..." a socket message, anything else an http path.</summary>
        protected void Reply(string path, string json)
        {
            path = Path.Combine(replies, (path.StartsWith("/ws/") ? "" : "http/") + path.TrimStart('/') + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
        }

        protected static Transform Panel(string name) => GameObject.Find("Canvas").GetComponentsInChildren<UIDisplay>().LastOrDefault(d => d.name == name)?.transform;
        protected static string Text(string path) => Text(GameObject.Find("Canvas").transform, path);
        protected static string Text(Transform t, string path) => t.Find(path).GetComponent<Text>().text;
        protected static void Tap(string path) => Tap(GameObject.Find("Canvas").transform, path);
        protected static void Tap(Transform t, string path) => Assert.True(EngineLoop.Click(t.Find(path).gameObject));
        protected static void Until(Func<bool> done) => Assert.True(EngineLoop.RunUntil(done));
        protected static string Tip() => GameObject.Find("Canvas").GetComponentsInChildren<SmartTip>().LastOrDefault()?.transform.GetChild(0).GetComponent<Text>().text;
        protected LoggedRequest Last(string path) => server.Requests.LastOrDefault(r => r.Path == path);
        protected int Asked(string path) => server.Requests.Count(r => r.Path == path);
    }
}
