/*
 * Static access point for the two packages that the hotfix components publish: assetsPackage
 * serves assets, scenes and unloads, and scriptPackagee serves raw dll files. Both properties
 * start null, so the methods here depend on a hotfix component having set them first. Asset loads
 * are synchronous, while scene and raw-file loads are coroutines that the caller must run and that
 * hand their result to a callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using YooAsset;

namespace DortaVan.Hotfix
{
    /// <summary>
    /// 资源加载类
    /// 在代码里加载会有代码提示路径名称 避免出现输入错误 导致加载不出来
    /// </summary>
    public static class VALVIVOAssetsLoad
    {
        /// <summary>
        /// 素材资源包
        /// </summary>
        public static ResourcePackage assetsPackage { get; set; }
        /// <summary>
        /// 脚本处理资源包
        /// </summary>
        public static ResourcePackage scriptPackagee { get; set; }
        /// <summary>
        /// 资源加载逻辑
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        static bool AssetHandle<T>(string name, ref AssetHandle handle) where T : UnityEngine.Object
        {
            // With no package published yet, this logs, returns false and leaves handle as it was
            // passed in.
            if (assetsPackage != null)
            {
                handle = assetsPackage.LoadAssetSync<T>(name);
                return true;
            } else
            {
                Debug.LogError("无法初始化资源包 "+name);
            }
            return false;
        }

        /// <summary>
        /// Loads an asset by name (HDMAssetsLoad is the same loader); null when nothing loads.
        /// </summary>
        public static T LoadAssets<T>(string name) where T : UnityEngine.Object
        {
            AssetHandle handle = null;
            // Before any package is published this returns null, and "as T" also gives null when
            // the loaded asset is not a T.
            return AssetHandle<T>(name, ref handle) ? handle.AssetObject as T : null;
        }

        /// <summary>
        /// 实例化一个资源出来
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static GameObject LoadGameObject(string name)
        {
            AssetHandle handle = null;
            // Precondition: assetsPackage must be set, because the handle is used below without
            // checking the returned bool.
            AssetHandle<GameObject>(name, ref handle);
            return handle.InstantiateSync();
        }

        /// <summary>
        /// 异步场景加载
        /// </summary>
        /// <param name="sceneName"></param>
        /// <param name="packageName"></param>
        /// <returns></returns>
        public static IEnumerator LoadScene(string sceneName, System.Action action = null, string packageName = null)
        {
            // An empty or null name falls back to the published assetsPackage, which is then
            // looked up again by its name through YooAssets.
            if (string.IsNullOrEmpty(packageName))
            {
                packageName = assetsPackage.PackageName;
            }
            var package = YooAssets.GetPackage(packageName);
            // Single mode replaces all loaded scenes, while objects kept by DontDestroyOnLoad,
            // such as the hotfix components, stay.
            var mode = UnityEngine.SceneManagement.LoadSceneMode.Single;
            var sceneHandle = package.LoadSceneAsync(sceneName, mode);
            yield return sceneHandle;
            // action runs once the handle has finished, without any check that the scene loaded.
            action?.Invoke();
        }
        /// <summary>
        /// 通过文件的名字来加载出热更新的dll文件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static IEnumerator LoadFile(string name, System.Action<byte[]> action)
        {
            // Reads only from scriptPackagee, which is why AddMateDateToRAM publishes it before
            // starting its coroutine.
            var handle = scriptPackagee.LoadRawFileAsync(name);
            yield return handle;
            action?.Invoke(handle.GetRawFileData());
        }
        /// <summary>
        /// 卸载所有未使用的资源
        /// </summary>
        /// <param name="packageName"></param>
        public static void UnloadUnusedAssets(string packageName = null)
        {
            // As in the two unload methods below, an empty or null name falls back to the
            // published assetsPackage.
            if(string.IsNullOrEmpty(packageName))
            {
                packageName = assetsPackage.PackageName;
            }
            YooAssets.GetPackage(packageName).UnloadUnusedAssets();
        }
        /// <summary>
        /// 卸载所有资源
        /// </summary>
        /// <param name="packageName"></param>
        public static void UnloadAllAssets(string packageName = null)
        {
            if (string.IsNullOrEmpty(packageName))
            {
                packageName = assetsPackage.PackageName;
            }
            YooAssets.GetPackage(packageName).ForceUnloadAllAssets();
        }
        /// <summary>
        /// 卸载指定的资源
        /// </summary>
        /// <param name="assetsName"></param>
        /// <param name="packageName"></param>
        public static void TryUnloadUnusedAsset(string assetsName, string packageName = null)
        {
            if (string.IsNullOrEmpty(packageName))
            {
                packageName = assetsPackage.PackageName;
            }
            YooAssets.GetPackage(packageName).TryUnloadUnusedAsset(assetsName);
        }
    }
}
