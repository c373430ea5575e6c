/*
 * Caches three widgets into typed public fields: SetComponents takes the element list from
 * HDMUI.UI.GetUIComponents() and casts the first component of elements 0, 1 and 2, in that order,
 * to a RectTransform and two Buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //帐号删除
    public class AutoAccountDelView:UIFrameComponent
    {
        public RectTransform hdm_AccountDelView_RectTransform;
        public Button hdm_ReturnBtn_Button;
        public Button hdm_SureBtn_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                hdm_AccountDelView_RectTransform = (RectTransform)uiComponentElements[0].componentList[0];
                hdm_ReturnBtn_Button = (Button)uiComponentElements[1].componentList[0];
                hdm_SureBtn_Button = (Button)uiComponentElements[2].componentList[0];
            }
        }
    }
}
