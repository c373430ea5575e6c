using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Game
{
    /// <summary>
    /// The harness of the tests that boot the game through the Player: a temp folder with the game's
    /// script package, the server stand-in answering with replies written there, the boot settings,
    /// the phone login and the little helpers that look at and work the screen.
    /// </summary>
    public abstract class PlayerGameTests : IDisposable
    {
        protected static readonly string Repo = FindRepo();
        protected readonly string root;
        protected readonly StandInServer server;
        readonly string packages;

        /// <param name="name">The temp folder's prefix, and (capitalised) the packages' names.</param>
        /// <param name="staticFolder">A folder under root the stand-in serves files from, if any.</param>
        protected PlayerGameTests(string name, string staticFolder = null)
        {
            root = Directory.CreateTempSubdirectory(name).FullName;
            packages = char.ToUpperInvariant(name[0]) + name.Substring(1);
            EngineLoop.Reset();
            Directory.CreateDirectory(Path.Combine(root, "scripts"));
            File.Copy(Path.Combine(AppContext.BaseDirectory, "DortaVan.dll"), Path.Combine(root, "scripts", "DortaVan.dll.bytes"));
            server = new StandInServer(Path.Combine(root, "replies"), staticFolder == null ? null : Path.Combine(root, staticFolder));
            server.Start();
        }

        public virtual void Dispose()
        {
            server.Dispose();
            EngineLoop.Reset();
            Directory.Delete(root, true);
        }

        static string FindRepo()
        {
            var dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Program.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        protected void Reply(string path, string json)
        {
            string file = Path.Combine(root, "replies", "http", path + ".json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, json);
        }

        /// <summary>The settings the Player boots with: the game's prefabs and this test's scripts, data folder and stand-in.</summary>
        protected JObject Settings(string netRoot = "{}") => new JObject
        {
            ["appVersion"] = "1.0.0",
            ["server"] = new JObject { ["address"] = "127.0.0.1", ["port"] = server.Port, ["filesPath"] = "" },
            ["playMode"] = "EditorSimulateMode",
            ["assetsPackageName"] = packages + "Assets",
            ["scriptPackageName"] = packages + "Scripts",
            ["packageFolders"] = new JObject
            {
                [packages + "Assets"] = new JArray(Path.Combine(Repo, "004_DortaVan", "Prefabs")),
                [packages + "Scripts"] = new JArray(Path.Combine(root, "scripts")),
            },
            ["hotfoxDate"] = new JArray("DortaVan.dll.bytes"),
            ["dataFolder"] = Path.Combine(root, "data"),
            ["NetRoot"] = JObject.Parse(netRoot),
        };

        /// <summary>Boots as the Player does, with settings written for this test.</summary>
        protected void Boot(string netRoot = "{}") => Boot(Settings(netRoot));

        protected void Boot(JObject settings)
        {
            File.WriteAllText(Path.Combine(root, "settings.json"), settings.ToString());
            Player.Boot(Path.Combine(root, "settings.json"), false);
        }

        /// <summary>The start screen, the agreement ticked, the phone login screen.</summary>
        protected void OpenLogin(string netRoot = "{}")
        {
            Boot(netRoot);
            Until("FullScreen/StartView/PhoneLoginButton");
            Do("tap FullScreen/StartView/IAgreeToggle", "tap FullScreen/StartView/PhoneLoginButton");
            Until("FullScreen/LoginView/LoginButton");
        }

        /// <summary>Logs in by phone and waits for the main view.</summary>
        protected void LogIn(string netRoot = "{}")
        {
            OpenLogin(netRoot);
            Do("type FullScreen/LoginView/IdInputField 13800000000", "type FullScreen/LoginView/PasswardInputField pw", "tap FullScreen/LoginView/LoginButton");
            Until("FullScreen/MainView");
        }

        protected static Transform At(string path) => GameObject.Find("Canvas").transform.Find(path);
        protected static bool Shown(string path) => At(path) is Transform t && t.gameObject.activeInHierarchy;
        protected static string Text(string path) => At(path).GetComponent<Text>().text;
        protected static void Do(params string[] commands) { foreach (var c in commands) Player.Command(c); }
        protected static void Until(string path) => Assert.True(EngineLoop.RunUntil(() => Shown(path)), path);
        protected static void Until(Func<bool> done) => Assert.True(EngineLoop.RunUntil(done));
        protected List<LoggedRequest> Sent(string path) => server.Requests.Where(r => r.Path == path).ToList();

        /// <summary>The game's assembly as the Player loaded it (from the script package's bytes).</summary>
        protected static System.Reflection.Assembly Game => AppDomain.CurrentDomain.GetAssemblies().Last(a => a.GetName().Name == "DortaVan" && a.Location == "");

        /// <summary>Opens a panel that nothing in the game opens, through the game's own UIAssets.</summary>
        protected static void Open(string panel, params object[] data)
        {
            var pair = Game.GetType("DortaVan.UIFrame.UIAssets").GetProperty("Hdm_" + panel).GetValue(null);
            ((DortaVan.UIFrame.UIDisplayBehavior)pair.GetType().GetField("Item1").GetValue(pair)).ShowUI(data);
        }
    }
}
