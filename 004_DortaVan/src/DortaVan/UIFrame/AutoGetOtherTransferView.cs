/*
 * Holds back and confirm buttons, a scroll view and a rect for an empty-list text. SetComponents
 * fills them from HDMUI.UI.GetUIComponents by element index 0 to 3.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGetOtherTransferView : UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public Button hdm_SureButton_Button;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public RectTransform hdm_NullText_RectTransform;

        /// <summary>
        /// Element 2 must hold a ScrollRect and element 3 a RectTransform. A mismatch throws
        /// InvalidCastException after the buttons have been assigned.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_BackButton_Button = (Button)elements[0].componentList[0];
                hdm_SureButton_Button = (Button)elements[1].componentList[0];
                hdm_ScrollView_ScrollRect = (ScrollRect)elements[2].componentList[0];
                hdm_NullText_RectTransform = (RectTransform)elements[3].componentList[0];
            }
        }

    }
}
