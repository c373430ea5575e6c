/*
 * After delayTime, stops BounceEffect and moves the object in screen space toward targetPosSC at
 * 2048 pixels per second. Each step is mapped back to world space. On arrival it invokes
 * EffectLiftCycle.onDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FlyEffect : MonoBehaviour
{
    public Camera gameCamera;
    public Vector2 targetPosSC;
    public float delayTime;

    void OnEnable()
    {
        StartCoroutine(_FlyEffect());
    }

    private IEnumerator _FlyEffect()
    {
        yield return new WaitForSeconds(delayTime);

        // BounceEffect is disabled so its Update stops overwriting the position that this loop
        // sets.
        GetComponent<BounceEffect>().enabled = false;
        var startPos = (Vector2)gameCamera.WorldToScreenPoint(transform.position);
        var endPos = targetPosSC;
        Debug.Log($"startPos:{startPos}, endPos:{endPos}");

        var posSC = startPos;
        do
        {
            // MoveTowards never overshoots, so the last step lands on endPos and the loop ends
            // within 0.1 pixels.
            posSC = Vector2.MoveTowards(posSC, endPos, 2048 * Time.deltaTime);
            var posW = gameCamera.ScreenToWorldPoint(posSC);
            posW.z = 0;
            Debug.Log($"posW:{posW}");
            transform.position = posW;
            yield return new WaitForEndOfFrame();
        }
        while (Vector2.Distance(posSC, endPos) > 0.1f);

        GetComponent<EffectLiftCycle>()?.onDestroy?.Invoke();
    }
}
