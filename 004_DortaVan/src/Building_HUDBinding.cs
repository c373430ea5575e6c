/*
 * Fades a hint: it shows the hint fully opaque, holds it one second, fades it out over one second,
 * and kills the tween when the object is disabled.
 */
using DG.Tweening;
using UnityEngine;

public class Building_HUDBinding : MonoBehaviour
{
    public CanvasGroup hint;
    Sequence tween;

    internal void HintPopUp()
    {
        // Kills any running fade first, so a repeated call restarts the timeline instead of
        // running two sequences at once.
        tween?.Kill();

        hint.alpha = 1f;

        tween = DOTween.Sequence()
            .Append(hint.DOAlpha(1, 1))
            .Append(hint.DOAlpha(0, 1));
    }

    private void OnDisable()
    {
        tween.Kill();
    }
}
