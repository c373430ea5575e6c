/*
 * Runs the last part of the start: the base class's update flow calls these overrides, which log
 * each step and choose what follows. When the packages need no update, or a download succeeds,
 * EnterGame is handed to AddMateDateToRAM. When an update is needed, the checked packages' names
 * go to PackageDownload. EnterGame adds the component named by gameEntry, from the assembly
 * gameAssembly, to this object.
 */
using UnityEngine;

namespace DortaVan.Hotfix
{
    /// <summary>
    /// The program's start class, set up by the settings file: it runs the update flow, and once the
    /// packages are ready it loads the hot-update dlls and adds the game's entry to this object.
    /// </summary>
    public class VALVIVOPackageStart : VALVIVOPackageHotfix
    {
        /// <summary>
        /// Both values go to VALVIVOAssembly.AddComponent in EnterGame; the assembly name carries
        /// no extension, like the keys AssemblyName gives the loaded dlls.
        /// </summary>
        public string gameAssembly = "DortaVan";
        public string gameEntry = "GameManager";
        /// <summary>
        /// The settings file's text, for the game's entry to read.
        /// </summary>
        [TextArea]
        public string settings;

        protected override void AssetsInit()
        {
            Debug.Log($"[Start] {PlayMode}: packages {assetspackageName} and {scriptPackageName}");
        }
        protected override void NotUpdated()
        {
            Debug.Log("[Start] packages are up to date");
            // Same follow-up as after a successful download, so the game is entered by whichever
            // of the two paths the check takes.
            AddMateDateToRAM(EnterGame);
        }
        protected override void NeedUpdated(VALVIVOPackageHotfixDate.AssetsDownloadInfo[] downloadInfo)
        {
            foreach (var info in downloadInfo)
                Debug.Log($"[Start] {info.packageName} {info.packageVersion}: {info.totalDownloadCount} files ({info.totalDownloadBytes} bytes) to download");
            // One checked package is downloaded alone; with two or more, only the first two names
            // are passed, as the main and the sub package.
            if (downloadInfo.Length == 1) PackageDownload(downloadInfo[0].packageName);
            else PackageDownload(downloadInfo[0].packageName, downloadInfo[1].packageName);
        }
        protected override void DownloadStart(string fileName, long sizeBytes)
        {
            Debug.Log($"[Start] downloading {fileName} ({sizeBytes} bytes)");
        }
        protected override void DownloadMainProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes)
        {
            Debug.Log($"[Start] downloaded {currentDownloadCount}/{totalDownloadCount} files, {currentDownloadBytes}/{totalDownloadBytes} bytes");
        }
        protected override void DownloaderSucceed(string packName)
        {
            Debug.Log($"[Start] download of {packName} succeeded");
            AddMateDateToRAM(EnterGame);
        }
        protected override void DownloadOver(bool isSucceed)
        {
            // Only logs; entering the game is left to DownloaderSucceed.
            Debug.Log($"[Start] download over, {(isSucceed ? "succeeded" : "failed")}");
        }
        protected override void VerifyError(string errorInfo)
        {
            // A failed check only logs; nothing here retries or enters the game.
            Debug.LogError($"[Start] package check failed: {errorInfo}");
        }
        protected override void DownloadError(string fileName, string error)
        {
            Debug.LogError($"[Start] download of {fileName} failed: {error}");
        }

        void EnterGame()
        {
            Debug.Log($"[Start] entering the game: {gameEntry} from {gameAssembly}");
            VALVIVOAssembly.AddComponent(gameObject, gameAssembly, gameEntry);
        }
    }
}
