/*
 * Holds a scroll view, a back button, three toggles and a background rect for a detail list view.
 * SetComponents fills them from HDMUI.UI.GetUIComponents by element index 0 to 5.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoIntegralDetailView : UIFrameComponent
    {
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Button hdm_BackButton_Button;
        public Toggle hdm_AllBtn_Toggle;
        public Toggle hdm_CurBtn_Toggle;
        public Toggle hdm_LastBtn_Toggle;
        public RectTransform hdm_BgImage_RectTransform;

        /// <summary>
        /// The three Toggles come from elements 2, 3 and 4 in that order. Changing the element
        /// order swaps which toggle field each one binds to, with no cast error.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_ScrollView_ScrollRect = (ScrollRect)elements[0].componentList[0];
                hdm_BackButton_Button = (Button)elements[1].componentList[0];
                hdm_AllBtn_Toggle = (Toggle)elements[2].componentList[0];
                hdm_CurBtn_Toggle = (Toggle)elements[3].componentList[0];
                hdm_LastBtn_Toggle = (Toggle)elements[4].componentList[0];
                // Element 5 is read last, so the list needs at least six elements.
                hdm_BgImage_RectTransform = (RectTransform)elements[5].componentList[0];
            }
        }

    }
}
