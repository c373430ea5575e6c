// Stands in for Unity's player loop: frames, Time, coroutines, end-of-frame destroys; and the host's API to drive it.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> roots = new();
        internal static readonly List<Behaviour> behaviours = new();
        internal static readonly List<Coroutine> coroutines = new();
        internal static readonly List<AsyncOperation> ops = new();
        static readonly List<(Object obj, float at)> pendingDestroy = new();
        static readonly ConcurrentQueue<Action> posted = new();
        static readonly List<Action> endOfFrame = new();
        static int busy;
        static bool inEndOfFrame;

        public static event Action FrameEnded;
        // Host-side work in flight (sockets, downloads): while it is above zero RunUntil also waits in real time.
        public static void AddBusy(int delta) => Interlocked.Add(ref busy, delta);
        // Counts the Resets, so that work begun before one does not take back its busy count after it.
        public static int Generation { get; private set; }
        public static bool Busy => busy > 0 || !posted.IsEmpty;
        public static void Post(Action action) => posted.Enqueue(action);
        internal static void AtEndOfFrame(Action a) => endOfFrame.Add(a);

        public static void Frame(float deltaTime = 1f / 30f)
        {
            Time.Advance(deltaTime);
            while (posted.TryDequeue(out var a)) Safe(a);
            foreach (var op in ops.ToArray()) Safe(op.Poll);
            foreach (var b in behaviours.ToArray())
                if (b.raised && !b.started && !b.destroyed) { b.started = true; Messages.Call(b, "Start"); }
            foreach (var b in behaviours.ToArray())
                if (b.raised && b.started && !b.destroyed) Messages.Call(b, "Update");
            foreach (var c in coroutines.ToArray()) if (!c.done && !(c.wait is WaitForEndOfFrame) && c.Ready()) Step(c);
            foreach (var b in behaviours.ToArray())
                if (b.raised && b.started && !b.destroyed) Messages.Call(b, "LateUpdate");
            inEndOfFrame = true;
            foreach (var c in coroutines.ToArray()) if (!c.done && c.wait is WaitForEndOfFrame && c.waitFrame <= Time.frameCount) Step(c);
            foreach (var a in endOfFrame.ToArray()) { endOfFrame.Remove(a); Safe(a); }
            inEndOfFrame = false;
            coroutines.RemoveAll(c => c.done);
            foreach (var d in pendingDestroy.ToArray())
                if (d.at <= Time.time) { pendingDestroy.Remove(d); DestroyNow(d.obj); }
            FrameEnded?.Invoke();
        }

        public static void Run(float seconds, float deltaTime = 1f / 30f)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / deltaTime));
            for (int i = 0; i < n; i++) Frame(deltaTime);
        }

        public static bool RunUntil(Func<bool> done, float maxSeconds = 10f, float deltaTime = 1f / 30f)
        {
            if (done()) return true;
            var clock = System.Diagnostics.Stopwatch.StartNew();
            float sim = 0;
            while (sim < maxSeconds || (Busy && clock.Elapsed.TotalSeconds < maxSeconds))
            {
                Frame(deltaTime); sim += deltaTime;
                if (done()) return true;
                if (busy > 0) Thread.Sleep(1);
            }
            return false;
        }

        public static void Reset()
        {
            foreach (var r in roots.ToArray()) MarkDestroyed(r);
            roots.Clear(); behaviours.Clear(); ops.Clear(); coroutines.Clear(); pendingDestroy.Clear(); endOfFrame.Clear();
            while (posted.TryDequeue(out _)) { }
            busy = 0;
            Generation++;
            Time.ResetClock();
            Input.Reset();
            Application.ResetState();
            SceneManagement.SceneManager.ResetState();
        }

        // Host side: a tap on target as the input module delivers it (down, up, click to the handlers up the tree).
        public static bool Click(GameObject target)
        {
            if (target == null || !target.activeInHierarchy) return false;
            var d = new EventSystems.PointerEventData(EventSystems.EventSystem.current) { button = EventSystems.PointerEventData.InputButton.Left };
            var click = EventSystems.ExecuteEvents.GetEventHandler<EventSystems.IPointerClickHandler>(target);
            d.pointerPress = EventSystems.ExecuteEvents.ExecuteHierarchy(target, d, EventSystems.ExecuteEvents.pointerDownHandler) ?? click;
            EventSystems.ExecuteEvents.Execute(d.pointerPress, d, EventSystems.ExecuteEvents.pointerUpHandler);
            if (click != null && click == d.pointerPress) EventSystems.ExecuteEvents.Execute(click, d, EventSystems.ExecuteEvents.pointerClickHandler);
            return click != null;
        }
        // Host side: a drag on target by delta pixels in steps (begin, drag, end to the handlers up the tree).
        public static bool Drag(GameObject target, Vector2 delta, int steps = 5)
        {
            if (target == null || !target.activeInHierarchy) return false;
            var d = new EventSystems.PointerEventData(EventSystems.EventSystem.current) { button = EventSystems.PointerEventData.InputButton.Left };
            var h = EventSystems.ExecuteEvents.GetEventHandler<EventSystems.IDragHandler>(target);
            if (h == null) return false;
            EventSystems.ExecuteEvents.Execute(h, d, EventSystems.ExecuteEvents.initializePotentialDrag);
            EventSystems.ExecuteEvents.Execute(h, d, EventSystems.ExecuteEvents.beginDragHandler);
            for (int i = 0; i < steps; i++) { d.delta = delta / steps; EventSystems.ExecuteEvents.Execute(h, d, EventSystems.ExecuteEvents.dragHandler); }
            EventSystems.ExecuteEvents.Execute(h, d, EventSystems.ExecuteEvents.endDragHandler);
            return true;
        }

        static void Safe(Action a) { try { a(); } catch (Exception e) { Debug.LogException(e); } }

        internal static void AddRoot(GameObject g) { if (!roots.Contains(g)) roots.Add(g); g.sceneRoot = true; }
        internal static void RemoveRoot(GameObject g) { roots.Remove(g); g.sceneRoot = false; }

        // Raises Awake/OnEnable/OnDisable so that every behaviour under g matches its active state.
        internal static void Sync(GameObject g)
        {
            foreach (var c in g.comps.ToArray())
                if (c is Behaviour b && b.go == g) b.SyncState(g.Live);
            foreach (var ch in g.tr.children.ToArray())
                if (ch.go.activeSelf && ch.parentT == g.tr) Sync(ch.go);
        }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (var r in roots.ToArray())
                foreach (var g in r.Tree(false))
                {
                    if (type.IsInstanceOfType(g)) yield return g;
                    foreach (var c in g.comps.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
                }
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            pendingDestroy.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject g)
            {
                foreach (var x in g.Tree(true).ToArray())
                    foreach (var c in x.comps.ToArray()) if (c is Behaviour b) Retire(b);
                if (g.tr.parentT != null) g.tr.parentT.children.Remove(g.tr); else RemoveRoot(g);
                MarkDestroyed(g);
            }
            else if (obj is Component c)
            {
                if (c is Transform) return;
                if (c is Behaviour b) { Retire(b); behaviours.Remove(b); }
                c.go?.comps.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void Retire(Behaviour b)
        {
            if (b.destroyed) return;
            if (b.raised) { b.raised = false; Messages.Call(b, "OnDisable"); }
            if (b.awoken) Messages.Call(b, "OnDestroy");
            if (b is MonoBehaviour mb) mb.StopAllCoroutines();
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true; g.sceneRoot = false;
            foreach (var c in g.comps) { c.destroyed = true; if (c is Behaviour b) { behaviours.Remove(b); b.raised = false; } }
            foreach (var ch in g.tr.children.ToArray()) MarkDestroyed(ch.go);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.go.Live) { Debug.LogError($"Coroutine couldn't be started because the game object '{owner.name}' is inactive!"); return null; }
            var co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> match)
        {
            foreach (var c in coroutines.ToArray()) if (c.owner == (object)owner && !c.done && match(c)) c.done = true;
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                if (!Object.Alive(co.owner)) { co.done = true; return; }
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); co.done = true; return; }
                if (co.done) return;
                if (!more) { co.stack.Pop(); if (co.stack.Count == 0) co.done = true; continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                co.waitFrame = Time.frameCount + (y is WaitForEndOfFrame && !inEndOfFrame ? 0 : 1);
                if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
                return;
            }
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }
        internal static void Advance(float dt) { frameCount++; deltaTime = dt; time += dt; }
        internal static void ResetClock() { time = deltaTime = 0; frameCount = 0; }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new();
        internal object wait;
        internal int waitFrame;
        internal float until;
        internal bool done;
        /// <summary>
        /// A yielded Task waits here until it completes, whereas Unity treats a yield value it does
        /// not recognise, such as a Task, as a one-frame wait.
        /// </summary>
        internal bool Ready() => wait switch
        {
            WaitForSeconds => Time.time >= until && Time.frameCount >= waitFrame,
            Coroutine c => c.done,
            AsyncOperation op => op.isDone,
            Task t => t.IsCompleted,
            _ => Time.frameCount >= waitFrame,
        };
    }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    // Finishes on the frame loop once doneWhen holds; completed runs then (or at once when added after).
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> doneWhen;
        bool finished;
        Action<AsyncOperation> onDone;
        internal AsyncOperation(Func<bool> doneWhen) { this.doneWhen = doneWhen; EngineLoop.ops.Add(this); }
        public bool isDone { get { Poll(); return finished; } }
        /// <summary>
        /// Progress jumps straight from 0 to 1 here, while Unity reports values in between.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public event Action<AsyncOperation> completed { add { if (finished) value(this); else onDone += value; } remove => onDone -= value; }
        internal void Poll()
        {
            if (finished || doneWhen == null || !doneWhen()) return;
            finished = true; EngineLoop.ops.Remove(this); onDone?.Invoke(this);
        }
    }
}
