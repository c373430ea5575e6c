/*
 * Moves the object along a bouncing arc around a base position. Each frame it adds w, h and g
 * times the frame time to the offsets ws, hs and gs, damps w and h, and writes (ws, gs - hs) plus
 * the base position to transform.position. SetUp resets the offsets and sets the velocities. An
 * optional timer hands control to EffectLiftCycle.
 */
using UnityEngine;

public class BounceEffect : MonoBehaviour
{
    public float ws = 0;
    public float w = 0;
    public float hs = 0;
    public float h = 0;
    public float gs = 0;
    public float g = 0;

    Vector3 pos;

    public bool timedDestruction;
    public float timeBeforDestruction = 5;

    [Button("Btn_Test")] public string btn_Test;
    public Vector2 TestStartingPos = new Vector2(-2, -2);

    public RectTransform targetUI;
    void OnEnable()
    {
        
    }

    void Update()
    {
        float dt = Time.deltaTime;

        if (timedDestruction)
        {
            timeBeforDestruction -= dt;
            if (timeBeforDestruction < 0)
            {
                var liftCycle = GetComponent<EffectLiftCycle>();
                liftCycle?.onDestroy();
                return;
            }
        }

        if (gs > 0)
            g -= 9.8f / 2f * dt;
        gs += g * dt;
        if (gs < 0)
        {
            gs = -gs;
            if (g < 0)
                g = -g * 0.7f;
            if (g < 1) { gs = 0; g = 0; }
        }

        ws += w * dt;
        hs += h * dt;

        float minSpeed = gs == 0 ? 0.1f : 0.01f;
        float total = Mathf.Sqrt(w * w + h * h);
        if (total > 0)
        {
            // Friction takes minSpeed off the speed each frame and keeps the direction: w 3 and h
            // 4 on the ground give a ratio of 4.9/5, leaving 2.94 and 3.92.
            float tempRatio = Mathf.Max(total - minSpeed, 0) / total;
            w *= tempRatio;
            h *= tempRatio;
        }

        transform.position = new Vector3(ws, gs - hs, 0) + pos;
    }

    public void SetUp(float w, float h, float g, Vector3 pos)
    {
        this.w = w;
        this.h = h;
        this.g = g;
        this.pos = pos;
        gs = 0;
        ws = 0;
        hs = 0;
    }

    public void Btn_Test()
    {
        SetUp(Random.Range(-3f, +3f), Random.Range(-3f, +3f), Random.Range(-3f, +3f), TestStartingPos);
    }
}
