/*
 * Holds a description text and a confirm button, filled from elements 0 and 1 of
 * HDMUI.UI.GetUIComponents.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGuideView : UIFrameComponent
    {
        public Text hdm_DescText_Text;
        public Button hdm_SureBtn_Button;

        /// <summary>
        /// Element 0 must be a Text and element 1 a Button. Otherwise the cast throws.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_DescText_Text = (Text)elements[0].componentList[0];
                hdm_SureBtn_Button = (Button)elements[1].componentList[0];
            }
        }

    }
}
