using System.Collections.Generic;
using DortaVan.Hotfix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using YooAsset;

namespace Tests.Hotfix
{
    /// <summary>
    /// The collection keeps these tests from running alongside others that share the engine loop
    /// and the static YooAssets folders.
    /// </summary>
    [Collection("Engine")]
    public class AssetsLoadTests : System.IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own package folder, and
        /// Dispose deletes it afterwards.
        /// </summary>
        readonly string root = HotfixData.TempFolder();

        public void Dispose() => System.IO.Directory.Delete(root, true);

        public AssetsLoadTests() => EngineLoop.Reset();

        [Fact]
        public void LoadsFromThePackages()
        {
            // The prefab refers to Icon.png, so loading Panel also has to resolve a sprite from
            // the same package.
            YooAssets.SimulateFolders["assets"] = new() { HotfixData.Package(root, "art", null,
                ("Panel.prefab", "Panel : Image\n  sprite = $Icon.png\nPanel/Title : Text\n"), ("Icon.png", ""), ("Main.unity", "")) };
            YooAssets.SimulateFolders["scripts"] = new() { HotfixData.Package(root, "code", null, ("data.bytes", "abc")) };
            HotfixData.RunFlow(false, EPlayMode.EditorSimulateMode);
            var boot = GameObject.Find("Boot").GetComponent<ProbeHotfix>();

            var panel = VALVIVOAssetsLoad.LoadGameObject("Panel");
            Assert.Equal("Icon", panel.GetComponent<Image>().sprite.name);
            Assert.NotNull(panel.transform.Find("Title").GetComponent<Text>());
            byte[] data = null;
            bool sceneLoaded = false;
            // Both coroutines run on the boot object, so they only advance as the loop runs
            // frames.
            boot.StartCoroutine(VALVIVOAssetsLoad.LoadFile("data.bytes", bytes => data = bytes));
            boot.StartCoroutine(VALVIVOAssetsLoad.LoadScene("Main", () => sceneLoaded = true));
            // Waits until both callbacks have fired. The assert fails if RunUntil gives up first.
            Assert.True(EngineLoop.RunUntil(() => data != null && sceneLoaded));
            Assert.Equal("abc", System.Text.Encoding.UTF8.GetString(data));
            Assert.Equal("Main", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void AnAssetThatIsNotThereLoadsNothing()
        {
            YooAssets.SimulateFolders["assets"] = new() { HotfixData.Package(root, "art", null) };
            YooAssets.SimulateFolders["scripts"] = new() { HotfixData.Package(root, "code", null) };
            HotfixData.RunFlow(false, EPlayMode.EditorSimulateMode);
            var errors = new List<string>();
            // Only errors are kept. The listener is removed before asserting, so log lines from
            // later tests are not caught here.
            System.Action<LogType, string> listen = (type, message) => { if (type == LogType.Error) errors.Add(message); };
            Debug.LogWritten += listen;
            Assert.Null(VALVIVOAssetsLoad.LoadGameObject("Nothing"));
            Debug.LogWritten -= listen;
            Assert.Contains(errors, e => e.Contains("Nothing"));
        }
    }
}
