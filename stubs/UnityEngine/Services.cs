// Stands in for Unity's services: Debug, JsonUtility, PlayerPrefs, Application, Screen, Input, Resources, GUIUtility, Android bridge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public enum LogType { Error, Warning, Log, Exception }

    public static class Debug
    {
        public static event Action<LogType, string> LogWritten;
        static readonly object gate = new();
        static void Write(LogType type, object message)
        {
            string s = message is null ? "Null" : message.ToString();
            lock (gate) Console.WriteLine(type == LogType.Log ? s : $"[{type}] {s}");
            LogWritten?.Invoke(type, s);
        }
        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception);
    }

    public static class JsonUtility
    {
        class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type t) =>
                Cloner.Fields(t).Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))).Cast<MemberInfo>().ToList();
            protected override JsonProperty CreateProperty(MemberInfo m, MemberSerialization ms)
            {
                var p = base.CreateProperty(m, ms); p.Readable = p.Writable = true; return p;
            }
        }
        static readonly JsonSerializerSettings settings = new() { ContractResolver = new FieldsOnly(), ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ObjectCreationHandling = ObjectCreationHandling.Replace };
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            var o = Cloner.New(type);
            JsonConvert.PopulateObject(json, o, settings);
            return o;
        }
    }

    public static class PlayerPrefs
    {
        public static string FilePath { get; set; } = "PlayerPrefs.json";
        static Dictionary<string, object> data;
        static string loadedFrom;
        static Dictionary<string, object> D
        {
            get
            {
                if (data == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    data = File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)) ?? new() : new();
                }
                return data;
            }
        }
        /// <summary>
        /// Every set writes the whole file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or the application quits.
        /// </summary>
        static void Put(string key, object v) { lock (typeof(PlayerPrefs)) { D[key] = v; Save(); } }
        public static void SetInt(string key, int value) => Put(key, (long)value);
        public static void SetFloat(string key, float value) => Put(key, (double)value);
        public static void SetString(string key, string value) => Put(key, value ?? "");
        public static int GetInt(string key, int defaultValue = 0) => D.TryGetValue(key, out var v) && v is long l ? (int)l : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => D.TryGetValue(key, out var v) && v is double d ? (float)d : defaultValue;
        public static string GetString(string key, string defaultValue = "") => D.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void Save()
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(D, Formatting.Indented));
        }
    }

    // Quit only sets isQuitting (after OnApplicationQuit on live behaviours); the host ends the process.
    public static class Application
    {
        public static string version { get; set; } = "1.0";
        public static bool isPlaying => true;
        public static bool isQuitting { get; private set; }
        public static string persistentDataPath { get; set; } = Path.GetFullPath("PersistentData");
        public static void Quit()
        {
            isQuitting = true;
            Debug.Log("Application.Quit");
            foreach (var b in EngineLoop.behaviours.ToArray()) if (!b.destroyed && b.awoken) Messages.Call(b, "OnApplicationQuit");
        }
        /// <summary>
        /// Only logs the URL, unlike Unity, which opens it in the system browser or handler.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
        internal static void ResetState() => isQuitting = false;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is a settable value here, whereas Unity reports the real screen and gives width
        /// and height as read-only.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public enum TouchPhase { Began }
    public struct Touch
    {
        public Vector2 position { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }
    // A plain input stand-in: the host adds and removes touches.
    public static class Input
    {
        public static List<Touch> Touches { get; } = new();
        public static int touchCount => Touches.Count;
        public static Touch GetTouch(int index) => Touches[index];
        internal static void Reset() => Touches.Clear();
    }

    public static class Resources
    {
        public static Object Load(string path) => PrefabReader.AssetResolver?.Invoke(path);
        public static T Load<T>(string path) where T : Object { var o = Load(path); return o as T ?? (o is GameObject g ? g.GetComponent(typeof(T)) as T : null); }
        /// <summary>
        /// Unloads nothing and gives an operation that is already done, unlike Unity, which frees
        /// unreferenced assets over time.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new(() => true);
    }

    public static class GUIUtility
    {
        /// <summary>
        /// A plain string held in memory, unlike Unity, which reads and writes the system
        /// clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
    }

    // The Android bridge does nothing and answers default unless a host stand-in registers its Java class in
    // Classes: className -> (method, args); fields come as "get:<name>"/"set:<name>", a new object as "<init>".
    public class AndroidJavaObject : IDisposable
    {
        public static readonly Dictionary<string, Func<string, object[], object>> Classes = new();
        public string ClassName { get; }
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; Ask<object>("<init>", args); }
        T Ask<T>(string method, object[] args) => Classes.TryGetValue(ClassName, out var c) && c(method, args) is T t ? t : default;
        public void Call(string methodName, params object[] args) => Ask<object>(methodName, args);
        public T Call<T>(string methodName, params object[] args) => Ask<T>(methodName, args);
        public void CallStatic(string methodName, params object[] args) => Ask<object>(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Ask<T>(methodName, args);
        public T GetStatic<T>(string fieldName) => Ask<T>("get:" + fieldName, Array.Empty<object>());
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
}
