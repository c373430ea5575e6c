/*
 * Holds the callback that BounceEffect and FlyEffect invoke when their effect ends.
 */
using UnityEngine;

public class EffectLiftCycle : MonoBehaviour
{
    public System.Action onDestroy;
}
