/*
 * Runs the startup package check as a MonoBehaviour and reports each stage through the UnityEvents
 * declared in VALVIVOAssetsEvent. Awake takes the Android host servers, raises AssetsInitEvent
 * and, depending on PlayMode, starts a base-class coroutine for the script package. The callbacks
 * of that coroutine then initialize the assets package and end in NeedUpdatedEvent, with one or
 * two download infos, or in NotUpdatedEvent. PackageDownload and AddMateDateToRAM are the public
 * entry points for the next steps. ScriptPackage and AssetsPackage are copied into the static
 * VALVIVOAssetsLoad, so loaders elsewhere can use them.
 */
using UnityEngine;
using UnityEngine.Events;
using YooAsset;

namespace DortaVan.Hotfix
{
    public class VALVIVOAssetsHotfix : VALVIVOAssetsEvent
    {
        private void Awake()
        {
            // The check starts as soon as the component wakes; CheckAssetsUpdate stays public, so
            // it can be run again by hand.
            CheckAssetsUpdate();
        }
        /// <summary>
        /// 返回错误信息
        /// </summary>
        /// <param name="errorInfo"></param>
        public void ChenckError(string errorInfo)
        {
            // Each method in this group only forwards its arguments to one event, so it can be
            // passed as a plain delegate to the base-class coroutines below.
            VerifyErrorEvent?.Invoke(errorInfo);
        }
        /// <summary>
        /// 返回下载是否成功
        /// </summary>
        /// <param name="isSucceed"></param>
        public void BindDownloadOver(bool isSucceed)
        {
            DownloadOverEvent?.Invoke(isSucceed);
        }
        /// <summary>
        /// 下载开始
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="sizeBytes"></param>
        public void BindDownloadStart(string fileName, long sizeBytes)
        {
            DownloadStartEvent?.Invoke(fileName, sizeBytes);
        }
        /// <summary>
        /// 下载时对于文件发生的问题
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="errorInfo"></param>
        public void BindDownloadError(string fileName, string errorInfo)
        {
            DownloadErrorEvent?.Invoke(fileName, errorInfo);
        }
        /// <summary>
        /// 下载的阶段进度
        /// </summary>
        /// <param name="totalDownloadCount"></param>
        /// <param name="currentDownloadCount"></param>
        /// <param name="totalDownloadBytes"></param>
        /// <param name="currentDownloadBytes"></param>
        public void BindDownloadSubProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes)
        {
            // Sub progress is wired only into the two-package PackageDownload; the single-package
            // overload passes main progress alone.
            DownloadSubProgressEvent?.Invoke(totalDownloadCount, currentDownloadCount, totalDownloadBytes, currentDownloadBytes);
        }
        /// <summary>
        /// 下载总进度
        /// </summary>
        /// <param name="totalDownloadCount"></param>
        /// <param name="currentDownloadCount"></param>
        /// <param name="totalDownloadBytes"></param>
        /// <param name="currentDownloadBytes"></param>
        public void BindDownDownloadMainProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes)
        {
            DownloadMainProgressEvent?.Invoke(totalDownloadCount, currentDownloadCount, totalDownloadBytes, currentDownloadBytes);
        }
        /// <summary>
        /// 平台地址
        /// </summary>
        public void PlatformAddress()
        {
            // Only the Android addresses are read, whatever the platform, and they are copied into
            // the base-class server fields.
            defaultHostServer = DowanerAdderss.AndroidDefaultHostServer;
            fallbackHostServer = DowanerAdderss.AndroidFallbackHostServer;
        }
        /// <summary>
        /// 检查更新
        /// </summary>
        public void CheckAssetsUpdate()
        {
            // Keeps this object and its running coroutines alive across scene loads, including the
            // Single-mode loads in VALVIVOAssetsLoad.LoadScene.
            DontDestroyOnLoad(gameObject);
            PlatformAddress();
            // Listeners get this component before any coroutine starts, so they can still change
            // its fields, such as the package names.
            AssetsInitEvent?.Invoke(this);
            // A PlayMode outside these three cases starts no coroutine, so neither NotUpdatedEvent
            // nor NeedUpdatedEvent is ever raised.
            switch (PlayMode)
            {
                case EPlayMode.EditorSimulateMode:
                    // Editor mode names both packages at once, passes no error handler, and its
                    // callback receives both packages.
                    StartCoroutine(EditorInitializePackage(assetspackageName, scriptPackageName, SimulationCheckUpdate));
                    break;
                case EPlayMode.OfflinePlayMode:
                    // Offline and host modes start with the script package only; the assets
                    // package is initialized inside RealCheckUpdate or RealChenckUnUpdate,
                    // whichever one the coroutine calls back.
                    StartCoroutine(OfflineInitializePackage(scriptPackageName, ChenckError, RealCheckUpdate, RealChenckUnUpdate));
                    break;
                case EPlayMode.HostPlayMode:
                    StartCoroutine(InitializePackage(scriptPackageName, ChenckError, RealCheckUpdate, RealChenckUnUpdate));
                    break;
            }
        }
        /// <summary>
        /// 编辑器下可认为已经更新 所以就直接实例化了同时保存了下来提供给全局资源加载
        /// </summary>
        /// <param name="mainPackage"></param>
        /// <param name="subPackage"></param>
        public void SimulationCheckUpdate(ResourcePackage mainPackage, ResourcePackage subPackage)
        {
            // Both packages are published to VALVIVOAssetsLoad before NotUpdatedEvent so that
            // listeners can load assets at once.
            ScriptPackage = subPackage;
            AssetsPackage = mainPackage;
            VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
            VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
            NotUpdatedEvent?.Invoke();
        }
        /// <summary>
        /// 检查到补丁包需要更新
        /// </summary>
        /// <param name="downloadInfo"></param>
        public void RealCheckUpdate(VALVIVOPackageHotfixDate.AssetsDownloadInfo downloadInfo)
        {
            ScriptPackage = downloadInfo.package;
            // Second stage on the assets package: the first lambda reports both infos, script
            // first, as [scriptInfo, assetsInfo], while the second reports only the script info.
            StartCoroutine(InitializePackage(assetspackageName, ChenckError, (result) =>
            {
                // Listeners of this event still see the previous AssetsPackage, because it is
                // assigned only after Invoke returns.
                NeedUpdatedEvent?.Invoke(new VALVIVOPackageHotfixDate.AssetsDownloadInfo[] { downloadInfo, result });
                AssetsPackage = result.package;
            }, (resultInsid) =>
            {
                AssetsPackage = resultInsid.package;
                // This path publishes both packages before raising the event, unlike the first
                // lambda.
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                NeedUpdatedEvent?.Invoke(new VALVIVOPackageHotfixDate.AssetsDownloadInfo[] { downloadInfo });
            }));
        }
        public void RealChenckUnUpdate(VALVIVOPackageHotfixDate.AssetsDownloadInfo downloadInfo)
        {
            ScriptPackage = downloadInfo.package;
            // The same second stage, but the first lambda reports only the assets info, and the
            // second publishes both packages and raises NotUpdatedEvent.
            StartCoroutine(InitializePackage(assetspackageName, ChenckError, (result) =>
            {
                NeedUpdatedEvent?.Invoke(new VALVIVOPackageHotfixDate.AssetsDownloadInfo[] { result });
                AssetsPackage = result.package;
            }, (resultInsid) =>
            {
                AssetsPackage = resultInsid.package;
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                NotUpdatedEvent?.Invoke();
            }));
        }
        /// <summary>
        /// 这是只对主资源包的更新
        /// </summary>
        /// <param name="packageName"></param>
        public void PackageDownload(string packageName)
        {
            // Packages are published to VALVIVOAssetsLoad only after the download succeeds, just
            // before DownloaderSucceedEvent.
            StartCoroutine(RunAssetsDownload(packageName, BindDownloadError, BindDownDownloadMainProgress, BindDownloadOver, BindDownloadStart, (result) =>
            {
                // Publishes the current ScriptPackage and AssetsPackage fields, whatever
                // packageName was downloaded.
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                DownloaderSucceedEvent?.Invoke(result);
            }));
        }
        /// <summary>
        /// 资源包的更新
        /// </summary>
        /// <param name="mainPackageName"></param>
        /// <param name="subPackageName"></param>
        public void PackageDownload(string mainPackageName, string subPackageName)
        {
            // Two exact empty strings select the configured packages, with scriptPackageName as
            // main and assetspackageName as sub. Null names, or only one empty name, are passed on
            // unchanged.
            if (mainPackageName == string.Empty && subPackageName == string.Empty)
            {
                mainPackageName = scriptPackageName;
                subPackageName = assetspackageName;
            }
            StartCoroutine(RunAssetsDownloads(mainPackageName, subPackageName, BindDownloadError, BindDownDownloadMainProgress, BindDownloadSubProgress, BindDownloadOver, BindDownloadStart, (result) =>
            {
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                DownloaderSucceedEvent?.Invoke(result);
            }));
        }
        /// <summary>
        /// 数据写进程序域
        /// </summary>
        /// <param name="action"></param>
        public void AddMateDateToRAM(System.Action action)
        {
            // The script package must be published first, because the raw dll files are read
            // through VALVIVOAssetsLoad.
            VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
            // The two inspector lists are passed as they are, and action goes to LoadMateDate,
            // which decides when it runs.
            StartCoroutine(LoadMateDate(hotfoxDate, mateDate, action));
        }
    }
}
