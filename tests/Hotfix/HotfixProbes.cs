using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DortaVan.Hotfix;
using UnityEngine;
using YooAsset;

namespace Tests.Hotfix
{
    /// <summary>Test data: package folders in a temp folder.</summary>
    static class HotfixData
    {
        public static string TempFolder()
        {
            // The GUID keeps folders apart between tests and between runs.
            string dir = Path.Combine(Path.GetTempPath(), "hotfix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes the files (path, text) into root/name; a version also writes the package's list.</summary>
        public static string Package(string root, string name, string version, params (string path, string text)[] files)
        {
            string dir = Path.Combine(root, name);
            foreach (var (path, text) in files)
            {
                // A file path may contain subfolders, which must exist before the write.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, path)));
                File.WriteAllText(Path.Combine(dir, path), text);
            }
            // Creates the folder even when no files are given, as for the empty packages in the
            // missing-asset tests.
            Directory.CreateDirectory(dir);
            // Only a versioned package gets a list. Simulate-mode packages pass null and are read
            // from their folder.
            if (version != null) YooAssets.BuildPackage(dir, version);
            return dir;
        }

        /// <summary>Starts a boot object with the update flow, as the player does, and runs frames until it ends.</summary>
        public static List<string> RunFlow(bool events, EPlayMode mode, string host = null, Action<List<string>> afterEnd = null)
        {
            var go = new GameObject("Boot");
            // The object stays inactive while the fields are set. Unity runs the component's Awake
            // and OnEnable only once it is activated, so the flow starts with these values.
            go.SetActive(false);
            // The two probes share no base that declares Log, so dynamic reaches the fields on
            // either one.
            dynamic hotfix = events ? go.AddComponent<ProbeAssetsHotfix>() : go.AddComponent<ProbeHotfix>();
            hotfix.PlayMode = mode;
            hotfix.assetspackageName = "assets";
            hotfix.scriptPackageName = "scripts";
            hotfix.hotfoxDate = new List<string> { "DortaVanUIFrame.dll" };
            hotfix.mateDate = new List<string>();
            hotfix.DowanerAdderss = new VALVIVOPackageHotfixDate.AssetsAddress { AndroidDefaultHostServer = host };
            // Holds the probe's own list, so entries added after activation show up here.
            List<string> log = hotfix.Log;
            go.SetActive(true);
            // The flow has ended on any of these: nothing to update, success, a verify error, or a
            // failed download. After "over True" the wait goes on until "succeed".
            EngineLoop.RunUntil(() => log.Any(l => l is "not updated" or "succeed" or "error" or "over False"));
            return log;
        }
    }

    /// <summary>The start class's part: records each stage and starts the download when asked.</summary>
    public class ProbeHotfix : VALVIVOPackageHotfix
    {
        public List<string> Log = new();
        protected override void AssetsInit() => Log.Add("init");
        protected override void NotUpdated() => Log.Add("not updated");
        protected override void NeedUpdated(VALVIVOPackageHotfixDate.AssetsDownloadInfo[] downloadInfo)
        {
            Log.Add("need " + string.Join(",", downloadInfo.Select(i => $"{i.packageName}:{i.totalDownloadCount}")));
            // Downloads the first package, or the first two when more were listed.
            if (downloadInfo.Length == 1) PackageDownload(downloadInfo[0].packageName);
            else PackageDownload(downloadInfo[0].packageName, downloadInfo[1].packageName);
        }
        protected override void DownloadStart(string fileName, long sizeBytes) => Log.Add($"start {fileName}");
        protected override void DownloadMainProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes) => Log.Add($"progress {currentDownloadCount}/{totalDownloadCount}");
        protected override void DownloaderSucceed(string packName) => Log.Add("succeed");
        protected override void DownloadOver(bool isSucceed) => Log.Add($"over {isSucceed}");
        protected override void VerifyError(string errorInfo) => Log.Add("error");
        protected override void DownloadError(string fileName, string error) => Log.Add($"download error {fileName}");
    }

    /// <summary>The same record through VALVIVOAssetsHotfix's events (hooked up as the inspector would).</summary>
    public class ProbeAssetsHotfix : VALVIVOAssetsHotfix
    {
        public List<string> Log = new();
        /// <summary>
        /// The listeners are added when the component is created, before the flow can raise any
        /// event.
        /// </summary>
        public ProbeAssetsHotfix()
        {
            AssetsInitEvent.AddListener(h => Log.Add("init"));
            NotUpdatedEvent.AddListener(() => Log.Add("not updated"));
            NeedUpdatedEvent.AddListener(info =>
            {
                Log.Add("need " + string.Join(",", info.Select(i => $"{i.packageName}:{i.totalDownloadCount}")));
                if (info.Length == 1) PackageDownload(info[0].packageName);
                else PackageDownload(info[0].packageName, info[1].packageName);
            });
            DownloadStartEvent.AddListener((f, size) => Log.Add($"start {f}"));
            DownloadMainProgressEvent.AddListener((tc, cc, tb, cb) => Log.Add($"progress {cc}/{tc}"));
            DownloaderSucceedEvent.AddListener(name => Log.Add("succeed"));
            DownloadOverEvent.AddListener(ok => Log.Add($"over {ok}"));
            VerifyErrorEvent.AddListener(e => Log.Add("error"));
            DownloadErrorEvent.AddListener((f, e) => Log.Add($"download error {f}"));
        }
    }
}
