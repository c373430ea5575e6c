using System;
using System.Collections.Generic;
using YooAsset;
using UnityEngine;

namespace DortaVan.Hotfix
{
    /// <summary>
    /// Override-driven version of the update flow: each stage calls an abstract or virtual method
    /// instead of a UnityEvent. The order of steps matches VALVIVOAssetsHotfix.
    /// </summary>
    public abstract class VALVIVOPackageHotfix : VALVIVOPackageHotfixBase
    {
        /// <summary>
        /// 资源包的名字
        /// </summary>
        [Header("资源包名")]
        public string assetspackageName = string.Empty;
        /// <summary>
        /// 补丁包的名字
        /// </summary>
        [Header("补丁包名")]
        public string scriptPackageName = string.Empty;
        /// <summary>
        /// 元数据
        /// </summary>
        [Header("元数据")]
        [SerializeField]
        public List<string> mateDate;
        /// <summary>
        /// 补丁数据(初次启动时加载的补丁)
        /// </summary>
        [Header("热数据")]
        [SerializeField]
        public List<string> hotfoxDate;
        /// <summary>
        /// 资源服务器的地址
        /// </summary>
        [Header("资源地址")]
        public VALVIVOPackageHotfixDate.AssetsAddress DowanerAdderss;
        /// <summary>
        /// 素材资源包
        /// </summary>
        protected ResourcePackage AssetsPackage { get; set; }
        /// <summary>
        /// 补丁资源包
        /// </summary>
        protected ResourcePackage ScriptPackage { get; set; }
        #region 虚方法
        /// <summary>
        /// 初始化资源包的事件
        /// </summary>
        protected abstract void AssetsInit();
        /// <summary>
        /// 不需要更新
        /// </summary>
        protected abstract void NotUpdated();
        /// <summary>
        /// 需要更新
        /// </summary>
        /// <param name="downloadInfo"></param>
        protected abstract void NeedUpdated(VALVIVOPackageHotfixDate.AssetsDownloadInfo[] downloadInfo);
        /// <summary>
        /// 虚方法 下载开始
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="sizeBytes"></param>
        protected abstract void DownloadStart(string fileName, long sizeBytes);
        /// <summary>
        /// Receives overall download progress: file counts, then byte counts, with totals before
        /// current values.
        /// </summary>
        protected abstract void DownloadMainProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes);
        /// <summary>
        /// 虚方法 阶段性的事件
        /// </summary>
        /// <param name="totalDownloadCount"></param>
        /// <param name="currentDownloadCount"></param>
        /// <param name="totalDownloadBytes"></param>
        /// <param name="currentDownloadBytes"></param>
        protected virtual void DownloadSubProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes) { }
        /// <summary>
        /// 虚方法 将资源应用到游戏中
        /// </summary>
        /// <param name="packName"></param>
        protected abstract void DownloaderSucceed(string packName);
        /// <summary>
        /// 虚方法 下载完成
        /// </summary>
        /// <param name="isSucceed"></param>
        protected abstract void DownloadOver(bool isSucceed);
        /// <summary>
        /// 虚方法 检查到的错误
        /// </summary>
        /// <param name="errorInfo"></param>
        protected abstract void VerifyError(string errorInfo);
        /// <summary>
        /// 虚方法 下载失败
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="error"></param>
        protected abstract void DownloadError(string fileName, string error);
        #endregion
        /// <summary>
        /// The update check starts on Awake, so subclasses must not rely on their own Awake running
        /// first.
        /// </summary>
        private void Awake()
        {
            CheckAssetsUpdate();
        }
        /// <summary>
        /// 平台地址
        /// </summary>
        public void PlatformAddress()
        {
            // Both host addresses come from the Android fields of DowanerAdderss whatever the
            // platform is.
            defaultHostServer = DowanerAdderss.AndroidDefaultHostServer;
            fallbackHostServer = DowanerAdderss.AndroidFallbackHostServer;
        }
        /// <summary>
        /// 检查更新
        /// </summary>
        public void CheckAssetsUpdate()
        {
            // The object is kept across scene loads so that the update coroutines survive scene
            // changes.
            DontDestroyOnLoad(gameObject);
            // Host addresses must be set before any initialisation reads them.
            PlatformAddress();
            // AssetsInit runs before any package is initialised.
            AssetsInit();
            // A PlayMode with no matching case starts nothing, and no further stage is called.
            switch (PlayMode)
            {
                case EPlayMode.EditorSimulateMode:
                    StartCoroutine(EditorInitializePackage(assetspackageName, scriptPackageName, SimulationCheckUpdate));
                    break;
                case EPlayMode.OfflinePlayMode:
                    StartCoroutine(OfflineInitializePackage(scriptPackageName, VerifyError, RealCheckUpdate, RealChenckUnUpdate));
                    break;
                case EPlayMode.HostPlayMode:
                    StartCoroutine(InitializePackage(scriptPackageName, VerifyError, RealCheckUpdate, RealChenckUnUpdate));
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
            ScriptPackage = subPackage;
            AssetsPackage = mainPackage;
            // Both packages are published to VALVIVOAssetsLoad before NotUpdated so that it can
            // load assets at once.
            VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
            VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
            NotUpdated();
        }
        /// <summary>
        /// 检查到补丁包需要更新
        /// </summary>
        /// <param name="downloadInfo"></param>
        public void RealCheckUpdate(VALVIVOPackageHotfixDate.AssetsDownloadInfo downloadInfo)
        {
            ScriptPackage = downloadInfo.package;
            StartCoroutine(InitializePackage(assetspackageName, VerifyError, (result) =>
            {
                // The array holds script package info first, then asset package info.
                // AssetsPackage is assigned only after NeedUpdated returns.
                NeedUpdated(new VALVIVOPackageHotfixDate.AssetsDownloadInfo[] { downloadInfo, result });
                AssetsPackage = result.package;
            },(resultInsid) =>
            {
                // Only the script package needs downloading. Both packages are published and the
                // array has one element.
                AssetsPackage = resultInsid.package;
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                NeedUpdated(new VALVIVOPackageHotfixDate.AssetsDownloadInfo[] { downloadInfo });
            }));
        }
        /// <summary>
        /// Called when the script package is current. The asset package alone decides which stage
        /// runs next.
        /// </summary>
        public void RealChenckUnUpdate(VALVIVOPackageHotfixDate.AssetsDownloadInfo downloadInfo)
        {
            ScriptPackage = downloadInfo.package;
            StartCoroutine(InitializePackage(assetspackageName, VerifyError, (result) =>
            {
                // Only the asset package info is passed, because the script package needs no
                // download.
                NeedUpdated(new VALVIVOPackageHotfixDate.AssetsDownloadInfo[] { result });
                AssetsPackage = result.package;
            },(resultInsid) =>
            {
                // Nothing needs downloading, so both packages are published before NotUpdated.
                AssetsPackage = resultInsid.package;
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                NotUpdated();
            }));
        }
        /// <summary>
        /// 这是只对主资源包的更新
        /// </summary>
        /// <param name="packageName"></param>
        public void PackageDownload(string packageName)
        {
            // Packages are published only after the download succeeds, just before
            // DownloaderSucceed.
            StartCoroutine(RunAssetsDownload(packageName, DownloadError, DownloadMainProgress, DownloadOver, DownloadStart,(result)=>
            {
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                DownloaderSucceed(result);
            }));
        }
        /// <summary>
        /// 资源包的更新
        /// </summary>
        /// <param name="mainPackageName"></param>
        /// <param name="subPackageName"></param>
        public void PackageDownload(string mainPackageName, string subPackageName)
        {
            // Unlike VALVIVOAssetsHotfix, empty names are passed through unchanged.
            StartCoroutine(RunAssetsDownloads(mainPackageName, subPackageName, DownloadError, DownloadMainProgress, DownloadSubProgress, DownloadOver, DownloadStart, (result) =>
            {
                // Both packages are published before DownloaderSucceed so that it can load
                // immediately.
                VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
                VALVIVOAssetsLoad.assetsPackage = AssetsPackage;
                DownloaderSucceed(result);
            }));
        }
        /// <summary>
        /// 数据写进程序域
        /// </summary>
        /// <param name="action"></param>
        public void AddMateDateToRAM(System.Action action)
        {
            // The script package must be published first, because the dll bytes are read through
            // VALVIVOAssetsLoad.
            VALVIVOAssetsLoad.scriptPackagee = ScriptPackage;
            StartCoroutine(LoadMateDate(hotfoxDate, mateDate, action));
        }
    }
}
