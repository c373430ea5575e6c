/*
 * Holds a confirm button, a rewards rect and a scroll view rect, filled from elements 0 to 2 of
 * HDMUI.UI.GetUIComponents.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGeneralRewardView : UIFrameComponent
    {
        public Button hdm_SureButton_Button;
        public RectTransform hdm_Rewards_RectTransform;
        public RectTransform hdm_ScrollView_RectTransform;

        /// <summary>
        /// The scroll view is typed here as a RectTransform, not a ScrollRect. Element 2 must
        /// therefore store a RectTransform at position 0.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_SureButton_Button = (Button)elements[0].componentList[0];
                hdm_Rewards_RectTransform = (RectTransform)elements[1].componentList[0];
                hdm_ScrollView_RectTransform = (RectTransform)elements[2].componentList[0];
            }
        }

    }
}
