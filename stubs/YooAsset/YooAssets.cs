// Stand-in for YooAsset (the asset package manager): a package is a plain folder.
// Package folder <root>/<PackageName>/ :
//   version.txt  one line: the package version (any text, e.g. "1.0.2")
//   files.txt    one line a file: <relative path>\t<size in bytes>\t<md5, lower-case hex>
//   the files at their relative paths: prefabs (*.prefab, the engine stand-in's text format), dlls and
//   other raw files, art (*.png, ... loaded as blank placeholders), scenes (*.unity, loaded empty).
//   YooAssets.BuildPackage(folder, version) writes version.txt and files.txt for a folder's files.
// A location is a file's name with or without its extension ("LoginView", "SmartTip.prefab").
// Play modes (settings below):
//   EditorSimulateMode  every file under the folders SimulateFolders[packageName]; no version or list.
//   OfflinePlayMode     <BuildinRoot>/<packageName>/.
//   HostPlayMode        local = <CacheRoot>/<packageName>/ (else the built-in folder); remote =
//                       <hostServer>/<packageName>/ (version.txt, files.txt, files). A remote version
//                       other than the local one fetches the remote list (kept in the cache); files whose
//                       md5 differs from every local copy are downloaded into the cache.
// Operations complete only on the engine's frame loop (polled at each frame's end; LoadAssetSync at once) and can be yielded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace YooAsset
{
    public enum EPlayMode { EditorSimulateMode, OfflinePlayMode, HostPlayMode }

    public enum EOperationStatus { None, Processing, Succeed, Failed }

    public static class YooAssets
    {
        /// <summary>EditorSimulateMode: the project folders of each package.</summary>
        public static Dictionary<string, List<string>> SimulateFolders = new();
        /// <summary>OfflinePlayMode and the first install of HostPlayMode.</summary>
        public static string BuildinRoot = Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "yoo");
        /// <summary>HostPlayMode's downloaded files; null means ./Sandbox in the working directory.</summary>
        public static string CacheRoot;
        internal static string Cache => CacheRoot ?? Path.GetFullPath("Sandbox");
        internal static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };

        static readonly List<ResourcePackage> packages = new();
        static readonly List<AsyncOperationBase> running = new();
        static ResourcePackage defaultPackage;

        public static ResourcePackage CreatePackage(string packageName)
        {
            if (TryGetPackage(packageName) != null)
                throw new Exception($"Package {packageName} already exists");
            PrefabReader.AssetResolver = Resolve;
            var package = new ResourcePackage(packageName);
            packages.Add(package);
            return package;
        }

        public static ResourcePackage TryGetPackage(string packageName) => packages.Find(p => p.PackageName == packageName);

        public static ResourcePackage GetPackage(string packageName)
        {
            var package = TryGetPackage(packageName);
            if (package == null)
                Debug.LogError($"Package {packageName} does not exist");
            return package;
        }

        public static void SetDefaultPackage(ResourcePackage package) => defaultPackage = package;

        public static SceneHandle LoadSceneAsync(string location, LoadSceneMode sceneMode = LoadSceneMode.Single, bool suspendLoad = false)
            => defaultPackage.LoadSceneAsync(location, sceneMode, suspendLoad);

        /// <summary>Resolves a prefab's reference to another asset by its location (default package first, then the newest).</summary>
        internal static UnityEngine.Object Resolve(string location)
        {
            foreach (var p in new[] { defaultPackage }.Concat(Enumerable.Reverse(packages)))
                if (p != null && p.Contains(location))
                    return p.LoadAssetSync<UnityEngine.Object>(location).AssetObject;
            return null;
        }

        /// <summary>Writes version.txt and files.txt for every file under a package folder.</summary>
        public static void BuildPackage(string packageFolder, string version)
        {
            var lines = Directory.GetFiles(packageFolder, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(packageFolder, f).Replace('\\', '/'))
                .Where(r => r != "version.txt" && r != "files.txt").OrderBy(r => r, StringComparer.Ordinal)
                .Select(r => $"{r}\t{new FileInfo(Path.Combine(packageFolder, r)).Length}\t{Md5(File.ReadAllBytes(Path.Combine(packageFolder, r)))}");
            File.WriteAllLines(Path.Combine(packageFolder, "files.txt"), lines);
            File.WriteAllText(Path.Combine(packageFolder, "version.txt"), version);
        }

        internal static string Md5(byte[] data) => Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant();

        /// <summary>Running operations are polled at the end of every engine frame.</summary>
        internal static void Track(AsyncOperationBase op)
        {
            if (!polling) { polling = true; EngineLoop.FrameEnded += Poll; }
            running.Add(op);
        }
        static bool polling;

        static void Poll()
        {
            foreach (var op in running.ToArray())
                op.UpdateOperation();
            running.RemoveAll(op => op.IsDone);
        }
    }

    /// <summary>A file of a package's list.</summary>
    class PackageFile
    {
        public string Path;
        public long Size;
        public string Hash;
        public string FullPath;

        public static Dictionary<string, PackageFile> Parse(string text)
        {
            var files = new Dictionary<string, PackageFile>();
            foreach (var line in text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                var parts = line.Split('\t');
                files[parts[0]] = new PackageFile { Path = parts[0], Size = long.Parse(parts[1]), Hash = parts[2] };
            }
            return files;
        }
    }

    /// <summary>Base of every operation and handle: finished by the frame loop, yieldable in coroutines.</summary>
    public abstract class AsyncOperationBase : IEnumerator
    {
        readonly Stack<IEnumerator> routine = new();
        public EOperationStatus Status { get; protected set; } = EOperationStatus.None;
        public string Error { get; protected set; }
        public bool IsDone => Status == EOperationStatus.Succeed || Status == EOperationStatus.Failed;

        /// <summary>Hands the operation's routine to the frame loop, which runs it from the end of this frame.</summary>
        internal void Begin()
        {
            Status = EOperationStatus.Processing;
            routine.Push(Run());
            YooAssets.Track(this);
        }

        /// <summary>The operation's work: yield null waits a frame, a yielded IEnumerator runs nested.</summary>
        protected abstract IEnumerator Run();

        internal void UpdateOperation()
        {
            if (Status == EOperationStatus.None) return;
            while (!IsDone && routine.Count > 0)
            {
                var top = routine.Peek();
                if (!top.MoveNext()) routine.Pop();
                else if (top.Current is IEnumerator nested) routine.Push(nested);
                else return;
            }
            if (!IsDone) Finish(null);
        }

        protected internal void Finish(string error)
        {
            Error = error;
            Status = error == null ? EOperationStatus.Succeed : EOperationStatus.Failed;
            if (error != null) Debug.LogError($"[YooAsset] {error}");
            OnCompleted();
        }

        protected virtual void OnCompleted() { }

        bool IEnumerator.MoveNext() => !IsDone;
        object IEnumerator.Current => null;
        void IEnumerator.Reset() { }
    }

    /// <summary>An HTTP GET tried on each address in turn (default host, then fallback).</summary>
    class HttpFetch
    {
        public byte[] Data;
        public string Error = "no host server";

        public IEnumerator Run(IEnumerable<string> urls)
        {
            foreach (var url in urls)
            {
                var task = GetBytes(url);
                var settled = task.ContinueWith(_ => { });
                // Each frame waits a little in real time, so a frame loop without pauses (tests) still gives the server time.
                while (!settled.Wait(20)) yield return null;
                if (task.IsCompletedSuccessfully) { Data = task.Result; Error = null; yield break; }
                Error = $"{url}: {task.Exception?.GetBaseException().Message}";
            }
        }

        static async Task<byte[]> GetBytes(string url)
        {
            using var response = await YooAssets.Http.GetAsync(url);
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}");
            return await response.Content.ReadAsByteArrayAsync();
        }
    }
}
