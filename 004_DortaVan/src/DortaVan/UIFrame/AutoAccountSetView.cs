/*
 * Binds one RectTransform, three Buttons and a Text by position, taking the first component of
 * each of elements 0 through 4 in the list returned by HDMUI.UI.GetUIComponents().
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //帐号设置
    public class AutoAccountSetView:UIFrameComponent
    {
        public RectTransform hdm_AccountSetView_RectTransform;
        public Button hdm_ReturnBtn_Button;
        public Button hdm_BindBtn_Button;
        public Button hdm_DelBtn_Button;
        public Text hdm_Num_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves every field as it was, so values Unity serialized into these
            // public fields from the Inspector survive. A non-null list shorter than five elements
            // throws at the first missing index.
            if (uiComponentElements != null)
            {
                hdm_AccountSetView_RectTransform = (RectTransform)uiComponentElements[0].componentList[0];
                hdm_ReturnBtn_Button = (Button)uiComponentElements[1].componentList[0];
                hdm_BindBtn_Button = (Button)uiComponentElements[2].componentList[0];
                hdm_DelBtn_Button = (Button)uiComponentElements[3].componentList[0];
                hdm_Num_Text = (Text)uiComponentElements[4].componentList[0];
            }
        }
    }
}
