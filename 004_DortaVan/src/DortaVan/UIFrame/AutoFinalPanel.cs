/*
 * Holds references to a panel's root rect, back button, scroll view, its content rect and a rank
 * cell rect. SetComponents fills them from HDMUI.UI.GetUIComponents by element index 0 to 4.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoFinalPanel : UIFrameComponent
    {
        public RectTransform hdm_FinalPanel_RectTransform;
        public Button hdm_BackBtn_Button;
        public RectTransform hdm_Content_RectTransform;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public RectTransform hdm_RankCeil_RectTransform;

        /// <summary>
        /// Positions are fixed. Reordering the elements makes a cast throw, or assigns the wrong
        /// RectTransform silently, since three fields share that type.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_FinalPanel_RectTransform = (RectTransform)elements[0].componentList[0];
                hdm_BackBtn_Button = (Button)elements[1].componentList[0];
                hdm_Content_RectTransform = (RectTransform)elements[2].componentList[0];
                hdm_ScrollView_ScrollRect = (ScrollRect)elements[3].componentList[0];
                // Element 4 is a separate RectTransform, not the scroll content assigned from
                // element 2.
                hdm_RankCeil_RectTransform = (RectTransform)elements[4].componentList[0];
            }
        }

    }
}
