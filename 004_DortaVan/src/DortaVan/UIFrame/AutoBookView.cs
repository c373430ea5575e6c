/*
 * Binds a Button, an Animator, a ScrollRect, three Toggles and a RectTransform, each from
 * componentList[0] of elements 0 to 6 in the list returned by HDMUI.UI.GetUIComponents().
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //预约
    public class AutoBookView:UIFrameComponent
    {
        public Button hdm_BackBtn_Button;
        public Animator hdm_Bg_Animator;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Toggle hdm_MenKeBtn_Toggle;
        public Toggle hdm_ShangPuBtn_Toggle;
        public Toggle hdm_ChanYeBtn_Toggle;
        public RectTransform hdm_Content_RectTransform;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list means no assignment, so the fields keep their prior values. A list with
            // fewer than seven elements throws.
            if (uiComponentElements != null)
            {
                hdm_BackBtn_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_Bg_Animator = (Animator)uiComponentElements[1].componentList[0];
                hdm_ScrollView_ScrollRect = (ScrollRect)uiComponentElements[2].componentList[0];
                // The three Toggles occupy consecutive indices 3, 4 and 5, after the ScrollRect at
                // 2 and before the RectTransform at 6.
                hdm_MenKeBtn_Toggle = (Toggle)uiComponentElements[3].componentList[0];
                hdm_ShangPuBtn_Toggle = (Toggle)uiComponentElements[4].componentList[0];
                hdm_ChanYeBtn_Toggle = (Toggle)uiComponentElements[5].componentList[0];
                hdm_Content_RectTransform = (RectTransform)uiComponentElements[6].componentList[0];
            }
        }
    }
}
