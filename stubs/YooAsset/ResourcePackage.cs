// Stand-in for YooAsset's ResourcePackage, its operations and handles (the format: YooAssets.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace YooAsset
{
    public class ResourcePackage
    {
        public string PackageName { get; }
        public EOperationStatus InitializeStatus { get; private set; } = EOperationStatus.None;
        EPlayMode playMode;
        string[] hosts = Array.Empty<string>();
        string version;
        Dictionary<string, PackageFile> files = new();
        Dictionary<string, List<PackageFile>> locations;
        readonly Dictionary<string, AssetProvider> loaded = new();

        internal ResourcePackage(string packageName) => PackageName = packageName;

        string BuildinFolder => Path.Combine(YooAssets.BuildinRoot, PackageName);
        string CacheFolder => Path.Combine(YooAssets.Cache, PackageName);
        internal IEnumerable<string> Urls(string path) =>
            hosts.Select(h => $"{h.TrimEnd('/')}/{Uri.EscapeDataString(PackageName)}/{string.Join("/", path.Split('/').Select(Uri.EscapeDataString))}");

        /// <summary>
        /// YooAsset's InitializeAsync takes a parameters object for the chosen play mode. Here the
        /// mode and the two host servers are plain arguments, and empty host names are dropped.
        /// </summary>
        public PackageOperation InitializeAsync(EPlayMode playMode, string defaultHostServer = null, string fallbackHostServer = null)
        {
            this.playMode = playMode;
            loaded.Clear();
            hosts = new[] { defaultHostServer, fallbackHostServer }.Where(h => !string.IsNullOrEmpty(h)).ToArray();
            return PackageOperation.Start(Initialize);
        }

        IEnumerator Initialize(PackageOperation op)
        {
            string error = null;
            if (playMode == EPlayMode.EditorSimulateMode)
            {
                if (!YooAssets.SimulateFolders.TryGetValue(PackageName, out var folders) || folders.Count == 0 || !folders.All(Directory.Exists))
                    error = $"package {PackageName} has no project folders";
                else
                {
                    var list = new Dictionary<string, PackageFile>();
                    foreach (var folder in folders)
                        foreach (var f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                            list[Path.GetRelativePath(folder, f).Replace('\\', '/')] = new PackageFile { Path = Path.GetRelativePath(folder, f).Replace('\\', '/'), FullPath = f };
                    SetFiles("Simulate", list);
                }
            }
            else if (!ReadList(playMode == EPlayMode.HostPlayMode ? CacheFolder : BuildinFolder) && !ReadList(BuildinFolder) && playMode == EPlayMode.OfflinePlayMode)
                error = $"package {PackageName} is not in {BuildinFolder}";
            InitializeStatus = error == null ? EOperationStatus.Succeed : EOperationStatus.Failed;
            op.Finish(error);
            yield break;
        }

        bool ReadList(string folder)
        {
            string v = Path.Combine(folder, "version.txt"), l = Path.Combine(folder, "files.txt");
            if (!File.Exists(v) || !File.Exists(l)) return false;
            SetFiles(File.ReadAllText(v).Trim(), PackageFile.Parse(File.ReadAllText(l)));
            return true;
        }

        void SetFiles(string version, Dictionary<string, PackageFile> list)
        {
            this.version = version;
            files = list;
            locations = new();
            foreach (var f in list.Values)
            {
                string name = Path.GetFileName(f.Path);
                foreach (var key in new[] { name, Path.GetFileNameWithoutExtension(name) }.Distinct())
                {
                    if (!locations.TryGetValue(key, out var same)) locations[key] = same = new();
                    same.Add(f);
                }
            }
        }

        /// <summary>Host mode asks the server for its version; the other modes answer the local one.</summary>
        public PackageOperation RequestPackageVersionAsync() => PackageOperation.Start(RequestVersion);

        IEnumerator RequestVersion(PackageOperation op)
        {
            if (InitializeStatus != EOperationStatus.Succeed) { op.Finish($"package {PackageName} is not initialized"); yield break; }
            if (playMode != EPlayMode.HostPlayMode) { op.PackageVersion = version; yield break; }
            var fetch = new HttpFetch();
            yield return fetch.Run(Urls("version.txt"));
            if (fetch.Error != null) { op.Finish($"version of {PackageName}: {fetch.Error}"); yield break; }
            op.PackageVersion = Encoding.UTF8.GetString(fetch.Data).Trim();
        }

        /// <summary>Host mode: a version other than the local one fetches the remote file list into the cache.</summary>
        public PackageOperation UpdatePackageManifestAsync(string packageVersion) => PackageOperation.Start(op => UpdateManifest(op, packageVersion));

        IEnumerator UpdateManifest(PackageOperation op, string packageVersion)
        {
            op.PackageVersion = packageVersion;
            if (playMode != EPlayMode.HostPlayMode || packageVersion == version) yield break;
            var fetch = new HttpFetch();
            yield return fetch.Run(Urls("files.txt"));
            if (fetch.Error != null) { op.Finish($"file list of {PackageName}: {fetch.Error}"); yield break; }
            Directory.CreateDirectory(CacheFolder);
            File.WriteAllBytes(Path.Combine(CacheFolder, "files.txt"), fetch.Data);
            File.WriteAllText(Path.Combine(CacheFolder, "version.txt"), packageVersion);
            SetFiles(packageVersion, PackageFile.Parse(Encoding.UTF8.GetString(fetch.Data)));
        }

        /// <summary>The files of the list that no local copy matches (host mode only).</summary>
        public ResourceDownloaderOperation CreateResourceDownloader()
        {
            // YooAsset's CreateResourceDownloader takes a limit on parallel downloads and a retry
            // count. This stub takes neither: the files download one at a time, and a failure is
            // not retried.
            var missing = playMode == EPlayMode.HostPlayMode ? files.Values.Where(f => LocalPath(f, true) == null).ToList() : new List<PackageFile>();
            return new ResourceDownloaderOperation(this, missing);
        }

        internal void SaveDownloaded(PackageFile file, byte[] data)
        {
            string path = Path.Combine(CacheFolder, file.Path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }

        string LocalPath(PackageFile f, bool checkHash)
        {
            foreach (var path in new[] { f.FullPath, Path.Combine(CacheFolder, f.Path), Path.Combine(BuildinFolder, f.Path) })
                if (path != null && File.Exists(path) && (f.Hash == null ||
                    new FileInfo(path).Length == f.Size && (!checkHash || YooAssets.Md5(File.ReadAllBytes(path)) == f.Hash)))
                    return path;
            return null;
        }

        internal bool Contains(string location) => Find(location, null) != null;

        PackageFile Find(string location, Type type)
        {
            if (locations == null || location == null || !locations.TryGetValue(Path.GetFileName(location), out var same)) return null;
            return same.FirstOrDefault(f => f.Path.EndsWith(".prefab") == (type == typeof(GameObject))) ?? same[0];
        }

        /// <summary>The file of a location, with its local path, or the reason it cannot load.</summary>
        string Locate(string location, Type type, out PackageFile file, out string path)
        {
            path = null;
            file = Find(location, type);
            if (file == null) return $"package {PackageName} has no {location}";
            path = LocalPath(file, false);
            return path == null ? $"{location} of {PackageName} is not downloaded" : null;
        }

        public AssetHandle LoadAssetSync<T>(string location) where T : UnityEngine.Object
        {
            var handle = new AssetHandle();
            handle.LoadError = Locate(location, typeof(T), out var file, out var path);
            if (handle.LoadError == null)
            {
                Type type = typeof(T) != typeof(UnityEngine.Object) ? typeof(T) : Path.GetExtension(path).ToLowerInvariant() switch
                {
                    ".prefab" => typeof(GameObject),
                    ".wav" or ".mp3" or ".ogg" => typeof(AudioClip),
                    ".controller" => typeof(RuntimeAnimatorController),
                    _ => typeof(Sprite),
                };
                string key = file.Path + "|" + type.FullName;
                try
                {
                    if (!loaded.TryGetValue(key, out var provider))
                        loaded[key] = provider = new AssetProvider { File = file, Asset = CreateAsset(type, path) };
                    provider.RefCount++;
                    handle.Provider = provider;
                }
                catch (Exception e) { handle.LoadError = $"{location} of {PackageName}: {e.Message}"; }
            }
            handle.Begin();
            handle.UpdateOperation();
            return handle;
        }

        /// <summary>A prefab's references to other assets resolve in this package first.</summary>
        UnityEngine.Object CreateAsset(Type type, string path)
        {
            if (type == typeof(GameObject))
            {
                PrefabReader.AssetResolver = location => Contains(location) ? LoadAssetSync<UnityEngine.Object>(location).AssetObject : YooAssets.Resolve(location);
                return PrefabReader.Read(File.ReadAllText(path));
            }
            // Art is a blank placeholder of the asked type.
            var asset = type == typeof(Sprite)
                ? Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f))
                : (UnityEngine.Object)Activator.CreateInstance(type, true);
            asset.name = Path.GetFileNameWithoutExtension(path);
            return asset;
        }

        public RawFileHandle LoadRawFileAsync(string location)
        {
            var handle = new RawFileHandle();
            handle.LoadError = Locate(location, null, out _, out var path);
            if (handle.LoadError == null) handle.Data = File.ReadAllBytes(path);
            handle.Begin();
            return handle;
        }

        /// <summary>A scene is a file of the package; it loads empty through the engine's SceneManager.</summary>
        public SceneHandle LoadSceneAsync(string location, LoadSceneMode sceneMode = LoadSceneMode.Single, bool suspendLoad = false)
        {
            // suspendLoad is ignored. In YooAsset it holds the loaded scene back from activating
            // until the handle is unsuspended; here the scene always activates when its load ends.
            var handle = new SceneHandle { LoadError = Locate(location, null, out var file, out _) };
            handle.SceneName = file == null ? location : Path.GetFileNameWithoutExtension(file.Path);
            handle.Mode = sceneMode;
            handle.Begin();
            return handle;
        }

        public void UnloadUnusedAssets() => Unload(p => p.RefCount <= 0);

        public void ForceUnloadAllAssets() => Unload(p => true);

        public void TryUnloadUnusedAsset(string location)
        {
            if (locations != null && locations.TryGetValue(Path.GetFileName(location), out var same))
                Unload(p => p.RefCount <= 0 && same.Contains(p.File));
        }

        /// <summary>
        /// Dropping a provider only removes it from this cache. The object it made is not
        /// destroyed, unlike YooAsset, which unloads the asset and its bundle. A later load of the
        /// same file and type builds a new object.
        /// </summary>
        void Unload(Func<AssetProvider, bool> which)
        {
            foreach (var key in loaded.Keys.ToList())
                if (which(loaded[key]))
                    loaded.Remove(key);
        }
    }

    class AssetProvider
    {
        public PackageFile File;
        public UnityEngine.Object Asset;
        public int RefCount;
    }

    /// <summary>Initialization, version request and file list update of a package.</summary>
    public class PackageOperation : AsyncOperationBase
    {
        Func<PackageOperation, IEnumerator> work;
        public string PackageVersion { get; internal set; }

        internal static PackageOperation Start(Func<PackageOperation, IEnumerator> work)
        {
            var op = new PackageOperation { work = work };
            op.Begin();
            return op;
        }

        protected override IEnumerator Run() => work(this);
    }

    public class AssetHandle : AsyncOperationBase
    {
        internal AssetProvider Provider;
        internal string LoadError;
        public UnityEngine.Object AssetObject => Provider?.Asset;

        protected override IEnumerator Run() { Finish(LoadError); yield break; }

        public GameObject InstantiateSync() => AssetObject is GameObject go ? UnityEngine.Object.Instantiate(go) : null;

        /// <summary>Gives the asset up, so that UnloadUnusedAssets may drop it.</summary>
        public void Release()
        {
            // YooAsset's handle becomes invalid once released. Here a second Release does nothing,
            // because Provider is already null.
            if (Provider != null) Provider.RefCount--;
            Provider = null;
        }
    }

    public class RawFileHandle : AsyncOperationBase
    {
        internal byte[] Data;
        internal string LoadError;

        protected override IEnumerator Run() { Finish(LoadError); yield break; }

        public byte[] GetRawFileData() => Data;
    }

    public class SceneHandle : AsyncOperationBase
    {
        internal string LoadError, SceneName;
        internal LoadSceneMode Mode;
        Action<SceneHandle> completed;
        public Scene SceneObject { get; private set; }

        /// <summary>A listener added after the load ends runs at once.</summary>
        public event Action<SceneHandle> Completed
        {
            add { if (IsDone) value(this); else completed += value; }
            remove { completed -= value; }
        }

        protected override IEnumerator Run()
        {
            if (LoadError != null) { Finish(LoadError); yield break; }
            var load = SceneManager.LoadSceneAsync(SceneName, Mode);
            while (!load.isDone) yield return null;
            SceneObject = SceneManager.GetSceneByName(SceneName);
        }

        protected override void OnCompleted() => completed?.Invoke(this);
    }

    public class ResourceDownloaderOperation : AsyncOperationBase
    {
        readonly ResourcePackage package;
        readonly List<PackageFile> files;
        public int TotalDownloadCount { get; }
        public long TotalDownloadBytes { get; }
        public int CurrentDownloadCount { get; private set; }
        public long CurrentDownloadBytes { get; private set; }
        public Action<string, string> OnDownloadErrorCallback;
        public Action<int, int, long, long> OnDownloadProgressCallback;
        public Action<bool> OnDownloadOverCallback;
        public Action<string, long> OnStartDownloadFileCallback;

        internal ResourceDownloaderOperation(ResourcePackage package, List<PackageFile> files)
        {
            this.package = package;
            this.files = files;
            TotalDownloadCount = files.Count;
            TotalDownloadBytes = files.Sum(f => f.Size);
        }

        public void BeginDownload()
        {
            if (Status == EOperationStatus.None) Begin();
        }

        /// <summary>Downloads the files one by one; the first failure ends the download.</summary>
        protected override IEnumerator Run()
        {
            foreach (var file in files)
            {
                OnStartDownloadFileCallback?.Invoke(file.Path, file.Size);
                var fetch = new HttpFetch();
                yield return fetch.Run(package.Urls(file.Path));
                string error = fetch.Error ?? (YooAssets.Md5(fetch.Data) != file.Hash ? "the file's md5 does not match the list" : null);
                if (error != null)
                {
                    OnDownloadErrorCallback?.Invoke(file.Path, error);
                    OnDownloadOverCallback?.Invoke(false);
                    Finish($"download of {file.Path} failed: {error}");
                    yield break;
                }
                package.SaveDownloaded(file, fetch.Data);
                CurrentDownloadCount++;
                CurrentDownloadBytes += file.Size;
                OnDownloadProgressCallback?.Invoke(TotalDownloadCount, CurrentDownloadCount, TotalDownloadBytes, CurrentDownloadBytes);
            }
            OnDownloadOverCallback?.Invoke(true);
        }
    }
}
