using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using UnityEngine;
using Xunit;
using YooAsset;

namespace Tests.Hotfix
{
    [Collection("Engine")]
    public class UpdateFlowTests : System.IDisposable
    {
        readonly string root = HotfixData.TempFolder();

        public void Dispose() => System.IO.Directory.Delete(root, true);

        public UpdateFlowTests()
        {
            EngineLoop.Reset();
            // Both roots are static. They are set per test under the temp folder, so every test
            // starts with an empty cache.
            YooAssets.BuildinRoot = Path.Combine(root, "buildin");
            YooAssets.CacheRoot = Path.Combine(root, "cache");
        }

        [Theory, InlineData(false), InlineData(true)]
        public void EditorSimulateModeReadsTheProjectFolders(bool events)
        {
            YooAssets.SimulateFolders["assets"] = new() { HotfixData.Package(root, "art", null, ("Icon.png", "")) };
            YooAssets.SimulateFolders["scripts"] = new() { HotfixData.Package(root, "code", null, ("a.bytes", "a")) };
            // Simulate mode reads the folders directly and reports nothing to update.
            Assert.Equal(new[] { "init", "not updated" }, HotfixData.RunFlow(events, EPlayMode.EditorSimulateMode));
            Assert.Equal("Icon", VALVIVOAssetsLoad.assetsPackage.LoadAssetSync<Sprite>("Icon").AssetObject.name);
        }

        [Theory, InlineData(false), InlineData(true)]
        public void OfflineModeReadsTheBuiltInPackages(bool events)
        {
            HotfixData.Package(YooAssets.BuildinRoot, "assets", "1", ("Icon.png", ""));
            HotfixData.Package(YooAssets.BuildinRoot, "scripts", "1", ("a.bytes", "a"));
            Assert.Equal(new[] { "init", "not updated" }, HotfixData.RunFlow(events, EPlayMode.OfflinePlayMode));
            Assert.Equal("scripts", VALVIVOAssetsLoad.scriptPackagee.PackageName);
        }

        [Theory, InlineData(false), InlineData(true)]
        public void HostModeDownloadsTheChangedFile(bool events)
        {
            // Built-in scripts are version 1 and the web copy is version 2. Only a.bytes differs,
            // so only one file is needed, and assets, at the same version, is not asked for.
            HotfixData.Package(YooAssets.BuildinRoot, "assets", "1", ("Icon.png", ""));
            HotfixData.Package(YooAssets.BuildinRoot, "scripts", "1", ("a.bytes", "old"), ("b.bytes", "same"));
            string web = Path.Combine(root, "web");
            HotfixData.Package(web, "assets", "1", ("Icon.png", ""));
            HotfixData.Package(web, "scripts", "2", ("a.bytes", "new"), ("b.bytes", "same"));
            using var server = new GameServer.StandInServer(null, web);
            server.Start();

            var log = HotfixData.RunFlow(events, EPlayMode.HostPlayMode, server.BaseUrl);

            // "over True" comes before "succeed".
            Assert.Equal(new[] { "init", "need scripts:1", "start a.bytes", "progress 1/1", "over True", "succeed" }, log);
            // The new file goes into the cache under its package name.
            Assert.Equal("new", File.ReadAllText(Path.Combine(YooAssets.CacheRoot, "scripts", "a.bytes")));
            Assert.Equal("new", System.Text.Encoding.UTF8.GetString(VALVIVOAssetsLoad.scriptPackagee.LoadRawFileAsync("a").GetRawFileData()));
            Assert.Contains(server.Requests, r => r.Method == "GET" && r.Path == "/scripts/a.bytes");
            // Neither the unchanged file nor the list of the unchanged package is fetched.
            Assert.DoesNotContain(server.Requests, r => r.Path == "/scripts/b.bytes" || r.Path == "/assets/files.txt");
        }

        [Theory, InlineData(false), InlineData(true)]
        public void HostModeReportsAFailedDownload(bool events)
        {
            string web = Path.Combine(root, "web");
            HotfixData.Package(web, "assets", "1", ("Icon.png", ""));
            HotfixData.Package(web, "scripts", "1", ("a.bytes", "a"));
            // The list still names a.bytes, so the server cannot serve it. With nothing built in,
            // both packages need a download.
            File.Delete(Path.Combine(web, "scripts", "a.bytes"));
            using var server = new GameServer.StandInServer(null, web);
            server.Start();

            var log = HotfixData.RunFlow(events, EPlayMode.HostPlayMode, server.BaseUrl);

            // The download stops at the error with "over False", and no "succeed" follows.
            Assert.Equal(new[] { "init", "need scripts:1,assets:1", "start a.bytes", "download error a.bytes", "over False" }, log);
        }

        [Theory, InlineData(EPlayMode.OfflinePlayMode), InlineData(EPlayMode.HostPlayMode)]
        public void APackageThatIsNotThereIsAnError(EPlayMode mode)
        {
            // The server root holds no packages and nothing is built in, so both modes fail right
            // after init.
            using var server = new GameServer.StandInServer(null, root);
            server.Start();
            Assert.Equal(new[] { "init", "error" }, HotfixData.RunFlow(false, mode, server.BaseUrl));
        }
    }
}
