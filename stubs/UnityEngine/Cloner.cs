// Stands in for Unity's Instantiate: a deep copy of an object tree with references inside the tree remapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    static class Cloner
    {
        static readonly object Skip = new();
        static readonly Assembly engine = typeof(Object).Assembly;

        internal static Object Clone(Object original, Transform parent, bool worldStays, (Vector3 pos, Quaternion rot)? pose)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcRoot = original as GameObject ?? (original as Component)?.gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            if (srcRoot == null)
            {
                var asset = (Object)New(original.GetType());
                CopyFields(original, asset, map, 0);
                asset.name = original.name + "(Clone)";
                return asset;
            }
            var root = CopyTree(srcRoot, map);
            root.name = srcRoot.name + "(Clone)";
            foreach (var kv in new List<KeyValuePair<object, object>>(map))
                if (kv.Key is Component) CopyFields(kv.Key, kv.Value, map, 0);
            if (parent != null) root.tr.SetParent(parent, worldStays);
            else { EngineLoop.AddRoot(root); if (root.Live) EngineLoop.Sync(root); }
            // Without a parent, the clone's Awake and OnEnable run here before this pose is set.
            // Unity places the clone first, so Awake already sees the given position and rotation.
            if (pose is { } p) { root.tr.position = p.pos; root.tr.rotation = p.rot; }
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name, false) { activeSelfField = src.activeSelfField, tag = src.tag, layer = src.layer, hideFlags = src.hideFlags };
            map[src] = g; map[src.tr] = g.tr;
            foreach (var c in src.comps)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)New(c.GetType());
                g.Attach(nc); map[c] = nc;
            }
            foreach (var ch in src.tr.children)
            {
                var cg = CopyTree(ch.go, map);
                cg.tr.parentT = g.tr; g.tr.children.Add(cg.tr);
            }
            return g;
        }

        internal static object New(Type t)
        {
            if (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        // Unity serializes public and [SerializeField] fields of serializable types; the stand-in's own types keep every field not marked [NonSerialized].
        internal static bool Serialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsLiteral) return false;
            if (f.DeclaringType.Assembly == engine) return !typeof(Delegate).IsAssignableFrom(f.FieldType);
            return (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && SerializableType(f.FieldType);
        }

        internal static bool SerializableType(Type t, bool inner = false)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return !inner && t.GetArrayRank() == 1 && SerializableType(t.GetElementType(), true);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return !inner && SerializableType(t.GetGenericArguments()[0], true);
            if (t.Assembly == typeof(object).Assembly || typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface) return false;
            return t.Assembly == engine || t.IsDefined(typeof(SerializableAttribute), false);
        }

        internal static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (Serialized(f)) yield return f;
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            foreach (var f in Fields(src.GetType()))
            {
                var v = CloneValue(f.GetValue(src), map, depth);
                if (v != Skip) f.SetValue(dst, v);
            }
        }

        static object CloneValue(object v, Dictionary<object, object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string or Delegate: return v is Delegate ? Skip : v;
                case Events.UnityEventBase ev:
                    // Runtime listeners stay behind; the editor-set ones are copied, their targets remapped.
                    var ne = (Events.UnityEventBase)New(v.GetType());
                    ne.persistentCalls = (List<Events.PersistentCall>)CloneValue(ev.persistentCalls, map, depth + 1);
                    return ne;
            }
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || (t.IsValueType && t.Assembly == engine)) return v;
            if (depth > 10) return Skip;
            if (v is Array a)
            {
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) { var e = CloneValue(a.GetValue(i), map, depth + 1); if (e != Skip) na.SetValue(e, i); }
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)v) { var c = CloneValue(e, map, depth + 1); nl.Add(c == Skip ? null : c); }
                return nl;
            }
            if (!SerializableType(t)) return Skip;
            var n = New(t);
            CopyFields(v, n, map, depth + 1);
            return n;
        }
    }
}
