/*
 * Destroys its own GameObject DesTime seconds after Start, 0.25 s by default.
 */
using UnityEngine;

public class ClickEffectPrefabScript : MonoBehaviour
{
    public float DesTime = 0.25f;

    void Start()
    {
        Destroy(gameObject, DesTime);
    }
}
