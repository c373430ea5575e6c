/*
 * Holds the rects and a CanvasGroup used by an input panel with a joystick and a buoy, filled from
 * three elements of HDMUI.UI.GetUIComponents.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoInputPanel : UIFrameComponent
    {
        public RectTransform hdm_Joystick_RectTransform;
        public CanvasGroup hdm_Joystick_CanvasGroup;
        public RectTransform hdm_Buoy_RectTransform;
        public RectTransform hdm_InputPanel_RectTransform;

        /// <summary>
        /// Element 0 supplies two components, the RectTransform at position 0 and the CanvasGroup
        /// at position 1. Its componentList needs at least two entries.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_Joystick_RectTransform = (RectTransform)elements[0].componentList[0];
                hdm_Joystick_CanvasGroup = (CanvasGroup)elements[0].componentList[1];
                hdm_Buoy_RectTransform = (RectTransform)elements[1].componentList[0];
                // Element 2 is read at position 0 like element 1. All three RectTransform fields
                // share a type.
                hdm_InputPanel_RectTransform = (RectTransform)elements[2].componentList[0];
            }
        }

    }
}
