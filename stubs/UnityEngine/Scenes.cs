// Stands in for UnityEngine.SceneManagement: scenes load empty at the end of the frame; a single load destroys the
// scene's root objects except DontDestroyOnLoad ones.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }
    public struct Scene
    {
        internal int handle;
        public string name { get { int h = handle; return SceneManager.loaded.FirstOrDefault(s => s.handle == h).name; } }
        public bool isLoaded { get { int h = handle; return SceneManager.loaded.Any(s => s.handle == h); } }
    }

    public static class SceneManager
    {
        internal static readonly List<(int handle, string name)> loaded = new();
        static int active, next;
        public static Scene GetActiveScene() { if (loaded.Count == 0) { loaded.Add((++next, "Main")); active = next; } return new Scene { handle = active }; }
        public static Scene GetSceneByName(string name) => new() { handle = loaded.FirstOrDefault(s => s.name == name).handle };
        public static bool SetActiveScene(Scene s) { if (!s.isLoaded) return false; active = s.handle; return true; }
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => EngineLoop.AtEndOfFrame(() => Load(sceneName, mode));
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            bool done = false;
            var op = new AsyncOperation(() => done);
            EngineLoop.AtEndOfFrame(() => { Load(sceneName, mode); done = true; op.Poll(); });
            return op;
        }
        static void Load(string name, LoadSceneMode mode)
        {
            GetActiveScene();
            if (mode == LoadSceneMode.Single)
            {
                foreach (var r in EngineLoop.roots.ToArray()) if (!r.dontDestroy) Object.DestroyImmediate(r);
                loaded.Clear();
            }
            // Any name loads here as an empty scene, unlike Unity, which builds the scene's saved
            // objects and fails for a scene that is not in the build.
            loaded.Add((++next, name));
            if (mode == LoadSceneMode.Single) active = next;
            Debug.Log($"Scene loaded: {name} ({mode})");
        }
        internal static void ResetState() { loaded.Clear(); active = 0; }
    }
}
