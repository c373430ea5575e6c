// Stands in for Unity's prefab assets: reads the plain prefab text format below into an inactive template tree
// (not in the scene); Object.Instantiate(template) makes live copies.
//
// Format: one item a line; a line whose first non-blank character is '#' is a comment; blank lines are skipped.
//   <path> [: <Type> <Type> ...]     object line (not indented). The first object line names the root; later paths
//                                    are "Root/Child/Sub" or "Child/Sub" (relative to the root); missing parents are
//                                    made on the way and a path already made is reused. A leading '!' makes the object
//                                    inactive ("!Root/Tip : Text"). Each Type adds a component: the short name of an
//                                    engine type (Image, Button, Text, ScrollRect, ...) or the full name of a project type.
//     <member> = <value>             field line (indented): sets a field or property (any visibility) on the last
//                                    component of the current object that has that member (the RectTransform last);
//     <Type>.<member> = <value>      ...or on the component of that type. "GameObject.tag = MainCamera" and
//                                    "GameObject.layer = 5" set the object's own.
// Values:
//   12  -3.5  true  false  null      numbers, bools, null
//   "text"                           a string with JSON escapes; on a field line an unquoted rest of line is a string too
//   Dialog   A|B                     an enum by name (flags joined by '|'); any bare word
//   (1, 2)  (0, 0, 1, 1)             a struct built by its constructor (Vector2/3/4, Color, Rect, ...)
//   #FF8800  #FF880080               a Color (or Color32)
//   [v, v, ...]                      a List<T> or an array; an unclosed '[' or '{' continues on the next lines
//   {member: v, member: v}           a serializable class or struct, member by member
//   @Path  @Path:Type  @             a reference inside this tree: the object at Path (or its Transform, or its component of
//                                    the member's type), or its component of Type; "@" alone is the root
//   $name                            another asset, from PrefabReader.AssetResolver(name); a component-typed member
//                                    takes that prefab's component of its type
// An editor-set listener of a control's event (kept by RemoveAllListeners, as in Unity):
//   Tab : Toggle
//     onValueChanged = {persistentCalls: [{target: @Page, method: SetActive}]}
// Example, a panel with one button:
//   Panel : DortaVan.UIFrame.UIDisplay MyPanelLife
//     components = [{target: @Close, componentList: [@Close:Button]}]
//   Panel/Close : Image Button
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PrefabReader
    {
        public static Func<string, Object> AssetResolver { get; set; }
        static readonly Dictionary<string, List<Type>> types = new();
        static int seenAssemblies;
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static Type FindType(string name)
        {
            List<Type> found;
            lock (types)
            {
                var asms = AppDomain.CurrentDomain.GetAssemblies();
                if (asms.Length != seenAssemblies) { types.Clear(); seenAssemblies = asms.Length; }
                if (!types.TryGetValue(name, out found))
                {
                    var engine = typeof(Object).Assembly;
                    found = new[] { "UnityEngine.", "UnityEngine.UI.", "UnityEngine.EventSystems.", "UnityEngine.U2D." }.Select(ns => engine.GetType(ns + name)).Where(x => x != null).Take(1).ToList();
                    if (found.Count == 0) found.AddRange(asms.Reverse().Select(a => a.GetType(name)).Where(x => x != null));
                    if (found.Count == 0)
                        foreach (var a in asms.Reverse())
                        {
                            Type t;
                            try { t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Object).IsAssignableFrom(x)); }
                            catch (ReflectionTypeLoadException e) { t = e.Types.FirstOrDefault(x => x != null && x.Name == name); }
                            if (t != null) found.Add(t);
                        }
                    types[name] = found;
                }
            }
            if (found.Count < 2) return found.FirstOrDefault();
            // One assembly loaded more than once (a hot-update assembly from bytes beside a built-in
            // copy): take the copy whose code runs this load, else the only copy with behaviours in the
            // scene, else the built-in one that other code binds to, else the newest.
            var running = new System.Diagnostics.StackTrace().GetFrames().Select(f => f.GetMethod()?.DeclaringType?.Assembly).Where(a => a != null).ToHashSet();
            var live = found.Where(t => EngineLoop.behaviours.Any(b => b.GetType().Assembly == t.Assembly)).ToList();
            return found.FirstOrDefault(t => running.Contains(t.Assembly)) ?? (live.Count == 1 ? live[0] : null) ?? found.FirstOrDefault(t => t.Assembly.Location != "") ?? found[0];
        }

        public static GameObject Read(string text)
        {
            var ctx = new Ctx();
            GameObject cur = null;
            var fields = new List<(GameObject go, string sel, string member, string value, int line)>();
            var lines = text.Replace("\r", "").Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                string raw = lines[n], line = raw.Trim();
                if (line.Length == 0 || line[0] == '#') continue;
                if (char.IsWhiteSpace(raw[0]))
                {
                    int eq = line.IndexOf('=');
                    if (cur == null || eq < 0) throw Err(n + 1, "expected '<member> = <value>' under an object line");
                    string lhs = line[..eq].Trim(), value = line[(eq + 1)..].Trim(); int dot = lhs.LastIndexOf('.'), at = n + 1;
                    while (Open(value) > 0 && n + 1 < lines.Length) value += " " + lines[++n].Trim();
                    fields.Add((cur, dot > 0 ? lhs[..dot] : null, lhs[(dot + 1)..], value, at));
                    continue;
                }
                bool inactive = line[0] == '!';
                if (inactive) line = line[1..].TrimStart();
                int colon = line.IndexOf(':');
                string path = (colon < 0 ? line : line[..colon]).Trim();
                if (ctx.root == null) { ctx.root = new GameObject(path, false); ctx.byPath[""] = ctx.root; }
                cur = ctx.Ensure(ctx.Rel(path));
                if (inactive) cur.activeSelfField = false;
                if (colon < 0) continue;
                foreach (var tn in line[(colon + 1)..].Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    var t = FindType(tn);
                    if (t == null || !typeof(Component).IsAssignableFrom(t)) throw Err(n + 1, $"unknown component type '{tn}'");
                    if (cur.AddComponent(t) == null) throw Err(n + 1, $"cannot add '{tn}'");
                }
            }
            if (ctx.root == null) throw new FormatException("prefab has no object line");
            foreach (var f in fields)
            {
                ctx.line = f.line;
                object target;
                if (f.sel == "GameObject") target = f.go;
                else if (f.sel != null) target = f.go.comps.LastOrDefault(c => Is(c.GetType(), f.sel)) ?? throw Err(f.line, $"no component '{f.sel}' on '{f.go.name}'");
                else target = f.go.comps.Skip(1).Reverse().Append(f.go.comps[0]).FirstOrDefault(c => Member(c.GetType(), f.member) != null) ?? throw Err(f.line, $"no component of '{f.go.name}' has '{f.member}'");
                var m = Member(target.GetType(), f.member) ?? throw Err(f.line, $"'{target.GetType().Name}' has no member '{f.member}'");
                var mt = m is PropertyInfo pi ? pi.PropertyType : ((FieldInfo)m).FieldType;
                object v = mt == typeof(string) && f.value.Length > 0 && f.value[0] != '"' && f.value != "null" ? f.value : ctx.ParseAll(f.value, mt);
                Set(m, target, v);
            }
            return ctx.root;
        }

        static int Open(string v)
        {
            int depth = 0; bool str = false;
            for (int i = 0; i < v.Length; i++)
                if (str) { if (v[i] == '\\') i++; else if (v[i] == '"') str = false; }
                else if (v[i] == '"') str = true;
                else if (v[i] == '[' || v[i] == '{') depth++;
                else if (v[i] == ']' || v[i] == '}') depth--;
            return depth;
        }
        static FormatException Err(int line, string msg) => new($"prefab line {line}: {msg}");
        static bool Is(Type t, string name) { for (; t != null; t = t.BaseType) if (t.Name == name || t.FullName == name) return true; return false; }
        static MemberInfo Member(Type t, string name)
        {
            for (var x = t; x != null; x = x.BaseType)
            {
                var p = x.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0) return p;
                var f = x.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null && !f.IsLiteral) return f;
            }
            return null;
        }
        static void Set(MemberInfo m, object target, object v)
        {
            if (m is PropertyInfo p) p.SetValue(target, v); else ((FieldInfo)m).SetValue(target, v);
        }

        class Ctx
        {
            public GameObject root;
            public readonly Dictionary<string, GameObject> byPath = new();
            public int line;
            string s; int p;

            public string Rel(string path)
            {
                path = path.Trim('/');
                if (path == root.name || path == ".") return "";
                return path.StartsWith(root.name + "/") ? path[(root.name.Length + 1)..] : path;
            }
            public GameObject Ensure(string rel)
            {
                if (byPath.TryGetValue(rel, out var g)) return g;
                int slash = rel.LastIndexOf('/');
                var parent = Ensure(slash < 0 ? "" : rel[..slash]);
                g = new GameObject(rel[(slash + 1)..], false);
                g.tr.parentT = parent.tr; parent.tr.children.Add(g.tr);
                return byPath[rel] = g;
            }

            public object ParseAll(string text, Type t)
            {
                s = text; p = 0;
                var v = Parse(t);
                Ws();
                if (p < s.Length) throw Err(line, $"unexpected '{s[p..]}'");
                return v;
            }
            void Ws() { while (p < s.Length && (char.IsWhiteSpace(s[p]) || s[p] == ',')) p++; }
            string Until(string stops) { int b = p; while (p < s.Length && stops.IndexOf(s[p]) < 0) p++; return s[b..p].Trim(); }

            object Parse(Type t)
            {
                Ws();
                if (p >= s.Length) throw Err(line, "missing value");
                char c = s[p];
                if (c == '"') return Convert(ReadString(), t);
                if (c == '[') return ReadList(t);
                if (c == '{') return ReadObject(t);
                if (c == '(') return ReadTuple(t);
                if (c == '@') { p++; return Reference(Until(",]}"), t); }
                if (c == '$') { p++; return Asset(Until(",]}"), t); }
                if (c == '#' && (t == typeof(Color) || t == typeof(Color32)))
                {
                    string hex = Until(" \t,]})");
                    if (!ColorUtility.TryParseHtmlString(hex, out var col)) throw Err(line, $"bad color '{hex}'");
                    return t == typeof(Color32) ? (Color32)col : col;
                }
                return Convert(Until(" \t,]})"), t);
            }

            string ReadString()
            {
                var r = new Newtonsoft.Json.JsonTextReader(new System.IO.StringReader(s[p..]));
                r.Read();
                string v = (string)r.Value;
                p += r.LinePosition;
                return v;
            }

            object ReadList(Type t)
            {
                p++;
                var et = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : typeof(object);
                var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
                for (Ws(); p < s.Length && s[p] != ']'; Ws()) items.Add(Parse(et));
                if (p >= s.Length) throw Err(line, "missing ']'");
                p++;
                if (!t.IsArray) return items;
                var a = Array.CreateInstance(et, items.Count); items.CopyTo(a, 0); return a;
            }

            object ReadObject(Type t)
            {
                p++;
                var o = Cloner.New(t);
                for (Ws(); p < s.Length && s[p] != '}'; Ws())
                {
                    string key = Until(":}").Trim();
                    if (p >= s.Length || s[p] != ':') throw Err(line, $"expected ':' after '{key}'");
                    p++;
                    var m = Member(t, key) ?? throw Err(line, $"'{t.Name}' has no member '{key}'");
                    Set(m, o, Parse(m is PropertyInfo pi ? pi.PropertyType : ((FieldInfo)m).FieldType));
                }
                if (p >= s.Length) throw Err(line, "missing '}'");
                p++;
                return o;
            }

            object ReadTuple(Type t)
            {
                p++;
                var parts = Until(")").Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
                if (p >= s.Length) throw Err(line, "missing ')'");
                p++;
                var ctor = t.GetConstructors().FirstOrDefault(k => k.GetParameters().Length == parts.Length && k.GetParameters().All(q => q.ParameterType.IsPrimitive))
                    ?? throw Err(line, $"'{t.Name}' has no constructor of {parts.Length} numbers");
                return ctor.Invoke(ctor.GetParameters().Select((q, i) => Convert(parts[i], q.ParameterType)).ToArray());
            }

            object Reference(string token, Type t)
            {
                if (token.StartsWith("\"")) token = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(token.Split(':')[0]) + (token.LastIndexOf('"') < token.LastIndexOf(':') ? token[token.LastIndexOf(':')..] : "");
                string tn = null; int colon = token.LastIndexOf(':');
                if (colon >= 0) { tn = token[(colon + 1)..].Trim(); token = token[..colon].Trim(); }
                string rel = token.Length == 0 ? "" : Rel(token);
                if (!byPath.TryGetValue(rel, out var g)) g = root.tr.Find(rel)?.gameObject ?? throw Err(line, $"no object '{token}' in this prefab");
                if (tn != null) return g.comps.LastOrDefault(c => Is(c.GetType(), tn)) ?? throw Err(line, $"no component '{tn}' on '{token}'");
                if (t.IsAssignableFrom(typeof(GameObject))) return g;
                if (typeof(Component).IsAssignableFrom(t)) return g.GetComponent(t) ?? throw Err(line, $"no {t.Name} on '{token}'");
                throw Err(line, $"a reference cannot fill a {t.Name}");
            }

            object Asset(string name, Type t)
            {
                var o = AssetResolver?.Invoke(name);
                if (o is GameObject g && typeof(Component).IsAssignableFrom(t)) return g.GetComponent(t);
                if (o != null && !t.IsInstanceOfType(o)) { Debug.LogWarning($"prefab line {line}: asset '{name}' is a {o.GetType().Name}, not a {t.Name}"); return null; }
                if (o == null) Debug.LogWarning($"prefab line {line}: asset '{name}' not found");
                return o;
            }

            object Convert(object v, Type t)
            {
                if (v is string w && w == "null" && !t.IsValueType) return null;
                t = Nullable.GetUnderlyingType(t) ?? t;
                if (t == typeof(string) || t == typeof(object) && v is not string) return v;
                var str = v as string ?? v.ToString();
                try
                {
                    if (t == typeof(bool)) return bool.Parse(str);
                    if (t.IsEnum) return Enum.Parse(t, str.Replace('|', ','), true);
                    if (t == typeof(char)) return str[0];
                    if (t.IsPrimitive || t == typeof(decimal)) return System.Convert.ChangeType(decimal.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
                    if (t == typeof(object)) return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : bool.TryParse(str, out var b) ? b : str;
                }
                catch (Exception e) when (e is FormatException or ArgumentException or OverflowException) { }
                throw Err(line, $"'{str}' is not a {t.Name}");
            }
        }
    }
}
