/*
 * Plays a click sound and creates the effect prefab where a touch begins, checking only touch 0
 * each frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ClickEffectViewScript : DortaVan.UIFrame.IUIDisplayLife
{
    public GameObject effect;

    public override void OnDisplay()
    {
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                AudioManager.PlayAudio("click", false);
                Vector2 pos = new Vector2();
                // Converts the touch's screen position into the canvas's local space. With no
                // canvas, the effect is placed at (9999, 9999), far outside the visible area.
                if (DortaVan.UIFrame.UIFrameRuntime.Get.canvas != null)
                    pos = DortaVan.UIFrame.UIFrameRuntime.Get.canvas.GetComponent<RectTransform>().InverseTransformPoint(Input.GetTouch(0).position);
                else
                    pos = new Vector2(9999, 9999);
                
                var tmpEff = GameObject.Instantiate(effect);
                // Parented under this view, so localPosition and anchoredPosition are measured in
                // its space.
                tmpEff.transform.SetParent(transform);
                tmpEff.transform.localPosition = pos;
                tmpEff.transform.localScale = Vector3.one;
                tmpEff.GetComponent<RectTransform>().anchoredPosition = pos;
            }
        }
        
    }
}
