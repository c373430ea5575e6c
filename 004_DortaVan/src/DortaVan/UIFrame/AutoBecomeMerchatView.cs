/*
 * Binds five widget fields, two Buttons, an Image and two Texts, from elements 0 to 4 of the
 * HDMUI.UI.GetUIComponents() list, each from that element's first component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //成为商户弹窗
    public class AutoBecomeMerchatView:UIFrameComponent
    {
        public Button hdm_CancelButton_Button;
        public Image hdm_Icon_Image;
        public Text hdm_Des_Text;
        public Button hdm_SureBtn_Button;
        public Text hdm_Price_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // When the list is null the method returns without touching the fields, so they keep
            // any values assigned in the Inspector.
            if (uiComponentElements != null)
            {
                hdm_CancelButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_Icon_Image = (Image)uiComponentElements[1].componentList[0];
                hdm_Des_Text = (Text)uiComponentElements[2].componentList[0];
                hdm_SureBtn_Button = (Button)uiComponentElements[3].componentList[0];
                hdm_Price_Text = (Text)uiComponentElements[4].componentList[0];
            }
        }
    }
}
