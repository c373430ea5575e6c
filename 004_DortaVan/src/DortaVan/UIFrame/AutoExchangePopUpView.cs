/*
 * Holds typed references to a pop-up's root rect, back, mask, cancel and confirm buttons, panel
 * animator and two texts. SetComponents fills them from HDMUI.UI.GetUIComponents by element index
 * 0 to 7, using position 0 of each element.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoExchangePopUpView : UIFrameComponent
    {
        public RectTransform hdm_ExchangePopUpView_RectTransform;
        public Button hdm_Btn_back_Button;
        public Animator hdm_Panel_Animator;
        public Button hdm_Mask_Button;
        public Text hdm_Info_exchange_amt_Text;
        public Button hdm_Btn_cancel_Button;
        public Button hdm_Btn_confirm_Button;
        public Text hdm_Info_btn_confirm_Text;

        /// <summary>
        /// A null element list leaves the fields unchanged. An element holding a different type
        /// than its cast expects throws InvalidCastException.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_ExchangePopUpView_RectTransform = (RectTransform)elements[0].componentList[0];
                hdm_Btn_back_Button = (Button)elements[1].componentList[0];
                // Element 2 must carry an Animator, not a UI graphic, at position 0.
                hdm_Panel_Animator = (Animator)elements[2].componentList[0];
                hdm_Mask_Button = (Button)elements[3].componentList[0];
                hdm_Info_exchange_amt_Text = (Text)elements[4].componentList[0];
                hdm_Btn_cancel_Button = (Button)elements[5].componentList[0];
                hdm_Btn_confirm_Button = (Button)elements[6].componentList[0];
                hdm_Info_btn_confirm_Text = (Text)elements[7].componentList[0];
            }
        }

    }
}
