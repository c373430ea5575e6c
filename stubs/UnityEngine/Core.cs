// Stands in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInInspector = 2 }

    // A destroyed object compares equal to null and converts to false, as in Unity.
    public class Object
    {
        static int nextId;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] readonly int id = System.Threading.Interlocked.Increment(ref nextId);
        [NonSerialized] string objName;
        [NonSerialized] public HideFlags hideFlags;

        public virtual string name { get => objName; set => objName = value; }
        internal static bool Alive(Object o) => o is not null && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!Alive(a) && !Alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object other) => other == null ? !Alive(this) : ReferenceEquals(this, other);
        public override int GetHashCode() => id;
        public override string ToString() => $"{name} ({GetType().FullName})";

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent, false, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Cloner.Clone(original, parent, worldPositionStays, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object => (T)Cloner.Clone(original, parent, false, (position, rotation));
        public static void Destroy(Object obj, float t = 0f) => EngineLoop.Destroy(obj, t);
        public static void DestroyImmediate(Object obj) => EngineLoop.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // This marks the root of the target's hierarchy, whereas Unity applies
            // DontDestroyOnLoad only to root objects or components on them.
            if (go != null) go.transform.root.gameObject.dontDestroy = true;
        }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => EngineLoop.FindObjects(type).FirstOrDefault();
        public static T FindAnyObjectByType<T>() where T : Object => FindObjectOfType<T>();
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> comps = new();
        [NonSerialized] internal Transform tr;
        [NonSerialized] internal bool activeSelfField = true, sceneRoot, dontDestroy;
        [NonSerialized] public string tag = "Untagged";
        [NonSerialized] public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, where Unity gives objects outside UI
            // a plain Transform.
            tr = new RectTransform { go = this };
            comps.Add(tr);
            if (inScene) EngineLoop.AddRoot(this);
        }

        public GameObject gameObject => this;
        public Transform transform => tr;
        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy => activeSelfField && (tr.parentT == null || tr.parentT.go.activeInHierarchy);
        // Live objects get messages: active, in the scene (prefab templates are not) and not destroyed.
        internal bool Live => activeInHierarchy && tr.root.go.sceneRoot && !destroyed;

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool was = Live;
            activeSelfField = value;
            if (was != Live) EngineLoop.Sync(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (typeof(Transform).IsAssignableFrom(type)) return tr;
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type)) { Debug.LogError($"AddComponent: {type} is not a component type"); return null; }
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && comps.Any(c => c.GetType() == type)) { Debug.LogWarning($"{type.Name} already exists on {name}"); return null; }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is Behaviour b) b.SyncState(Live);
            return c;
        }
        internal void Attach(Component c) { c.go = this; comps.Add(c); if (c is Behaviour b) EngineLoop.behaviours.Add(b); }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => comps.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() => comps.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();

        internal IEnumerable<GameObject> Tree(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var ch in tr.children.ToArray()) foreach (var g in ch.go.Tree(includeInactive)) yield return g;
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Tree(includeInactive).SelectMany(g => g.GetComponents<T>()).ToArray();
        public void SendMessage(string methodName, object value)
        {
            // A message that no component receives passes silently here, while Unity's SendMessage
            // logs an error by default.
            foreach (var c in comps.ToArray()) if (c is MonoBehaviour b) Messages.Call(b, methodName, value);
        }

        // A name finds any active object with it; "a/b" also requires its parents' names.
        public static GameObject Find(string name)
        {
            var segs = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
            foreach (var root in EngineLoop.roots.ToArray())
                foreach (var g in root.Tree(false))
                {
                    var t = g.tr; int i = segs.Length - 1;
                    while (i >= 0 && t != null && t.go.name == segs[i]) { t = t.parentT; i--; }
                    if (i < 0 && (!name.StartsWith("/") || t == null)) return g;
                }
            return null;
        }
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => EngineLoop.roots.ToArray().SelectMany(r => r.Tree(false)).FirstOrDefault(g => g.tag == tag);
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.tr;
        public override string name { get => go?.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => go.TryGetComponent(out component);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;
        [NonSerialized] internal bool awoken, raised, started;
        public bool enabled { get => m_Enabled; set { if (m_Enabled == value) return; m_Enabled = value; if (go != null) SyncState(go.Live); } }
        public bool isActiveAndEnabled => raised;

        // Awake once the object is first live (even if disabled); OnEnable/OnDisable as live-and-enabled changes.
        internal void SyncState(bool live)
        {
            if (destroyed) return;
            if (live && !awoken) { awoken = true; Messages.Call(this, "Awake"); if (destroyed || go == null) return; live = go.Live; }
            bool want = live && m_Enabled;
            if (want && !raised) { raised = true; Messages.Call(this, "OnEnable"); }
            else if (!want && raised)
            {
                raised = false;
                Messages.Call(this, "OnDisable");
                if (this is MonoBehaviour mb && !go.Live) mb.StopAllCoroutines();
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
        public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(this, c => c.root == routine);
        public void StopCoroutine(Coroutine routine) => EngineLoop.StopCoroutines(this, c => c == routine);
        // Only routines started by name stop by name, and this stand-in starts none by name.
        public void StopCoroutine(string methodName) { }
        public void StopAllCoroutines() => EngineLoop.StopCoroutines(this, c => true);
    }

    public class ScriptableObject : Object { }

    // Unity messages are found by name on the most derived type that declares them, public or not.
    static class Messages
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new();
        internal static MethodInfo Find(Type type, string name, int argc)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name, argc), out var m)) return m;
                for (var t = type; t != null && m == null && t != typeof(Object); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsGenericMethodDefinition);
                return cache[(type, name, argc)] = m;
            }
        }
        // An exception in a message is logged and the frame goes on; a Start that returns IEnumerator runs as a coroutine.
        internal static void Call(Object target, string name, object arg = null)
        {
            var m = Find(target.GetType(), name, arg != null ? 1 : 0) ?? (arg != null ? Find(target.GetType(), name, 0) : null);
            if (m == null) return;
            try
            {
                var r = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class SpaceAttribute : Attribute { public SpaceAttribute(float height = 8) { } }
    public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int minLines, int maxLines) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public Type m_Type0; public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; } }
    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
    public class UnityException : Exception { public UnityException(string message) : base(message) { } }
}
