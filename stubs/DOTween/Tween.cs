// Stand-in for DOTween's tweens (DG.Tweening.Tween, Tweener, Sequence, DOTween): a tween plays at once,
// moves its value over its duration on the engine's frame loop, repeats its loops and calls back.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public abstract class Tween
    {
        public TweenCallback onComplete, onStepComplete;
        internal float duration, elapsed;
        internal int loops = 1, doneLoops;
        internal bool playing = true, killed, started, complete;
        internal Sequence parent;
        internal UnityEngine.Object target;

        protected Tween(float duration) { this.duration = duration; TweenRunner.Add(this); }

        /// <summary>
        /// Kill here takes no argument, so it cannot complete the tween first as DOTween's
        /// Kill(true) can; it only marks the tween, which the runner skips and drops on its next
        /// Update and a parent Sequence no longer steps.
        /// </summary>
        public void Kill() { killed = true; }
        /// <summary>
        /// Pause and Play return nothing in this stub, whereas DOTween's versions return the tween
        /// so calls can be chained.
        /// </summary>
        public void Pause() { playing = false; }
        public void Play() { playing = true; }

        protected virtual void Startup() { }
        protected abstract void Apply(float t);

        // Moves the tween dt seconds on; true once its last loop has ended.
        internal bool Step(float dt)
        {
            if (complete) return true;
            if (!ReferenceEquals(target, null) && target == null) { killed = true; return true; }
            if (!started) { started = true; Startup(); }
            elapsed += dt;
            while (elapsed >= duration)
            {
                Apply(1f);
                doneLoops++;
                onStepComplete?.Invoke();
                if (loops >= 0 && doneLoops >= Math.Max(loops, 1)) { complete = true; onComplete?.Invoke(); return true; }
                if (duration <= 0f) { elapsed = 0f; return false; }
                elapsed -= duration;
                Restart();
            }
            Apply(elapsed / duration);
            return false;
        }

        protected virtual void Restart() { }
    }

    public class Tweener : Tween
    {
        readonly Func<Action<float>> startup;
        Action<float> apply;
        internal bool eased = true;

        internal Tweener(float duration, Func<Action<float>> startup, UnityEngine.Object target = null) : base(duration)
        {
            this.startup = startup;
            this.target = target;
        }

        protected override void Startup() { apply = startup(); }
        // DOTween's default ease is OutQuad.
        protected override void Apply(float t) { apply(eased ? t * (2f - t) : t); }
    }

    public class Sequence : Tween
    {
        readonly List<(float start, Tween tween)> items = new List<(float, Tween)>();

        internal Sequence() : base(0f) { }

        public Sequence Append(Tween t)
        {
            t.parent = this;
            items.Add((duration, t));
            duration += t.duration * Math.Max(t.loops, 1);
            return this;
        }

        protected override void Apply(float t)
        {
            float time = t * duration;
            foreach (var (start, tween) in items)
                if (time >= start && !tween.killed) tween.Step(time - start - (tween.elapsed + tween.doneLoops * tween.duration));
        }

        protected override void Restart()
        {
            foreach (var (_, tween) in items) { tween.elapsed = 0f; tween.doneLoops = 0; tween.complete = false; }
        }
    }

    public static class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new Tweener(duration, () => { float a = getter(); return e => setter(a + (endValue - a) * e); });
        }

        public static Sequence Sequence() { return new Sequence(); }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops; return t; }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { t.onStepComplete = action; return t; }
    }

    // Hidden object whose Update moves every playing tween by the frame's time.
    internal class TweenRunner : MonoBehaviour
    {
        static TweenRunner instance;
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null)
            {
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenRunner>();
            }
            tweens.Add(t);
        }

        void Update()
        {
            foreach (var t in tweens.ToArray())
            {
                if (t.killed || t.parent != null || !t.playing) continue;
                try { if (t.Step(Time.deltaTime)) t.killed = true; }
                catch (Exception e) { t.killed = true; Debug.LogWarning("Tween stopped: " + e); }
            }
            tweens.RemoveAll(t => t.killed || t.parent != null);
        }
    }
}
