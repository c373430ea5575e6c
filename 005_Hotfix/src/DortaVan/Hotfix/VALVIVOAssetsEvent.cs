using System.Collections.Generic;
using YooAsset;
using UnityEngine;
using UnityEngine.Events;
using System;
namespace DortaVan.Hotfix
{
    /// <summary>
    /// 资源包的事件
    /// </summary>
    public class VALVIVOAssetsEvent : VALVIVOPackageHotfixBase
    {
        /// <summary>
        /// 资源包的名字
        /// </summary>
        public string assetspackageName = string.Empty;
        /// <summary>
        /// 补丁包的名字
        /// </summary>
        public string scriptPackageName = string.Empty;
        /// <summary>
        /// 元数据
        /// </summary>
        [SerializeField]
        public List<string> mateDate;
        /// <summary>
        /// 补丁数据(初次启动时加载的补丁)
        /// </summary>
        [SerializeField]
        public List<string> hotfoxDate;
        /// <summary>
        /// 资源服务器的地址
        /// </summary>
        public VALVIVOPackageHotfixDate.AssetsAddress DowanerAdderss;
        /// <summary>
        /// 素材资源包
        /// </summary>
        public ResourcePackage AssetsPackage { get; set; }
        /// <summary>
        /// 补丁资源包
        /// </summary>
        public ResourcePackage ScriptPackage { get; set; }
        #region UnityEvent
        /// <summary>
        /// 未执行更新事件
        /// </summary>
        [SerializeField]
        protected AssetsEvent NotUpdatedEvent = new();
        /// <summary>
        /// 初始化资源包的事件
        /// </summary>
        [SerializeField]
        protected AssetsBaseEvent AssetsInitEvent = new();
        /// <summary>
        /// 需要下载资源包
        /// </summary>
        [SerializeField]
        protected AssetsInfoEvent NeedUpdatedEvent = new();
        /// <summary>
        /// 下载开始事件
        /// </summary>
        [SerializeField]
        protected AssetsFileEvent DownloadStartEvent = new();
        /// <summary>
        /// 下载总进度事件
        /// </summary>
        [SerializeField]
        protected AssetsProgressEvent DownloadMainProgressEvent = new();
        /// <summary>
        /// 下载阶段进度事件
        /// </summary>
        [SerializeField]
        protected AssetsProgressEvent DownloadSubProgressEvent = new();
        /// <summary>
        /// 下载应用的名字
        /// </summary>
        [SerializeField]
        protected AssetsStringEvent DownloaderSucceedEvent = new();
        /// <summary>
        /// 下载检查错误返回的信息
        /// </summary>
        [SerializeField]
        protected AssetsStringEvent VerifyErrorEvent = new();
        /// <summary>
        /// 下载结束返回是否成功
        /// </summary>
        [SerializeField]
        protected AssetsBoolEvent DownloadOverEvent = new();
        /// <summary>
        /// 下载文件发生错误事件
        /// </summary>
        [SerializeField]
        protected AssetsErrorEvent DownloadErrorEvent = new();
        /// <summary>
        /// 未执行更新事件
        /// </summary>
        [Serializable]
        public class AssetsEvent : UnityEvent { }
        /// <summary>
        /// 基础事件
        /// </summary>
        [Serializable]
        public class AssetsBaseEvent : UnityEvent<VALVIVOAssetsHotfix> { }
        /// <summary>
        /// bool型事件
        /// </summary>
        [Serializable]
        public class AssetsBoolEvent : UnityEvent<bool> { }
        /// <summary>
        /// 字符串型事件
        /// </summary>
        [Serializable]
        public class AssetsStringEvent : UnityEvent<string> { }
        /// <summary>
        /// 文件下载信息
        /// </summary>
        [Serializable]
        public class AssetsFileEvent : UnityEvent<string, long> { }
        /// <summary>
        /// 下载错误事件
        /// </summary>
        [Serializable]
        public class AssetsErrorEvent : UnityEvent<string, string> { }
        /// <summary>
        /// 资源信息事件
        /// </summary>
        [Serializable]
        public class AssetsInfoEvent : UnityEvent<VALVIVOPackageHotfixDate.AssetsDownloadInfo[]> { }
        /// <summary>
        /// 进度条事件
        /// </summary>
        [Serializable]
        public class AssetsProgressEvent : UnityEvent<int, int, long, long> { }
        #endregion
    }
}
