using System;
using YooAsset;

namespace DortaVan.Hotfix
{
    /// <summary>
    /// Data of the update flow: the asset server addresses and what a package needs to download.
    /// </summary>
    public class VALVIVOPackageHotfixDate
    {
        /// <summary>
        /// 资源服务器的地址 (a package's files are under &lt;host&gt;/&lt;package name&gt;/); a struct, so an
        /// unset field reads as empty addresses, as Unity's serialized fields do
        /// </summary>
        [Serializable]
        public struct AssetsAddress
        {
            public string AndroidDefaultHostServer;
            public string AndroidFallbackHostServer;
        }
        /// <summary>
        /// A checked package: pass packageName to PackageDownload to start its download.
        /// </summary>
        public class AssetsDownloadInfo
        {
            public ResourcePackage package;
            public string packageName;
            public string packageVersion;
            public int totalDownloadCount;
            public long totalDownloadBytes;
        }
    }
}
