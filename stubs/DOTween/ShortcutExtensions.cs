// Stand-in for DOTween's shortcut extensions (DG.Tweening.ShortcutExtensions): tweens of a Transform's
// scale, local position and rotation and of a CanvasGroup's alpha; a tween stops when its target is destroyed.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        {
            return new Tweener(duration, () => { Vector3 a = t.localScale; return e => t.localScale = a + (endValue - a) * e; }, t);
        }

        public static Tweener DOScale(this Transform t, float endValue, float duration) { return t.DOScale(new Vector3(endValue, endValue, endValue), duration); }

        public static Tweener DOScaleX(this Transform t, float endValue, float duration)
        {
            return new Tweener(duration, () => { float a = t.localScale.x; return e => { var s = t.localScale; s.x = a + (endValue - a) * e; t.localScale = s; }; }, t);
        }

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        {
            return new Tweener(duration, () => { float a = t.localScale.y; return e => { var s = t.localScale; s.y = a + (endValue - a) * e; t.localScale = s; }; }, t);
        }

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration)
        {
            return new Tweener(duration, () => { float a = t.localPosition.y; return e => { var p = t.localPosition; p.y = a + (endValue - a) * e; t.localPosition = p; }; }, t);
        }

        // Swings the rotation by up to strength, vibrato times over the duration, fading out back to the start.
        public static Tweener DOShakeRotation(this Transform t, float duration, Vector3 strength, int vibrato = 10)
        {
            return new Tweener(duration, () =>
            {
                Vector3 a = t.localEulerAngles;
                return e => t.localEulerAngles = a + strength * ((float)Math.Sin(e * vibrato * 2 * Math.PI) * (1f - e));
            }, t) { eased = false };
        }

        public static Tweener DOAlpha(this CanvasGroup g, float endValue, float duration)
        {
            return new Tweener(duration, () => { float a = g.alpha; return e => g.alpha = a + (endValue - a) * e; }, g);
        }
    }
}
