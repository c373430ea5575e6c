using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using UnityEngine;
using Xunit;
using YooAsset;

namespace Tests.Hotfix
{
    /// <summary>Hot-update code that the tests load from this assembly's bytes.</summary>
    public class HotCode
    {
        public static void Run() => Debug.Log("hot code ran");
        public override string ToString() => "hot code";
    }

    public class HookProbe : VALVIVOAssemblyBehaviour
    {
        public List<string> Log = new();
        public override void VALVIVOAwake() => Log.Add("Awake");
        public override void VALVIVOEnable() => Log.Add("Enable");
        public override void VALVIVOStart() => Log.Add("Start");
        public override void VALVIVOUpdate() => Log.Add("Update");
        public override void VALVIVOLateUpdate() => Log.Add("LateUpdate");
        public override void VALVIVODisable() => Log.Add("Disable");
        public override void VALVIVOOnDestroy() => Log.Add("Destroy");
    }

    [Collection("Engine")]
    public class AssemblyTests : System.IDisposable
    {
        readonly string root = HotfixData.TempFolder();

        public void Dispose() => System.IO.Directory.Delete(root, true);

        public AssemblyTests() => EngineLoop.Reset();

        /// <summary>Runs the editor flow over a script package that holds the dlls, then AddMateDateToRAM.</summary>
        void LoadHotCode()
        {
            string code = HotfixData.Package(root, "code", null);
            foreach (var dll in new[] { typeof(DortaVan.UIFrame.Examples), typeof(HotCode), typeof(GameObject) })
                File.Copy(dll.Assembly.Location, Path.Combine(code, Path.GetFileName(dll.Assembly.Location)));
            YooAssets.SimulateFolders["assets"] = new() { HotfixData.Package(root, "art", null) };
            YooAssets.SimulateFolders["scripts"] = new() { code };
            var go = new GameObject("Boot");
            go.SetActive(false);
            var hotfix = go.AddComponent<ProbeHotfix>();
            (hotfix.assetspackageName, hotfix.scriptPackageName) = ("assets", "scripts");
            hotfix.hotfoxDate = new() { "DortaVanUIFrame.dll", "Tests.dll" };
            hotfix.mateDate = new() { "UnityEngine.dll" };
            go.SetActive(true);
            Assert.True(EngineLoop.RunUntil(() => hotfix.Log.Contains("not updated")));
            bool loaded = false;
            hotfix.AddMateDateToRAM(() => loaded = true);
            Assert.True(EngineLoop.RunUntil(() => loaded));
        }

        [Fact]
        public void HotCodeLoadedIntoMemoryRunsThroughTheFourCalls()
        {
            LoadHotCode();
            Assert.True(VALVIVOAssembly.metadataAssemblyDict.ContainsKey("UnityEngine"));

            var go = new GameObject("Host");
            VALVIVOAssembly.AddComponent(go, "DortaVanUIFrame", "DortaVan.UIFrame.Examples");
            Assert.Contains(go.GetComponents<Component>(), c => c.GetType().FullName == "DortaVan.UIFrame.Examples");
            Assert.Equal("hot code", VALVIVOAssembly.NewScriptInstance<object>("Tests", "Tests.Hotfix.HotCode").ToString());
            Assert.Equal("ExamplesAPI", VALVIVOAssembly.CallFunction("DortaVanUIFrame", "DortaVan.UIFrame.Examples", "ExamplesAPI").Name);
            var logs = new List<string>();
            Action<LogType, string> listen = (type, message) => logs.Add(message);
            Debug.LogWritten += listen;
            VALVIVOAssembly.CreatAction("Tests", "Tests.Hotfix.HotCode", "Run");
            Debug.LogWritten -= listen;
            Assert.Contains("hot code ran", logs);
        }

        [Fact]
        public void AMethodThatIsNotThere()
        {
            LoadHotCode();
            Assert.Null(VALVIVOAssembly.CallFunction("DortaVanUIFrame", "DortaVan.UIFrame.Examples", "Nothing"));
            Assert.ThrowsAny<Exception>(() => VALVIVOAssembly.CreatAction("Tests", "Tests.Hotfix.HotCode", "Nothing"));
        }

        [Fact]
        public void TheHooksFollowTheUnityMessages()
        {
            var go = new GameObject("Behaviour");
            var probe = go.AddComponent<HookProbe>();
            EngineLoop.Frame();
            UnityEngine.Object.DestroyImmediate(go);
            Assert.Equal(new[] { "Awake", "Destroy", "Disable", "Enable", "LateUpdate", "Start", "Update" }, probe.Log.Order());
        }
    }
}
