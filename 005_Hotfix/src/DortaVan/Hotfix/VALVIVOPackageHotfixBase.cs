using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using YooAsset;

namespace DortaVan.Hotfix
{
    /// <summary>
    /// The update flow's steps over YooAsset, as coroutines that report through callbacks:
    /// initialize a package, check its version and files, download them, load the hot-update dlls.
    /// </summary>
    public class VALVIVOPackageHotfixBase : MonoBehaviour
    {
        [Header("运行模式")]
        public EPlayMode PlayMode = EPlayMode.EditorSimulateMode;
        /// <summary>
        /// 资源服务器的地址 (set from the inspector's AssetsAddress)
        /// </summary>
        public string defaultHostServer;
        public string fallbackHostServer;

        static ResourcePackage Package(string packageName) => YooAssets.TryGetPackage(packageName) ?? YooAssets.CreatePackage(packageName);

        /// <summary>
        /// 编辑器模式: both packages read the project's folders; a package that fails is logged and ends the flow.
        /// </summary>
        protected IEnumerator EditorInitializePackage(string mainPackageName, string subPackageName, Action<ResourcePackage, ResourcePackage> onInitialized)
        {
            ResourcePackage mainPackage = Package(mainPackageName), subPackage = Package(subPackageName);
            foreach (var package in new[] { mainPackage, subPackage })
            {
                var initialize = package.InitializeAsync(EPlayMode.EditorSimulateMode);
                yield return initialize;
                if (initialize.Status != EOperationStatus.Succeed) yield break;
            }
            onInitialized?.Invoke(mainPackage, subPackage);
        }
        /// <summary>
        /// 单机模式: checks a package from the built-in folder.
        /// </summary>
        protected IEnumerator OfflineInitializePackage(string packageName, Action<string> onError, Action<VALVIVOPackageHotfixDate.AssetsDownloadInfo> onNeedUpdate, Action<VALVIVOPackageHotfixDate.AssetsDownloadInfo> onUpdated)
            => CheckPackage(packageName, EPlayMode.OfflinePlayMode, onError, onNeedUpdate, onUpdated);
        /// <summary>
        /// Checks a package in PlayMode (host mode compares with the server), so the asset package
        /// follows the script package's mode.
        /// </summary>
        protected IEnumerator InitializePackage(string packageName, Action<string> onError, Action<VALVIVOPackageHotfixDate.AssetsDownloadInfo> onNeedUpdate, Action<VALVIVOPackageHotfixDate.AssetsDownloadInfo> onUpdated)
            => CheckPackage(packageName, PlayMode, onError, onNeedUpdate, onUpdated);

        IEnumerator CheckPackage(string packageName, EPlayMode playMode, Action<string> onError, Action<VALVIVOPackageHotfixDate.AssetsDownloadInfo> onNeedUpdate, Action<VALVIVOPackageHotfixDate.AssetsDownloadInfo> onUpdated)
        {
            var package = Package(packageName);
            PackageOperation operation = package.InitializeAsync(playMode, defaultHostServer, fallbackHostServer);
            yield return operation;
            if (operation.Status == EOperationStatus.Succeed)
            {
                operation = package.RequestPackageVersionAsync();
                yield return operation;
            }
            if (operation.Status == EOperationStatus.Succeed)
            {
                operation = package.UpdatePackageManifestAsync(operation.PackageVersion);
                yield return operation;
            }
            if (operation.Status != EOperationStatus.Succeed)
            {
                onError?.Invoke(operation.Error);
                yield break;
            }
            var downloader = package.CreateResourceDownloader();
            var info = new VALVIVOPackageHotfixDate.AssetsDownloadInfo
            {
                package = package,
                packageName = packageName,
                packageVersion = operation.PackageVersion,
                totalDownloadCount = downloader.TotalDownloadCount,
                totalDownloadBytes = downloader.TotalDownloadBytes,
            };
            (info.totalDownloadCount > 0 ? onNeedUpdate : onUpdated)?.Invoke(info);
        }
        /// <summary>
        /// 下载一个资源包
        /// </summary>
        protected IEnumerator RunAssetsDownload(string packageName, Action<string, string> onError, Action<int, int, long, long> onProgress, Action<bool> onOver, Action<string, long> onStart, Action<string> onSucceed)
            => RunAssetsDownloads(packageName, string.Empty, onError, onProgress, null, onOver, onStart, onSucceed);
        /// <summary>
        /// Downloads the main package, then the sub package (an empty name is skipped). Main
        /// progress counts both packages, sub progress the current one; the first error ends it.
        /// </summary>
        protected IEnumerator RunAssetsDownloads(string mainPackageName, string subPackageName, Action<string, string> onError, Action<int, int, long, long> onMainProgress, Action<int, int, long, long> onSubProgress, Action<bool> onOver, Action<string, long> onStart, Action<string> onSucceed)
        {
            var downloaders = new List<ResourceDownloaderOperation>();
            foreach (var packageName in new[] { mainPackageName, subPackageName }.Where(n => !string.IsNullOrEmpty(n)))
            {
                var package = YooAssets.TryGetPackage(packageName);
                if (package == null)
                {
                    onError?.Invoke(packageName, "package is not initialized");
                    onOver?.Invoke(false);
                    yield break;
                }
                downloaders.Add(package.CreateResourceDownloader());
            }
            int totalCount = downloaders.Sum(d => d.TotalDownloadCount), doneCount = 0;
            long totalBytes = downloaders.Sum(d => d.TotalDownloadBytes), doneBytes = 0;
            foreach (var downloader in downloaders)
            {
                downloader.OnDownloadErrorCallback = onError;
                downloader.OnStartDownloadFileCallback = onStart;
                downloader.OnDownloadProgressCallback = (count, current, bytes, currentBytes) =>
                {
                    onSubProgress?.Invoke(count, current, bytes, currentBytes);
                    onMainProgress?.Invoke(totalCount, doneCount + current, totalBytes, doneBytes + currentBytes);
                };
                downloader.BeginDownload();
                yield return downloader;
                if (downloader.Status != EOperationStatus.Succeed)
                {
                    onOver?.Invoke(false);
                    yield break;
                }
                doneCount += downloader.TotalDownloadCount;
                doneBytes += downloader.TotalDownloadBytes;
            }
            onOver?.Invoke(true);
            onSucceed?.Invoke(mainPackageName);
        }
        /// <summary>
        /// Reads the hot-update dlls and the metadata dlls from the script package into
        /// VALVIVOAssembly (keyed by assembly name), then runs the action.
        /// </summary>
        protected IEnumerator LoadMateDate(List<string> hotfoxDate, List<string> mateDate, Action action)
        {
            foreach (var name in hotfoxDate ?? new List<string>())
                yield return VALVIVOAssetsLoad.LoadFile(name, bytes => { if (bytes != null) VALVIVOAssembly.hotfixAssemblyDict[AssemblyName(name)] = bytes; });
            foreach (var name in mateDate ?? new List<string>())
                yield return VALVIVOAssetsLoad.LoadFile(name, bytes => { if (bytes != null) VALVIVOAssembly.metadataAssemblyDict[AssemblyName(name)] = bytes; });
            action?.Invoke();
        }
        /// <summary>
        /// "DortaVan.dll.bytes", "DortaVan.dll" and "DortaVan" all name the assembly DortaVan.
        /// </summary>
        static string AssemblyName(string fileName)
        {
            string name = Path.GetFileName(fileName);
            foreach (var extension in new[] { ".bytes", ".dll" })
                if (name.EndsWith(extension)) name = name[..^extension.Length];
            return name;
        }
    }
}
